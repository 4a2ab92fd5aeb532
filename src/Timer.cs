using UnityEngine;

public class Timer : MonoBehaviour 
{
  private float seconds;
  private bool stop;
  public GameObject target;
    
    void FixedUpdate () 
    {
    seconds = Time.fixedTime;
    // Hides target once, on the fixed step where fixedTime is exactly one.
    if (seconds == 1 && stop == false)
    {
      
      target.SetActive(false);
      stop = true;
    }
	}
}
