using UnityEngine;

public class slippery : MonoBehaviour {
    public Rigidbody rb;

    public float thrust;
    public float rotate;
    // rotate about specific axis(along y axis by default)
    Vector3 targetAngles;
    // how fast it pans in the target direction
    public float smooth=1;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    private void OnTriggerEnter(Collider other)
    {
        // Moves the object in its own local space; with thrust 2 that is 14 units up and 2
        // forward.
        other.transform.Translate(new Vector3(0, 7* thrust, 1*thrust));
        // A zero rotate leaves the object's facing untouched; only the translation applies.
        if (rotate != 0) { 
        // initilally set angle where player is going forward
        targetAngles = transform.eulerAngles + rotate * Vector3.up;
            // slowly set the angle to rotate the player's actual angle to targeted angle
            other.transform.eulerAngles = Vector3.Lerp(other.transform.eulerAngles, targetAngles, smooth * Time.deltaTime);
        }
    }

    

}
