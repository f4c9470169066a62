using UnityEngine;

public class jumpCleaning : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collider entering clears both pending jumps, so a tap made before reaching this point is
	/// dropped.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (jumpCheckeRight.JumpRightActivated) {
			jumpCheckeRight.JumpRightActivated=false;
		}

		if (jumpCheckeLeft.JumpLeftActivated) {
			jumpCheckeLeft.JumpLeftActivated=false;
		}
	}
}
