/*
 * Plays the ruins puzzle: seven ruins tagged Ruin1 to Ruin7 report being lit, ScoreManager counts
 * them into the text, and smallStruture opens the path at seven. Touching the structure with the
 * Player-tagged object then wins, and the floating stone rises. Field initializers run before the
 * constructor, which builds the win menu first and then the structure that needs it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RuinsTests : Scene
{
  readonly Text score = Add<Text>();
  readonly ParticleSystem complete = Add<ParticleSystem>();
  readonly smallStruture structure;
  readonly MonoBehaviour[] ruins =
  {
    Add<LightUp1>("Ruin1"), Add<LightUp2>("Ruin2"), Add<LightUp3>("Ruin3"), Add<LightUp4>("Ruin4"),
    Add<LightUp5>("Ruin5"), Add<LightUp6>("Ruin6"), Add<LightUp7>("Ruin7"),
  };
  readonly Transform player = Add<Transform>("Player");
  readonly WinMenu1 win;

  public RuinsTests()
  {
    score.gameObject.AddComponent<ScoreManager>();
    var menu = new GameObject("Win menu");
    menu.SetActive(false);
    win = menu.AddComponent<WinMenu1>();
    (win.pauseMenu, win.quitMenu, win.quitGameMenu, win.winMenu) = (new GameObject(), new GameObject(), new GameObject(), menu);
    // The structure gets the Complete template and the inactive menu before it wakes.
    structure = Add<smallStruture>("Struture", new Vector3(3, 0, 4), s => (s.Complete, s.winMenu) = (complete, menu));
  }

  // The scene's ruins report being lit through their winN flags.
  void LightAll(int upTo)
  {
    for (int i = 1; i <= upTo; i++)
      ruins[i - 1].GetType().GetField("win" + i).SetValue(ruins[i - 1], true);
  }

  [Fact]
  public void LightingTheSevenRuinsCountsThemAndOpensThePath()
  {
    PlayerLoop.Run();
    Assert.Equal("Ruins Activated: 0/7", score.text);
    for (int lit = 1; lit <= 7; lit++)
    {
      LightAll(lit);
      PlayerLoop.Run(2);
      Assert.Equal($"Ruins Activated: {lit}/7", score.text);
      Assert.Equal(lit == 7, structure.path);
      if (lit == 6)
      {
        // With six ruins lit, a touch must not win yet.
        Touch(player, structure);
        Assert.False(structure.gameWin);
      }
    }
    // Opening the path spawns a single clone of the Complete effect, at the structure's (3, 0, 4).
    Assert.Equal(new Vector3(3, 0, 4), Assert.Single(Spawned()).transform.position);
  }

  [Fact]
  public void TouchingTheStructureOnceThePathIsOpenShowsTheWinMenu()
  {
    LightAll(7);
    PlayerLoop.Run();
    Touch(player, structure);
    Assert.True(structure.gameWin);
    Assert.True(win.winMenu.activeSelf);
    Assert.Equal(0, Time.timeScale);
    Assert.False(win.pauseMenu.activeSelf || win.quitMenu.activeSelf || win.quitGameMenu.activeSelf);

    win.QuitGameButton();
    Assert.True(win.quitGameMenu.activeSelf);
    Assert.False(win.winMenu.activeSelf);
    // The stub's LoadScene only records the name and clears every object.
    win.NewGameButton("Ruins");
    Assert.Equal("Ruins", SceneManager.loadedScene);
  }

  [Fact]
  public void TheFloatingStoneRisesOnceThePathOpensWithDustUnlessPaused()
  {
    var pause = Add<PauseMenu1>("Pause");
    var stones = Add<AudioSource>(position: new Vector3(0, 160, 0)).gameObject.AddComponent<floatingStones>();
    (stones.dust, stones.stone, stones.floatingRocksSound) = (Add<ParticleSystem>(), new GameObject(), new AudioClip());
    stones.stone.SetActive(false);
    int Dust() => Spawned().Length - 1; // less the Complete effect

    PlayerLoop.Run(10);
    Assert.Equal(160, stones.transform.position.y);
    Assert.False(stones.stone.activeSelf);

    pause.gamePaused = true;
    LightAll(7);
    // While paused, the stone shows but sends no dust.
    PlayerLoop.Run(10);
    Assert.Equal(0, Dust());
    Assert.True(stones.stone.activeSelf);
    pause.gamePaused = false;
    float y = stones.transform.position.y;
    PlayerLoop.Run(10);
    Assert.Equal(10, Dust());
    // Unpaused, ten frames (0.2 s) raise the stone by 1 and spawn one dust each.
    Assert.Equal(y + 1, stones.transform.position.y, 3);

    PlayerLoop.Run(100);
    int dust = Dust();
    y = stones.transform.position.y;
    PlayerLoop.Run(10);
    // By then the stone has stopped between 167.2 and 167.3: it no longer moves, spawns no dust
    // and has played its sound once.
    Assert.InRange(y, 167.2f, 167.3f);
    Assert.Equal(y, stones.transform.position.y);
    Assert.Equal(dust, Dust());
    Assert.Single(stones.GetComponent<AudioSource>().played);
  }
}
