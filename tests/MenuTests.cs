/*
 * Drives the menu scripts through key presses and the flags of PauseMenu1, on the object tagged
 * Pause. It then checks which menus show, the time scale and the level texts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
  readonly PauseMenu1 pause = Add<PauseMenu1>("Pause");

  [Fact]
  public void HoldingTabShowsTheSpellMenuAndFreezesTimeUnlessTheArmbandMenuStaysOpen()
  {
    var armBand = Add<ArmBand>("ArmBand");
    var spell = Add<SpellUpgrade>(set: s => (s.armbandMenu, s.SpellUpgradeMenu, s.rainMenu) = (new GameObject(), new GameObject(), new GameObject()));
    spell.armbandMenu.SetActive(false);
    PlayerLoop.Run();
    Assert.False(spell.rainMenu.activeSelf);

    Input.Press(KeyCode.Tab);
    // In the stub, frames still run at time scale 0 and only game time stops, so the release is
    // still seen.
    PlayerLoop.Run();
    Assert.True(spell.SpellUpgradeMenu.activeSelf);
    Assert.Equal(0, Time.timeScale);
    Input.Release(KeyCode.Tab);
    PlayerLoop.Run();
    Assert.False(spell.SpellUpgradeMenu.activeSelf);
    Assert.Equal(1, Time.timeScale);

    spell.armbandMenu.SetActive(true);
    Input.Press(KeyCode.Tab);
    PlayerLoop.Run();
    Input.Release(KeyCode.Tab);
    PlayerLoop.Run();
    // With the armband menu open, releasing Tab hides the spell menu but leaves time frozen.
    Assert.False(spell.SpellUpgradeMenu.activeSelf);
    Assert.Equal(0, Time.timeScale);

    armBand.armbandplaced = true;
    PlayerLoop.Run();
    Assert.True(spell.rainMenu.activeSelf);
    armBand.armbandplaced = false;
    PlayerLoop.Run();
    Assert.False(spell.rainMenu.activeSelf);
  }

  [Fact]
  public void TheLevelTextsShowBasicGreatAndFullWheneverLevelThreeIsSet()
  {
    var rain = Add<Text>();
    rain.gameObject.AddComponent<RainLevelText>();
    var slash = Add<Text>();
    slash.gameObject.AddComponent<SlashLevelText>();
    // Each row gives level two, level three and the expected text; level three alone still shows
    // Full.
    foreach (var (two, three, shown) in new[] { (false, false, "Basic"), (true, false, "Great"), (true, true, "Full"), (false, true, "Full") })
    {
      (pause.RainLevel2, pause.RainLevel3, pause.SlashLevel2, pause.SlashLevel3) = (two, three, two, three);
      PlayerLoop.Run();
      Assert.Equal(shown, rain.text);
      Assert.Equal(shown, slash.text);
    }
  }
}
