/*
 * Runs a repeating stone shower. On each fixed step that crosses a multiple of period, it
 * activates all five stones at random x and z within limit of the origin, at heights stepped from
 * half to twice high. On each step that crosses a multiple of period2, it deactivates all five
 * stones. With the defaults, the stones are shown from 5 to 10 seconds, from 15 to 20, and so on.
 */
using UnityEngine;

public class StoneRain : MonoBehaviour
{
  private float seconds;
  public GameObject stone1;
  public GameObject stone2;
  public GameObject stone3;
  public GameObject stone4;
  public GameObject stone5;
  public float period = 5f;
  public float period2 = 10f;
  public float limit = 10f;
  public float high = 40f;

  void Start()
  {

  }

    private void SpawnObject()
    {
      
    }

    void FixedUpdate()
    {
      // fixedTime advances in fixed steps, so the checks below fire on the first step that reaches
      // a multiple of a period, compared with the last step's time.
      float last = seconds;
      seconds = Time.fixedTime;
      float xVal = Random.Range(-limit, limit);
      float zVal = Random.Range(-limit, limit);

      float xVal2 = Random.Range(-limit, limit);
      float zVal2 = Random.Range(-limit, limit);

      float xVal3 = Random.Range(-limit, limit);
      float zVal3 = Random.Range(-limit, limit);

      float xVal4 = Random.Range(-limit, limit);
      float zVal4 = Random.Range(-limit, limit);

      float xVal5 = Random.Range(-limit, limit);
      float zVal5 = Random.Range(-limit, limit);
      
      // With high at 40, the five stones spawn at heights 20, 32, 40, 56 and 80.
      float height = high * .5F;
      float height2 = high * .8F;
      float height3 = high * 1;
      float height4 = high * 1.4F;
      float height5 = high * 2;

      // For example, with period 5, a last time of 4.98 and a current time of 5.00 give floors of
      // 0 and 1, so the spawn fires exactly once.
      if (Mathf.Floor(seconds / period) > Mathf.Floor(last / period))
      {
        stone1.SetActive(true);
        stone1.transform.position = new Vector3(xVal, height, zVal);
        stone2.SetActive(true);
        stone2.transform.position = new Vector3(xVal2, height2, zVal2);
        stone3.SetActive(true);
        stone3.transform.position = new Vector3(xVal3, height3, zVal3);
        stone4.SetActive(true);
        stone4.transform.position = new Vector3(xVal4, height4, zVal4);
        stone5.SetActive(true);
        stone5.transform.position = new Vector3(xVal5, height5, zVal5);
      }

      // This runs after the spawn block. On steps that cross both periods, such as 10 seconds with
      // the defaults, the stones end the step inactive.
      if (Mathf.Floor(seconds / period2) > Mathf.Floor(last / period2))
      {
        stone1.SetActive(false);
        stone2.SetActive(false);
        stone3.SetActive(false);
        stone4.SetActive(false);
        stone5.SetActive(false);
      }

      

    }
}
