/*
 * Resolves a reconnaissance action. It takes the enemy armies on the front that are not yet
 * recognised and adds extra entries for some of them. The operation then picks one, and the text
 * that ResolveReco returns is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;

public class Reconnaissance : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnReco;
    public Sprite ImageInfiltration;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        BtnReco.onClick.AddListener(Do);
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if(NavigationManager.manager.ActionClicked)
            return;
        SoundManager.manager.playSound(SoundManager.manager.rifle);
        NavigationManager.manager.PreventActionSpamming();
        OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
        OperationPanelConfiguration.manager.Description.text = "";
        ImageAction.sprite = ImageInfiltration;
        List<ArmyStats> listeArmeesAttaquables = new List<ArmyStats>();
        // A side other than "axe" or "rus" leaves the list empty when it reaches PickArmyInList.
        if(ActiveArmy.side == "axe")
            listeArmeesAttaquables = operation.GetListArmeesNonReconnuesAuFront("rus");
        if(ActiveArmy.side == "rus")
            listeArmeesAttaquables = operation.GetListArmeesNonReconnuesAuFront("axe");

        // Here, entrenched, exposed-flank and pinned armies each get one extra entry, unlike in
        // the breakthrough weighting. The ToList copy lets the loop add to the list it reads.
        // Example: an entrenched army with exposed flanks appears 3 times.
        foreach(ArmyStats oArmy in listeArmeesAttaquables.ToList<ArmyStats>())
        {
            if(oArmy.retranchement == true)
            {
                listeArmeesAttaquables.Add(oArmy);
            }
            if(oArmy.flancsExposes == true)
            {
                listeArmeesAttaquables.Add(oArmy);
            }
            if(oArmy.pinned == true)
            {
                listeArmeesAttaquables.Add(oArmy);
            }
        }

        ArmyStats armeeDefendeuse = operation.PickArmyInList(listeArmeesAttaquables);
        Description.text = ActiveArmy.ResolveReco(ActiveArmy, armeeDefendeuse, operation);
    }

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
