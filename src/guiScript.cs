using UnityEngine;

/// <summary>
/// Static, so the score survives the island's reloads. islandScript turns the display on in Start.
/// </summary>
public class guiScript : MonoBehaviour {

	public static int score=0;
	public static bool showScore=false;
	public GUIStyle style = new GUIStyle();

	void OnGUI(){
		if (showScore) {
			GUI.Box (new Rect (10, 10, 200, 50), "Score: " + score, style);
		}
	}
}
