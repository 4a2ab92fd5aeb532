using UnityEngine;

// Ruin 5: win5 is set once it is lit; smallStruture counts it.
public class LightUp5 : MonoBehaviour
{
  public bool win5;
}
