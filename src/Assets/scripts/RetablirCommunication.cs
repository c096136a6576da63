/*
 * Runs the restore-communications action when its button is clicked, writing the result into the
 * operation panel's shared result text and illustration taken in Start. It uses the same
 * ActionClicked guard and clearing steps as the other action buttons, but plays the click sound
 * and has no hover preview.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;


public class RetablirCommunication : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnInfiltration;

    public Sprite ImageBlitz;
    public Image ImageAction;

    public TextMeshProUGUI TxtBtn;
    public string nom;
	// Start is called before the first frame update
    void Start()
    {
        BtnInfiltration.onClick.AddListener (Do);
        // Fetched from the shared manager, overriding any inspector assignment.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if(!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.clic);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageBlitz;
            // The text returned by ResolveRetablirCommunications replaces the previous action's
            // result.
            Description.text = ActiveArmy.ResolveRetablirCommunications(ActiveArmy,operation);
        }
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
