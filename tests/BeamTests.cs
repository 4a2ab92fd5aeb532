using UnityEngine;
using Xunit;

public class BeamTests : Scene
{
  readonly ParticleSystem blast = Add<ParticleSystem>();
  readonly Collider enemy = Add<Collider>("Enemy", new Vector3(0, 1, 10));

  [Fact]
  public void TheAimedBeamFliesToTheRaycastTargetAndBlastsTheEnemy()
  {
    Add<RaycastingScript>("AimScreen", new Vector3(0, 1, 0));
    PlayerLoop.Run();
    var spellPoint = Add<Transform>(position: new Vector3(0, 1, 0.5f));
    var beam = Add<magicBeam2>(position: spellPoint.position, set: b => (b.SpellPoint, b.Blast, b.speed) = (spellPoint.transform, blast, 0.1f));
    for (float distance = 9.5f, i = 0; i < 5; i++)
    {
      PlayerLoop.Run();
      var now = Vector3.Distance(beam.transform.position, new Vector3(0, 1, 9.5f));
      Assert.True(now < distance - 0.8f);
      distance = now;
    }

    Touch(enemy, beam);
    Assert.Equal(enemy.transform.position, Object.FindObjectsOfType<ParticleSystem>()[1].transform.position);
    Assert.DoesNotContain(beam, Object.FindObjectsOfType<magicBeam2>());
  }
}
