/*
 * Freezes time on wake and hides the pause and quit menus, leaving the win menu up. QuitGameButton
 * swaps the win and pause menus for the quit-game menu, and NewGameButton loads the scene it is
 * given by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WinMenu1 : MonoBehaviour {
  public bool gamePaused;

  

  public GameObject pauseMenu;
  public GameObject quitMenu;
  public GameObject quitGameMenu;
  public GameObject winMenu;

  void Awake()
  {
    Time.timeScale = 0f;
    pauseMenu.SetActive(false);
    quitMenu.SetActive(false);
    quitGameMenu.SetActive(false);
  }

    public void QuitGameButton()
    {
      Time.timeScale = 0f;
      gamePaused = true;
      Cursor.visible = true;
      pauseMenu.SetActive(false);
      winMenu.SetActive(false);
      quitGameMenu.SetActive(true);
		}

		public void NewGameButton(string newGameLevel)
		{
			SceneManager.LoadScene(newGameLevel);
			
		}

}
