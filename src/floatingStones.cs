/*
 * Raises this stone once the smallStruture found by tag reports path. Each fixed step lifts it by
 * 0.1 units until it reaches height 167.2. Meanwhile Update plays the rising sound once, activates
 * the stone object, and spawns dust every frame until the stone is placed, except while the game
 * is paused.
 */
using UnityEngine;

public class floatingStones : MonoBehaviour {
  
  public ParticleSystem dust;
  public bool antiGravity;
  public bool placed;

  public bool camShake;

  public bool sound;

  private GameObject struture;
  public GameObject stone;
  private smallStruture structureScript;

  private GameObject pause;
  private PauseMenu1 Pause;

  public AudioClip floatingRocksSound;
  private AudioSource audioSource;


    void Start()
    {
      struture = GameObject.FindGameObjectWithTag("Struture");
      structureScript = struture.GetComponent<smallStruture>();

      pause = GameObject.FindGameObjectWithTag("Pause");
      Pause = pause.GetComponent<PauseMenu1>();

		  audioSource = GetComponent<AudioSource>();
    }
    
    // Update is called once per frame
    void Update ()
    {
      if (structureScript.path)
      {
        if (!placed && !Pause.gamePaused)
        {
          dust.transform.position = transform.position;
          dust.transform.rotation = transform.rotation;
          Instantiate(dust);
        }

        if(sound == false)
        {
          audioSource.PlayOneShot(floatingRocksSound, 1f);
          sound = true;
        }

        antiGravity = true;
        camShake = true;
        stone.SetActive(true);
      }

      // placed latches true at this height and is never cleared, which stops both the dust and the
      // fixed-step lift.
      if (transform.position.y >= 167.2f)
      {
        placed = true;
      }

      // While path holds, camShake is set true earlier in every frame, so once placed this clears
      // it within the same frame.
      if (placed && camShake)
      {
        camShake = false;
      }
      
    } 

  void FixedUpdate()
  {
    if(antiGravity)
    {
      if (transform.position.y < 167.2f && !placed)
      {
        // At 0.1 per step, rising from y 160 to 167.2 takes 72 fixed steps.
        transform.position += new Vector3(0f, .1f, 0f);
      }  
   }
  } 
      
}
