/*
 * Watches seven ruins found by the tags Ruin1 to Ruin7, each carrying its own LightUp component,
 * and adds scoreValue to ScoreManager whenever a ruin's win flag differs from the value last seen.
 * When all seven flags are true it sets path and spawns the Complete effect once. After that, a
 * Player entering its trigger flags the win and shows the win menu.
 */
using UnityEngine;

public class smallStruture : MonoBehaviour {
  public ParticleSystem Complete;
  public GameObject winMenu;
  public bool gameWin;
  public bool path;

  private bool complete;

  private GameObject ruin1;
  private bool check1;
  private GameObject ruin2;
  private bool check2;
  private GameObject ruin3;
  private bool check3;
  private GameObject ruin4;
  private bool check4;
  private GameObject ruin5;
  private bool check5;
  private GameObject ruin6;
  private bool check6;
  private GameObject ruin7;
  private bool check7;

  private LightUp1 cube1;
  private LightUp2 cube2;
  private LightUp3 cube3;
  private LightUp4 cube4;
  private LightUp5 cube5;
  private LightUp6 cube6;
  private LightUp7 cube7;

  public int scoreValue = 1;

	/// <summary>
	/// Each tag must find an object carrying the matching LightUp type, or the field reads in
	/// Update will throw.
	/// </summary>
	void Start ()
  {
    ruin1 = GameObject.FindGameObjectWithTag("Ruin1");
    cube1 = ruin1.GetComponent<LightUp1>();
    ruin2 = GameObject.FindGameObjectWithTag("Ruin2");
    cube2 = ruin2.GetComponent<LightUp2>();
    ruin3 = GameObject.FindGameObjectWithTag("Ruin3");
    cube3 = ruin3.GetComponent<LightUp3>();
    ruin4 = GameObject.FindGameObjectWithTag("Ruin4");
    cube4 = ruin4.GetComponent<LightUp4>();
    ruin5 = GameObject.FindGameObjectWithTag("Ruin5");
    cube5 = ruin5.GetComponent<LightUp5>();
    ruin6 = GameObject.FindGameObjectWithTag("Ruin6");
    cube6 = ruin6.GetComponent<LightUp6>();
    ruin7 = GameObject.FindGameObjectWithTag("Ruin7");
    cube7 = ruin7.GetComponent<LightUp7>();
  }

  void Update()
  {
    // Each check flag mirrors the last seen state of its ruin, so any change counts, in either
    // direction. With scoreValue 1, win1 going from false to true adds 1, and the display then
    // reads 1/7.
    if (cube1.win1 != check1)
    {
      check1 = cube1.win1;
      ScoreManager.score += scoreValue;
      ScoreManager.ruinsScore();

    }

    if (cube2.win2 != check2)
    {
      check2 = cube2.win2;
      ScoreManager.score += scoreValue;
      ScoreManager.ruinsScore();

    }

    if (cube3.win3 != check3)
    {
      check3 = cube3.win3;
      ScoreManager.score += scoreValue;
      ScoreManager.ruinsScore();

    }

    if (cube4.win4 != check4)
    {
      check4 = cube4.win4;
      ScoreManager.score += scoreValue;
      ScoreManager.ruinsScore();

    }

    if (cube5.win5 != check5)
    {
      check5 = cube5.win5;
      ScoreManager.score += scoreValue;
      ScoreManager.ruinsScore();

    }

    if (cube6.win6 != check6)
    {
      check6 = cube6.win6;
      ScoreManager.score += scoreValue;
      ScoreManager.ruinsScore();

    }

    if (cube7.win7 != check7)
    {
      check7 = cube7.win7;
      ScoreManager.score += scoreValue;
      ScoreManager.ruinsScore();
        
    }

    // path latches here: this code never clears it, even if a ruin's flag later drops.
    if (cube1.win1 && cube2.win2 && cube3.win3 && cube4.win4 && cube5.win5 && cube6.win6 && cube7.win7)
    {
      path = true;
    }

    // complete ensures the effect spawns only on the first frame that path is true.
    if (path && !complete)
    {
      Complete.transform.position = transform.position;
      Complete.transform.rotation = transform.rotation;
      
      Instantiate(Complete);

      complete = true;
    }

  }

  void OnTriggerEnter(Collider col)
  {
    // Until all seven ruins are lit, the player touching this structure does nothing.
    if (col.tag == "Player" && path)
    {
      Debug.Log("You Win!");
      gameWin = true;
      winMenu.SetActive(true);
    }
  }

}
