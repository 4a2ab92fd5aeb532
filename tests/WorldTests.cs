/*
 * Tests enemy, hazard and puzzle components by building objects through the Scene helpers,
 * stepping frames with PlayerLoop.Run, and then checking positions, animator flags, active state
 * and spawned objects. The shared player field gives the Touch tests a target tagged "Player".
 * Rocky assembles one enemy with the components its tests read, so each test places its own
 * enemies and changes only the fields it checks.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
  readonly Character2 player = Add<Character2>("Player");

  static RockyEnemy Rocky(float z)
  {
    var go = Add<CharacterController>(position: new Vector3(0, 0, z)).gameObject;
    go.AddComponent<Animator>();
    go.AddComponent<RockyEnemyDamage>();
    var rocky = go.AddComponent<RockyEnemy>();
    (rocky.dust, rocky.dustPoint1) = (Add<ParticleSystem>(), Add<Transform>(position: new Vector3(1, 2, 3)));
    return rocky;
  }

  static bool WithinTen(Vector3 p) => Math.Abs(p.x) <= 10 && Math.Abs(p.z) <= 10;

  static bool Walking(RockyEnemy rocky) => rocky.GetComponent<Animator>().GetBool("IsWalking");

  [Fact]
  public void RockyChasesThePlayerBetweenTwentyAndOneHundredFiftyUnitsAndFallsUnlessDeadOrHit()
  {
    // Three enemies share z 100, so only the dead and hit flags tell them apart, and the one at
    // 200 shows what happens outside the 150-unit range the test name gives.
    var (chaser, far, dead, hit) = (Rocky(100), Rocky(200), Rocky(100), Rocky(100));
    dead.GetComponent<RockyEnemyDamage>().dead = true;
    hit.GetComponent<RockyEnemyDamage>().hit1 = true;
    PlayerLoop.Run(10);

    // Over ten frames the chaser turns to face -z and moves from 100 to 99, while falling to y
    // -0.66.
    Assert.Equal(new Vector3(0, 0, -1), chaser.transform.forward);
    Assert.Equal(99, chaser.transform.position.z, 3);
    Assert.Equal(99, hit.transform.position.z, 3);
    Assert.True(Walking(chaser));
    Assert.Equal(-0.66f, chaser.transform.position.y, 3);
    // The hit enemy still moves to 99 but stays at y 0, so being hit stops only the fall.
    Assert.Equal(0, hit.transform.position.y);
    Assert.Equal(new Vector3(0, 0, 100), dead.transform.position);
    Assert.False(Walking(dead));
    Assert.Equal(200, far.transform.position.z);
    Assert.False(Walking(far));
  }

  // A fixed step of 0.03 s lands on no whole second until the third.
  [Theory, InlineData(0.02f), InlineData(0.03f)]
  public void InsideTwentyUnitsRockyStandsAttacksOncePerDelayAndSpreadsDustOnlyInItsAttack(float fixedStep)
  {
    Time.fixedDeltaTime = fixedStep;
    var rocky = Rocky(10);
    rocky.gravity = 0; // no ground stops its fall here
    var anim = rocky.GetComponent<Animator>();
    int attacks = 0;
    for (int i = 0; i < 200; i++)
    {
      bool was = anim.GetBool("Attack");
      PlayerLoop.Run();
      // Only a false-to-true change of Attack is counted, so a flag held over several frames
      // counts as one attack.
      if (anim.GetBool("Attack") && !was) attacks++;
    }
    Assert.Equal(3, attacks);
    Assert.Equal(10, rocky.transform.position.z);
    Assert.False(Walking(rocky));

    // dustSpread spawns nothing during "walk" and exactly one dust object during "attack_001".
    anim.Play("walk");
    rocky.dustSpread();
    Assert.Empty(Spawned());
    anim.Play("attack_001");
    rocky.dustSpread();
    Assert.Equal(new Vector3(1, 2, 3), Assert.Single(Spawned()).transform.position);
  }

  // A fixed step of 0.03 s lands on no multiple of five: the first step after it counts.
  [Theory, InlineData(0.02f, 250), InlineData(0.03f, 251)]
  public void StonesRainEachPeriodAtTheirHeightsWithinTheLimitAndHideAtPeriodTwo(float fixedStep, int frames)
  {
    Time.fixedDeltaTime = fixedStep;
    var stones = Enumerable.Range(0, 5).Select(_ => new GameObject()).ToArray();
    Add<StoneRain>(set: r => (r.stone1, r.stone2, r.stone3, r.stone4, r.stone5) = (stones[0], stones[1], stones[2], stones[3], stones[4]));
    // Every stone starts inactive, so any active stone must have been switched on by StoneRain.
    foreach (var stone in stones) stone.SetActive(false);
    // Runs to one frame short of the period, so the next single frame is the one that drops the
    // stones.
    PlayerLoop.Run(frames - 1);
    Assert.DoesNotContain(stones, s => s.activeSelf);

    PlayerLoop.Run();
    Assert.Equal(new[] { 20f, 32f, 40f, 56f, 80f }, stones.Select(s => s.transform.position.y));
    Assert.All(stones, s => Assert.True(s.activeSelf && WithinTen(s.transform.position)));
    PlayerLoop.Run(250);
    Assert.DoesNotContain(stones, s => s.activeSelf);
  }

  [Fact]
  public void AStoneSpawnsItsFourEffectsAtTheGroundOrThePlayerItHitsOnly()
  {
    var stone = Add<StoneDestroy>(set: s => (s.DestroyEffect, s.DestroyEffect2, s.Sand, s.Fire) = (Add<ParticleSystem>(), Add<ParticleSystem>(), Add<ParticleSystem>(), Add<ParticleSystem>()));
    // Each row gives a tag, how many effects it should spawn, and where: Ground and Player spawn
    // four at the touched object, Enemy spawns none.
    foreach (var (tag, spawned, at) in new[] { ("Ground", 4, new Vector3(1, 2, 3)), ("Player", 4, new Vector3(4, 5, 6)), ("Enemy", 0, new Vector3(7, 8, 9)) })
    {
      // Spawned objects add up across rows, so only those after this count belong to the current
      // touch.
      int before = Spawned().Length;
      Touch(Add<Transform>(tag, at), stone);
      var effects = Spawned().Skip(before).ToArray();
      Assert.Equal(spawned, effects.Length);
      Assert.All(effects, e => Assert.Equal(at, e.transform.position));
    }
  }

  [Fact]
  public void ThePuzzleDropsOneObjectASecondWithinTheLimitAtItsHeight()
  {
    var block = new GameObject("Block");
    Add<PuzzleOne>(set: p => p.Object = block);
    // The template named "Block" is left out, so only copies are counted.
    GameObject[] Blocks() => Find<GameObject>().Where(g => g.name == "Block(Clone)").ToArray();
    PlayerLoop.Run(50);
    Assert.Empty(Blocks());
    PlayerLoop.Run(101);
    Assert.Equal(3, Blocks().Length);
    Assert.All(Blocks(), b => Assert.True(b.transform.position.y == 40 && WithinTen(b.transform.position)));
  }

  [Fact]
  public void SandSpawnsAtThePlayerOnlyWhileItIsGrounded()
  {
    var sand = Add<Sand>(set: s => s.SandParticle = Add<ParticleSystem>());
    player.transform.position = new Vector3(1, 2, 3);
    Touch(player, sand);
    Assert.Empty(Spawned());
    // Setting grounded directly is the one change between the empty touch and the touch that
    // spawns sand.
    player.grounded = true;
    Touch(player, sand);
    Assert.Equal(new Vector3(1, 2, 3), Assert.Single(Spawned()).transform.position);
  }
}
