using UnityEngine;

public class PuzzleOne : MonoBehaviour
{
    bool Answer;
    public GameObject Object;
    public float limit = 10f;       //limit based upon the size of the cube
    public float high = 40f;        //how high the object must spawn
    // Start is called before the first frame update
    void Start()
    {
        // Calls SpawnObject every second, first after one second, until cancelled.
        InvokeRepeating("SpawnObject", 1, 1);
    }

    void SpawnObject()
    {
        // Spawns fall within ±limit on x and z, so limit 10 gives a 20 by 20 area.
        float xtranslation = Random.Range(-limit, limit);
        float ztranslation = Random.Range(-limit, limit);
        Instantiate(Object, new Vector3(xtranslation, high, ztranslation), Quaternion.identity);
    }

    // Update is called once per frame
    void Update()
    {
        if (Answer == true)
        {
            CancelInvoke("SpawnObject");
        }
    }
}
