using UnityEngine;

public class PortalScript : MonoBehaviour
{
    private float seconds;
    private bool stop;
    public GameObject Player;

    void FixedUpdate()
    {
        seconds = Time.fixedTime;                  //checks to see when the game starts counting time in seconds
        // Places the player once, on the first fixed step at or after 2 seconds; the stop flag blocks
        // any later run.
        if (seconds >= 2 && !stop)
        {               //sets player position and becomes active after 2 seconds for portal animation
            Player.transform.position = transform.position;         //sets player position based upon portal position
            Player.SetActive(true);
            stop = true;                        //no longer transports you forever
        }
    }
}
