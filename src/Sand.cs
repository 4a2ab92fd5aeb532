/*
 * Whenever any collider enters this trigger while the player's Character2 reports grounded, moves
 * the sand particle prefab to the player's position and spawns a copy of it there.
 */
using UnityEngine;

public class Sand : MonoBehaviour
{
  public ParticleSystem SandParticle;
  private float seconds;
  private GameObject player;
  private Character2 character;

  private void Awake()
  {
    player = GameObject.FindGameObjectWithTag("Player");
    character = player.GetComponent<Character2>();
  }
  
  private void OnTriggerEnter(Collider col)
  {
    if (character.grounded)
    {
      SandParticle.transform.position = player.transform.position;
      Instantiate(SandParticle);
    }
  }

    void FixedUpdate()
    {

    }
}
