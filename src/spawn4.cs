/*
 * Sets death.forth on a Player-tagged trigger entry and starts a timer; the "Checkpoint reached"
 * box stays up until timeLeft falls below zero, when Update destroys this object.
 */
using UnityEngine;

public class spawn4 : MonoBehaviour
{
    private bool timer = false;
    private float timeLeft = 3.0f;
    public GUIStyle style = new GUIStyle();

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (timer)
        {
            // Time.deltaTime keeps the three-second delay independent of frame rate.
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0)
            {
                Destroy(this.gameObject);
            }
        }
    }

    void OnGUI()
    {
        if (timer)
            GUI.Box(new Rect(Screen.width / 2 - 200, 100, 400, 50), "Checkpoint reached", style);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            death.forth = true;
            timer = true;
        }
    }
}
