/*
 * Toggles every object tagged MeteoOnMap between hidden and shown by setting its scale to zero or
 * to one. Each click plays a sound and resets the map click counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideShowMeteo : MonoBehaviour
{
    public Button BtnHideShow;
    public bool Show = true;

    public GameObject[] Meteos;

    // Start is called before the first frame update
    void Start()
    {
        BtnHideShow.onClick.AddListener(toggleMeteo);
    }

    public void toggleMeteo()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);

        MapNavigationManager.manager.intClickCount = 0;
        // The search runs on each click, so weather objects that appear after Start are included;
        // Show starts true, so the first click hides them.
        Meteos = GameObject.FindGameObjectsWithTag("MeteoOnMap");

        if (Show)
        {
            Show = false;
            
            foreach (var m in Meteos)
            {
                m.transform.localScale = new Vector3(0f,0f,0f);
            }
        }
        else if (!Show)
        {
            Show = true;

            foreach (var m in Meteos)
            {
                m.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }





    // Update is called once per frame
    void Update()
    {
        
    }
}
