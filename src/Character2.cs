using UnityEngine;

// The player character: grounded while it stands on the ground.
public class Character2 : MonoBehaviour
{
  public bool grounded;
}
