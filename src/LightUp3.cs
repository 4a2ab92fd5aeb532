using UnityEngine;

// Ruin 3: win3 is set once it is lit; smallStruture counts it.
public class LightUp3 : MonoBehaviour
{
  public bool win3;
}
