using UnityEngine;

// Ruin 4: win4 is set once it is lit; smallStruture counts it.
public class LightUp4 : MonoBehaviour
{
  public bool win4;
}
