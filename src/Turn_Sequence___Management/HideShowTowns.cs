/*
 * Toggles all objects tagged city between hidden (zero scale) and shown, playing a click and
 * resetting the map click counter each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideShowTowns : MonoBehaviour
{
    public Button BtnHideShow;
    public bool Show = true;

    public GameObject[] Towns;

    // Start is called before the first frame update
    void Start()
    {
        BtnHideShow.onClick.AddListener(toggleTowns);
        // Towns are found once here, so a city tagged or created after Start is never toggled.
        Towns = GameObject.FindGameObjectsWithTag("city");
    }

    public void toggleTowns()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        MapNavigationManager.manager.intClickCount = 0;

        if (Show)
        {
            Show = false;
           
            foreach (var t in Towns)
            {
                t.transform.localScale = new Vector3(0f,0f,0f);
            }
        }
        else if (!Show)
        {
            Show = true;
          
            foreach (var t in Towns)
            {
                // Showing restores a fixed scale of 0.1 on x and y rather than each town's earlier
                // scale.
                t.transform.localScale = new Vector3(0.1f, 0.1f, 0f);
            }
        }
    }





    // Update is called once per frame
    void Update()
    {
        
    }
}
