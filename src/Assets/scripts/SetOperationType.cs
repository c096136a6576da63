/*
 * A button that launches an operation of the type named by newOpType on the operation selected in
 * the shared panel. ChangeOps shows the map arrows, hides the front object, gives the attack to
 * the player's side, fills the panel's progression, front width and rail capacity for that side,
 * runs the matching launch method, then shows the result, the army buttons, and the HQ image and
 * command value for the attacking side.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SetOperationType : MonoBehaviour
{

   
    public OperationStats operation;
    public GameObject ArrowsOnMap;
    public string newOpType;
    public Button BtnSetOp;
    //images/description operation en cours
    public Image Illustration;
    public Sprite HQaxe;
    public Sprite HQrus;
    public TextMeshProUGUI ResultatActions;
    public ArmyStats ActiveArmy;
    //TEXTES ZONE
    public TextMeshProUGUI TxtBtn;
    public string nom;




    // Start is called before the first frame update
    void Start()
    {
        BtnSetOp.onClick.AddListener(ChangeOps);
    }
    public void ChangeOps()
    {

        operation = OperationPanelConfiguration.manager.SelectedOperation;
        // This local string hides the ResultatActions field, so the field is reached through this.
        // when writing the result; if newOpType is none of "percee", "kessel" or "assaut", the
        // text shown is empty.
        string ResultatActions = "";
        ArrowsOnMap.SetActive(true);
        if (operation.FrontAxeRus != null)
        {
            operation.FrontAxeRus.SetActive(false);
        }
        // Set before the side test at the end, so the HQ image and command shown always follow the
        // player's camp.
        operation.AttackingSide = Univers.univers.campJoueur;
        OperationPanelConfiguration.manager.ProgressionOperation.text = operation.progression.ToString();
        OperationPanelConfiguration.manager.LargeurFront.text = operation.LargeurFront.ToString();
        if (Univers.univers.campJoueur == "rus")
        {
            OperationPanelConfiguration.manager.CapFerroviaireMax.text = operation.MaxRavitalLocalRus.ToString();
        }
        else
        {
            OperationPanelConfiguration.manager.CapFerroviaireMax.text = operation.MaxRavitalLocalAxe.ToString();
        }


        if (newOpType == "percee")
        {
            ResultatActions = operation.LaunchPercee();

        }
        if (newOpType == "kessel")
        {
            ResultatActions = operation.LaunchKessel();

        }
        if (newOpType == "assaut")
        {
            ResultatActions = operation.LaunchAssaut();

        }
        OperationPanelConfiguration.manager.ShowFriendlyArmyButtons(ActiveArmy.nom);
        this.ResultatActions.text = ResultatActions;

        if (operation.AttackingSide == "axe")
        {
            Illustration.sprite = HQaxe;
            OperationPanelConfiguration.manager.Commandement.text = operation.GAaxe.CommandAxe.ToString();
        }
        else {
            Illustration.sprite = HQrus;
            OperationPanelConfiguration.manager.Commandement.text = operation.GArus.CommandRus.ToString();
        }
    }
    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
