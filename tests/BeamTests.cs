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
    // Each of the five frames must bring the beam more than 0.8 closer to the hit point than the
    // bound set by the frame before; the first bound is 9.5 − 0.8 = 8.7, while the beam starts 9
    // away.
    for (float distance = 9.5f, i = 0; i < 5; i++)
    {
      PlayerLoop.Run();
      var now = Vector3.Distance(beam.transform.position, new Vector3(0, 1, 9.5f));
      Assert.True(now < distance - 0.8f);
      distance = now;
    }

    // The touch must leave exactly one blast clone, on the enemy, and no beam left to find.
    Touch(enemy, beam);
    Assert.Equal(enemy.transform.position, Assert.Single(Spawned()).transform.position);
    Assert.DoesNotContain(beam, Find<magicBeam2>());
  }

  [Fact]
  public void TheCameraAimLooksPastLayerTwelveToTheHitOrFiftyUnitsAhead()
  {
    Add<Camera>("MainCamera", new Vector3(0, 1, 0));
    // This collider stands in front of the enemy on layer 12, and the 9.5 result shows that the
    // aim's ray passes through it.
    Add<Collider>(position: new Vector3(0, 1, 5)).gameObject.layer = 12;
    var aim = Add<RayCastAim>();
    PlayerLoop.Run();
    Assert.Equal(new Vector3(0, 1, 9.5f), aim.targetPosition);
    // With the enemy gone nothing is hit, so the target falls back to 50 along the camera's z.
    Object.Destroy(enemy.gameObject);
    PlayerLoop.Run();
    Assert.Equal(new Vector3(0, 1, 50), aim.targetPosition);
  }

  [Fact]
  public void ThePalmRayKeepsItsLastHitAndAimTargetIsPositionMinusTarget()
  {
    var aim = Add<RaycastingScript>("AimScreen", new Vector3(0, 1, 0));
    PlayerLoop.Run();
    Assert.Equal(new Vector3(0, 1, 9.5f), aim.target);
    Assert.Equal(new Vector3(0, 0, -9.5f), aim.AimTarget);
    // At y = 2 the target keeps the old hit while AimTarget follows the new position: (0, 2, 0) −
    // (0, 1, 9.5) = (0, 1, −9.5).
    aim.transform.position = new Vector3(0, 2, 0);
    PlayerLoop.Run();
    Assert.Equal(new Vector3(0, 1, 9.5f), aim.target);
    Assert.Equal(new Vector3(0, 1, -9.5f), aim.AimTarget);
  }

  [Fact]
  public void TheBeamFliesAlongTheCameraWithItsBiasAndIsGoneAfterTwoSeconds()
  {
    Add<Camera>("MainCamera");
    var beam = Add<magicBeam>(set: b => (b.Blast, b.x) = (blast, 0.5f));
    PlayerLoop.Run();
    Assert.Equal(new Vector3(0.5f, 0.2f, 1), beam.transform.position);
    // Frames are 0.02 s, so 100 frames reach 2.0 s with the beam still there, and it is gone after
    // the 101st.
    PlayerLoop.Run(99);
    Assert.Contains(beam, Find<magicBeam>());
    PlayerLoop.Run();
    Assert.DoesNotContain(beam, Find<magicBeam>());
  }

  [Fact]
  public void ABeamBlastsAnEnemyThatItTouchesOrThatItsParticlesHitAndNothingElse()
  {
    Add<Camera>("MainCamera");
    var wall = Add<Collider>(position: new Vector3(5, 5, 5));
    var touching = Add<magicBeam>(set: b => b.Blast = blast);
    var shooting = Add<ParticleSystem>();
    shooting.gameObject.AddComponent<magicBeam>().Blast = blast;
    // The wall is untagged, so neither a touch nor a particle hit on it may spawn or destroy
    // anything.
    Touch(wall, touching);
    shooting.Collide(wall.gameObject);
    Assert.Empty(Spawned());
    Assert.Equal(2, Count<magicBeam>());

    Touch(enemy, touching);
    shooting.Collide(enemy.gameObject);
    Assert.Equal(2, Spawned().Length);
    Assert.All(Spawned(), b => Assert.Equal(enemy.transform.position, b.transform.position));
    Assert.Equal(0, Count<magicBeam>());
  }

  [Fact]
  public void TheShieldDestroysOnlyAnEnemyAttackThatItsParticlesHit()
  {
    var shield = Add<ParticleSystem>();
    shield.gameObject.AddComponent<Shield>();
    var attack = Add<Transform>("EnemyAttack");
    PlayerLoop.Run();
    shield.Collide(enemy.gameObject);
    shield.Collide(attack.gameObject);
    Assert.Contains(enemy, Find<Collider>());
    Assert.DoesNotContain(attack, Find<Transform>());
  }

  [Fact]
  public void ReleasingSpaceShowsTheTrailUntilItsParticlesDie()
  {
    var projectile = Add<ParticleSystem>(set: p => p.duration = 1);
    projectile.gameObject.SetActive(false);
    Add<trailScript>(set: t => (t.trailProjectile, t.trailParticleSystem) = (projectile.gameObject, projectile));
    Input.Press(KeyCode.Space);
    PlayerLoop.Run();
    Assert.False(projectile.gameObject.activeSelf);
    Input.Release(KeyCode.Space);
    PlayerLoop.Run();
    Assert.True(projectile.gameObject.activeSelf);
    // The trail counts as alive while less than its 1 s duration has passed since it was shown: 45
    // frames are 0.9 s, and 55 frames are 1.1 s.
    PlayerLoop.Run(45);
    Assert.True(projectile.gameObject.activeSelf);
    PlayerLoop.Run(10);
    Assert.False(projectile.gameObject.activeSelf);
  }
}
