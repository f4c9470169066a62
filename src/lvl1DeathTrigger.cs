using UnityEngine;

/// <summary>
/// This class has no members yet. Its name alone marks the object it is attached to.
/// </summary>
public class lvl1DeathTrigger : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
