/*
 * Keeps a static count of activated ruins and writes it into this object's Text as a fraction of
 * seven.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreManager : MonoBehaviour
{
	public static int score;

	public static Text text;

  void Awake()
  {
    text = GetComponent<Text>();
    score = 0;
    ruinsScore();
  }
	

	public static void ruinsScore ()
	{
		text.text = "Ruins Activated: " + score + "/" + 7;
	}
}
