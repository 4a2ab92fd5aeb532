using UnityEngine;

public class PortalScript : MonoBehaviour
{
    private float seconds;
    private bool stop;
    public GameObject Player;

    void FixedUpdate()
    {
        seconds = Time.fixedTime;                  //checks to see when the game starts counting time in seconds
        // Places the player once, on the fixed step where fixedTime equals 2; the stop flag blocks
        // any later run.
        if (seconds == 2 && !stop)
        {               //sets player position and becomes active after exactly 2 seconds for portal animation
            Player.transform.position = transform.position;         //sets player position based upon portal position
            Player.SetActive(true);
            stop = true;                        //no longer transports you forever
        }
    }
}
