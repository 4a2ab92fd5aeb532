/*
 * Moves a projectile every frame along the camera's forward direction plus a fixed (x, high, z)
 * tilt. On touching an object tagged Enemy, by trigger or by particle collision, it spawns a blast
 * there and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class magicBeam : MonoBehaviour {
  public Vector3 direction;
  public float speed = 1f;
  public float high = .2f;
  public float x;
  public float z;

  void Awake()
  {
    // The direction is not normalized and the step ignores frame time. With speed 1 and the
    // default tilt, the projectile moves about 1.02 units per frame.
    direction = (Camera.main.transform.forward + (new Vector3(x, high, z)));
  }

  public ParticleSystem Blast;

    // Update is called once per frame
    void Update ()
    {
      transform.position += direction * speed;
      Destroy(gameObject, 2f);
    }

  void OnTriggerEnter(Collider col)
  {
    if (col.tag == "Enemy")
    {
      Blast.transform.position = col.transform.position;
      Instantiate(Blast);
      Destroy(gameObject);
    }
  }

  void OnParticleCollision(GameObject other)
  {
    if (other.tag == "Enemy")
    {
      Blast.transform.position = other.transform.position;
      Instantiate(Blast);
      Destroy(gameObject);
    }
  }
}
