/*
 * Runs the strategic-reserve action of an operation panel button and shows a delayed minimap
 * preview while the pointer rests on it. Start hooks the button to Do and takes the shared result
 * text and illustration from OperationPanelConfiguration.manager, so the outcome lands in the
 * panel that other actions also write to. Pointer events set ishovering, Update counts hovered
 * frames until DisplayTooltip moves the minimap camera, and leaving the button hides the minimap
 * again.
 */
using UnityEngine;
using UnityEngine.Events;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ReserveStrategiqueAPatte : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public TextMeshProUGUI TxtNbreCamions;
    public Button BtnBlitz;

    public Sprite ImageBlitz;
    public Image ImageAction;

    public TextMeshProUGUI TxtBtn;
    public string nom;
    public bool ishovering;
    public int hoveringCount;
    public int timeToWaitBeforeDisplay = 5;
    // Start is called before the first frame update
    void Start()
    {
        BtnBlitz.onClick.AddListener (Do);
        // These replace whatever was assigned in the inspector, so Description and ImageAction
        // always point at the panel's shared widgets.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // While ActionClicked is set, a click does nothing at all, not even the sound.
        if(!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.truck);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageBlitz;
            // The third argument passed here is false; the returned string becomes the panel's
            // result text.
            Description.text = ActiveArmy.ResolveReserveStrategique(ActiveArmy,operation,false);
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
        // Resetting the counter means the next hover waits the full delay again before the preview
        // returns.
        hoveringCount = 0;
        OperationPanelConfiguration.manager.CenterMinimapCamera();
        OperationPanelConfiguration.manager.Minimap.SetActive(false);
        if (operation.operationHighlight != null)
        {
            operation.operationHighlight.SetActive(false);
        }
    }

    public void DisplayTooltip()
    {
        OperationPanelConfiguration.manager.Minimap.SetActive(true);
        Vector3 objectiveDestiny = new Vector3(0, 0, 0);

        // A side other than "rus" or "axe" leaves the target at the origin.
        if (ActiveArmy.side == "rus")
        {
            if (operation.GArus != null)
            {

                objectiveDestiny = operation.GArus.cartoucheSiHQ.transform.position;

            }
            else if (operation.Front != null)
            {

                objectiveDestiny = operation.Front.transform.position;

            }
            else
            {
                objectiveDestiny = operation.transform.position;
            }
        }
        else if (ActiveArmy.side == "axe")
        {

            if (operation.GAaxe != null)
            {

                objectiveDestiny = operation.GAaxe.cartoucheSiHQ.transform.position;

            }
            else if (operation.Front != null)
            {

                objectiveDestiny = operation.Front.transform.position;

            }
            else
            {
                objectiveDestiny = operation.transform.position;
            }

        }

        // Only x and y follow the target; the camera keeps its own z so its depth stays unchanged.
        OperationPanelConfiguration.manager.CameraMinimap.transform.position = new Vector3(objectiveDestiny.x, objectiveDestiny.y, OperationPanelConfiguration.manager.CameraMinimap.transform.position.z);
    }
    // Update is called once per frame
    void Update()
    {
		// Counting stops once the limit is reached, so the preview is shown once per hover; with
		// the default 5 it appears on the fifth hovered frame, and a limit of 0 or less never
		// shows it.
		if (ishovering && hoveringCount < timeToWaitBeforeDisplay)
		{
			hoveringCount = hoveringCount + 1;
			if (hoveringCount >= timeToWaitBeforeDisplay)
			{
				DisplayTooltip();
			}
        }
    }
}
