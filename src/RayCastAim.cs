using UnityEngine;

public class RayCastAim : MonoBehaviour
{
    public Vector3 targetPosition;
    void Update()
    {
        rayCaster();
    }

    public void rayCaster()
    {
        // 1 << 12 selects layer 12; inverting it lets the ray hit every other layer.
        int layermask = (1 << 12);      //can detect any layer including the cubes
        layermask = ~layermask;         //and can detect anylayer but the cubes
        // Viewport centre at zero depth is the camera's own position.
        Vector3 origin = Camera.main.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0));
        RaycastHit hit;
        if (Physics.Raycast(origin, Camera.main.transform.forward, out hit, Mathf.Infinity, layermask)) {     //if raycast detectes something
            targetPosition = hit.point;
        }
        else {                              //But if the ray cast does not detect anything
            // With no hit, aim 50 units ahead so targetPosition still updates.
            targetPosition = origin + Camera.main.transform.forward * 50f;  //aims at a point 50 units ahead
        }
    }
}
