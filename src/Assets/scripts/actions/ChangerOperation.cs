/*
 * Moves the active army to another operation, and previews that operation on a minimap while the
 * pointer hovers over the button. The name in nvelleOpe is passed to ResolveChangerOperation and
 * is also used with GameObject.Find, which looks for an object with that exact name. Pointer enter
 * only sets a flag. Update then counts frames, and once the count reaches timeToWaitBeforeDisplay
 * it calls DisplayTooltip a single time. Pointer exit resets the counter, recenters the camera and
 * hides both the minimap and the highlight.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ChangerOperation : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string nvelleOpe;
    public TextMeshProUGUI NomBtn;
    public TextMeshProUGUI NomOpe;
    public TextMeshProUGUI Description;
    public Image ImageAction;
    public Sprite ImageBlitz;
    public Button Btn;
    public bool ishovering = false;


    /// <summary>
    /// The delay is counted in frames, not seconds, so it depends on the frame rate. With the value
    /// 5, the tooltip appears on the fifth frame of hovering.
    /// </summary>
    public int timeToWaitBeforeDisplay=5;
    public int hoveringCount = 0;



    // Start is called before the first frame update
    void Start()
    {
        Btn.onClick.AddListener(Do);
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if(!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.truck);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text="";
            ImageAction.sprite = ImageBlitz;
            Description.text=ActiveArmy.ResolveChangerOperation(ActiveArmy, operation, nvelleOpe);
            // Hides the hover minimap once the move is resolved.
            OperationPanelConfiguration.manager.Minimap.SetActive(false);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        ishovering=true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        ishovering=false;
        // Resetting the count lets the tooltip show again on the next hover.
        hoveringCount = 0;
        OperationPanelConfiguration.manager.CenterMinimapCamera();
        OperationPanelConfiguration.manager.Minimap.SetActive(false);
        // GameObject.Find returns null if no active object has this name, and this line
        // dereferences the result.
        GameObject ToShowMinimap = GameObject.Find(nvelleOpe);

        if(ToShowMinimap.GetComponent<OperationStats>().operationHighlight != null)
        {
            ToShowMinimap.GetComponent<OperationStats>().operationHighlight.SetActive(false);
        }
    }


    public void DisplayTooltip()
    {
        OperationPanelConfiguration.manager.Minimap.SetActive(true);
        GameObject ToShowMinimap = GameObject.Find(nvelleOpe);
        Vector3 OpePosition = new Vector3(0,0,0);

        // The camera target is chosen in order: the Front object if set; otherwise cartoucheSiHQ,
        // but only when isfront or isGa is true; otherwise the operation's own position.
        if(ToShowMinimap.GetComponent<OperationStats>().Front != null)
        {
            OpePosition=ToShowMinimap.GetComponent<OperationStats>().Front.transform.position;
        }
        else 
        {
            if(ToShowMinimap.GetComponent<OperationStats>().cartoucheSiHQ!= null && (ToShowMinimap.GetComponent<OperationStats>().isfront || ToShowMinimap.GetComponent<OperationStats>().isGa))
            {
                OpePosition=ToShowMinimap.GetComponent<OperationStats>().cartoucheSiHQ.transform.position;
            }
            else
            {
                OpePosition=ToShowMinimap.GetComponent<OperationStats>().transform.position;
            }
        }
        // Only x and y follow the target. The camera keeps its current z depth.
        OperationPanelConfiguration.manager.CameraMinimap.transform.position = new Vector3(OpePosition.x,OpePosition.y, OperationPanelConfiguration.manager.CameraMinimap.transform.position.z);
        if(ToShowMinimap.GetComponent<OperationStats>().operationHighlight != null)
        {
            ToShowMinimap.GetComponent<OperationStats>().operationHighlight.SetActive(true);
        }
    }


    // Update is called once per frame
    void Update()
    {
        if(ishovering==true)
        {
            // After the count reaches the limit it stops increasing, so DisplayTooltip is not
            // called again until OnPointerExit resets the count.
            if(hoveringCount<timeToWaitBeforeDisplay)
            {
                hoveringCount++;
                if(hoveringCount>=timeToWaitBeforeDisplay)
                {
                    DisplayTooltip();
                }
            }
        }
    }

}
