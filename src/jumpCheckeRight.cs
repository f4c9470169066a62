using UnityEngine;

public class jumpCheckeRight : MonoBehaviour {

	public Transform moveTo;
	public static bool JumpRightActivated=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0)){
			
			// Only a hold in the outer right quarter arms the jump. With a width of 800 the test
			// is x > 400+200, so x > 600.
			if(Input.mousePosition.x > Screen.width/2+Screen.width/4){
				JumpRightActivated=true;
			}
		}
	}
	void OnTriggerEnter(Collider other){
		
		// The static flag is shared across instances, so one armed tap moves the collider at only
		// the next trigger entered.
		if (JumpRightActivated) {
			other.transform.position=moveTo.position;
			JumpRightActivated=false;
		}
	}
}
