using UnityEngine;

// Ruin 6: win6 is set once it is lit; smallStruture counts it.
public class LightUp6 : MonoBehaviour
{
  public bool win6;
}
