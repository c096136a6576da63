/*
 * Wires a button that resolves an air superiority action for one operation and army, then shows
 * the sound, illustration and result text in the shared operation panel.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SuperioriteAerienne : MonoBehaviour
{
    public OperationStats operation;
    public ArmyStats ActiveArmy;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public TextMeshProUGUI NbreAVions;
    public Button BtnBlitz;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        BtnBlitz.onClick.AddListener(Do);
        // These inspector fields are overwritten with the shared panel's result text and
        // illustration, so whatever was assigned to them in the scene is ignored.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // Runs only while no action click is pending; the result text comes from the operation,
        // resolved for the player's camp.
        if (!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.plane);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageBlitz;
            Description.text = operation.ResolveSuperioriteArienne(Univers.univers.campJoueur, ActiveArmy);
        }
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
