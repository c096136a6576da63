/*
 * Runs a defence-in-depth action for the active army from its button. Start hooks the button and
 * takes the shared result text and illustration from OperationPanelConfiguration. Do is skipped
 * while NavigationManager reports an action already clicked. Otherwise it plays a sound, locks
 * further clicks, clears the panel, sets the image and shows the text that
 * ActiveArmy.ResolveDefenseProfondeur returns.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DefenseProfondeur : MonoBehaviour
{

    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnHerisson;
    public Sprite ImageHerisson;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    void Start () {

        BtnHerisson.onClick.AddListener(() => Do());
        // This replaces the inspector references, so results land in the shared panel.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do () {
        if (!NavigationManager.manager.ActionClicked) {
            SoundManager.manager.playSound(SoundManager.manager.showel);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageHerisson;
            Description.text = ActiveArmy.ResolveDefenseProfondeur(ActiveArmy, operation);
        }
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }

}
