/*
 * Checks scripts that act on time: a portal and a timer under two fixed-step lengths, a follow
 * offset, a scrolling texture and a camera tilt flag.
 */
using UnityEngine;
using Xunit;

public class TimingTests : Scene
{
  // A fixed step of 0.03 s lands on no whole second: the first step at or after it counts.
  [Theory, InlineData(0.02f, 100), InlineData(0.03f, 101)]
  public void ThePortalPlacesThePlayerOnceAtTwoSeconds(float fixedStep, int frames)
  {
    // With 0.03 s steps, frame 100 ends at 2.00 s with its last step at 1.98, so the step at 2.01
    // comes in frame 101.
    Time.fixedDeltaTime = fixedStep;
    var player = Add<Transform>("Player");
    player.gameObject.SetActive(false);
    Add<PortalScript>(position: new Vector3(1, 2, 3), set: p => p.Player = player.gameObject);
    PlayerLoop.Run(frames - 1);
    Assert.False(player.gameObject.activeSelf);
    PlayerLoop.Run();
    Assert.True(player.gameObject.activeSelf);
    Assert.Equal(new Vector3(1, 2, 3), player.position);
    player.position = Vector3.zero;
    // Once moved away, the player stays put, so the portal acts only once.
    PlayerLoop.Run(100);
    Assert.Equal(Vector3.zero, player.position);
  }

  [Theory, InlineData(0.02f, 50), InlineData(0.03f, 51)]
  public void TheTimerHidesItsTargetAtOneSecond(float fixedStep, int frames)
  {
    // The timer works the same way at 1 s: 50 frames at 0.02 s, while with 0.03 s the step at 0.99
    // falls in frame 50 and the one at 1.02 in frame 51.
    Time.fixedDeltaTime = fixedStep;
    var timer = Add<Timer>(set: t => t.target = new GameObject());
    PlayerLoop.Run(frames - 1);
    Assert.True(timer.target.activeSelf);
    PlayerLoop.Run();
    Assert.False(timer.target.activeSelf);
  }

  [Fact]
  public void TheWindKeepsItsStartingOffsetFromItsTarget()
  {
    var target = Add<Transform>(position: new Vector3(1, 2, 3));
    var wind = Add<WindFollow>(set: w => w.target = target);
    PlayerLoop.Run();
    target.position = new Vector3(5, 2, 3);
    PlayerLoop.Run();
    // The wind keeps its starting offset (−1, −2, −3) from the target, so moving the target to (5,
    // 2, 3) puts the wind at (4, 0, 0).
    Assert.Equal(new Vector3(4, 0, 0), wind.transform.position);
  }

  [Fact]
  public void TheTextureScrollsByTimeTimesItsSpeeds()
  {
    var renderer = Add<Renderer>();
    renderer.gameObject.AddComponent<ScrollTexture>().Scrolly = 2;
    PlayerLoop.Run(50);
    // 50 frames are 1 s: y scrolls by 2 × 1, and x, which is not set here, comes to 0.5.
    Assert.Equal(0.5f, renderer.material.mainTextureOffset.x, 4);
    Assert.Equal(2f, renderer.material.mainTextureOffset.y, 4);
  }

  [Fact]
  public void TheShockWaveTiltsTheCameraAgainTheFrameAfterItIsCleared()
  {
    var shockWave = Add<ShockWaveScript>();
    shockWave.camTilt = false;
    PlayerLoop.Run();
    Assert.True(shockWave.camTilt);
  }
}
