/*
 * Drives one action button in the operation panel and its hover preview on the minimap. A click
 * resolves the action through ArmyStats.ResolveMonterAuFront and shows the returned text and an
 * illustration in the panel's shared result area. Hovering counts Update frames; once the delay is
 * reached, the minimap is centred on the operation and its highlight is shown. Leaving the button
 * resets the counter and hides both again. ActiveArmy and operation must be assigned before a
 * click or hover, and the OperationPanelConfiguration and NavigationManager singletons must
 * already exist.
 */
using TMPro;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MonterAuFront: MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;

    public TextMeshProUGUI Description;
    public TextMeshProUGUI EssenceNecessaire;
    public Button BtnAssaut;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;

    public string nom;
    public bool ishovering;
    public int hoveringCount;
    public int timeToWaitBeforeDisplay = 5;

    void Start()
    {
        // Start overwrites any inspector value of Description and ImageAction with the panel's
        // shared result text and illustration, so every action writes to the same place;
        // OperationPanelConfiguration.manager must be set before this runs.
        BtnAssaut.onClick.AddListener(Do);
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // ActionClicked stays true for 0.4 s after any action click, so a second click inside that
        // window does nothing, not even play the sounds.
        if (NavigationManager.manager.ActionClicked == false)
        {
            SoundManager.manager.playSound(SoundManager.manager.transport);
            SoundManager.manager.playSound(SoundManager.manager.truck);

            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();

            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageBlitz;
            Description.text = ActiveArmy.ResolveMonterAuFront(ActiveArmy, operation);
            OperationPanelConfiguration.manager.Minimap.SetActive(false);
        }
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
        // Resetting the counter makes the next hover wait the full delay again.
        hoveringCount = 0;
        OperationPanelConfiguration.manager.CenterMinimapCamera();
        OperationPanelConfiguration.manager.Minimap.SetActive(false);
        if (operation.operationHighlight!=null)
        {
            operation.operationHighlight.SetActive(false);
        }
    }
    public void DisplayTooltip()
    {
        OperationPanelConfiguration.manager.Minimap.SetActive(true);
        Vector3 moveTo=new Vector3(0,0,0);
        // The centre point is chosen in this order: Front when set; otherwise cartoucheSiHQ, but
        // only when isfront or isGa is true; otherwise the operation's own position.
        if (operation.Front!=null)
        {
            moveTo = operation.Front.transform.position;
        }
        else
        if (operation.cartoucheSiHQ!=null)
        {
            if (operation.isfront||operation.isGa)
            {
                moveTo = operation.cartoucheSiHQ.transform.position;                
            }
            else
            {
                moveTo = operation.transform.position;
            }

        }
        else
        {
            moveTo = operation.transform.position;
        }
        
        // Only x and y are moved, so the minimap camera keeps its depth.
        OperationPanelConfiguration.manager.CameraMinimap.transform.position = new Vector3(moveTo.x,  moveTo.y, OperationPanelConfiguration.manager.CameraMinimap.transform.position.z);
        if (operation.operationHighlight!=null)
        {
            operation.operationHighlight.SetActive(true);
        }
    }
 
    void Update()
    {
        // The delay is counted in frames, not seconds: with the default of 5, DisplayTooltip runs
        // on the fifth hovered frame. Because counting stops at the limit, it runs once per hover.
        if(ishovering == true && hoveringCount < timeToWaitBeforeDisplay) 
        {
            hoveringCount++;
            if(hoveringCount >= timeToWaitBeforeDisplay) 
            {
                DisplayTooltip();
            }
        }
    }
}
