/*
 * Each frame, sets this object's Text to a rain level name from two flags on the PauseMenu1
 * component of the "Pause"-tagged object, found once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class RainLevelText : MonoBehaviour
{
    Text text;
    GameObject pausemenu;
    PauseMenu1 getLevel;
    void Awake()
    {
        text = GetComponent<Text>();
        pausemenu = GameObject.FindGameObjectWithTag("Pause");
        getLevel = pausemenu.GetComponent<PauseMenu1>();
    }

    void Update()
    {
        if (getLevel.RainLevel2 == false && getLevel.RainLevel3 == false)
        {
            text.text = "Basic";
        }
        if (getLevel.RainLevel2 == true && getLevel.RainLevel3 == false)
        {
            text.text = "Great";
        }
        // Checked last and ignores RainLevel2, so "Full" wins whenever RainLevel3 is set.
        if(getLevel.RainLevel3 == true)
        {
            text.text = "Full";
        }
    }
}
