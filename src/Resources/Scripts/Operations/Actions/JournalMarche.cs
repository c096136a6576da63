/*
 * Handles the button for an army action. Clicking clears the operation panel's army details and
 * description, then has ActiveArmy resolve its journal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class JournalMarche : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;

    public string txtResultatAction;

    public TextMeshProUGUI Description;
    public Button Btn;
    public Image ImageAction; 

    public TextMeshProUGUI TxtBtn;
    public string nom;


    // Start is called before the first frame update
    void Start()
    {
        Btn.onClick.AddListener(Do);
        // Start replaces any Description and ImageAction set in the inspector with the shared
        // panel's result text and illustration.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do() 
    {
        OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
        OperationPanelConfiguration.manager.Description.text = "";
        ActiveArmy.ResolveJournal();
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
