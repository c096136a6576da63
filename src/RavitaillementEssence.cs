/*
 * Handles the fuel resupply button. Unless an action is already under way, a click plays the truck
 * sound and starts the anti-spam guard. It then clears the panel's army details and description,
 * sets the illustration, and writes the text that ResolveRavitaillementEssence returns into the
 * shared result area.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RavitaillementEssence : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public TextMeshProUGUI NbreCamions;
    public Button BtnBlitz;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        BtnBlitz.onClick.AddListener(Do);
        // Description and ImageAction are replaced by the panel's shared ones, so any inspector
        // values for them are not used.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if(NavigationManager.manager.ActionClicked)
            return;
        SoundManager.manager.playSound(SoundManager.manager.truck);
        NavigationManager.manager.PreventActionSpamming();
        OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
        OperationPanelConfiguration.manager.Description.text = "";
        ImageAction.sprite = ImageBlitz;
        Description.text = ActiveArmy.ResolveRavitaillementEssence(ActiveArmy, operation, "RavitaillementEssence");
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
