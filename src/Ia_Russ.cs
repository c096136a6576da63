/*
 * Runs the computer-controlled Soviet side for one operation per call. It spends the operation's
 * headquarters command points one pass at a time. Each pass first moves armies by rail between
 * headquarters and weak fronts, then picks one combat, air or support action from a long priority
 * chain. Each action is resolved by a call into OperationStats or ArmyStats, and its report text,
 * title and picture go into three parallel lists on the operation. Army counts are read once
 * before the passes, while army lists and the active armies are fetched again on every pass.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Scene component reached through the static ia field; it holds the pictures used in reports and
/// references to the headquarters and operation objects that the rail-transfer rules check.
/// </summary>
public class Ia_Russ : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static Ia_Russ ia;
    
    /// <summary>
    /// Root whose grandchildren are scanned for active OperationStats, to count how many operations
    /// share one headquarters.
    /// </summary>
    public GameObject OperationList;

    /// <summary>
    /// Report illustrations; each entry added to ListeImagesActionsIa is one of these and matches
    /// the text and title added with it.
    /// </summary>
    public Sprite ImgReco;
    public Sprite ImgVagueMech;
    public Sprite ImgVagueHum;
    public Sprite ImgInfiltr;
    public Sprite ImgCoupmain;
    public Sprite ImgRavitaill;
    public Sprite ImgPartisans;
    public Sprite ImgSupAerienne;
    public Sprite ImgKomsomols;
    public Sprite ImgNKVD;

    /// <summary>
    /// Only their active state is read: an active operation object here allows armies to be pulled
    /// out of HQBRIANSK or HQGASUDWEST, or sent from HQCENTRE to that front.
    /// </summary>
    public GameObject ObjectOperationToula;
    public GameObject ObjectOperationToulaSud;
    public GameObject ObjectOperationMojaisk;
    public GameObject ObjectOperationMoscouSud;

    /// <summary>
    /// Headquarters operations whose own armies, command, supply and current supply decide the rail
    /// transfers at the start of each pass.
    /// </summary>
    public OperationStats HQBRIANSK;
    public OperationStats HQGASUDWEST;
    public OperationStats HQCENTRE;

    
    // Start is called before the first frame update
    void Start()
    {
        ia = this;   
    }

    /// <summary>
    /// Entry point for a turn; it only forwards to resolveIARuss.
    /// </summary>
    public void resolveTour(OperationStats operation)
    {
        resolveIARuss(operation);
    }

    /// <summary>
    /// Replaces the operation's three report lists and fills them with one entry per resolved
    /// action. How many passes run comes from operation.GArus.CommandRus, minus one when more than
    /// one active operation shares that headquarters. The actions themselves decide how much real
    /// command, supply or planes they spend.
    /// </summary>
    public void resolveIARuss(OperationStats operation)
    {
        // These three counts are taken once and stay the same for every pass, even if armies move
        // or die during the turn.
        int NbreArmeesOperationRuss = operation.GetNbreArmeesOperation("rus");
        operation.GetNbreArmeesAuFront("rus");
        int NbreArmeesOperationAxe = operation.GetNbreArmeesOperation("axe");

        // GArus is the headquarters operation behind this front; its Soviet armies are the pool
        // sent forward by the reinforcement branches.
        int NbreArmeesOpeRuss = operation.GArus.GetNbreArmeesOperation("rus");
        List <ArmyStats> ListeArmeesOpeRuss = operation.GArus.GetListArmeesOperation("rus");

        List<ArmyStats> ArmeesRussesEnOperation = operation.GetListArmeesOperation("rus");
        List<ArmyStats> ArmeesRabesOppTotal = operation.GetListArmeesOperation("axe");
        List<ArmyStats> ArmeesRabesOpp = operation.GetListArmeesAttaquables("axe");

        ArmyStats ArActive = operation.PickArmyInList(ArmeesRussesEnOperation);
        ArmyStats ATgResolActive = operation.PickArmyInList(ArmeesRabesOppTotal);
      
        // New lists on every call, so reports from an earlier turn are dropped. Every action adds
        // to all three lists together, so index i of each list describes the same action.
        operation.ListeTexteActionsIa = new List<string>();
        operation.ListeTitresACtionsIa = new List<string>();
        operation.ListeImagesActionsIa = new List<Sprite>();

        int nbreCommandRUSSOccupéAutreOperation = 0;

        // Walks two levels below OperationList and counts the active operations whose headquarters
        // name equals this one's. This operation is counted too if it sits there and is active.
        foreach (Transform ChildOperationList in OperationList.transform)
        {  
            foreach (Transform ChildOperationCategorie in ChildOperationList.transform) 
            {
                OperationStats operationChild = ChildOperationCategorie.GetComponent<OperationStats>();
                if (operationChild != null)
                {
                    if (operationChild.gameObject.activeSelf && operationChild.GArus.nom == operation.GArus.nom)
                    {
                        nbreCommandRUSSOccupéAutreOperation++;
                    }
                }
            }
        }
        
        // Local pass budget copied from the headquarters command. Taking from it does not change
        // CommandRus itself; only the explicit decrements and the Resolve calls do that.
        int CommandRusConsomme = operation.GArus.CommandRus;

        // Example: CommandRus 3, with this front and one other active front under the same
        // headquarters, gives a count of 2 and so only 2 passes.
        if (nbreCommandRUSSOccupéAutreOperation > 1)
        {
            CommandRusConsomme -= 1;
        }

        // The budget is reduced at the top of the pass, so a pass that throws still uses up one
        // unit and the loop always ends.
        while (CommandRusConsomme > 0)
        {
            CommandRusConsomme -= 1;
            // In the first two turns mechanised armies are preferred as the acting army; if the
            // operation has none, any Soviet army is used.
            if (Univers.univers.turnNumber <= 2)
            {
                ArmeesRussesEnOperation = operation.GetListMechOperation("rus");
                if (ArmeesRussesEnOperation.Count <= 0)
                {
                    ArmeesRussesEnOperation = operation.GetListArmeesOperation("rus");
                }
            }
            else 
            {
                ArmeesRussesEnOperation = operation.GetListArmeesOperation("rus");
            }

            // Lists and picks are fetched again every pass because the previous pass may have
            // moved, pinned or destroyed armies.
            ArmeesRabesOppTotal = operation.GetListArmeesOperation("axe");
            ArActive = operation.PickArmyInList(ArmeesRussesEnOperation);
            ATgResolActive = operation.PickArmyInList(ArmeesRabesOppTotal);
            ListeArmeesOpeRuss = operation.GArus.GetListArmeesOperation("rus");
            
            // ---------------------- Affecter Ravitaillement ------------------------

            try
            {
                // HQBRIANSK is emptied toward HQCENTRE while any of Toula Sud, Mojaisk or Moscou
                // Sud is active. The command and supply test is read again for each army, so the
                // moves stop as soon as one of those values reaches zero.
                if (HQBRIANSK.gameObject.activeInHierarchy)
                {
                    if (ObjectOperationToulaSud.activeInHierarchy || ObjectOperationMojaisk.activeInHierarchy || ObjectOperationMoscouSud.activeInHierarchy)
                    {
                        List<ArmyStats> ListeArmeesBrigany = HQBRIANSK.GetListArmeesOperation("rus");

                        foreach (ArmyStats GR in ListeArmeesBrigany)
                        {
                            if (HQBRIANSK.CommandRus > 0 && HQBRIANSK.CurrentRavitailRus > 0 && HQBRIANSK.RavitailRus > 0)
                            {
                                // Each army moved is reported with its own entry; the title names
                                // the destination headquarters.
                                operation.ListeTexteActionsIa.Add(GR.ResolveChangerOperation(GR, HQBRIANSK, HQCENTRE.nom));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(GR.nom) + " " + I18n.DisplayText("affecterAutreOpe") + ": " + I18n.DisplayText(HQCENTRE.nom));
                                operation.ListeImagesActionsIa.Add(ImgRavitaill);
                            }
                        }
                    }
                }

                // Same transfer from HQGASUDWEST, also triggered by Toula. It only runs while
                // HQGASUDWEST holds fewer than 3 Soviet armies, counted again for each army.
                if (HQGASUDWEST.gameObject.activeInHierarchy)
                {
                    if (ObjectOperationToula.activeInHierarchy || ObjectOperationToulaSud.activeInHierarchy || ObjectOperationMojaisk.activeInHierarchy || ObjectOperationMoscouSud.activeInHierarchy)
                    {
                        List<ArmyStats> ListeArmeesCentre = HQGASUDWEST.GetListArmeesOperation("rus");

                        foreach (ArmyStats GR in ListeArmeesCentre)
                        {
                            if (HQGASUDWEST.CommandRus > 0 && HQGASUDWEST.CurrentRavitailRus > 0 && HQGASUDWEST.RavitailRus > 0 && HQGASUDWEST.GetNbreArmeesOperation("rus") < 3)
                            {
                                operation.ListeTexteActionsIa.Add(GR.ResolveChangerOperation(GR, HQGASUDWEST, HQCENTRE.nom));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(GR.nom) + " " + I18n.DisplayText("affecterAutreOpe") + ": " + I18n.DisplayText(HQCENTRE.nom));
                                operation.ListeImagesActionsIa.Add(ImgRavitaill);
                            }
                        }
                    }
                }

                // Sends at most one HQCENTRE army per pass by rail to Toula, and only when Toula
                // has at most one Soviet army and the centre still has command and current supply.
                if (HQCENTRE.GetNbreArmeesOperation("rus") > 0
                    && ObjectOperationToula.activeInHierarchy
                    && OperationEventManager.manager.Toula.GetNbreArmeesOperation("rus") <= 1
                    && HQCENTRE.CommandRus > 0
                    && HQCENTRE.CurrentRavitailRus > 0)
                {
                    
                    List<ArmyStats> ListeArmeesCentre = HQCENTRE.GetListArmeesOperation("rus");
                    ArmyStats ArmeeCentr = operation.PickArmyInList(ListeArmeesCentre);
                    // PickArmyInList may give no army, in which case nothing is sent or reported.
                    if (ArmeeCentr != null)
                    {
                        operation.ListeTexteActionsIa.Add(ArmeeCentr.ResolveAffecterFrontRail(ArmeeCentr, HQCENTRE, "Toula"));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArmeeCentr.nom) + " " + I18n.DisplayText("monterAuFront"));
                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                    }
                }

                // Same rule as for Toula, applied to the southern approach ToulaParSud.
                if (HQCENTRE.GetNbreArmeesOperation("rus") > 0
                   && ObjectOperationToulaSud.activeInHierarchy
                   && OperationEventManager.manager.ToulaParSud.GetNbreArmeesOperation("rus") <= 1
                   && HQCENTRE.CommandRus > 0
                    && HQCENTRE.CurrentRavitailRus > 0)
                {
                    
                    List<ArmyStats> ListeArmeesCentre = HQCENTRE.GetListArmeesOperation("rus");
                    ArmyStats ArmeeCentr = operation.PickArmyInList(ListeArmeesCentre);
                    if (ArmeeCentr != null)
                    {
                        operation.ListeTexteActionsIa.Add(ArmeeCentr.ResolveAffecterFrontRail(ArmeeCentr, HQCENTRE, "ToulaParSud"));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArmeeCentr.nom) + " " + I18n.DisplayText("monterAuFront"));
                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                    }
                }

                //Route de smolensk 
                if (NbreArmeesOpeRuss > 0
                    && NbreArmeesOperationRuss <= 1
                    && operation.nom == "RouteDeSmolensk"
                    && operation.CurrentRavitailRus > 0
                    && operation.GArus.RavitailRus > 0
                    && !operation.operationRusIsole
                    && Univers.univers.turnNumber <= 10)
                {
                    // Through turn 10, a nearly empty Smolensk road (at most one Soviet army in
                    // the snapshot) pulls every headquarters army that command and both supply
                    // values still allow.
                    foreach (ArmyStats DefendeurRens in ListeArmeesOpeRuss)
                    {
                        if (operation.GArus.CommandRus > 0 && operation.CurrentRavitailRus > 0 && operation.GArus.RavitailRus > 0)
                        {
                            operation.ListeTexteActionsIa.Add(DefendeurRens.ResolveAffecterFrontRail(DefendeurRens, operation.GArus, operation.nom));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(DefendeurRens.nom) + " " + I18n.DisplayText("monterAuFront"));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e);
            }
            

            // ----------- resolution combats ----------------

            try
            {
                // The branches below form one else-if chain, so each pass resolves exactly one of
                // them at most. A Soviet-attacking front line with an assault object spends a
                // command point and swaps the front display for the assault display before
                // launching it.
                if (operation.type == "lignefront" && operation.AttackingSide == "rus" && operation.GetNbreArmeesOperation("rus") > 0 && operation.GArus.CommandRus > 0 && operation.AssautRus != null)
                {
                    operation.GArus.CommandRus--;
                    operation.FrontAxeRus.SetActive(false);
                    operation.AssautRus.SetActive(true);
                    operation.ListeTexteActionsIa.Add(operation.LaunchAssaut());
                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + I18n.DisplayText("nvelleoffensive"));
                    operation.ListeImagesActionsIa.Add(ImgVagueHum);
                }
                // --------------  Reinforcement  ----------

                else if (NbreArmeesOperationRuss <= 1
                    && NbreArmeesOpeRuss > 0   
                    && operation.CurrentRavitailRus > 0
                    && operation.GArus.RavitailRus > 0
                    && operation.nom != "Carelie"
                    && operation.nom != "IstmusCarelie"
                    && operation.nom != "LeningradNord"
                    && !operation.operationRusIsole)
                {
                    foreach (ArmyStats DefendeurRens in ListeArmeesOpeRuss)
                    {
                        // Checked again for each army so that the transfers stop once headquarters
                        // command or either supply value runs out.
                        if (operation.GArus.CommandRus > 0 && operation.CurrentRavitailRus > 0 && operation.GArus.RavitailRus > 0 && operation.GArus.CommandRus > 0 && !operation.operationRusIsole)
                        {
                            operation.ListeTexteActionsIa.Add(DefendeurRens.ResolveAffecterFrontRail(DefendeurRens, operation.GArus, operation.nom));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(DefendeurRens.nom) + " " + I18n.DisplayText("monterAuFront"));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }
                    }
                }
                else if (NbreArmeesOperationRuss <= 0
                    && NbreArmeesOpeRuss > 0
                    && operation.CurrentRavitailRus > 0
                    && operation.GArus.RavitailRus > 0
                    && operation.nom == "IstmusCarelie"
                    && !operation.operationRusIsole)
                {
                    foreach (ArmyStats DefendeurRens in ListeArmeesOpeRuss)
                    {
                        // Unlike the snapshot in the outer condition, the live army count is read
                        // again for each army here.
                        if (operation.GArus.CommandRus > 0 && operation.CurrentRavitailRus > 0 && operation.GArus.RavitailRus > 0 && operation.GetNbreArmeesOperation("rus") <= 0)
                        {
                            operation.ListeTexteActionsIa.Add(DefendeurRens.ResolveAffecterFrontRail(DefendeurRens, operation.GArus, operation.nom));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(DefendeurRens.nom) + " " + I18n.DisplayText("monterAuFront"));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }
                    }
                }

                else if (NbreArmeesOpeRuss > 2
                    && NbreArmeesOperationRuss <= 4
                    && operation.nom == "RouteDeSmolensk"
                    && operation.CurrentRavitailRus > 0
                    && operation.GArus.RavitailRus > 0
                    && !operation.operationRusIsole)
                {
                    foreach (ArmyStats DefendeurRens in ListeArmeesOpeRuss)
                    {
                        if (operation.GArus.CommandRus > 0 && operation.CurrentRavitailRus > 0 && operation.GArus.RavitailRus > 0)
                        {
                            operation.ListeTexteActionsIa.Add(DefendeurRens.ResolveAffecterFrontRail(DefendeurRens, operation.GArus, operation.nom));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(DefendeurRens.nom) + " " + I18n.DisplayText("monterAuFront"));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }
                    }
                }


                //-------------- Air Op -----------------------

                else if (operation.aerialSuperiority != "rus"
                    && operation.GArus.AvionsRusRestants >= 5                                                                       /*Air Assault*/
                    && NbreArmeesOperationAxe > 0
                    && NbreArmeesOperationRuss > 0)
                {
                    operation.ListeTexteActionsIa.Add(operation.ResolveSuperioriteArienne("rus", ATgResolActive));
                    operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("superioriteaerienne"));
                    operation.ListeImagesActionsIa.Add(ImgSupAerienne);
                }
                else if (operation.GArus.AvionsRusRestants >= 5                                                                       /*Air Assault*/
                    && NbreArmeesOperationAxe > 4)
                {
                    
                    // Random.Range with integers excludes the upper bound and gives 1 to 9, so
                    // interdiction is chosen on 5 of 9 rolls and bombing on the other 4.
                    if(Random.Range(1, 10) <= 5)
                    {
                        operation.ListeTexteActionsIa.Add(operation.ResolveInterdiction(ATgResolActive));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("interdiction"));
                        operation.ListeImagesActionsIa.Add(ImgSupAerienne);
                    }
                    else
                    {
                        operation.ListeTexteActionsIa.Add(ATgResolActive.ResolveBombardementAerien(ATgResolActive, operation));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombardementaerien"));
                        operation.ListeImagesActionsIa.Add(ImgSupAerienne);
                    }
                        
                }

                // ------------- support armees ---------------



                else if (ArActive != null && operation.GetNbreArmeesOperation("rus") > 0)
                {
                    // The target is picked again from the enemy armies that can be attacked,
                    // instead of the whole enemy list used above.
                    ArmeesRabesOppTotal = operation.GetListArmeesAttaquables("axe");
                    ATgResolActive = operation.PickArmyInList(ArmeesRabesOppTotal);


                    // An army with no cohesion does nothing else until its communications are
                    // restored.
                    if (ArActive.cohesion <= 0)
                    {
                        operation.ListeTexteActionsIa.Add(ArActive.ResolveRetablirCommunications(ArActive, operation));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("retablircommunications"));
                        operation.ListeImagesActionsIa.Add(ImgNKVD);
                    }
                    else
                    if (ArActive.type == "mech"
                       && !ArActive.pinned
                       && ArActive.ravitaillementEssence > 0
                       && ArActive.ravitaillementMunitions > 0
                       && ATgResolActive != null)
                    {
                        operation.ListeTexteActionsIa.Add(ArActive.ResolveCombat(ArActive, ATgResolActive, operation, "vaguesmecanisees"));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("vaguesmecanisees") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                        operation.ListeImagesActionsIa.Add(ImgVagueMech);
                    }
                    else if (ArActive.type == "mech"
                        && ArActive.ravitaillementEssence > 0
                        && ArActive.ravitaillementMunitions > 0
                        && !ArActive.pinned
                        && ATgResolActive != null)
                    {
                        operation.ListeTexteActionsIa.Add(ArActive.ResolveCombat(ArActive, ATgResolActive, operation, "vaguesmecanisees"));
                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("vaguesmecanisees") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                        operation.ListeImagesActionsIa.Add(ImgVagueMech);
                    }
                    else if (ArActive.reserve)
                    {   
                        // rallier la position du front

                        if (ArActive.operation == "RouteDeSmolensk" && OperationEventManager.manager.Orel.gameObject.activeInHierarchy && OperationEventManager.manager.Orel.GetNbreArmeesOperation("rus") < 2)
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveChangerOperation(ArActive, operation, "VersOrel"));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("affecterAutreOpe") + " " + I18n.DisplayText(OperationEventManager.manager.Orel.nom));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }

                        // Order of reserve actions: Komsomol levy once, then blocking battalions
                        // once, then a refit while short of men, then rail reinforcement or moving
                        // up.
                        if (!ArActive.komsomols)
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveKomsomols(ArActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("komsomols"));
                            operation.ListeImagesActionsIa.Add(ImgKomsomols);
                        }
                        else if (!ArActive.brigadesArret)
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveBataillonsArret(ArActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("BataillonsArret"));
                            operation.ListeImagesActionsIa.Add(ImgNKVD);
                        }
                        else if (ArActive.manpowerMax > ArActive.manpower
                            && operation.GArus.CurrentRavitailRus > 0
                            && !operation.operationRusIsole)
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveRefit(ArActive, operation, true));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("restauration"));
                            operation.ListeImagesActionsIa.Add(ImgRavitaill);
                        }
                        else
                        {
                            // Once those are used up, the headquarters pool is railed in, except
                            // on the Karelian and Svir fronts, without the front-size limit used
                            // by the earlier reinforcement branches.
                            if (NbreArmeesOpeRuss > 0
                                && operation.GArus.RavitailRus > 0
                                && operation.nom != "Carelie"
                                && operation.nom != "IstmusCarelie"
                                && operation.nom != "LeningradNord"
                                && operation.nom != "Svir"
                                && !operation.operationRusIsole)
                            {
                                foreach (ArmyStats DefendeurRens in ListeArmeesOpeRuss)
                                {
                                    if (operation.GArus.CommandRus > 0)
                                    {
                                        operation.ListeTexteActionsIa.Add(DefendeurRens.ResolveAffecterFrontRail(DefendeurRens, operation.GArus, operation.nom));
                                        operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(DefendeurRens.nom) + " " + I18n.DisplayText("monterAuFront"));
                                        operation.ListeImagesActionsIa.Add(ImgRavitaill);
                                    }
                                }
                            }
                            // appâter l'ennemi
                            else if (!ArActive.pinned)
                            {
                                operation.ListeTexteActionsIa.Add(ArActive.ResolveMonterAuFront(ArActive, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("monterAuFront"));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                            else
                            {
                                // A pinned reserve army with nothing left to do still uses up one
                                // real command point.
                                operation.GArus.CommandRus--;
                            }
                        }
                    }

                    // sinon attaquer

                    else if (!ArActive.reserve)
                    {
                        // Armies outside reserve fight. A single roll of 1 to 9 is shared by the
                        // defence-in-depth, entrenchment and cavalry-charge tests below.
                        ArmeesRabesOpp = operation.GetListArmeesAttaquables("axe");
                        ATgResolActive = operation.PickArmyInList(ArmeesRabesOpp);

                        int AttaqueAvecInfiltrationRen = Random.Range(1, 10);

                        // Pulls an army back to reserve when it is below half strength and other
                        // Soviet armies hold the front. Example: manpowerMax 10000 and manpower
                        // 4000 gives 10000 > 8000, so it withdraws.
                        if(ArActive.manpowerMax > ArActive.manpower * 2 
                            && operation.GetNbreArmeesAuFront("rus") > 1
                            && !ArActive.pinned
                            && !ArActive.kessel
                            && !ArActive.isole)
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveReserve(ArActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("reserve"));
                            operation.ListeImagesActionsIa.Add(ImgNKVD);
                        }
                        else if (
                            !ArActive.pinned && operation.GetNbreArmeesOperation("axe") <= 0 && operation.type != "lignefront")
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveProgresser(ArActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("progresser") + " " + I18n.DisplayText(ArActive.nom));
                            operation.ListeImagesActionsIa.Add(ImgVagueHum);
                        }

                        //retranchement
                        else if (ArActive.type == "inf"
                            && !ArActive.pinned
                            && ATgResolActive != null
                            && AttaqueAvecInfiltrationRen <= 5
                            && ArActive.retranchement
                            && Univers.univers.turnNumber > 19
                            && operation.AttackingSide == "axe"
                            && ScenarioSetUp.setup.selectedScenario != "contreOffensiveMoscou")
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveDefenseProfondeur(ArActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("defenseprofondeur"));
                            operation.ListeImagesActionsIa.Add(ImgNKVD);
                        }

                        else if (ArActive.type == "inf"
                            && !ArActive.pinned
                            && ATgResolActive != null
                            && AttaqueAvecInfiltrationRen <= 5
                            && !ArActive.retranchement
                            && (operation.nom == "RouteDeSmolensk" || operation.nom == "RoutedeMojaisk"))
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveRetranchement(ArActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(ArActive.nom) + " " + I18n.DisplayText("retranchement"));
                            operation.ListeImagesActionsIa.Add(ImgNKVD);
                        }


                        //bombarder
                        else if (ArActive.type == "inf"
                            && ArActive.canons > 0
                            && !ArActive.pinned
                            && ATgResolActive != null
                            && ArActive.retranchement
                            && (operation.nom == "RouteDeSmolensk" || operation.nom == "RoutedeMojaisk")
                            && ArActive.ravitaillementMunitions > 0)
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveBombarder(ArActive, ATgResolActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombarder") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                            operation.ListeImagesActionsIa.Add(ImgVagueHum);
                        }

                        //attaqueinf
                        else if (ArActive.type == "inf"
                            && !ArActive.pinned
                            && ATgResolActive != null
                            && operation.type != "lignefront")
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveCombat(ArActive, ATgResolActive, operation, "vagueshumaines"));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("vagueshumaines") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                            operation.ListeImagesActionsIa.Add(ImgVagueHum);
                        }
                        // attaquemech
                        else if (ArActive.type == "mech"
                            && !ArActive.pinned
                            && ATgResolActive != null
                            && operation.type != "lignefront")
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveCombat(ArActive, ATgResolActive, operation, "vaguesmecanisees"));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("vaguesmecanisees") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                            operation.ListeImagesActionsIa.Add(ImgVagueMech);
                        }

                        //cav charge
                        else if (ArActive.type == "cav"
                            && !ArActive.pinned
                            && !ArActive.isole
                            && AttaqueAvecInfiltrationRen <= 2
                            && ATgResolActive != null
                            && operation.type != "lignefront")
                        {
                            if (!ATgResolActive.reconnu)
                            {
                                operation.ListeTexteActionsIa.Add(ArActive.ResolveReco(ArActive, ATgResolActive, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("reconnaissance") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                                operation.ListeImagesActionsIa.Add(ImgReco);
                            }
                            else
                            {
                                // The charge uses the human-wave combat type, although the report
                                // title calls it a heroic charge.
                                operation.ListeTexteActionsIa.Add(ArActive.ResolveCombat(ArActive, ATgResolActive, operation, "vagueshumaines"));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("chargeheroique") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                                operation.ListeImagesActionsIa.Add(ImgVagueHum);
                            }
                        }

                        //cav infiltration
                        else if (ArActive.type == "cav"
                            && !ArActive.pinned
                            && !ArActive.isole
                            && ATgResolActive != null
                            && operation.type != "lignefront")
                        {
                            // Otherwise unisolated cavalry infiltrates the enemy lines.
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveInfiltration(ArActive, ATgResolActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("infiltration") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                            operation.ListeImagesActionsIa.Add(ImgInfiltr);

                            // This branch was entered with isole false, so the raid only follows
                            // when the infiltration has left the army isolated. It then uses up
                            // one extra unit of the pass budget.
                            if (operation.GArus.CommandRus > 0
                            && ArActive.isole
                            && ATgResolActive != null)
                            {
                                operation.ListeTexteActionsIa.Add(ArActive.ResolveCoupDeMain(ArActive, ATgResolActive, operation));
                                operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("coupdemain") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                                operation.ListeImagesActionsIa.Add(ImgCoupmain);
                                CommandRusConsomme--;
                            }                           
                        }
                        else if (ArActive.type == "cav"
                            && !ArActive.pinned
                            && ArActive.isole    
                            && ATgResolActive != null
                            && operation.type != "lignefront")
                        {
                            operation.ListeTexteActionsIa.Add(ArActive.ResolveCoupDeMain(ArActive, ATgResolActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("coupdemain") + " " + I18n.DisplayText(ArActive.nom) + " Vs. " + I18n.DisplayText(ATgResolActive.nom));
                            operation.ListeImagesActionsIa.Add(ImgCoupmain);
                        }

                        //bombardementaerien
                        else if (operation.GArus.AvionsRusRestants >= 5                                                                       /*Air Assault*/
                            && NbreArmeesOperationAxe > 0
                            && ATgResolActive != null)
                        {
                            operation.ListeTexteActionsIa.Add(ATgResolActive.ResolveBombardementAerien(ATgResolActive, operation));
                            operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("bombardementaerien"));
                            operation.ListeImagesActionsIa.Add(ImgSupAerienne);
                        }
                    }
                }
            }
            catch(System.Exception e)
            {
                Debug.LogError(e);
            }
        }
 
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
