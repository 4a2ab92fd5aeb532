using UnityEngine;

// Ruin 1: win1 is set once it is lit; smallStruture counts it.
public class LightUp1 : MonoBehaviour
{
  public bool win1;
}
