using UnityEngine;

/// <summary>
/// The end of an island run: the Player entering opens islandScript's end-of-run menu, whose buttons
/// clear reached.
/// </summary>
public class blank_death : MonoBehaviour {

	public static bool reached=false;

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			reached = true;
			islandScript.showGUI = true;
		}
	}
}
