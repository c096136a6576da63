/*
 * Drives the strategic reserve button and its hover preview. Pointer enter and exit toggle
 * ishovering. While the pointer hovers, Update counts frames; at timeToWaitBeforeDisplay it shows
 * the minimap centred on the side's army group, the front or the operation. Leaving the button
 * resets the count, recentres and hides the minimap, and hides any operation highlight. A click
 * resolves the reserve move and also hides the minimap.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class reserveStrategique : MonoBehaviour, IPointerExitHandler, IEventSystemHandler, IPointerEnterHandler
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnBlitz;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;
    public bool ishovering;
    public int hoveringCount = 0;
    public int timeToWaitBeforeDisplay = 5;

    // Start is called before the first frame update
    void Start()
    {
       BtnBlitz.onClick.AddListener(Do);
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration; 
    }

    public void Do()
    {
        if(NavigationManager.manager.ActionClicked)
            return;
        SoundManager.manager.playSound(SoundManager.manager.train);
        NavigationManager.manager.PreventActionSpamming();
        OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
        OperationPanelConfiguration.manager.Description.text = "";
        ImageAction.sprite = ImageBlitz;
        Description.text = ActiveArmy.ResolveReserveStrategique(ActiveArmy, operation, true);
        // The minimap preview opened by hovering is hidden once the action is taken.
        OperationPanelConfiguration.manager.Minimap.SetActive(false);
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        ishovering = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        ishovering = false;
        hoveringCount = 0;
        OperationPanelConfiguration.manager.CenterMinimapCamera();
        OperationPanelConfiguration.manager.Minimap.SetActive(false);
        if(operation.operationHighlight != null)
            operation.operationHighlight.SetActive(false);
    }

    public void DisplayTooltip()
    {
        OperationPanelConfiguration.manager.Minimap.SetActive(true);
        Vector3 MiniMapPosition = new Vector3(0,0,0);
        // For each side the target is the army group's cartoucheSiHQ, then the Front, then the
        // operation itself. Any other side leaves x and y at 0.
        if(ActiveArmy.side == "rus")
        {
            if(operation.GArus != null)
                MiniMapPosition = operation.GArus.cartoucheSiHQ.transform.position;
            else if(operation.Front != null)
                MiniMapPosition = operation.Front.transform.position;
            else MiniMapPosition = operation.transform.position;
        }
        else if(ActiveArmy.side == "axe")
        {
            if(operation.GAaxe != null)
                MiniMapPosition = operation.GAaxe.cartoucheSiHQ.transform.position;
            else if(operation.Front != null)
                MiniMapPosition = operation.Front.transform.position;
            else MiniMapPosition = operation.transform.position;
        }
        // Only x and y follow the target; the camera keeps its own z, so its distance to the map
        // does not change.
        OperationPanelConfiguration.manager.CameraMinimap.transform.position = new Vector3(MiniMapPosition.x, MiniMapPosition.y, OperationPanelConfiguration.manager.CameraMinimap.transform.position.z);
    }

    // Update is called once per frame
    void Update()
    {
        // hoveringCount counts frames, not seconds. With the default of 5, the tooltip appears on
        // the fifth frame of hovering and is shown only once, because the count stops rising until
        // the pointer leaves.
        if(ishovering  == true && hoveringCount < timeToWaitBeforeDisplay)
        {
            hoveringCount++;
            if(hoveringCount >= timeToWaitBeforeDisplay)
                DisplayTooltip();
        }
    }
}
