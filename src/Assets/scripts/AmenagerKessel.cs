/*
 * Wires a button so that, when clicked, the active army resolves the kessel action on its
 * operation, and the returned text and the hedgehog sprite are shown in the shared operation
 * panel. The button label comes from the localised name.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AmenagerKessel : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public TextMeshProUGUI Description;
    public string txtResultatAction = "";
    public Button BtnHerisson;
    public Sprite ImageHerisson;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom = "";

    // Start is called before the first frame update
    void Start()
    {
        BtnHerisson.onClick.AddListener(Do);
        // Start replaces any inspector-set text and image with the panel's shared ones, so results
        // always appear in that panel.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // While an earlier action is still flagged as clicked, repeated clicks do nothing.
        if (!NavigationManager.manager.ActionClicked)
        {
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageHerisson;
            Description.text = ActiveArmy.ResolveAmenagerKessel(ActiveArmy, operation);
        }
    }

    public void PutName()
    {
        // Call this only after nom is set, since the label is looked up from it.
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
