using UnityEngine;

// Ruin 2: win2 is set once it is lit; smallStruture counts it.
public class LightUp2 : MonoBehaviour
{
  public bool win2;
}
