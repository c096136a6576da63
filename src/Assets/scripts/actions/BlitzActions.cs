/*
 * Runs the blitz action. The click sequence matches the assault button, but the enemy list is
 * weighted with blitz-specific modifiers before OperationStats.PickArmyInList chooses a target.
 * ActiveArmy.ResolveCombat then runs in "blitz" mode, and its text fills the shared result panel.
 * Start must run first, because it registers the handler and fetches the shared panel components.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Linq;

public class Blitz : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnBlitz;
    public Sprite ImageBlitz;
    public Image ImageAction;

    // Start is called before the first frame update
    void Start()
    {
        BtnBlitz.onClick.AddListener(Do);
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // The action is skipped entirely while NavigationManager reports ActionClicked.
        if(!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.blitz);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text="";
            ImageAction.sprite = ImageBlitz;
            List<ArmyStats> armeesAttaquables = new List<ArmyStats>();

            //Quel est le côté ennemi?
            if(ActiveArmy.side=="axe")
            {
                armeesAttaquables=operation.GetListArmeesAttaquables("rus");
            }
            else if(ActiveArmy.side=="rus")
            {
                // Any other side value leaves the list empty.
                armeesAttaquables=operation.GetListArmeesAttaquables("axe");
            }

            // modificateurs 
            foreach (var armyE in armeesAttaquables.ToList())
            {
                // The loop iterates a ToList copy so that adding entries is allowed. For example,
                // an army that is not entrenched and not in a kessel, with no other flag, appears
                // 1 + 1 + 2 = 4 times. An entrenched army inside a kessel with no flags appears
                // only once.
                if(!armyE.retranchement)
                {
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.reconnu)
                {
                    // Having reconnu set adds six entries, the largest weight in this list.
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.flancsExposes)
                {
                    armeesAttaquables.Add(armyE);
                }
                if(!armyE.kessel)
                {
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);

                }
            }
            // The chosen army fights in "blitz" mode rather than the assault button's "assaut".
            ArmyStats ArmeeEnnemie = operation.PickArmyInList(armeesAttaquables);
            // on appelle le combat en mode blitz
            Description.text=ActiveArmy.ResolveCombat(ActiveArmy, ArmeeEnnemie, operation, "blitz");
        }
    }
}
