/*
 * Shows the slash upgrade level held by the PauseMenu1 on the object tagged Pause, rewriting the
 * Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlashLevelText : MonoBehaviour {
  private Text text;
  private GameObject pausemenu;
  private PauseMenu1 getLevel;

  void Awake()
  {
    text = GetComponent<Text>();
    pausemenu = GameObject.FindGameObjectWithTag("Pause");
    getLevel = pausemenu.GetComponent<PauseMenu1>();
  }

  void Update()
  {
    if (!getLevel.SlashLevel2 && !getLevel.SlashLevel3)
    {
      text.text = "Basic";
    }

    if (getLevel.SlashLevel2 && !getLevel.SlashLevel3)
    {
      text.text = "Great";
    }

    // This check runs last, so Full wins whenever SlashLevel3 is set, whatever SlashLevel2 is.
    if (getLevel.SlashLevel3)
    {
      text.text = "Full";
    }
  }
}
