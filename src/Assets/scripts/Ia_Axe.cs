/*
 * Decides and resolves the actions of the "axe" side in the game's operations. Each action is
 * recorded in three lists held by the OperationStats: the text returned by the army or operation
 * resolver, a translated title, and an icon. resolveTour hands an operation to resolveIAAxe, which
 * snapshots army counts, derives a command budget from the operation's army group (GAaxe), may
 * rail group armies to the front, then calls its local function Agir once per budget point. Before
 * each action, Agir re-picks one axe army and one rus army and walks a long priority chain of
 * conditions on fatigue, type, supply, isolation and random rolls. SpecialPointsOfAttention
 * separately pushes armies toward the Odessa, Sebastopol and Estonia operations, and other code
 * reaches the component through the static ia set in Start.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene component that publishes itself through the static ia and attaches its sprites to each AI
/// action as a report icon.
/// </summary>
public class Ia_Axe : MonoBehaviour
{

    /// <summary>
    /// Static handle to the component, assigned in Start; it stays null until that Start has run,
    /// and if several instances exist, the last one to start wins.
    /// </summary>
    public static Ia_Axe ia;
    public GameObject OperationList;

    /// <summary>
    /// Icon for reconnaissance reports and for restored communications when an army's cohesion is
    /// at zero or below.
    /// </summary>
    public Sprite ImgReco;
    /// <summary>
    /// Icon for the kessel or breakthrough offensive launched on a lignefront operation.
    /// </summary>
    public Sprite ImgVagueMech;
    /// <summary>
    /// Default icon for most combat, advance, entrenchment, herisson and resupply reports.
    /// </summary>
    public Sprite ImgVagueHum;
    /// <summary>
    /// Icon for infiltration by armies flagged finlandais.
    /// </summary>
    public Sprite ImgInfiltr;
    /// <summary>
    /// Icon for the coup de main that may follow an infiltration.
    /// </summary>
    public Sprite ImgCoupmain;
    /// <summary>
    /// Icon for rail moves to the front, transfers to another operation, cleaning and refit
    /// reports.
    /// </summary>
    public Sprite ImgRavitaill;
    public Sprite ImgPartisans;
    /// <summary>
    /// Icon shared by the three air actions: air superiority, interdiction and aerial bombardment.
    /// </summary>
    public Sprite ImgSupAerienne;
    public Sprite ImgKomsomols;
    /// <summary>
    /// Icon for reports of an army being pulled back into reserve.
    /// </summary>
    public Sprite ImgNKVD;

    // Start is called before the first frame update
    private void Start()
    {
        ia = this;// On instancie l'objet ia pour qu'il soit accessible partout
    }

    /// <summary>
    /// Per-operation entry point; it only forwards to resolveIAAxe, so calling it rebuilds that
    /// operation's three report lists from scratch.
    /// </summary>
    public void resolveTour(OperationStats operation)
    {
        resolveIAAxe(operation);
    }

    /// <summary>
    /// Scripted pushes toward three fixed objectives, each handled only while its GameObject is
    /// active and its progression is below 100. For each objective the first matching case wins:
    /// rail an army from a primary army group when the objective holds no axe army, else rail one
    /// from a fallback group, else advance an axe army already there if no rus army is present.
    /// Because resolveIAAxe replaces an operation's report lists, entries added here to a group's
    /// lists are lost if resolveIAAxe runs afterwards for that same group.
    /// </summary>
    public void SpecialPointsOfAttention()
    {
        // Odessa and Sebastopol both draw on GARoum first and GASud second; Estonia draws on
        // GANord first and GACentre second.
        OperationStats odessa = OperationEventManager.manager.SiegeOdessa;
        OperationStats sebastopol = OperationEventManager.manager.Sebastopol;
        OperationStats groupeArmeeRoum = OperationEventManager.manager.GARoum;
        OperationStats groupeArmeeSud = OperationEventManager.manager.GASud;

        OperationStats estonie = OperationEventManager.manager.CampagneEstonie41;
        OperationStats groupeArmeeNord = OperationEventManager.manager.GANord;
        OperationStats groupeArmeeCentre = OperationEventManager.manager.GACentre;

        //Regles specifiques pour pousser Odesda et Sebastopol
        if (odessa.gameObject.activeInHierarchy && odessa.progression < 100)
        {
            // The branch is chosen by army counts alone: if Odessa has no axe army and GARoum has
            // one, this branch is taken even when the inner command, supply or isolation test
            // fails, so GASud is not tried that turn.
            if (odessa.GetNbreArmeesOperation("axe") == 0 && groupeArmeeRoum.GetNbreArmeesOperation("axe") > 0)
            {
                ArmyStats army;
                army = groupeArmeeRoum.PickArmyInList(groupeArmeeRoum.GetListArmeesOperation("axe"));
                // Requires a picked army, at least one command point and current supply in GARoum,
                // and an objective not flagged operationAxeIsole.
                if (army != null && groupeArmeeRoum.CommandAxe > 0 && groupeArmeeRoum.CurrentRavitailAxe > 0 && odessa.operationAxeIsole == false)
                {
                    // ResolveAffecterFrontRail receives the army, its source group and the
                    // destination name; the string it returns becomes the report text.
                    groupeArmeeRoum.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, groupeArmeeRoum, odessa.nom));
                    groupeArmeeRoum.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                    groupeArmeeRoum.ListeImagesActionsIa.Add(ImgRavitaill);
                }
            }
            else if (odessa.GetNbreArmeesOperation("axe") == 0 && groupeArmeeSud.GetNbreArmeesOperation("axe") > 0)
            {
                // Fallback source: a GASud army is railed with GARoum's nom as destination rather
                // than Odessa's, and this path has no operationAxeIsole test.
                ArmyStats army;
                army = groupeArmeeSud.PickArmyInList(groupeArmeeSud.GetListArmeesOperation("axe"));
                if (army != null && groupeArmeeSud.CommandAxe > 0 && groupeArmeeSud.CurrentRavitailAxe > 0)
                {
                    groupeArmeeSud.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, groupeArmeeSud, groupeArmeeRoum.nom));
                    groupeArmeeSud.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                    groupeArmeeSud.ListeImagesActionsIa.Add(ImgRavitaill);
                }
            }
            else if (odessa.GetNbreArmeesOperation("axe") > 0 && odessa.GetNbreArmeesOperation("rus") <= 0)
            {
                // Odessa already holds axe armies and no rus army: one unpinned army advances,
                // provided Odessa's type is not lignefront.
                ArmyStats army;
                army = odessa.PickArmyInList(odessa.GetListArmeesOperation("axe"));
                if (army != null && army.pinned == false && odessa.GetNbreArmeesOperation("rus") <= 0 && odessa.type != "lignefront")
                {
                    odessa.ListeTexteActionsIa.Add(army.ResolveProgresser(army, odessa));
                    odessa.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(army.nom));
                    odessa.ListeImagesActionsIa.Add(ImgVagueHum);
                }
            }
        }

        if (sebastopol.gameObject.activeInHierarchy && sebastopol.progression < 100)
        {
            // Same three-step ladder as Odessa, applied to Sebastopol with the same source groups.
            if (sebastopol.GetNbreArmeesOperation("axe") == 0 && groupeArmeeRoum.GetNbreArmeesOperation("axe") > 0)
            {
                ArmyStats army;
                army = groupeArmeeRoum.PickArmyInList(groupeArmeeRoum.GetListArmeesOperation("axe"));
                if (army != null && groupeArmeeRoum.CommandAxe > 0 && groupeArmeeRoum.CurrentRavitailAxe > 0 && sebastopol.operationAxeIsole == false)
                {
                    groupeArmeeRoum.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, groupeArmeeRoum, sebastopol.nom));
                    groupeArmeeRoum.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                    groupeArmeeRoum.ListeImagesActionsIa.Add(ImgRavitaill);
                }
            }
            else if (sebastopol.GetNbreArmeesOperation("axe") == 0 && groupeArmeeSud.GetNbreArmeesOperation("axe") > 0)
            {
                // As for Odessa, the GASud fallback uses GARoum's nom as destination.
                ArmyStats army;
                army = groupeArmeeSud.PickArmyInList(groupeArmeeSud.GetListArmeesOperation("axe"));
                if (army != null && groupeArmeeSud.CommandAxe > 0 && groupeArmeeSud.CurrentRavitailAxe > 0)
                {
                    groupeArmeeSud.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, groupeArmeeSud, groupeArmeeRoum.nom));
                    groupeArmeeSud.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                    groupeArmeeSud.ListeImagesActionsIa.Add(ImgRavitaill);
                }
            }
            else if (sebastopol.GetNbreArmeesOperation("axe") > 0 && sebastopol.GetNbreArmeesOperation("rus") <= 0)
            {
                ArmyStats army;
                army = sebastopol.PickArmyInList(sebastopol.GetListArmeesOperation("axe"));
                if (army != null && army.pinned == false && sebastopol.GetNbreArmeesOperation("rus") <= 0 && sebastopol.type != "lignefront")
                {
                    sebastopol.ListeTexteActionsIa.Add(army.ResolveProgresser(army, sebastopol));
                    sebastopol.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(army.nom));
                    sebastopol.ListeImagesActionsIa.Add(ImgVagueHum);
                }
            }
        }

        // Estonia uses GANord as its primary source and GACentre as fallback; the fallback army is
        // railed toward GANord's nom.
        if (estonie.gameObject.activeInHierarchy && estonie.progression < 100)
        {
            if (estonie.GetNbreArmeesOperation("axe") == 0 && groupeArmeeNord.GetNbreArmeesOperation("axe") > 0)
            {
                ArmyStats army;
                army = groupeArmeeNord.PickArmyInList(groupeArmeeNord.GetListArmeesOperation("axe"));
                if (army != null && groupeArmeeNord.CommandAxe > 0 && groupeArmeeNord.CurrentRavitailAxe > 0 && estonie.operationAxeIsole == false)
                {
                    groupeArmeeNord.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, groupeArmeeNord, estonie.nom));
                    groupeArmeeNord.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                    groupeArmeeNord.ListeImagesActionsIa.Add(ImgRavitaill);
                    return;
                }
            }
            else if (estonie.GetNbreArmeesOperation("axe") == 0 && groupeArmeeCentre.GetNbreArmeesOperation("axe") > 0)
            {
                ArmyStats army;
                army = groupeArmeeCentre.PickArmyInList(groupeArmeeCentre.GetListArmeesOperation("axe"));
                if (army != null && groupeArmeeCentre.CommandAxe > 0 && groupeArmeeCentre.CurrentRavitailAxe > 0)
                {
                    groupeArmeeCentre.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, groupeArmeeCentre, groupeArmeeNord.nom));
                    groupeArmeeCentre.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                    groupeArmeeCentre.ListeImagesActionsIa.Add(ImgRavitaill);
                    return;
                }
            }
            else if (estonie.GetNbreArmeesOperation("axe") > 0 && estonie.GetNbreArmeesOperation("rus") <= 0)
            {
                // Once Estonia holds axe armies and no rus army, one unpinned army advances unless
                // the operation's type is lignefront.
                ArmyStats army;
                army = estonie.PickArmyInList(estonie.GetListArmeesOperation("axe"));
                if (army != null && army.pinned == false && estonie.GetNbreArmeesOperation("rus") <= 0 && estonie.type != "lignefront")
                {
                    estonie.ListeTexteActionsIa.Add(army.ResolveProgresser(army, estonie));
                    estonie.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(army.nom));
                    estonie.ListeImagesActionsIa.Add(ImgVagueHum);
                }
            }
        }
    }

    /// <summary>
    /// Runs one axe turn for an operation. It snapshots counts and lists, resets the report lists,
    /// derives a command budget from GAaxe.BaseCommandAxe, and may rail GAaxe armies in when the
    /// operation is empty or badly outnumbered. It then calls the local Agir once per budget point
    /// while axe armies remain. Agir closes over the locals declared here, so lists it refreshes
    /// and counts it leaves alone both carry over from one call to the next.
    /// </summary>
    public void resolveIAAxe(OperationStats operation)
    {
        // Counted once, before any action; Agir reads nbreArmeesNonPinned and nbrearmeesrus
        // without recounting them, so they keep these starting values for the whole turn even as
        // armies move.
        int nbreArmeesNonPinned = operation.GetNbreArmeesOperation("axe");
        int nbrearmeesrus = operation.GetNbreArmeesOperation("rus");
        // Armies held by the operation's army group itself, the pool from which rail moves to this
        // front are drawn.
        int nbreArmeesRavAxe = operation.GAaxe.GetNbreArmeesOperation("axe");
        List<ArmyStats> listArmeesRavAxe = operation.GAaxe.GetListArmeesOperation("axe");

        List<ArmyStats> listeArmeesRus = operation.GetListArmeesOperation("rus");
        List<ArmyStats> listArmeesPaNonCommis = operation.GetListArmeesOperationPourIaAxe("axe");
        List<ArmyStats> listArmeesAttaquables = operation.GetListArmeesAttaquables("rus");
        ArmyStats PickeArmee = operation.PickArmyInList(listArmeesPaNonCommis);
        ArmyStats PickeEnnemi = operation.PickArmyInList(listeArmeesRus);

        // Fresh lists on every call, so the reports hold only this turn's actions for this
        // operation; each reported action appends one text, one title and one icon.
        operation.ListeTexteActionsIa = new List<string>();
        operation.ListeTitresACtionsIa = new List<string>();
        operation.ListeImagesActionsIa = new List<Sprite>();

        // Command budget for this turn, in actions. Example: BaseCommandAxe 3 on RoadToLuga while
        // CampagneEstonie41 is active gives 2; if GAaxe also fronts more than one operation it
        // drops to 1; with GAaxe.CommandAxe at 0, the cap below sets it to 0 and Agir never runs.
        int BaseCommandAxe = operation.GAaxe.BaseCommandAxe;
        if (operation.nom == "RoadToLuga" && OperationEventManager.manager.CampagneEstonie41.gameObject.activeInHierarchy)
        {
            BaseCommandAxe -= 1;
        }

        if (operation.nom == "RouteDeSmolensk" || operation.nom == "RoutedeViazma")
        {
            if (OperationEventManager.manager.RouteDesna.gameObject.activeInHierarchy)
            {
                BaseCommandAxe -= 1;
            }
        }

        //Si l'IA joue sur plusieurs fronts, on retire encore un point :
        if (operation.CompteOperationsFront(operation.GAaxe) > 1)
        {
            BaseCommandAxe -= 1;
        }

        // The budget never exceeds the group's remaining CommandAxe, but the deductions can push
        // it below zero; the while loop treats any value of 0 or less as no actions.
        if (BaseCommandAxe > operation.GAaxe.CommandAxe)
        {
            BaseCommandAxe = operation.GAaxe.CommandAxe;
        }

        // Emergency rail-in from turn 4 onward, when GAaxe has armies and the operation is either
        // empty or outnumbered by more than four. The inner test repeats the "more than four"
        // check, so an empty operation facing four or fewer rus armies passes here but rails
        // nothing: 0 + 4 < 3 is false, while 0 + 4 < 5 is true.
        if ((operation.GetNbreArmeesOperation("axe") <= 0 || operation.GetNbreArmeesOperation("axe") + 4 < operation.GetNbreArmeesOperation("rus")) && Univers.univers.turnNumber >= 4 && nbreArmeesRavAxe > 0)
        {
            //Ce bloc permet de placer les armées en réserve de GA à l'arrivée sur le front pour améliorer leur défense.
            try
            {
                // Counts, command, current supply, GAaxe supply and isolation are re-read for
                // every army, so if ResolveAffecterFrontRail changes them, no further armies are
                // sent once the gap is four or less.
                foreach (ArmyStats army in listArmeesRavAxe)
                {
                    if (operation.GAaxe.CommandAxe > 0 && operation.CurrentRavitailAxe > 0 && operation.GAaxe.RavitailAxe > 0 && operation.operationAxeIsole == false && operation.GetNbreArmeesOperation("axe") + 4 < operation.GetNbreArmeesOperation("rus"))
                    {
                        operation.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, operation.GAaxe, operation.nom));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                        operation.ListeImagesActionsIa.Add(ImgRavitaill);

                    }
                }
            }
            catch (System.Exception e)
            {
                // A failure in this block is logged and the turn continues with the regular action
                // loop.
                Debug.LogError(e);
            }
        }

        // One Agir call per budget point; BaseCommandAxe is decremented at the top of Agir,
        // outside its try, so the loop ends even when an action throws. It also stops early once
        // the operation has no axe army left.
        while (BaseCommandAxe > 0 && operation.GetNbreArmeesOperation("axe") > 0)
        {
            Agir();

        }

        
        // Chooses and resolves one action. After refreshing the picks it may first redirect the
        // army (the Crimee or RoadToLuga cases). It then runs one chain: a lignefront breakthrough
        // that returns at once, rail-ins for thin operations, an air action on a 5-in-49 roll, or
        // otherwise a per-army decision split by reserve status, fatigue, type, supply and
        // isolation. Several branches add more than one report in a single call.
        void Agir()
        {

            BaseCommandAxe--;

            try
            {
                // Refreshed before every action, so the picks reflect armies moved, added or
                // removed by earlier actions in this turn.
                listeArmeesRus = operation.GetListArmeesOperation("rus");
                listArmeesPaNonCommis = operation.GetListArmeesOperation("axe");
                PickeArmee = operation.PickArmyInList(listArmeesPaNonCommis);
                PickeEnnemi = operation.PickArmyInList(listeArmeesRus);
                listArmeesRavAxe = operation.GAaxe.GetListArmeesOperation("axe");

                // Unity's integer Random.Range excludes the maximum, so u runs from 1 to 49; u <=
                // 5 below is a 5-in-49 chance and u <= 2 is 2 in 49.
                int u = Random.Range(1, 50);

                PickeArmee.CostToSuply(PickeArmee, operation);

                // Crimee feeds PrisedeKiev while that operation is active, provided the army is
                // neither pinned nor in a kessel, at least four axe armies remain and rus armies
                // are present. This if is separate from the chain that starts at the breakthrough
                // test, so the same Agir call can both redirect this army and take a further
                // action.
                if (operation.nom == "Crimee" && OperationEventManager.manager.PrisedeKiev.gameObject.activeInHierarchy && operation.GAaxe.CommandAxe > 0 && operation.GetNbreArmeesOperation("axe") >= 4 && PickeArmee.pinned == false && PickeArmee.kessel == false && operation.GetNbreArmeesOperation("rus") > 0)
                {
                    // Infantry and cavalry move unconditionally; any other type moves only with
                    // fuel (ravitaillementEssence above 0).
                    if (PickeArmee.type == "inf" || PickeArmee.type == "cav")
                    {
                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveChangerOperation(PickeArmee, operation, OperationEventManager.manager.PrisedeKiev.nom));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText(OperationEventManager.manager.PrisedeKiev.nom));
                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                    }
                    else if (PickeArmee.ravitaillementEssence > 0)
                    {
                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveChangerOperation(PickeArmee, operation, OperationEventManager.manager.PrisedeKiev.nom));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText(OperationEventManager.manager.PrisedeKiev.nom));
                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                    }
                }
                else if (operation.nom == "RoadToLuga" && OperationEventManager.manager.CounterStrikeBaltic.gameObject.activeInHierarchy && operation.GAaxe.CommandAxe > 0)
                {
                    // RoadToLuga feeds CounterStrikeBaltic while it is active, sending infantry
                    // outside a kessel, or panzers outside a kessel that have fuel. The
                    // destination is passed as a literal name, while the title uses the
                    // operation's nom.
                    if (PickeArmee.type == "inf" && PickeArmee.kessel == false)
                    {
                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveChangerOperation(PickeArmee, operation, "CounterStrikeBaltic"));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText(OperationEventManager.manager.CounterStrikeBaltic.nom));
                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                    }

                    if (PickeArmee.type == "panzer" && PickeArmee.kessel == false && PickeArmee.ravitaillementEssence > 0)
                    {
                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveChangerOperation(PickeArmee, operation, "CounterStrikeBaltic"));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText(OperationEventManager.manager.CounterStrikeBaltic.nom));
                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                    }
                }

                //Ia Nouveau mécanisme de percées
                if (operation.type == "lignefront" && operation.AttackingSide == "axe" && operation.GetNbreArmeesOperation("axe") > 0 && operation.GAaxe.CommandAxe > 0 && operation.PerceeAxe != null)
                {
                    // Breakthrough on a lignefront where axe is the attacking side; the mechanised
                    // types counted here are mech, panzer and corpRapid. Example: LargeurFront 3
                    // with one panzer and one mech gives countMech 2, so the kessel is launched if
                    // KesselAxe exists; with LargeurFront 2, or only one such army, the percee is
                    // launched instead.
                    int countMech = 0;
                    foreach (ArmyStats army in operation.GetListArmeesOperation("axe"))
                    {
                        if (army.type == "mech" || army.type == "panzer" || army.type == "corpRapid")
                        {
                            countMech += 1;
                        }
                    }
                    if (operation.LargeurFront >= 3 && countMech >= 2 && operation.KesselAxe != null)
                    {
                        operation.KesselAxe.SetActive(true);
                        operation.ListeTexteActionsIa.Add(operation.LaunchKessel());
                    }
                    else if (operation.PerceeAxe != null)
                    {
                        operation.PerceeAxe.SetActive(true);
                        operation.ListeTexteActionsIa.Add(operation.LaunchPercee());
                    }

                    // Whichever offensive starts, FrontAxeRus is hidden and one group command
                    // point is spent. The return ends only this Agir call, so each later budget
                    // point can launch again if the conditions still hold.
                    operation.FrontAxeRus.SetActive(false);
                    operation.GAaxe.CommandAxe -= 1;
                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText("nvelleoffensive"));
                    operation.ListeImagesActionsIa.Add(ImgVagueMech);
                    return;
                }

                //Si l'operation ne peut pas monter de grosses pièces de rav, il faut un peu d'aide pour serrer les operations
                else if (nbreArmeesNonPinned <= 1 && operation.GAaxe.GetNbreArmeesOperation("axe") > 0 && Univers.univers.turnNumber < 24)
                {
                    // Before turn 24, an operation that began the turn with at most one axe army
                    // gets every GAaxe army railed in while command lasts. From turn 24 the next
                    // branch does this only when the operation began with none. Because
                    // nbreArmeesNonPinned is not recounted, this branch can repeat on every budget
                    // point of the turn.
                    nbreArmeesRavAxe = operation.GAaxe.GetNbreArmeesOperation("axe");
                    listArmeesRavAxe = operation.GAaxe.GetListArmeesOperation("axe");
                    // CommandAxe is tested per army rather than once, so no rail move is added for
                    // an army once the group's command is at zero. The refreshed nbreArmeesRavAxe
                    // persists into later Agir calls through the closure.
                    foreach (ArmyStats army in listArmeesRavAxe)
                    {
                        if (operation.GAaxe.CommandAxe > 0)
                        {
                            operation.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, operation.GAaxe, operation.nom));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }
                    }
                }
                else if (nbreArmeesNonPinned == 0 && operation.GAaxe.GetNbreArmeesOperation("axe") > 0 && Univers.univers.turnNumber >= 24)
                {
                    // Same rail-in as above, applied from turn 24 and only to operations that
                    // began the turn empty.
                    nbreArmeesRavAxe = operation.GAaxe.GetNbreArmeesOperation("axe");
                    listArmeesRavAxe = operation.GAaxe.GetListArmeesOperation("axe");
                    foreach (ArmyStats army in listArmeesRavAxe)
                    {
                        if (operation.GAaxe.CommandAxe > 0)
                        {
                            operation.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, operation.GAaxe, operation.nom));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }
                    }
                }
                else if (operation.GAaxe.AvionsAxeRestants >= 5 && nbrearmeesrus > 0 && PickeArmee.type != "panzer" && u <= 5 && PickeEnnemi != null)
                {
                    // The air action needs at least 5 planes left in GAaxe, rus armies at the
                    // start of the turn, a non-panzer pick and the u roll. Air superiority comes
                    // first if axe does not hold it; otherwise u of 1–2 interdicts and u of 3–5
                    // bombs. Example: u = 4 with superiority already axe gives a bombardment; u =
                    // 1 gives interdiction.
                    if (operation.aerialSuperiority != "axe" && nbreArmeesNonPinned > 0)
                    {
                        operation.ListeTexteActionsIa.Add(operation.ResolveSuperioriteArienne("axe", PickeEnnemi));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("superioriteaerienne"));
                        operation.ListeImagesActionsIa.Add(ImgSupAerienne);
                    }
                    else if (u <= 2)
                    {
                        operation.ListeTexteActionsIa.Add(operation.ResolveInterdiction(PickeEnnemi));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("interdiction"));
                        operation.ListeImagesActionsIa.Add(ImgSupAerienne);
                    }
                    else
                    {
                        operation.ListeTexteActionsIa.Add(PickeEnnemi.ResolveBombardementAerien(PickeEnnemi, operation));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombardementaerien"));
                        operation.ListeImagesActionsIa.Add(ImgSupAerienne);
                    }
                }
                else
                {
                    // Per-army decision, which needs armies at the start of the turn and a picked
                    // army. Cohesion at or below zero overrides everything else, and the army
                    // restores communications first.
                    if (nbreArmeesNonPinned > 0 && PickeArmee != null)
                    {
                        if (PickeArmee.cohesion <= 0)
                        {
                            operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRetablirCommunications(PickeArmee, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("retablircommunications"));
                            operation.ListeImagesActionsIa.Add(ImgReco);
                        }
                        else if (PickeArmee.reserve == true)
                        {
                            // Reserve army, by priority. A small unit (size under 3) with
                            // ammunition cleans up when the operation has brigands. Otherwise it
                            // refits when under strength, with fatigue 15 or more or cohesion
                            // under 4, outside a kessel and with group supply. Otherwise GAaxe
                            // armies are railed in if this operation holds at most one. Failing
                            // all that, the army goes back to the front if not pinned.
                            if (PickeArmee.size < 3 && operation.brigands == true && PickeArmee.ravitaillementMunitions > 0)
                            {
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveNettoyage(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("nettoyage"));
                                operation.ListeImagesActionsIa.Add(ImgRavitaill);
                            }
                            else if (PickeArmee.manpowerMax > PickeArmee.manpower && operation.GAaxe.CurrentRavitailAxe > 0 && (PickeArmee.fatigue >= 15 || PickeArmee.cohesion < 4) && PickeArmee.kessel == false)
                            {
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRefit(PickeArmee, operation, true));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("restauration"));
                                operation.ListeImagesActionsIa.Add(ImgRavitaill);
                            }
                            else if (nbreArmeesRavAxe > 0 && operation.GetNbreArmeesOperation("axe") <= 1)
                            {
                                // listArmeesRavAxe was refreshed at the top of this Agir call,
                                // while nbreArmeesRavAxe holds either the start-of-turn count or
                                // the value set by a rail-in branch in an earlier call.
                                foreach (ArmyStats army in listArmeesRavAxe)
                                {
                                    if (operation.GAaxe.CommandAxe > 0)
                                    {
                                        operation.ListeTexteActionsIa.Add(army.ResolveAffecterFrontRail(army, operation.GAaxe, operation.nom));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(army.nom) + " " + I18n.DisplayText("monterAuFront"));
                                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                                    }
                                }
                            }
                            else if (PickeArmee.pinned == false)
                            {
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveMonterAuFront(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("monterAuFront"));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                        }
                        else if (PickeArmee.reserve == false)
                        {
                            // Front-line army. The enemy is re-picked from the rus armies that
                            // GetListArmeesAttaquables returns, so PickeEnnemi may differ from the
                            // enemy picked at the top of Agir; several branches below test it for
                            // null.
                            listArmeesAttaquables = operation.GetListArmeesAttaquables("rus");
                            PickeEnnemi = operation.PickArmyInList(listArmeesAttaquables);
                            // k runs from 1 to 9, so the tests k <= 2, 5, 6 and 8 below are
                            // chances of 2, 5, 6 and 8 in 9.
                            var k = Random.Range(1, 10);

                            PickeArmee.CostToSuply(PickeArmee, operation);

                            //si notre infanterie est épuisée, il faut la retirer du jeu pour qu'elle ne se fasse pas massacrer
                            if (PickeArmee.fatigue >= 18 && operation.GetNbreArmeesAuFront("axe") > 0 && PickeArmee.kessel == false && operation.GetNbreArmeesOperation("rus") > 0)
                            {
                                //Si on a 3 causes et les munitions, on pousse é fond
                                if (Univers.univers.turnNumber >= 24 && operation.GAaxe.CommandAxe >= 3 && operation.GAaxe.CurrentRavitailAxe > 0)
                                {
                                    // Exhausted army (fatigue 18 or more) with axe armies at the
                                    // front, outside a kessel, facing rus. From turn 24, with 3 or
                                    // more command points and group supply, it goes to reserve,
                                    // entrenches and refits, three reports in one action. With 2
                                    // or more points and no group supply, it goes to reserve and
                                    // entrenches without a refit.
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveReserve(PickeArmee, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("reserve"));
                                    operation.ListeImagesActionsIa.Add(ImgNKVD);
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRetranchement(PickeArmee, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("retranchement"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRefit(PickeArmee, operation, true));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("restauration"));
                                    operation.ListeImagesActionsIa.Add(ImgRavitaill);
                                }
                                else if (Univers.univers.turnNumber >= 24 && operation.GAaxe.CommandAxe >= 2 && operation.GAaxe.CurrentRavitailAxe <= 0)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveReserve(PickeArmee, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("reserve"));
                                    operation.ListeImagesActionsIa.Add(ImgNKVD);
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRetranchement(PickeArmee, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("retranchement"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }

                                //Sinon, on fait un peu comme d'hab.
                                else if (Univers.univers.turnNumber >= 24 && PickeArmee.retranchement == false)
                                {
                                    // Reached from turn 24 when command or supply rules out the
                                    // two cases above: an unentrenched army that is Etire forms a
                                    // herisson, otherwise it entrenches.
                                    if (PickeArmee.Etire == true)
                                    {
                                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveHerisson(PickeArmee, operation));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("herisson"));
                                        operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                    }
                                    else
                                    {
                                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRetranchement(PickeArmee, operation));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("retranchement"));
                                        operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                    }
                                }
                                //sinon, si on a de l'artillerie, mais pas de rav, on bombarde malgré tout
                                else if (Univers.univers.turnNumber >= 24 && PickeArmee.canons >= 2 && PickeArmee.ravitaillementMunitions > 0 && k <= 5)
                                {
                                    // The previous branch takes every unentrenched army from turn
                                    // 24, so this bombardment applies only to an already
                                    // entrenched army with at least 2 guns and ammunition, on a k
                                    // roll of 5 in 9.
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveBombarder(PickeArmee, PickeEnnemi, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombarder") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                                else
                                {
                                    //Si rien de tout cela ne marche, on retire de la premiere ligne pour mettre en réserve
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveReserve(PickeArmee, operation));
                                    // Before turn 24 every exhausted army lands here, as do
                                    // entrenched armies from turn 24 that fail the bombard test.
                                    // The refit follows only when the group has command and
                                    // supply, the operation is not operationAxeIsole and the army
                                    // is outside a kessel.
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("reserve"));
                                    operation.ListeImagesActionsIa.Add(ImgNKVD);
                                    if (operation.GAaxe.CommandAxe > 0 && operation.GAaxe.CurrentRavitailAxe > 0 && operation.operationAxeIsole == false && PickeArmee.kessel == false)
                                    {
                                        //Sauf clause spéciale d'isolement, on met en forêt et on peut le ravitailler.
                                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRefit(PickeArmee, operation, true));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("restauration"));
                                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                                    }
                                }
                            }
                            //Si un blindé commence à manquer de guzol mais peut progresser, on progresse, sauf si l'ennemi est en face.
                            else if (PickeArmee.type == "panzer" && PickeArmee.ravitaillementEssence > 0 && PickeArmee.isole == false && operation.type != "lignefront" && PickeEnnemi == null && PickeArmee.pinned == false)
                            {
                                // With no attackable enemy picked, an unpinned, non-isolated army
                                // on an operation whose type is not lignefront advances; panzers
                                // need fuel for this, other types do not, and a dry panzer falls
                                // through to the later branches.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveProgresser(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(PickeArmee.nom));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                            else if (PickeArmee.type != "panzer" && PickeArmee.isole == false && operation.type != "lignefront" && PickeEnnemi == null && PickeArmee.pinned == false)
                            {
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveProgresser(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(PickeArmee.nom));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                            else if (PickeArmee.type == "panzer" && PickeArmee.ravitaillementEssence <= 0 && PickeArmee.ravitaillementMunitions > 0 && PickeEnnemi != null && Univers.univers.turnNumber >= 24 && operation.GAaxe.CurrentRavitailAxe <= 0 && PickeArmee.canons > 2)
                            {
                                // A dry panzer (no fuel, some ammunition) with more than 2 guns
                                // shells the enemy from turn 24 when the group itself has no
                                // current supply.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveBombarder(PickeArmee, PickeEnnemi, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombarder") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                            //Si les blindés ont de l'essence et des munitions, ils peuvent pousser en profondeur ou marcher
                            //Si l'operation est eloignee du GA, les blindes commencent par progresser
                            else if (PickeArmee.type == "panzer" && PickeArmee.ravitaillementEssence > 0 && PickeArmee.ravitaillementMunitions > 0 && operation.type != "lignefront" && PickeEnnemi != null)
                            {
                                // Panzer with both fuel and ammunition facing an attackable enemy
                                // off a lignefront. isole is not part of the entry test, so
                                // isolated panzers also come here. The steps below are separate
                                // ifs, so one Agir call can add an advance, an attack, an
                                // isolated-army action and a munitions resupply.
                                if (PickeArmee.pinned == false && operation.GetNbreArmeesOperation("rus") <= 0 && operation.type != "lignefront")
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveProgresser(PickeArmee, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(PickeArmee.nom));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }

                                //Puis on essaye des percées si les conditions le permettent
                                if (PickeArmee.isole == false)
                                {
                                    // Non-isolated panzer: blitz when GAaxe has at least 2 planes
                                    // left, otherwise a percee against the same enemy.
                                    if (operation.GAaxe.AvionsAxeRestants >= 2 && PickeEnnemi != null)
                                    {
                                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveCombat(PickeArmee, PickeEnnemi, operation, "blitz"));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("blitz") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                        operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                    }
                                    else if (PickeEnnemi != null)
                                    {
                                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveCombat(PickeArmee, PickeEnnemi, operation, "percee"));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("percee") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                        operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                    }
                                }

                                //Puis on essaye une pointe derriere les lignes ennemies
                                if (PickeArmee.isole == true && PickeArmee.ravitaillementEssence > 0 && operation.GAaxe.CommandAxe > 0 && operation.riviere == false && operation.fleuve == false && k <= 6)
                                {
                                    // First isolated-army step: a deep raid needs fuel, command,
                                    // no riviere or fleuve on the operation, and k of 1–6 (6 in
                                    // 9).
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRaidProfond(PickeArmee, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("raidprofond"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                                else if (PickeArmee.isole == true && PickeArmee.ravitaillementEssence > 0 && PickeArmee.ravitaillementMunitions > 0 && operation.GAaxe.CommandAxe > 0 && operation.GetNbreArmeesOperation("rus") > 0)
                                {
                                    //on profite du fait que les blindes ne peuvent plus avancer pour laminer l'ennemi
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveCombat(PickeArmee, PickeEnnemi, operation, "percee"));
                                    // Isolated, with fuel and ammunition but no raid (roll above
                                    // 6, or a river): attack the picked enemy as a percee,
                                    // reported as frontrenverse.
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("frontrenverse") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                                else if (PickeArmee.isole == true && PickeArmee.ravitaillementEssence <= 0 && operation.GAaxe.CommandAxe > 0 && operation.GAaxe.AvionsAxeRestants >= 3 && operation.GAaxe.CommandAxe > 0)
                                {
                                    //sinon, on fait un petit ravitaillement aérien.
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementAerien(PickeArmee, operation));
                                    // Isolated without fuel and with at least 3 planes: air
                                    // resupply. Fuel and ammunition were both above zero on entry
                                    // to this branch, so this and the other empty-supply tests
                                    // here match only if a call above lowered them.
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("ravitaillementAerien"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                                else if (PickeArmee.isole == true && PickeArmee.Etire == true && PickeArmee.retranchement == false && operation.GAaxe.CommandAxe > 0 && operation.GetNbreArmeesOperation("rus") > 0 && Univers.univers.turnNumber >= 8 && PickeArmee.ravitaillementMunitions <= 0)
                                {
                                    //sinon, on fait des herissons
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveHerisson(PickeArmee, operation));
                                    // Herisson from turn 8 for an isolated, Etire, unentrenched
                                    // army without ammunition while rus armies remain.
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("herisson"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                                else
                                {
                                    //sinon, on se rappelle au bon soucis
                                    if (PickeArmee.isole == true && k <= 8 && operation.GAaxe.CommandAxe > 0 && operation.GetNbreArmeesOperation("rus") > 0 && (PickeArmee.ravitaillementMunitions <= 0 || PickeArmee.ravitaillementEssence <= 0))
                                    {
                                        // Fallback: an isolated army short of fuel or ammunition
                                        // pulls back on k of 1–8 (8 in 9). Otherwise a fuel convoy
                                        // is sent if CostToSuply is within GAaxe's remaining
                                        // trucks and the operation is not operationAxeIsole.
                                        operation.ListeTexteActionsIa.Add(PickeArmee.RepliDefensif(PickeArmee, operation));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("repliDefensif"));
                                        operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                    }
                                    else if (PickeArmee.ravitaillementEssence <= 0 && operation.GAaxe.CommandAxe > 0 && operation.operationAxeIsole == false && PickeArmee.CostToSuply(PickeArmee, operation) <= operation.GAaxe.CamionsAxeRestants)
                                    {
                                        operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementEssence(PickeArmee, operation, "RavitaillementEssence"));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("ravitaillementEscence"));
                                        operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                    }
                                }

                                // Independent of the chain above: a munitions convoy is also added
                                // when ammunition is out and the trucks cover CostToSuply.
                                if (PickeArmee.ravitaillementMunitions <= 0 && operation.GAaxe.CommandAxe > 0 && operation.operationAxeIsole == false && PickeArmee.CostToSuply(PickeArmee, operation) <= operation.GAaxe.CamionsAxeRestants)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementEssence(PickeArmee, operation, "RavitaillementMunitions"));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("ravitaillementMunitions"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                            }
                            //Si on est sur une operation lointaine, les blindes à sec ont pas de bol, mais on leur remonte des suppliers pour qu'ils commencent à se battre (sauf si on est dans le chaudron)
                            else if (PickeArmee.type == "panzer" && PickeArmee.ravitaillementEssence <= 0 && operation.type != "lignefront" && operation.operationAxeIsole == false)
                            {
                                // Panzer without fuel off a lignefront, on an operation not
                                // flagged operationAxeIsole. The fuel half of the inner test is
                                // always true here, so air resupply is used whenever at least 3
                                // planes remain, and trucks only when planes are short.
                                if ((PickeArmee.ravitaillementEssence <= 0 || PickeArmee.ravitaillementMunitions <= 0) && operation.GAaxe.AvionsAxeRestants >= 3)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementAerien(PickeArmee, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("ravitaillementAerien"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }

                                else if (PickeArmee.CostToSuply(PickeArmee, operation) <= operation.GAaxe.CamionsAxeRestants)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementEssence(PickeArmee, operation, "RavitaillementEssence"));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("RavitaillementEssence"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                            }
                            else if (PickeArmee.type == "panzer" && PickeArmee.ravitaillementMunitions <= 0 && operation.type != "lignefront" && operation.operationAxeIsole == false)
                            {
                                // The previous branch takes every dry panzer under the same
                                // operation tests, so a panzer here has fuel but no ammunition; it
                                // gets a munitions convoy if the trucks cover the cost.
                                if (PickeArmee.CostToSuply(PickeArmee, operation) <= operation.GAaxe.CamionsAxeRestants)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementEssence(PickeArmee, operation, "RavitaillementMunitions"));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("ravitaillementMunitions"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                            }

                            //Upate le 16/06 pour mieux utiliser les blindes isoles en manque de rav
                            else if (PickeArmee.type == "panzer" && PickeArmee.isole == true && (PickeArmee.ravitaillementEssence <= 0 || PickeArmee.ravitaillementMunitions <= 0) && operation.GAaxe.CommandAxe > 0 && operation.GAaxe.AvionsAxeRestants >= 3 && operation.GAaxe.CommandAxe > 0)
                            {
                                // Shortages on non-lignefront operations not flagged
                                // operationAxeIsole are already taken by the two branches above.
                                // This air resupply therefore serves isolated panzers on a
                                // lignefront or on an operationAxeIsole operation, with 3 or more
                                // planes.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementAerien(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("ravitaillementAerien"));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }

                            else if (PickeArmee.pinned == false && operation.GetNbreArmeesOperation("rus") <= 0 && operation.type != "lignefront" && operation.GAaxe.CommandAxe > 0)
                            {
                                // Any army still unassigned advances when unpinned, no rus armies
                                // remain, the operation is not a lignefront and command is left.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveProgresser(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(PickeArmee.nom));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                            //Sinon, on ne disperse plus les armées, mais on les garde en réserve, sauf si elles ont un malus de cohesion trois flancs exposés.
                            else if (PickeArmee.manpowerMax > PickeArmee.manpower * 2 && operation.GetNbreArmeesAuFront("axe") > 1 && PickeArmee.pinned == false && PickeArmee.kessel == false && PickeArmee.isole == false && operation.GAaxe.CommandAxe > 0)
                            {
                                // An army under half strength goes to reserve if another axe army
                                // stays at the front. Example: manpowerMax 10000 with manpower
                                // 4000 qualifies (8000 < 10000); manpower 5000 does not, since
                                // 10000 is not greater than 10000.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveReserve(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(PickeArmee.nom) + " " + I18n.DisplayText("reserve"));
                                operation.ListeImagesActionsIa.Add(ImgNKVD);
                            }
                            else if (PickeArmee.Etire == true && PickeArmee.flancsExposes == true && PickeArmee.retranchement == false && operation.GAaxe.CommandAxe > 0 && operation.GetNbreArmeesOperation("rus") > 0)
                            {
                                // A stretched (Etire) army with exposed flanks that is not
                                // entrenched forms a herisson while rus armies are present.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveHerisson(PickeArmee, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + " " + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("herisson"));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                            else if (PickeArmee.finlandais == true && PickeArmee.pinned == false && PickeArmee.isole == false && PickeEnnemi != null && operation.GAaxe.CommandAxe > 0)
                            {
                                // Armies flagged finlandais infiltrate the picked enemy; isole was
                                // false on entry, so the coup de main follows only if the army is
                                // isolated after ResolveInfiltration.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveInfiltration(PickeArmee, PickeEnnemi, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("infiltration") + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                operation.ListeImagesActionsIa.Add(ImgInfiltr);
                                if (operation.GAaxe.CommandAxe > 0 && PickeArmee.isole == true && PickeEnnemi != null)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveCoupDeMain(PickeArmee, PickeEnnemi, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("coupdemain") + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                    operation.ListeImagesActionsIa.Add(ImgCoupmain);
                                }
                            }

                            //Si ce n'est pas une blindee et qu'elle manque de munitions sans chaudron, on rav
                            else if (PickeArmee.type != "panzer" && PickeArmee.kessel == false && PickeArmee.ravitaillementMunitions <= 0 && operation.GAaxe.CommandAxe > 0)
                            {
                                // A non-panzer outside a kessel with no ammunition gets a
                                // munitions convoy when the trucks cover CostToSuply; if they do
                                // not, this action adds nothing.
                                if (PickeArmee.CostToSuply(PickeArmee, operation) <= operation.GAaxe.CamionsAxeRestants)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveRavitaillementEssence(PickeArmee, operation, "RavitaillementMunitions"));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText(PickeArmee.nom) + ": " + I18n.DisplayText("ravitaillementMunitions"));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                            }
                            //Sinon, si l'infanterie commence à manquer de munitions, des fois la ramener à la réserve désoule l'ennemi, sinon on continue le combat
                            else if (PickeArmee.type == "inf" && PickeArmee.pinned == false && PickeEnnemi != null && PickeArmee.ravitaillementMunitions > 0 && operation.GAaxe.CommandAxe > 0)
                            {
                                // Infantry with ammunition engaging the picked enemy bombards from
                                // turn 24 when it has 2 or more guns and k is 1–5 (5 in 9); every
                                // other case assaults.
                                if (Univers.univers.turnNumber >= 24 && k <= 5 && PickeArmee.canons >= 2)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveBombarder(PickeArmee, PickeEnnemi, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombarder") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                                else
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveCombat(PickeArmee, PickeEnnemi, operation, "assaut"));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("assaut") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                            }
                            else if (PickeArmee.type == "corpRapid" && PickeArmee.pinned == false && PickeArmee.isole == false && k <= 2 && PickeEnnemi != null && operation.GAaxe.CommandAxe > 0)
                            {
                                // corpRapid acts on k of 1–2 (2 in 9): it reconnoitres an enemy
                                // not yet reconnu, and assaults once it is.
                                if (PickeEnnemi.reconnu == false)
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveReco(PickeArmee, PickeEnnemi, operation));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("reconnaissance") + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                    operation.ListeImagesActionsIa.Add(ImgReco);
                                }
                                else
                                {
                                    operation.ListeTexteActionsIa.Add(PickeArmee.ResolveCombat(PickeArmee, PickeEnnemi, operation, "assaut"));
                                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("assaut") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                                }
                            }
                            else if (PickeArmee.canons > 0 && PickeArmee.pinned == false && PickeArmee.ravitaillementMunitions > 0 && operation.GAaxe.CommandAxe > 0 && PickeEnnemi != null)
                            {
                                // Last resort: any unpinned army with guns and ammunition
                                // bombards. If no branch matches, the budget point is spent
                                // without a report.
                                operation.ListeTexteActionsIa.Add(PickeArmee.ResolveBombarder(PickeArmee, PickeEnnemi, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombarder") + " " + I18n.DisplayText(PickeArmee.nom) + " Vs. " + I18n.DisplayText(PickeEnnemi.nom));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Exceptions from any action are logged and the loop goes on to the next budget
                // point; report entries added before the failure stay in the lists.
                Debug.LogError(e);
            }
        }
    }
}
