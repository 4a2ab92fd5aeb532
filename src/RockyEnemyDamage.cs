using UnityEngine;

// The rocky enemy's damage state, read by RockyEnemy.
public class RockyEnemyDamage : MonoBehaviour
{
  public bool dead;
  public bool hit1;
  public bool hit2;
}
