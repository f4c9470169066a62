using UnityEngine;

public class jumpCheckeLeft : MonoBehaviour {
	public Transform moveTo;
	public static bool JumpLeftActivated=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0)){

			// Only a hold in the outer quarter of the screen arms the jump. With a width of 800
			// the test is x < 400-200, so x < 200.
			if(Input.mousePosition.x < Screen.width/2-Screen.width/4){
				JumpLeftActivated=true;
			}
		}
	}
	void OnTriggerEnter(Collider other){

		// The static flag is shared by every instance, so the first trigger entered after arming
		// uses it and clears it.
		if (JumpLeftActivated) {
			other.transform.position=moveTo.position;
			JumpLeftActivated=false;
		}
	}
}
