/*
 * Opens the spell upgrade menu, freezes time and shows the cursor while Tab is held. It also shows
 * or hides the rain menu each frame to match whether the ArmBand object reports its armband as
 * placed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpellUpgrade : MonoBehaviour
{

    public GameObject armbandMenu;
    public GameObject SpellUpgradeMenu;
    public GameObject rainMenu;

    private bool tab = false;

    private GameObject artifact0;
    private ArmBand armBand;

    void Start()
    {
        artifact0 = GameObject.FindGameObjectWithTag("ArmBand");
        armBand = artifact0.GetComponent<ArmBand>();
    }

    void Awake()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Tab))
        {
            Time.timeScale = 0f;
            SpellUpgradeMenu.SetActive(true);
            Cursor.visible = true;
            tab = true;
        }
        else if (tab)
        {
            // This runs only on the first frame after Tab is released, because tab is cleared
            // here.
            SpellUpgradeMenu.SetActive(false);
            tab = false;
            // If the armband menu is still open, time stays frozen and the cursor stays visible
            // for that menu.
            if (!armbandMenu.activeInHierarchy)
            {
                Cursor.visible = false;
                Time.timeScale = 1f;
            }
        }

        if (armBand.armbandplaced)
        {
            rainMenu.SetActive(true);
        }
        else
        {
            rainMenu.SetActive(false);
        }

    }
}
