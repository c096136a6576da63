/*
 * Toggles every object tagged OperationOnMap between hidden and shown by setting its scale to zero
 * or to one. Each click plays a sound and resets the map click counter.
 */
using UnityEngine;
using UnityEngine.UI;
public class HideShowOperationsOnMap : MonoBehaviour
{
    public Button BtnHideShow;
    public bool Show = true;

    public GameObject[] Ops;

    // Start is called before the first frame update
    void Start()
    {
        BtnHideShow.onClick.AddListener(toggleOps);
    }

    public void toggleOps()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        MapNavigationManager.manager.intClickCount = 0;
        // The search runs on each click, so operations that appear after Start are included; Show
        // starts true, so the first click hides them.
        Ops = GameObject.FindGameObjectsWithTag("OperationOnMap");

        if (Show)
        {
            Show = false;
            
            foreach (var gob in Ops)
            {
                gob.transform.localScale = new Vector3(0f,0f,0f);
            }

        }
        else if (!Show)
        {
            Show = true;

            foreach (var gob in Ops)
            {
                gob.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }





    // Update is called once per frame
    void Update()
    {
        
    }
}
