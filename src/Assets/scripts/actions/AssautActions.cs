/*
 * Runs the assault action for the active army when its button is clicked. Do checks that no action
 * is pending, then plays a sound, calls PreventActionSpamming, clears the army details and sets
 * the illustration. It then builds a list of enemy armies that can be attacked, adding extra
 * copies of an army for each condition it meets. OperationStats.PickArmyInList chooses one army
 * from that list, and ActiveArmy.ResolveCombat returns the text shown in the shared result panel.
 * Start must run first, because it registers the click handler and fetches the shared panel
 * components.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Linq;

public class Assaut : MonoBehaviour
{
    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnAssaut;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        BtnAssaut.onClick.AddListener(Do);
        // Start replaces any Description and ImageAction set in the Inspector with the operation
        // panel's shared result text and illustration.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // The whole action is skipped while NavigationManager reports ActionClicked.
        if(!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.blitz);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            // This clears the panel's own Description. The combat result goes to ResultatActions,
            // which this class holds as Description.
            OperationPanelConfiguration.manager.Description.text="";
            ImageAction.sprite = ImageBlitz;
            // If ActiveArmy.side is neither "axe" nor "rus", the list stays empty and
            // PickArmyInList gets no candidates.
            List<ArmyStats> armeesAttaquables = new List<ArmyStats>();

            //Quel est le côté ennemi?
            if(ActiveArmy.side=="axe")
            {
                armeesAttaquables=operation.GetListArmeesAttaquables("rus");
            }
            else if(ActiveArmy.side=="rus")
            {
                armeesAttaquables=operation.GetListArmeesAttaquables("axe");
            }

            // modificateurs 
            foreach (var armyE in armeesAttaquables.ToList())
            {

                // The loop walks a ToList copy, so adding entries does not disturb the enumeration
                // and added copies are not weighted again. For example, an infantry army of size 2
                // that is not in a kessel and has no other flag ends up in the list 1 + 1 + 1 + 2
                // = 5 times.
                if(armyE.type=="inf")
                {
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.size<=2)
                {
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.size<=1)
                {
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.cohesion<=0)
                {
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.isole)
                {
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                }
                if(!armyE.kessel)
                {
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.retranchement)
                {
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.reconnu)
                {
                    // An army with reconnu set gets ten extra entries, the largest single addition
                    // here.
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);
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
                    armeesAttaquables.Add(armyE);
                }
                if(armyE.Etire)
                {
                    armeesAttaquables.Add(armyE);
                    armeesAttaquables.Add(armyE);

                }
            }
            // Armies that meet more conditions take up more entries in the list handed to
            // PickArmyInList.
            ArmyStats ArmeeEnnemie = operation.PickArmyInList(armeesAttaquables);
            // on appelle le combat en mode assaut
            Description.text=ActiveArmy.ResolveCombat(ActiveArmy, ArmeeEnnemie, operation, "assaut");
        }
    }

    public void PutName()
    {
        // Sets the button label to I18n's display text for the key in nom.
        TxtBtn.text=I18n.DisplayText(nom);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
