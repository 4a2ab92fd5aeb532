/*
 * When particles from this object's ParticleSystem hit another object, logs each collision event
 * and destroys that object if it is tagged EnemyAttack.
 */
using System.Collections.Generic;
using UnityEngine;

public class Shield : MonoBehaviour
{
  public ParticleSystem part;
  public List<ParticleCollisionEvent> collisionEvents;

  void Start()
  {
    part = GetComponent<ParticleSystem>();
    collisionEvents = new List<ParticleCollisionEvent>();
  }

  private void FixedUpdate()
  {

  }

  void OnParticleCollision(GameObject other)
  {
    // Fills the reused list with the collision events against other and returns how many there
    // are.
    int numCollisionEvents = part.GetCollisionEvents(other, collisionEvents);
    int i = 0;
    while (i < numCollisionEvents)
    {
      Debug.Log("hit!");
      i++;
      if (other.tag == "EnemyAttack")
      {
        Destroy(other);
        Debug.Log("attack halted!");
      }
    }
  }
}
