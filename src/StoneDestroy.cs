/*
 * When this trigger meets a collider tagged Ground or Player, moves four particle prefabs to that
 * collider's position and spawns one copy of each.
 */
using UnityEngine;

public class StoneDestroy : MonoBehaviour {
public ParticleSystem DestroyEffect;
public ParticleSystem DestroyEffect2;
public ParticleSystem Sand;
public ParticleSystem Fire;

    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
      if (col.tag == "Ground" || col.tag == "Player")
      {
        DestroyEffect.transform.position = col.transform.position;
        // Only the first effect also takes the collider's rotation. The other three spawn with
        // their prefab rotation.
        DestroyEffect.transform.rotation = col.transform.rotation;
        DestroyEffect2.transform.position = col.transform.position;
        Sand.transform.position = col.transform.position;
        Fire.transform.position = col.transform.position;
        Instantiate(DestroyEffect);
        Instantiate(DestroyEffect2);
        Instantiate(Sand);
        Instantiate(Fire);
      }

    }
	
}
