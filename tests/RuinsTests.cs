using UnityEngine;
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

  public RuinsTests()
  {
    score.gameObject.AddComponent<ScoreManager>();
    structure = Add<smallStruture>("Struture", new Vector3(3, 0, 4), s => s.Complete = complete);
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
        Touch(player, structure);
        Assert.False(structure.gameWin);
      }
    }
    var spawned = Object.FindObjectsOfType<ParticleSystem>();
    Assert.Equal(2, spawned.Length);
    Assert.Equal(new Vector3(3, 0, 4), spawned[1].transform.position);
  }
}
