/*
 * Wires a button that, while no action is locked, splits the active army: it adjusts command for
 * the army's operation, plays a click, locks further actions, clears the shared operation panel's
 * army details and description, then shows the split image and the text returned by SplitUnit.
 * Start replaces the Description and ImageAction fields with the operation panel's shared text and
 * image, so any inspector values for them are overwritten.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scinder : MonoBehaviour
{
    //ecran de jeu
    public ArmyStats ActiveArmy;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnScinder;
    public Sprite ImageScinder;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;




    // Start is called before the first frame update
    void Start()
    {
        BtnScinder.onClick.AddListener(Do);
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }
    public void Do()
    {
        // Clicks while ActionClicked is true do nothing; ActiveArmy.operation must name an object
        // in the scene, since Find returns null otherwise and the next line would throw.
        if (NavigationManager.manager.ActionClicked == false) { 
            GameObject operationWhereArmyIs = GameObject.Find(ActiveArmy.operation);
            ActiveArmy.AdjustCommand(ActiveArmy, operationWhereArmyIs.GetComponent<OperationStats>());
            SoundManager.manager.playSound(SoundManager.manager.clic);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageScinder;
            Description.text = ActiveArmy.SplitUnit(true);
        }
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
