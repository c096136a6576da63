/*
 * Handles the infiltration action button. On click, unless an action is already pending, it plays
 * a rifle sound, blocks repeat clicks, clears the panel text and shows the infiltration image. It
 * then builds a list of the opposing side's front armies, with extra copies by condition, and has
 * the operation pick one as the target. The text returned by ResolveInfiltration goes to the
 * shared result label. Start must run first, since it wires the click listener and the shared
 * widgets.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Infiltration : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnInfiltration;
    public Sprite ImageInfiltration;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        BtnInfiltration.onClick.AddListener(Do);
        // Replaces any inspector-assigned label and image with the panel manager's shared ones, so
        // Do writes to the common panel.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if(!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.rifle);
            NavigationManager.manager.PreventActionSpamming();

            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();

            OperationPanelConfiguration.manager.Description.text = "";

            ImageAction.sprite = ImageInfiltration;

            List<ArmyStats> rabeAttackable = new List <ArmyStats>();
            

            // An army whose side is neither "axe" nor "rus" gets an empty candidate list.
            if (ActiveArmy.side == "axe")
            {
                rabeAttackable = operation.GetListArmeesAuFront("rus");
            }
            else if (ActiveArmy.side == "rus")
            {
                rabeAttackable = operation.GetListArmeesAuFront("axe");
            }

            // The loop walks a copy because it appends to rabeAttackable, which would otherwise
            // throw during enumeration. Each army starts with one entry and gains more per
            // condition, so it appears more often in the list given to PickArmyInList. For
            // example, a recognized army that is not entrenched, pinned, exposed or encircled ends
            // with 1+1+6+2 = 10 entries.
            foreach (ArmyStats army in rabeAttackable.ToList<ArmyStats>())
            {
                if (!army.retranchement)
                {
                    rabeAttackable.Add(army);
                }
                if (army.reconnu)
                {
                    rabeAttackable.Add(army);
                    rabeAttackable.Add(army);
                    rabeAttackable.Add(army);
                    rabeAttackable.Add(army);
                    rabeAttackable.Add(army);
                    rabeAttackable.Add(army);
                }
                if (army.pinned)
                {
                    rabeAttackable.Add(army);
                }
                if (army.flancsExposes)
                {
                    rabeAttackable.Add(army);
                }

                if (!army.kessel)
                {
                    rabeAttackable.Add(army);
                    rabeAttackable.Add(army);
                }
            }

            ArmyStats enemy = operation.PickArmyInList(rabeAttackable);

            Description.text = ActiveArmy.ResolveInfiltration(ActiveArmy, enemy, operation);
        }
    }

    public void PutName()
    {
        // nom is a key passed through I18n.DisplayText, not shown text.
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
