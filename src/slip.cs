using UnityEngine;

public class slip : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	   
	}

    /// <summary>
    /// Translate defaults to self space, so the lift is 10 units along the entering object's own up
    /// axis.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        Rigidbody rigidbody = other.GetComponent<Rigidbody>();

        if (rigidbody != null) rigidbody.AddForce(transform.forward * 0.1f);

        other.transform.Translate(0, 10, 0);
        print("mpq");




    }
}
