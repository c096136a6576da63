/*
 * Drives one action button in the operation panel. After the shared anti-spam check, a click
 * clears the panel description, sets the illustration and shows the text returned by
 * ArmyStats.ResolveNettoyage in the shared result area.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Nettoyage: MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;

    public TextMeshProUGUI Description;
    public Button BtnNettoyage;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    void Start()
    {
        BtnNettoyage.onClick.AddListener(Do);
        // Like the other action buttons, Start redirects Description and ImageAction to the
        // panel's shared widgets, so the inspector values are ignored.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if (NavigationManager.manager.ActionClicked==false)
        {
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageBlitz;
            Description.text = ActiveArmy.ResolveNettoyage(ActiveArmy, operation);
        }
    }

    public void PutName()
    {

        TxtBtn.text = I18n.DisplayText(nom);

    }
}
