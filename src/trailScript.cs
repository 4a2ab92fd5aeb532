/*
 * Activates the trail projectile when Space is released, and deactivates it on any frame where the
 * trail particle system is no longer alive.
 */
using UnityEngine;

public class trailScript : MonoBehaviour 
{
  public GameObject trailProjectile;
  public ParticleSystem trailParticleSystem;

    // Update is called once per frame
    void Update () 
    {
    if(Input.GetKeyUp(KeyCode.Space))
    {
      trailProjectile.SetActive(true);
    }

    if(!trailParticleSystem.IsAlive())
    {
      trailProjectile.SetActive(false);
    }
	}
}
