using UnityEngine;

// Ruin 7: win7 is set once it is lit; smallStruture counts it.
public class LightUp7 : MonoBehaviour
{
  public bool win7;
}
