using UnityEngine;

// The pause menu's state: whether the game is paused and which rain and slash levels are unlocked.
public class PauseMenu1 : MonoBehaviour
{
  public bool gamePaused;
  public bool RainLevel2;
  public bool RainLevel3;
  public bool SlashLevel2;
  public bool SlashLevel3;
}
