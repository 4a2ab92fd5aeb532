/*
 * Keeps this object at the offset from target that it had at Start, moving it on each physics
 * step.
 */
using UnityEngine;

public class WindFollow : MonoBehaviour {
  public Transform target;

  private Vector3 offset;

    void Start()
    {
        offset = target.transform.position - transform.position;
    }
    
    void FixedUpdate ()
    {

      transform.position = target.transform.position - offset;
      
    }
}
