/*
 * Runs the main menu with immediate-mode GUI. Awake starts the Facebook SDK and two web requests;
 * their coroutines store the replies in scores and newsDarta. Update tracks screen orientation
 * and, until the splash has ended, asks for one login once the SDK is ready. OnGUI draws a timed
 * splash and then one page, chosen by the flags controls, showScores and selectlvl, or else the
 * main page, laid out for portrait or landscape. Level buttons load scenes by build index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity; 

public class mainMenu : MonoBehaviour {

	/// <summary>
	/// This is the placeholder text on the high-scores page until the request succeeds. Being
	/// static, it keeps the last fetched text when the menu scene loads again.
	/// </summary>
	public static string scores="Scores";

	private bool hasName=false;
	private bool controls=false;
	private bool selectlvl=false;
	private bool showScores=false;
	/// <summary>
	/// This is set when the splash ends, and it also stops Update's login checks from then on.
	/// </summary>
	public static bool initedData;

	// Styles
	public GUIStyle menu = new GUIStyle();
	public GUIStyle button = new GUIStyle();
	public GUIStyle news = new GUIStyle();
	public GUIStyle inp = new GUIStyle();
	public GUIStyle scoregui = new GUIStyle();
	public GUIStyle logoStyle = new GUIStyle();
	public GUIStyle logo = new GUIStyle();

	/// <summary>
	/// Holds the reply text of the news request made in Awake.
	/// </summary>
	private string newsDarta="News/Updates";

	private Vector2 scrollPosition = Vector2.zero;
	private Vector2 scrollPosition2 = Vector2.zero;

	
	// Level buttons
	public GUIStyle lvl1 = new GUIStyle();
	public GUIStyle lvl2 = new GUIStyle();
	public GUIStyle lvl3 = new GUIStyle();
	public GUIStyle lvl4 = new GUIStyle();



	//FB
	private bool switched=true;
	//FB

	private float timeLeft =4.0f;
	private bool timer=true;
	private bool portrait=true;

	/// <summary>
	/// Both requests start together, and each coroutine yields until its download ends, so either
	/// may finish first.
	/// </summary>
	void Awake(){
		FB.Init(InitCallback, OnHideUnity);
		string url = "http://scores.example/run.php?getSxores=true";
		WWW www = new WWW(url);
		StartCoroutine(WaitForRequest(www));


		string url2 = "http://scores.example/run.php?getNews=true";
		WWW www2 = new WWW(url2);
		StartCoroutine(WaitForRequest2(www2));
	}


	//FB
	private void AuthCallback2(ILoginResult result) {
		if (FB.IsLoggedIn) {
			// AccessToken class will have session details
			var aToken = AccessToken.CurrentAccessToken;
			// Print current access token's User ID
			Debug.Log(aToken.UserId);
			// Print current access token's granted permissions
			foreach (string perm in aToken.Permissions) {
				Debug.Log(perm);
			}
		} else {
			Debug.Log("User cancelled login");
		}
	}
	
	void OnLoggedIn() {
		
	}
	//FB

	public void FBLogin() {
		List<string> perms = new List<string>(){"public_profile, email", "user_friends"};
		FB.LogInWithReadPermissions(perms, AuthCallBack);
	}
	
	/// <summary>
	/// Logs the user id and each granted permission on success, or a cancel message otherwise.
	/// </summary>
	private void AuthCallBack(ILoginResult result) {
		if (FB.IsLoggedIn) {
			// AccessToken class will have session details
			var aToken = AccessToken.CurrentAccessToken;
			// Print current access token's User ID
			Debug.Log(aToken.UserId);
			// Print current access token's granted permissions
			foreach (string perm in aToken.Permissions) {
				Debug.Log(perm);
			}
		} else {
			Debug.Log("User cancelled login");
		}
	}


	/// <summary>
	/// Portrait holds only when height exceeds width, so a square screen gets the landscape layout.
	/// </summary>
	void Update () {
		Cursor.visible=true;
		//FB
		if (Screen.width < Screen.height) {
			portrait = true;
		} else {
			portrait = false;
		}
		if (initedData == false) {
			if (FB.IsInitialized) {
				if (switched) {
					FBLogin ();
					switched = false;
				}
				if (FB.IsLoggedIn) {
					// AccessToken class will have session details
					var aToken = AccessToken.CurrentAccessToken;
					// Print current access token's User ID
					Debug.Log (aToken.UserId);
					// Print current access token's granted permissions
					foreach (string perm in aToken.Permissions) {
						Debug.Log (perm);
					}
			
				}

			}else{
				print ("n");
			}
		}
		//FB
	}

	//FB
	private void InitCallback ()
	{
		// ActivateApp is called only when initialization succeeded.
		if (FB.IsInitialized) {
			Debug.Log ("Initialized the Facebook SDK");
			FB.ActivateApp ();
		} else {
			Debug.Log ("Failed to Initialize the Facebook SDK");
		}
	}
	
	private void OnHideUnity (bool isGameShown)
	{
		if (!isGameShown) {
		}
	}
	//FB

	void OnGUI(){
		// The splash shows for timeLeft seconds. OnGUI runs more than once per frame, so the
		// countdown moves only on the repaint. initedData is static, so the
		// splash is skipped on a later return to the menu.
		if (timer == true && initedData==false) {
						GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "Level 4",logo);
						if (Event.current.type == EventType.Repaint) timeLeft -= Time.deltaTime;
						if (timeLeft < 0) {
								timer = false;
								initedData=true;
						}
				} else {
				// The first OnGUI call after the splash only sets hasName, so the menu pages start
				// drawing on the next call.
				if (hasName) {
			// Pages are checked in this order, so if several flags are set the earlier page wins.
			// Each Back button clears only its own flag.
			if(controls){
				if (GUI.Button (new Rect (Screen.width/10, Screen.height/2+Screen.height/5+Screen.height/10, Screen.width-Screen.width/5, Screen.height/10), "Back",button)) {
					controls=false;
				}
			}else if(showScores){
				// The group and the scroll view share the same size, 80% of the width by
				// two-thirds of the height. All the scores are laid out as one label.
				GUI.BeginGroup (new Rect (Screen.width/10, Screen.height/10, Screen.width-Screen.width/5, Screen.height-Screen.height/3));
				
				// Begin the ScrollView
				scrollPosition2 = GUILayout.BeginScrollView (scrollPosition2, GUILayout.Width( Screen.width-Screen.width/5), GUILayout.Height(Screen.height-Screen.height/3));

				GUILayout.Label(scores,scoregui);
				GUILayout.EndScrollView ();
				
				// End the group we began above. This is very important to remember!
				GUI.EndGroup ();
				if (GUI.Button (new Rect (Screen.width/10, Screen.height/2+Screen.height/5+Screen.height/10, Screen.width-Screen.width/5, Screen.height/10), "Back",button)) {
					showScores=false;
				}
			}else if(selectlvl){
				// Rows use integer fractions of the height. On a 1000-pixel screen, Tutorial sits
				// at y=100 and Levels 1 to 5 at 200 through 600. The three run buttons share the
				// row at 700, and Back is at 800.
				if (GUI.Button (new Rect (Screen.width/3, Screen.height/10, Screen.width/3, Screen.height/10), "Tutorial",button)) {
					Application.LoadLevel (9);
				}
				if (GUI.Button (new Rect (Screen.width/3, Screen.height/10+Screen.height/10, Screen.width/3, Screen.height/10), "Level 1",button)) {
					Application.LoadLevel (1);
				}
				if (GUI.Button (new Rect (Screen.width/3, Screen.height/10+Screen.height/5, Screen.width/3, Screen.height/10), "Level 2",button)) {
					Application.LoadLevel (3);
				}
				if (GUI.Button (new Rect (Screen.width/3, Screen.height/5+Screen.height/5, Screen.width/3, Screen.height/10), "Level 3",button)) {
					Application.LoadLevel (5);
				}
				if (GUI.Button (new Rect (Screen.width/3, Screen.height/5+Screen.height/10+Screen.height/5, Screen.width/3, Screen.height/10), "Level 4",button)) {
					Application.LoadLevel (7);
				}
				if (GUI.Button (new Rect (Screen.width/3, Screen.height/5+Screen.height/5+Screen.height/5, Screen.width/3, Screen.height/10), "Level 5",button)) {
					Application.LoadLevel (10);
				}
				if (GUI.Button (new Rect (Screen.width/5+Screen.width/5+Screen.width/5, Screen.height/5+Screen.height/5+Screen.height/5+Screen.height/10, Screen.width/5, Screen.height/10), "Velley Run",button)) {
					Application.LoadLevel (11);
				}
				if (GUI.Button (new Rect (Screen.width/5+Screen.width/5, Screen.height/5+Screen.height/5+Screen.height/5+Screen.height/10, Screen.width/5, Screen.height/10), "Island Run",button)) {
					Application.LoadLevel (12);
				}
				if (GUI.Button (new Rect (Screen.width/5, Screen.height/5+Screen.height/5+Screen.height/5+Screen.height/10, Screen.width/5, Screen.height/10), "Multi Run",button)) {
					Application.LoadLevel (24);
				}
				if (GUI.Button (new Rect (Screen.width/10, Screen.height/5+Screen.height/5+Screen.height/5+Screen.height/5, Screen.width-Screen.width/5, Screen.height/10), "Back",button)) {
					selectlvl=false;
				}
			}else{
				if (portrait) {
					if (GUI.Button (new Rect (Screen.width/10, Screen.height/2-Screen.height/10, Screen.width-Screen.width/5, Screen.height/10), "Play",button)) {
						selectlvl=true;
					}
					if (GUI.Button (new Rect (Screen.width/10, Screen.height/2+Screen.height/10, Screen.width-Screen.width/5, Screen.height/10), "High Scores",button)) {
						showScores=true;
					}
					if (GUI.Button (new Rect (Screen.width/10, Screen.height/2+Screen.height/5+Screen.height/10, Screen.width-Screen.width/5, Screen.height/10), "Settings",button)) {
						controls=true;
					}
				} else {
					GUI.Box (new Rect (Screen.width/10, Screen.height/5, Screen.width-Screen.width/5, Screen.height/4), "",logoStyle);
					// On a 1000-pixel-wide screen, High Scores sits at x=125, Play at 375 and
					// Settings at 625, each 200 wide.
					if (GUI.Button (new Rect (Screen.width/8+Screen.width/4, Screen.height/2, Screen.width/5, Screen.height/10), "Play",button)) {
						selectlvl=true;
					}
					if (GUI.Button (new Rect (Screen.width/8, Screen.height/2, Screen.width/5, Screen.height/10), "High Scores",button)) {
						showScores=true;
					}
					if (GUI.Button (new Rect (Screen.width/8+Screen.width/4+Screen.width/4, Screen.height/2, Screen.width/5, Screen.height/10), "Settings",button)) {
						controls=true;
					}
				}
				// The version box is drawn under both layouts at 80% of the height.
				GUI.Box (new Rect (Screen.width/2-Screen.width/4, Screen.height/5+Screen.height/5+Screen.height/5+Screen.height/5, Screen.width/2, Screen.height/10), "v0.97d [build 9 June 2016]",button);
			}
			}else{
				hasName=true;
			}
		}
	}

	/// <summary>
	/// On error the previous scores text stays and only the error is logged.
	/// </summary>
	IEnumerator WaitForRequest(WWW www) {
		yield return www;
		// check for errors
		if (www.error == null) {
			scores = www.text;
		} else {
			Debug.Log("WWW Error: " + www.error);
		}    
	}
	IEnumerator WaitForRequest2(WWW www) {
		yield return www;
		// check for errors
		if (www.error == null) {
			newsDarta = www.text;
		} else {
			Debug.Log("WWW Error: " + www.error);
		}    
	}

}
