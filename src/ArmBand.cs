using UnityEngine;

// The armband artifact: armbandplaced is set once it has been placed.
public class ArmBand : MonoBehaviour
{
  public bool armbandplaced;
}
