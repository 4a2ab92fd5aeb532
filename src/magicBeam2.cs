/*
 * Fires a projectile toward an aimed point. On wake it reads the target from the RaycastingScript
 * on the object tagged AimScreen and then travels every frame along the vector from SpellPoint to
 * that target. On touching an Enemy-tagged object it spawns a blast there and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class magicBeam2 : MonoBehaviour
{
  public Vector3 direction;
  public float speed = 1f;
  public float high = .2f;
  public float x;
  public float z;

  private GameObject Aimscreen;
  private RaycastingScript Aim;

  void Start()
  {
  }

  void Awake()
  {
    Aimscreen = GameObject.FindGameObjectWithTag("AimScreen");
    Aim = Aimscreen.GetComponent<RaycastingScript>();
    // This vector is not normalized, so speed grows with the distance to the target. For example,
    // a target 20 units away gives 20 units per frame at speed 1.
    direction = (Aim.target - SpellPoint.transform.position);
  }

  public ParticleSystem Blast;
  public Transform SpellPoint;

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
