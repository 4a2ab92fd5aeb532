using UnityEngine;

public class ShockWaveScript : MonoBehaviour
{
  public bool camTilt;

  void Awake()
  {
    camTilt = true;
  }

  // Update is called once per frame
  void Update()
  {
    // This is set again every frame, so a cleared camTilt returns on the next Update.
    camTilt = true;

  }
}
