/*
 * Resolves a breakthrough attack by the active army. After the shared anti-spam guard and panel
 * reset, it gathers the enemy armies that the operation reports as attackable and adds extra
 * copies of each according to its state. The operation then picks a defender from that list, and
 * the combat result text is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;

public class Percee : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public TextMeshProUGUI NomBouton;
    public Button BtnPercee;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        BtnPercee.onClick.AddListener(Do);
        // Start replaces the inspector text and image with the operation panel's shared ones, so
        // this action writes to the same result area and illustration as the others.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if(NavigationManager.manager.ActionClicked)
            return;
        SoundManager.manager.playSound(SoundManager.manager.blitz);
        NavigationManager.manager.PreventActionSpamming();
        OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
        OperationPanelConfiguration.manager.Description.text = "";
        ImageAction.sprite = ImageBlitz;
        List<ArmyStats> listeArmeesAttaquables = new List<ArmyStats>();
        if(ActiveArmy.side == "axe")
            listeArmeesAttaquables = operation.GetListArmeesAttaquables("rus");
        if(ActiveArmy.side == "rus")
            listeArmeesAttaquables = operation.GetListArmeesAttaquables("axe");
        // The loop walks a copy, because adding to a list while a foreach walks it would throw.
        // Each copy added puts that army one more time into the list handed to PickArmyInList.
        // Example: a recognised army that is neither entrenched nor in a kessel ends up with 1 + 1
        // + 5 + 2 = 9 entries.
        foreach(ArmyStats oArmy in listeArmeesAttaquables.ToList<ArmyStats>())
        {
            if(oArmy.retranchement == false)
            {
                listeArmeesAttaquables.Add(oArmy);       
            }
            if(oArmy.reconnu == true)
            {
                listeArmeesAttaquables.Add(oArmy);
                listeArmeesAttaquables.Add(oArmy);
                listeArmeesAttaquables.Add(oArmy);
                listeArmeesAttaquables.Add(oArmy);
                listeArmeesAttaquables.Add(oArmy);
            }
            if(oArmy.pinned == true)
            {
                listeArmeesAttaquables.Add(oArmy); 
            }
            if(oArmy.flancsExposes == true)
            {
                listeArmeesAttaquables.Add(oArmy);
            }
            if(oArmy.kessel == false)
            {
                listeArmeesAttaquables.Add(oArmy);
                listeArmeesAttaquables.Add(oArmy);
            }
        }

        ArmyStats armeeDefendeuse = operation.PickArmyInList(listeArmeesAttaquables);
        Description.text = ActiveArmy.ResolveCombat(ActiveArmy, armeeDefendeuse, operation, "percee");
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
