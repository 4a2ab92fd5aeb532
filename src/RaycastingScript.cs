using UnityEngine;

public class RaycastingScript : MonoBehaviour
{
    public float TargetDistance;
    public Vector3 target;
    public Vector3 AimTarget;

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;
        // On a miss, target keeps its last hit, so AimTarget uses the old point.
        if (Physics.Raycast(transform.position, transform.forward, out hit))
        {
            target = hit.point;
        }

        AimTarget = transform.position - target;//Subtracting Palm Position minus target location
    }
}
