/*
 * Sets death.second when a Player-tagged collider enters and starts a countdown; OnGUI shows a
 * screen-centred "Checkpoint reached" box until Update destroys this object three seconds later.
 */
using UnityEngine;

public class spawnChanger : MonoBehaviour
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
            timeLeft -= Time.deltaTime;
            // Strictly below zero, so destruction happens on the first frame past three seconds.
            if (timeLeft < 0)
            {
                Destroy(this.gameObject);
            }
        }
    }

    void OnGUI()
    {
        if (timer)
            GUI.Box(new Rect(Screen.width / 2 - 50, Screen.height / 2 - 25, 100, 50), "Checkpoint reached", style);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            death.second = true;
            timer = true;
        }
    }
}
