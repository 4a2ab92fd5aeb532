using UnityEngine;

public class Timer : MonoBehaviour 
{
  private float seconds;
  private bool stop;
  public GameObject target;
    
    void FixedUpdate () 
    {
    seconds = Time.fixedTime;
    // Hides target once, on the first fixed step at or after one second.
    if (seconds >= 1 && stop == false)
    {
      
      target.SetActive(false);
      stop = true;
    }
	}
}
