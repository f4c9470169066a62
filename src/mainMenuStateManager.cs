using UnityEngine;

public class mainMenuStateManager : MonoBehaviour {

	public static bool mainState=true;
	public static bool playState=false;
	public static bool rankingState=false;
	public static bool multiMainState=false;
	public static bool multiLobbyState=false;
	public static bool multiListLobyState=false;
	public static bool multiStartingGameState=false;
	public static bool multiCreateGameState=false;

	public static bool howToPlayState=false;


	/// <summary>
	/// The slots are indexed in the order set in Start, not the order of the fields above. Slot 3
	/// holds multiCreateGameState, and slot 8 holds multiLobbyState.
	/// </summary>
	private static bool[] states=new bool[9];

	// Use this for initialization
	void Start () {
		states [0] = mainState;
		states [1] = playState;
		states [2] = rankingState;
		states [3] = multiCreateGameState;
		states [4] = multiListLobyState;
		states [5] = multiMainState;
		states [6] = multiStartingGameState;
		states [7] = howToPlayState;

		states [8] = multiLobbyState;
	}

	void OnGUI(){
		if (states [0] == true) {

			}
	}

	// Update is called once per frame
	void Update () {
		// playState is cleared after being applied, and so is mainState, so the play slot stays.
		// Until then setMainState reruns every frame.
		if (playState == true) {
			setPlayState (); playState=false; mainState=false;
		} else if (mainState == true) {
			setMainState ();
		}
	}

	/// <summary>
	/// This clears every slot before setting one, so exactly one state is true.
	/// </summary>
	public void setMainState(){
		for (int i=0; i<states.Length; i++) {
			states[i]=false;
		}
		states[0]=true;
	}

	public void setPlayState(){
		for (int i=0; i<states.Length; i++) {
			states[i]=false;
		}
		states[1]=true;
	}
}
