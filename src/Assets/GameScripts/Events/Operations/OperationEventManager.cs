/*
 * Moves campaign operations of both sides through their progress stages. When an operation
 * succeeds or collapses, its armies go on to a follow-up operation, to a branch operation, or back
 * to the operation referenced by its GAaxe or GArus. CheckEtapOperation turns an integer
 * progression into an etap index, redraws the progress overlays and, for "kessel" operations,
 * pushes the defenders' isole, flancsExposes and kessel flags one level further. MajEtaps takes an
 * etap, builds the localized stage text and runs the block whose nom matches the operation. Those
 * blocks share state on this component (Inspector-linked OperationStats fields and one-shot event
 * flags), on Univers.univers, on EventsManager.manager and on the armies, and move armies with
 * SetNextOperation, SetMinorBrancheNextOperation or the Send helpers.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Update is empty, so all logic here runs only when other components call the public methods,
/// either directly or through the static manager field.
/// </summary>
public class OperationEventManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run and cannot be
    /// relied on from another component's Awake. With several instances it points to the one whose
    /// Start ran last. The TikhvineSvir block in MajEtaps also reads fields through it.
    /// </summary>
    public static OperationEventManager manager;

    /// <summary>
    /// Only its activeInHierarchy is read here. The Crimee, Rostov, RostovFromKharkov,
    /// BatailleKharkhov, Toula and ToulaParSud blocks call
    /// OperationPanelConfiguration.manager.RefreshArmies only while this panel is shown.
    /// CheckEtapOperation calls RefreshArmies without looking at it.
    /// </summary>
    public GameObject PanelOpe;

    [Header ("Operations de l'Axe")]
    [Space (10)]
    public OperationStats BaltiqueOffensive;
    public OperationStats RouteDeLuga;
    public OperationStats CampagneEstonie41;
    public OperationStats RouteSmolensk;
    public OperationStats PrisedeKiev;
    public OperationStats RoutedeMinsk;
    public OperationStats RoutedeCracovie;
    public OperationStats RoutedeLvov;
    public OperationStats RoutedeKrakovie;
    public OperationStats RoutedeKiev;
    public OperationStats RoutedeBrest;
    public OperationStats AuDelaDuPrut;
    public OperationStats ToTheDniepr;
    public OperationStats SiegeOdessa;
    public OperationStats RouteDesna;
    public OperationStats AcrossDesna;
    public OperationStats Gomel;
    public OperationStats ToLubny;
    public OperationStats LeningradNord;
    public OperationStats EncerclementLeningrad;
    public OperationStats SiegeLeningrad;
    public OperationStats Crimee;
    public OperationStats Dniepropetrovsk;
    public OperationStats Rostov;
    public OperationStats RostovFromKharkov;
    public OperationStats Sebastopol;
    public OperationStats BatailleKharkov;
    public OperationStats TikhvineSvir;
    public OperationStats Svir;
    public OperationStats Viazma;
    public OperationStats Mojaisk;
    public OperationStats MoscouNord;
    public OperationStats MoscouSud;
    public OperationStats BatailleMoscou;
    public OperationStats Demiansk;
    public OperationStats Orel;
    public OperationStats Toula;
    public OperationStats IsthmusKarelia;
    public OperationStats Karelia;
    public OperationStats FRONT_NW;
    public OperationStats FRONT_NORD;
    public OperationStats FRONT_BRIANSK;
    public OperationStats FRONT_VOLKHOV;
    public OperationStats GA_FINLANDE;
    public OperationStats GA_NORVEGE;
    public OperationStats GACentre;
    public OperationStats GANord;
    public OperationStats GASud;
    public OperationStats Oranienbaum;
    public OperationStats Vichny;
    public OperationStats Kalinine;
    public OperationStats ToulaParSud;
    public OperationStats Ouman;
    public OperationStats PolandKrakow;
    public OperationStats Polarfuchs;
    public OperationStats Platinfuchs;
    public OperationStats FRONT_MOURMANSK;
    public OperationStats FRONT_KALININE;
    public OperationStats FRONT_SUD;
    public OperationStats FRONT_SW;
    public OperationStats FRONT_WEST;
    public OperationStats GARoum;

    [Header ("Operations de l'URSS")]
    [Space (10)]
    public OperationStats ReconqueteCrimee;
    public OperationStats CounterStrikeBaltic;
    public OperationStats DownTheLouga;
    public OperationStats DegagementLeningrad;
    public OperationStats ContreOffensiveDemiansk;
    public OperationStats ContreOffensiveSmolensk;
    public OperationStats PushKievDesna;
    public OperationStats PushGomel;
    public OperationStats PushViazma;
    public OperationStats PushMojaisk;
    public OperationStats ContreOffensiveKharkov;
    public OperationStats ContreOffensiveOrel;
    public OperationStats ContreOffensiveOkaDon;
    public OperationStats RollBacktoPrut;
    public OperationStats FromDnieprToDnestr;
    public OperationStats RollBackFromRostov;
    public OperationStats CounterStrikeTikhvine;
    public OperationStats LiberationKiev;
    public OperationStats PushMoscou;

    [Header ("Variables d'Operations")]
    [Space (10)]
    public GameObject RouteLugaTrapped;
    /// <summary>
    /// These objects are read through activeInHierarchy in place of the matching OperationStats
    /// objects when a block decides where armies go. ObjetSiegeOdessa is only written, and is
    /// hidden when Odessa falls.
    /// </summary>
    public GameObject ObjetPrut;
    public GameObject ObjetPriseKiev;
    public GameObject ObjetToDniepr;
    public GameObject ObjetSiegeOdessa;
    public GameObject ObjetRouteSmolensk;
    /// <summary>
    /// The two front objects used for DegagementLeningrad. The TikhvineSvir and
    /// CounterStrikeTikhvine blocks put the east object into both Front and FrontAxeRus. The
    /// SiegeLeningrad block puts the north object only into FrontAxeRus. Each of them shows one
    /// object and hides the other.
    /// </summary>
    public GameObject ObjetFrontDegagementLeningradEst;
    public GameObject ObjetFrontDegagementLeningradNord;
    /// <summary>
    /// Only localPosition is written, with fixed map coordinates, as certain operations succeed.
    /// Moving a marker means editing the literal Vector3 at each place it is set. RouteDeLvov and
    /// RouteDeMinsk, for example, both put HQOuest at the same point.
    /// </summary>
    public Transform HQNord;
    public Transform HQNordOuest;
    public Transform HQOuest;
    public Transform HQGASUD;
    public Transform HQGASUDWEST;
    public Transform HQBRIANSK;
    public Transform HQFRONTSUD;
    public Transform HQKALININE;

    [Header ("Variables d'Evénements")]
    [Space (10)]
    public GameObject SiegeTallin;
    public GameObject SiegeKiev;
    public GameObject PocheOuman;
    /// <summary>
    /// One-shot guards. Each is set the first time its event key is queued or its armies are
    /// reassigned, and later calls test it to skip that step. batailleMoscouAxe is shared by the
    /// RoutedeMojaisk, Kalinine, Toula and ToulaParSud success blocks, so only the first of these
    /// to succeed queues the Moscow battle events. eventToula is shared by Toula and ToulaParSud.
    /// </summary>
    public bool eventLitsa;
    public bool eventGomel;
    public bool eventKharkovEvac;
    public bool eventKharkov;
    public bool eventTyphoon;
    public bool eventToula;
    public bool eventFinlandais;
    public bool liberationKharkov;
    public bool batailleMoscouAxe;
    public bool eventbatailleSmolensk;
    public bool eventchoixLeningrad;
    public bool eventrappedLouga;
    /// <summary>
    /// Turn number stored when EVACKHARKOV is first queued. PRISEKHARKOV is queued only if Kharkov
    /// falls by the following turn: started on turn 14, a fall on turn 15 queues it and a fall on
    /// turn 16 does not.
    /// </summary>
    public int debutbataillekharkov;
    /// <summary>
    /// Shown at BatailleKharkhov etap 1 and whenever BatailleKharkov is opened from PrisedeKiev or
    /// LiberationKiev. Hidden once LiberationKiev reaches etap 1.
    /// </summary>
    public GameObject CalqueAcrossDesna;
    public GameObject CalqueToLubny;
    /// <summary>
    /// Assigned as GAaxe of RouteDeLuga, DownTheLouga, Demiansk, EncerclementLeningrad and
    /// SiegeLeningrad when CampagneEstonie41 fails after EncerclementLeningrad has reached 100.
    /// SendBackArmiesToGA then returns their axe armies to this operation's nom.
    /// </summary>
    public OperationStats HQFinlande;
    public GameObject AlternativeStartContreOffKharkov;
    /// <summary>
    /// PushMoscou etap 0 shows CalqueMoscouNord and CalqueMoscouSud and hides the two ...1 objects.
    /// Etap 1 swaps them the other way. Success hides the ...1 pair, and failure of PushMoscou or
    /// BatailledeMoscou hides the plain pair.
    /// </summary>
    public GameObject CalqueMoscouNord;
    public GameObject CalqueMoscouSud;
    public GameObject CalqueMoscouNord1;
    public GameObject CalqueMoscouSud1;
     
    void Start()
    {
        // Exposes this instance to the rest of the game. It is the only setup this component does.
        manager = this;
    }

    /// <summary>
    /// Maps progression onto an etap index from 0 to 10 using the operation's ascending thresholds
    /// etap1 to etap10. Returns -1 for a negative progression while CurrentEtap is stored as 0. It
    /// also records CurrentEtap, activates the overlay for that etap, and for "kessel" operations
    /// may escalate the defending armies. The side argument plays no part in the result. The
    /// returned index is the value MajEtaps and setTextEtap work with.
    /// </summary>
    public int CheckEtapOperation(int progression, string side, OperationStats operation)
    {
        int varEtapOperation = 0;

        // All overlays are cleared first, so at most one remains active after this call. For an
        // axe operation at etap 0 or below none is shown. For a rus operation
        // CalqueProgress0_OpeRus is shown at etap 0 and for negative progression. If AttackingSide
        // is neither "axe" nor "rus", nothing is shown and 0 is returned.
        unsetProgressCalques(operation);


        // Thresholds are lower bounds tested in ascending order, so they need to be non-decreasing
        // for the index to grow with progression. Example with etap1 = 20 and etap2 = 40:
        // progression 19 gives 0, 20 to 39 give 1 and CalqueProgress1, and 40 gives at least 2.
        if (operation.AttackingSide == "axe")
        {
            if (progression < 0)
            {
                // Negative progression marks a collapsed operation. The caller receives -1, but
                // CurrentEtap is kept at 0 so code reading the stored etap never sees a negative
                // value.
                varEtapOperation = -1;
                operation.CurrentEtap = 0;
            }
    
            else
            {
                if (progression < operation.etap1)
                {
                    varEtapOperation = 0;
                    operation.CurrentEtap = 0;
                }
                else if (progression < operation.etap2)
                {
                    varEtapOperation = 1;
                    operation.CurrentEtap = 1;
                    operation.CalqueProgress1.SetActive(true);
                }
                 else if (progression < operation.etap3)
                {
                    varEtapOperation = 2;
                    operation.CurrentEtap = 2;
                    operation.CalqueProgress2.SetActive(true);
                }
                 else if (progression < operation.etap4)
                {
                    varEtapOperation = 3;
                    operation.CurrentEtap = 3;
                    operation.CalqueProgress3.SetActive(true);
                }
                 else if (progression < operation.etap5)
                {
                    varEtapOperation = 4;
                    operation.CurrentEtap = 4;
                    operation.CalqueProgress4.SetActive(true);
                }
                 else if (progression < operation.etap6)
                {
                    varEtapOperation = 5;
                    operation.CurrentEtap = 5;
                    operation.CalqueProgress5.SetActive(true);
                }
                 else if (progression < operation.etap7)
                {
                    varEtapOperation = 6;
                    operation.CurrentEtap = 6;
                    operation.CalqueProgress6.SetActive(true);
                }
                 else if (progression < operation.etap8)
                {
                    varEtapOperation = 7;
                    operation.CurrentEtap = 7;
                    operation.CalqueProgress7.SetActive(true);
                }
                 else if (progression < operation.etap9)
                {
                    varEtapOperation = 8;
                    operation.CurrentEtap = 8;
                    operation.CalqueProgress8.SetActive(true);
                }
                 else if (progression < operation.etap10)
                {
                    varEtapOperation = 9;
                    operation.CurrentEtap = 9;
                    operation.CalqueProgress9.SetActive(true);
                }
                else
                {
                    // Any progression at or above etap10 gives 10. Values above 100 are not
                    // clamped here.
                    varEtapOperation = 10;
                    operation.CurrentEtap = 10;
                    operation.CalqueProgress10.SetActive(true);
                }
            }
        }
        else if(operation.AttackingSide == "rus")
        {
            // Same mapping as the axe branch, except that etap 0 and negative progression show
            // CalqueProgress0_OpeRus. This line uses that overlay without a null check, so a rus
            // operation needs it assigned, while unsetProgressCalques accepts it being null.
            if (progression < 0)
            {
                varEtapOperation = -1;
                operation.CurrentEtap = 0;
                operation.CalqueProgress0_OpeRus.SetActive(true);
            }
    
            else
            {
                if (progression < operation.etap1)
                {
                    varEtapOperation = 0;
                    operation.CurrentEtap = 0;
                    operation.CalqueProgress0_OpeRus.SetActive(true);
                }
                else if (progression < operation.etap2)
                {
                    varEtapOperation = 1;
                    operation.CurrentEtap = 1;
                    operation.CalqueProgress1.SetActive(true);
                }
                 else if (progression < operation.etap3)
                {
                    varEtapOperation = 2;
                    operation.CurrentEtap = 2;
                    operation.CalqueProgress2.SetActive(true);
                }
                 else if (progression < operation.etap4)
                {
                    varEtapOperation = 3;
                    operation.CurrentEtap = 3;
                    operation.CalqueProgress3.SetActive(true);
                }
                 else if (progression < operation.etap5)
                {
                    varEtapOperation = 4;
                    operation.CurrentEtap = 4;
                    operation.CalqueProgress4.SetActive(true);
                }
                 else if (progression < operation.etap6)
                {
                    varEtapOperation = 5;
                    operation.CurrentEtap = 5;
                    operation.CalqueProgress5.SetActive(true);
                }
                 else if (progression < operation.etap7)
                {
                    varEtapOperation = 6;
                    operation.CurrentEtap = 6;
                    operation.CalqueProgress6.SetActive(true);
                }
                 else if (progression < operation.etap8)
                {
                    varEtapOperation = 7;
                    operation.CurrentEtap = 7;
                    operation.CalqueProgress7.SetActive(true);
                }
                 else if (progression < operation.etap9)
                {
                    varEtapOperation = 8;
                    operation.CurrentEtap = 8;
                    operation.CalqueProgress8.SetActive(true);
                }
                 else if (progression < operation.etap10)
                {
                    varEtapOperation = 9;
                    operation.CurrentEtap = 9;
                    operation.CalqueProgress9.SetActive(true);
                }
                else
                {
                    varEtapOperation = 10;
                    operation.CurrentEtap = 10;
                    operation.CalqueProgress10.SetActive(true);
                }
            }
        }
        // Kessel tightening uses fixed progression marks of 25, 50 and 75 rather than the etap
        // thresholds, and advances etapKessel by at most one step per call. Example: progression
        // jumps from 10 to 80 with etapKessel 0. This call sets 1 only, and two more calls at 80
        // are needed to reach 3.
        if (operation.type == "kessel")
        {
            bool OK = false;
            if (progression >= 25 && operation.etapKessel == 0)
            {
                operation.etapKessel = 1;
                OK = true;
            }
            else if (progression >= 50 && operation.etapKessel == 1)
            {
                operation.etapKessel = 2;
                OK = true;
            }
            else if (progression >= 75 && operation.etapKessel == 2)
            {
                operation.etapKessel = 3;
                OK = true;
            }
            if (OK)
            {
                
                // Each non-reserve army not on the attacking side moves one level per step,
                // because the three tests run in order on the same army. An isole army becomes
                // kessel. A non-isole army with flancsExposes becomes isole. An army without
                // flancsExposes gets it. So an army with neither flag takes three kessel steps to
                // reach kessel.
                foreach (ArmyStats armee in operation.GetListArmeesOperationTousCamps())
                {
                    if (operation.AttackingSide != armee.side)
                    {
                        if (!armee.reserve && armee.isole)
                        {
                            armee.kessel = true;
                        }
                        if (!armee.reserve && !armee.isole && armee.flancsExposes)
                        {
                            armee.isole = true;
                        }
                        if (!armee.reserve && !armee.flancsExposes)
                        {
                            armee.flancsExposes = true;
                        }
                    }
                    
                }
                // Called whenever a kessel step fired, whether or not PanelOpe is shown.
                OperationPanelConfiguration.manager.RefreshArmies ();
            }
            
        }
        // The etap index from the branches above, or 0 when AttackingSide matched neither side.
        return varEtapOperation;
    }

    /// <summary>
    /// Hides every progress overlay of the operation. CalqueProgress1 to CalqueProgress10 are used
    /// without a null check, so each operation passed here (and to CheckEtapOperation) needs all
    /// ten assigned.
    /// </summary>
    public void unsetProgressCalques(OperationStats operation)
    {
        // Only the rus-specific etap 0 overlay may be missing.
        if (operation.CalqueProgress0_OpeRus != null)
        {
             operation.CalqueProgress0_OpeRus.SetActive(false);
        }
        
        operation.CalqueProgress1.SetActive(false);
        operation.CalqueProgress2.SetActive(false);
        operation.CalqueProgress3.SetActive(false);
        operation.CalqueProgress4.SetActive(false);
        operation.CalqueProgress5.SetActive(false);
        operation.CalqueProgress6.SetActive(false);
        operation.CalqueProgress7.SetActive(false);
        operation.CalqueProgress8.SetActive(false);
        operation.CalqueProgress9.SetActive(false);
        operation.CalqueProgress10.SetActive(false);

    }

    /// <summary>
    /// Applies the effects of reaching etap for one operation and returns the text to show. It
    /// starts from the localized stage text, resets an operation whose progression went negative,
    /// counts finished operations, then runs the one block whose nom matches. Each block may change
    /// terrain flags (riviere, fleuve, marais, fortifications, combatsurbains, LargeurFront), queue
    /// events, move armies and open or close other operations. Attaquant supplies the side used for
    /// the text, and in the BalticOffensive1 block its side and isole flag. Blocks may replace the
    /// returned text.
    /// </summary>
    public string MajEtaps(int etap, ArmyStats Attaquant, OperationStats operation)
    {
        // Replaced by setTextEtap right away, and replaced again by some blocks, so the last
        // writer decides what the caller shows.
        string texteEvenement = "";
        // Set only when this call resets a failed operation. Each named block tests it to decide
        // where that operation's armies and front go. A success block and a failure block never
        // both run in one call, because the reset below sets progression to 0.
        bool branchehorsjeu = false;
        // The stage text follows the attacker's side, not operation.AttackingSide. For etap 0 or
        // -1 setTextEtap gives an empty string.
        texteEvenement = setTextEtap (etap, Attaquant.side, operation);
        // A negative progression turns the operation back into a plain front: Front shown, Kessel,
        // Percee and Assaut hidden, progression 0 and type "lignefront". Because of this reset,
        // the later test for 100 cannot fire on the same call.
        if (operation.progression < 0) //percée entière annulée
        {
            operation.Front.SetActive (true);
            operation.Kessel.SetActive (false);
            operation.Percee.SetActive (false);
            operation.Assaut.SetActive (false);
            operation.progression = 0;
            operation.type = "lignefront";
            branchehorsjeu = true;
            // Clears kessel on the defenders as listed by GetListArmeesOperation for the side
            // opposite AttackingSide. Any AttackingSide other than "axe" clears the axe list.
            if (operation.AttackingSide == "axe")
            {
                foreach (ArmyStats armee in operation.GetListArmeesOperation ("rus"))
                {
                    armee.kessel = false;
                }
            }
            else
            {
                foreach (ArmyStats armee in operation.GetListArmeesOperation ("axe"))
                {
                    armee.kessel = false;
                }
            }

            // Runs once per game, on the first failed axe operation at turn 19 or later. A failure
            // on turn 18 queues nothing and leaves haltbefehl false, so a later failure can still
            // trigger it. It queues HALTEBEFEHL and ORDURHINWALKIRIE for the axe side.
            if (!EventsManager.manager.haltbefehl && (Univers.univers.turnNumber >= 19) && operation.AttackingSide == "axe")
            {
                EventsManager.manager.ListEventsAxe.Add ("HALTEBEFEHL");
                EventsManager.manager.ListEventsAxe.Add ("ORDURHINWALKIRIE");
                // WINTEROFFENSIVE is queued for the rus side except in the scenario of that name.
                if(ScenarioSetUp.setup.selectedScenario != "winteroffensive")
                {
                    EventsManager.manager.ListEventsRus.Add ("WINTEROFFENSIVE");
                }
                EventsManager.manager.haltbefehl = true;
                // HALTEBEFEHLRUS is added only for a single rus player on one machine, that is,
                // not hot-seat and not PBEM.
                if(Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat && !Univers.univers.isPBEM)
                {
                    EventsManager.manager.ListEventsRus.Add ("HALTEBEFEHLRUS");
                }
                    
            }
            
        }

        // One is added on every call that sees progression at 100 or more, before any block below
        // changes it. Any AttackingSide other than "rus" counts for the axe side.
        if (operation.progression >= 100)
        {
            if (operation.AttackingSide == "rus")
            {
                Univers.univers.VCOpeFiniesRus++;
            }
            else
            {
                Univers.univers.VCOpeFiniesAxe++;
            }
        }
        
        #region VagueOffensiveRussePartie1
        // At most one block of this else-if chain runs, picked by exact comparison with
        // operation.nom. An operation whose nom matches none gets only the common handling above
        // and the stage text.
        if (operation.nom == "BalticOffensive1")
        {
            // Reaching etap 1 here queues LAF_Kaunas once, guarded by the flag of the same name on
            // EventsManager.manager.
            if (etap == 1)//Lignefront sur Opération Offensive Baltique
            {
                operation.riviere = false;
                operation.combatsurbains = false;
                if (!EventsManager.manager.LAF_Kaunas)
                {
                    EventsManager.manager.ListEventsAxe.Add ("LAF_Kaunas");
                    EventsManager.manager.LAF_Kaunas = true;
                }
            }
            else if (etap == 2)//LAF sur Opération Offensive Baltique
            {
                // At etap 2 the river returns and the front narrows to LargeurFront 2. Then one of
                // three outcomes is picked.
                operation.riviere = true;
                operation.LargeurFront = 2;
                // An axe attacker already at 65 or more keeps the bridges. The text becomes
                // prisepontsdvina and the river penalty is dropped again.
                if (operation.progression >= 65 && Attaquant.side == "axe")
                {
                    texteEvenement = I18n.DisplayText ("prisepontsdvina");
                    operation.riviere = false;
                }
                else if (Random.Range (0, 10) <= 7) //Chance sur 10 d'empêcher percée partielle
                {
                    texteEvenement = I18n.DisplayText ("pontsdvinadynamites");
                    Attaquant.isole = false;
                    operation.progression = operation.etap2; //Progression à nouveau bloquée à 65
                    foreach (ArmyStats armee in operation.GetListArmeesAuFront ("rus"))
                    {
                        if (armee.isole) //Armée isolée défaite
                        {
                            armee.isole = false;
                            armee.kessel = true;
                        }
                        else
                        {
                            armee.isole = true; //Armée isolée marquée comme isolée normalement (annulation de la percée) 
                        }
                    }
                }
                else if(operation.GetNbreArmeesReserve ("rus") >= 0)
                {
                    texteEvenement = I18n.DisplayText ("retranchRiga");
                    operation.combatsurbains = true;
                }
            }
            else if (etap == 3)//LAF sur Opération Offensive Baltique
            {
                // Etaps 3 and 4 apply the same terrain: fortified river line, no urban combat, and
                // a front narrowed to width 1.
                operation.combatsurbains = false;
                operation.fortifications = true;
                operation.riviere = true;
                operation.LargeurFront = 1;
            }
            else if (etap == 4)//assaut sur Opération Offensive Baltique
            {
                operation.combatsurbains = false;
                operation.fortifications = true;
                operation.riviere = true;
                operation.LargeurFront = 1;
            }

            // On success the Estonian branch is opened before the main follow-up.
            // SetMinorBrancheNextOperation picks one "inf" army per side and leaves this operation
            // active, and SetNextOperation then moves what remains to RouteDeLuga and deactivates
            // it. The isolation flags on the northern operations and on SiegeLeningrad's GAaxe are
            // cleared, since the route is reopened.
            if (operation.progression >= 100)//Assaut emporté sur Opération Offensive Baltique
            {
                SetMinorBrancheNextOperation (operation, CampagneEstonie41, "inf", true, true, false); //On essaie de récupérer l'armée d'Estonie 
                SetNextOperation (operation, RouteDeLuga);
                HQNordOuest.localPosition = new Vector3 (4.5f, 3.25f, 0);
                CampagneEstonie41.operationAxeIsole = false;
                RouteDeLuga.operationAxeIsole = false;
                Demiansk.operationAxeIsole = false;
                EncerclementLeningrad.operationAxeIsole = false;
                SiegeLeningrad.GAaxe.operationAxeIsole = false;
            }

            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
            }
        }
        #endregion

        #region RoadToLuga
        else if (operation.nom == "RoadToLuga")
        {

            if (etap == 1)//Lignefront sur opé Road to Luga
            {
                operation.marais = false;
            }
            else if (etap == 2)//Assaut sur opé Road to Luga
            {
                operation.riviere = true;
                operation.fortifications = true;
                operation.combatsurbains = true;
            }

            // Failure handling for RoadToLuga. If CounterStrikeBaltic is running, the armies join
            // it with rusdestroyed true, so rus armies get an empty operation. If it has already
            // reached 100, the armies go back with axedestroyed true instead. Otherwise
            // CounterStrikeBaltic is opened as the follow-up.
            if (branchehorsjeu == true)
            {
                RouteLugaTrapped.SetActive (false);
                //Si CHB
                if (CounterStrikeBaltic.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, CounterStrikeBaltic, false, true, true);
                }//Sinon si CHB déjà réussi
                else if (CounterStrikeBaltic.progression >= 100)
                {
                    SendBackArmiesToGA (operation, true, false, true);
                }//Sinon
                else
                {
                    SetNextOperation (operation, CounterStrikeBaltic);
                
                }
            }

            // LENINGRADBESIEGED is queued only once, guarded by eventchoixLeningrad.
            if (operation.progression >= 100)//Assaut emporté sur opé Road to Luga
            {
                if (!eventchoixLeningrad)
                {
                    eventchoixLeningrad = true;
                    EventsManager.manager.ListEventsAxe.Add ("LENINGRADBESIEGED");
                }
                // When two or fewer axe armies remain for the next operations, the first splitable
                // one in list order is split once. breakunit stops the loop from splitting a
                // second. The text becomes tropmissions. If no army is splitable, nothing changes
                // and the stage text is kept. ToTheDniepr and EncerclementLeningrad repeat this
                // pattern.
                if (operation.GetNbreArmeesOperation("axe") <= 2)
                {
                    List<ArmyStats> ListeArmeesAxe = operation.GetListArmeesOperation ("axe");
                    int breakunit = 0;
                    foreach (ArmyStats armee in ListeArmeesAxe)
                    {
                        if (armee.splitable && breakunit == 0)
                        {
                            armee.SplitUnit (false);
                            breakunit = 1;
                            texteEvenement = I18n.DisplayText ("tropmissions");
                        }
                    }
                }
                // Demiansk receives one "inf" army per side and is then activated explicitly, and
                // the rest continue to EncerclementLeningrad. The branch call leaves RoadToLuga
                // active, so SetNextOperation can still move its remaining armies.
                SetMinorBrancheNextOperation (operation, Demiansk, "inf", true, true, false);
                Demiansk.gameObject.SetActive(true);
                RouteLugaTrapped.SetActive (false);
                SetNextOperation (operation, EncerclementLeningrad);
                HQNord.localPosition = new Vector3 (1.38f, 3.92f, 0f);
                HQNordOuest.localPosition = new Vector3 (6.46f, 3.4f, 0f);
            }
        }
        #endregion

        #region CampagneEstonie41
        else if (operation.nom == "CampagneEstonie41")
        {

            // Etap 1 turns the campaign into a siege of a fortified city with the fleet present.
            // The Percee overlay is hidden because SiegeTallin replaces it on the map.
            if (etap == 1)//Assaut sur camp estonie 41
            {
                operation.fortifications = true;
                operation.combatsurbains = true;
                operation.flotteBaltique = true;
                //Calque Siege de Tallin On
                SiegeTallin.SetActive (true);
                
                operation.Percee.SetActive (false);
            }

            // On the fall of the city, armies go to RouteDeLuga if it is running, otherwise back
            // to their GAaxe/GArus operations. In both cases rusdestroyed is true, so rus armies
            // end with an empty operation. The operation is then deactivated and VCTallin set.
            if (operation.progression >= 100)//Assaut emporté sur camp estonie 41
            {
                if (RouteDeLuga.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, RouteDeLuga, false, true, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, true, true);
                }
                
                SiegeTallin.SetActive (false);
                operation.gameObject.SetActive (false);
                Univers.univers.VCTallin = true;
            }

            // Failure handling. The armies fall back into BaltiqueOffensive or CounterStrikeBaltic
            // if either is running. Otherwise the whole Luga area is rearranged and
            // CounterStrikeBaltic is forced open.
            if (branchehorsjeu == true)
            {
                if (BaltiqueOffensive.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, BaltiqueOffensive, false, false, true);
                }
                else if (CounterStrikeBaltic.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, CounterStrikeBaltic, false, false, true);
                }
                else
                {
                    // The RouteDeLuga overlays are checked with Unity's object-to-bool test, so
                    // unassigned ones are skipped.
                    if (RouteDeLuga.Percee)
                    {
                        RouteDeLuga.Percee.SetActive (false);
                    }
                    if (RouteDeLuga.Kessel)
                    {
                        RouteDeLuga.Kessel.SetActive (false);
                    }
                    if (RouteDeLuga.Assaut)
                    {
                        RouteDeLuga.Assaut.SetActive (false);
                    }
                    // A RouteDeLuga that has barely started (10 or less) is closed: its armies
                    // join CounterStrikeBaltic and its first two progress overlays are hidden.
                    // Otherwise a running, unfinished DownTheLouga becomes a kessel with only the
                    // Kessel overlay shown, and a finished one hands its armies to
                    // CounterStrikeBaltic.
                    if (RouteDeLuga.gameObject.activeInHierarchy && RouteDeLuga.progression <= 10)
                    {
                        RouteDeLuga.progression = 0;
                        SendArmiesToOtherOperation (RouteDeLuga, CounterStrikeBaltic, false, false, true);
                        RouteLugaTrapped.SetActive (false);
                        RouteDeLuga.gameObject.SetActive (false);
                        RouteDeLuga.CalqueProgress1.SetActive (false);
                        RouteDeLuga.CalqueProgress2.SetActive (false);
                    }
                    else if (DownTheLouga.gameObject.activeInHierarchy && (DownTheLouga.progression < 100))
                    {
                        DownTheLouga.type = "kessel";
                        DownTheLouga.Kessel.SetActive (true);
                        DownTheLouga.Front.SetActive (false);
                        DownTheLouga.Percee.SetActive (false);
                        DownTheLouga.Assaut.SetActive (false);
                    }
                    else if (DownTheLouga.gameObject.activeInHierarchy && DownTheLouga.progression >= 100)
                    {
                        SendArmiesToOtherOperation (DownTheLouga, CounterStrikeBaltic, false, false, true);
                    }
                    else
                    {
                        RouteLugaTrapped.SetActive (true);
                    }
                    // SetNextOperation shows the Front of CounterStrikeBaltic, so these lines must
                    // come after it to switch the overlay to Percee, set the type to "percee" and
                    // start it at progression 50.
                    SetNextOperation (operation, CounterStrikeBaltic);
                    CounterStrikeBaltic.type = "percee";
                    CounterStrikeBaltic.Front.SetActive (false);
                    CounterStrikeBaltic.Percee.SetActive (true);
                    CounterStrikeBaltic.progression = 50;
                    // If Leningrad is already encircled, the axe armies of those operations are
                    // regrouped under HQFinlande. If not, they are flagged operationAxeIsole and
                    // TRAPPEDINLUGA is queued once.
                    if (EncerclementLeningrad.progression >= 100)
                    {
                        RouteDeLuga.GAaxe = HQFinlande;
                        DownTheLouga.GAaxe = HQFinlande;
                        Demiansk.GAaxe = HQFinlande;
                        EncerclementLeningrad.GAaxe = HQFinlande;
                        SiegeLeningrad.GAaxe = HQFinlande;
                    }
                    else 
                    {
                        if (!eventrappedLouga)
                        {
                            eventrappedLouga = true;
                            EventsManager.manager.ListEventsAxe.Add ("TRAPPEDINLUGA");
                        }
                        RouteDeLuga.operationAxeIsole = true;
                        Demiansk.operationAxeIsole = true;
                        EncerclementLeningrad.operationAxeIsole = true;
                        SiegeLeningrad.GAaxe.operationAxeIsole = true;
                    }
                    
                    // CounterStrikeBaltic itself is never left isolated by this failure.
                    CounterStrikeBaltic.operationAxeIsole = false;
                }
            }
        }
        #endregion

        #region RouteDeMinsk
        else if (operation.nom == "RouteDeMinsk")
        {

            if (etap == 1)//LAF sur opé route Minsk
            {
                operation.riviere = false;
                operation.fortifications = false;

            }
            if (etap == 2)//Assaut sur opé route Minsk
            {
                operation.marais = true;
                operation.riviere = true;
            }

            // After Minsk the main force continues to RouteSmolensk and HQOuest moves forward.
            if (operation.progression >= 100)//Assaut emporté sur opé route Minsk
            {
                SetNextOperation (operation, RouteSmolensk);
                HQOuest.localPosition = new Vector3 (6.48f, 2.86f, 0f);
            }
            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
            }
        }
        #endregion

        #region RouteDeKiev
        else if (operation.nom == "RouteDeKiev")
        {
            // Etap 1 queues POGROMLVIV once, guarded by Evts_LVIV on EventsManager.manager.
            if (etap == 1)//LAF sur Opération Route de Kiev
            {
                operation.combatsurbains = true;
                if (!EventsManager.manager.Evts_LVIV)
                {
                    EventsManager.manager.ListEventsAxe.Add ("POGROMLVIV");
                    EventsManager.manager.Evts_LVIV = true;
                }
            }
            if (etap == 2)//Assaut sur Opération Route de Kiev
            {
                operation.combatsurbains = false;
            }

            if (operation.progression >= 100)//Assaut sur Opération Route de Kiev emporté
            {
                // For a single rus player (not hot-seat) the next step is drawn at random.
                // Otherwise it is fixed to PrisedeKiev, and UMAN is queued once so the axe side
                // can choose.
                if (!Univers.univers.HotSeat && Univers.univers.campJoueur == "rus")//On tire au hasard la prochaine opération sauf si joueur russe en solo console
                {
                    // Random.Range(1, 100) yields 1 to 99, so each branch gets 33 values. 1 to 33
                    // go only to PrisedeKiev. 34 to 66 send one "panzer" army per side to Ouman
                    // and the rest to Kiev. 67 to 99 send one "inf" army per side to Kiev and the
                    // rest to Ouman.
                    int random = Random.Range (1, 100);
                    if (random <= 33)
                    {
                        SetNextOperation (operation, PrisedeKiev);
                    }
                    else if (random <= 66)
                    {
                        SetMinorBrancheNextOperation (operation, Ouman, "panzer");
                        SetNextOperation (operation, PrisedeKiev);
                    }
                    else
                    {
                        SetMinorBrancheNextOperation (operation, PrisedeKiev, "inf");
                        SetNextOperation (operation, Ouman);
                    }
                    // Ouman's Kessel overlay is hidden after either branch activates it, and also
                    // when Ouman was not chosen.
                    Ouman.Kessel.SetActive (false);
                }
                else
                {
                    SetNextOperation (operation, PrisedeKiev);
                    if (!EventsManager.manager.OumanOuKiev)
                    {
                        EventsManager.manager.ListEventsAxe.Add ("UMAN");
                        EventsManager.manager.OumanOuKiev = true;
                    }
                }
            }

            if (branchehorsjeu == true)
            {
                // On failure the armies fall back to RoutedeCracovie and HQGASUD is repositioned.
                SetNextOperation (operation, RoutedeCracovie);
                HQGASUD.localPosition = new Vector3 (-4.89f, -3.46f, 0);
            }
        }
        #endregion

        #region AudeladuPrut
        else if (operation.nom == "AcrossThePrut")
        {
            if (etap == 1)//LAF sur opé au dela du Prut
            {

                operation.riviere = false;

            }

            if (etap == 2)//Percée sur opé au dela du Prut
            {
                operation.combatsurbains = false;
                operation.fleuve = true;
                operation.fortifications = true;
            }

            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
            }


            // On success one axe "inf" army is sent to SiegeOdessa (pickunitRus is false, so no
            // rus army follows). The rest continue to ToTheDniepr, and the GARoum object is
            // activated.
            if (operation.progression >= 100)//percée emportée sur opé au dela du Prut
            {
                
                SetMinorBrancheNextOperation (operation, SiegeOdessa, "inf", true, false, false);
                SetNextOperation (operation, ToTheDniepr);
                GARoum.gameObject.SetActive (true);
            }
        }
        #endregion

        #region RouteDeSmolensk
        else if (operation.nom == "RouteDeSmolensk")
        {
            // Once this operation reaches etap 3, a single event is queued and eventGomel is set:
            // FRONTBRIANSK for a single rus player, TETEDURE for the axe side in every other case.
            if (!eventGomel && etap >= 3)
            {
                if (!Univers.univers.HotSeat && Univers.univers.campJoueur == "rus")
                {
                    EventsManager.manager.ListEventsRus.Add ("FRONTBRIANSK");
                    eventGomel = true;
                }
                else
                {
                    EventsManager.manager.ListEventsAxe.Add ("TETEDURE");
                    eventGomel = true;
                }
                    
            }
            if (etap == 1)//LAF sur opé route Smolensk
            {

                operation.fleuve = false;
                operation.combatsurbains = false;
                operation.marais = false;
                // BATAILLESMOLENSK is offered once to a single rus player, whichever of etaps 1 to
                // 3 is reached first. The same guard appears in all three etap branches.
                if(!Univers.univers.HotSeat && Univers.univers.campJoueur == "rus" && !eventbatailleSmolensk)
                {
                    EventsManager.manager.ListEventsRus.Add ("BATAILLESMOLENSK");
                    eventbatailleSmolensk = true;
                }

            }
            else if (etap == 2)//Assaut sur opé route Smolensk
            {
                operation.combatsurbains = true;
                if(!Univers.univers.HotSeat && Univers.univers.campJoueur == "rus" && !eventbatailleSmolensk)
                {
                    EventsManager.manager.ListEventsRus.Add ("BATAILLESMOLENSK");
                    eventbatailleSmolensk = true;
                }
            }
            else if (etap == 3)//percée sur opé route Smolensk
            {
                operation.combatsurbains = true;
                operation.fleuve = true;
                if(!Univers.univers.HotSeat && Univers.univers.campJoueur == "rus" && !eventbatailleSmolensk)
                {
                    EventsManager.manager.ListEventsRus.Add ("BATAILLESMOLENSK");
                    eventbatailleSmolensk = true;
                }
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, RoutedeBrest);
            }

            // Taking Smolensk clears VCSmolenskLiberee and queues TYPHON once. The main force then
            // moves on toward Viazma.
            if (operation.progression >= 100)//Percée emportée sur opé route Smolensk
            {
                Univers.univers.VCSmolenskLiberee = false;
                if (!eventTyphoon)
                {
                    eventTyphoon = true;
                    EventsManager.manager.ListEventsAxe.Add ("TYPHON");
                }
                SetNextOperation (operation, Viazma);
                HQOuest.localPosition = new Vector3 (7.376f, 2.207f, 0f);
            }
        }
        #endregion

        #region PriseKiev
        else if (operation.nom == "PrisedeKiev")
        {

            if (etap == 1)//LAF sur  prise Kiev
            {

                operation.fleuve = false;


            }
            else if (etap == 2)//Assaut sur prise Kiev
            {
                // At etap 2 the SiegeKiev overlay replaces the Percee, Kessel and Assaut overlays,
                // and urban and fortification modifiers apply. Etap 3 keeps urban combat but drops
                // fortifications.
                SiegeKiev.SetActive (true);
                operation.Percee.SetActive (false);
                operation.Kessel.SetActive (false);
                operation.Assaut.SetActive (false);
                operation.combatsurbains = true;
                operation.fortifications = true;
            }
            else if (etap == 3)//assaut sur prise Kiev
            {
                operation.combatsurbains = true;
                operation.fortifications = false;
            }

            // On failure, an operation not flagged operationRusIsole hands its armies to
            // RoutedeLvov. An isolated one stays as a plain front.
            if (branchehorsjeu == true)
            {
                if (!PrisedeKiev.operationRusIsole)
                {
                    SetNextOperation (operation, RoutedeLvov);
                }
                else
                {
                    operation.Front.SetActive (true);
                }
            }

            // PRISEKIEV and BABYYAR have no one-shot guard here, so every call that reaches this
            // block with progression at 100 or more queues them again.
            if (operation.progression >= 100)//Assaut emporté sur prise Kiev
            {
                
                Univers.univers.VCKiev = true;
                
                EventsManager.manager.ListEventsAxe.Add ("PRISEKIEV");
                EventsManager.manager.ListEventsAxe.Add ("BABYYAR");
                HQGASUDWEST.localPosition = new Vector3 (7.023f, -0.02f, 0f);
                
                // If none of AcrossDesna, ToLubny or BatailleKharkov is active, BatailleKharkov is
                // opened. The AcrossDesna and ToLubny armies are pulled into it, and both overlays
                // are shown. The second branch covers AcrossDesna still running. The later
                // branches only feed an unfinished RouteDesna, AcrossDesna or ToLubny, in that
                // order, before falling back to the GAaxe/GArus operations.
                if (!(AcrossDesna.gameObject.activeInHierarchy) && !(ToLubny.gameObject.activeInHierarchy) && !(BatailleKharkov.gameObject.activeInHierarchy))
                {
                    SetNextOperation (operation, BatailleKharkov);
                    CalqueAcrossDesna.SetActive (true);
                    CalqueToLubny.SetActive (true);
                    SendArmiesToOtherOperation (AcrossDesna, BatailleKharkov, false, false, true);
                    SendArmiesToOtherOperation (ToLubny, BatailleKharkov, false, false, true);
                }
                else if(AcrossDesna.gameObject.activeInHierarchy && !(ToLubny.gameObject.activeInHierarchy) && !(BatailleKharkov.gameObject.activeInHierarchy))
                {
                    SetNextOperation (operation, BatailleKharkov);
                    SendArmiesToOtherOperation (AcrossDesna, BatailleKharkov, false, false, true);
                    SendArmiesToOtherOperation (ToLubny, BatailleKharkov, false, false, true);
                    CalqueAcrossDesna.SetActive (true);
                    CalqueToLubny.SetActive (true);
                }
                else if (RouteDesna.gameObject.activeInHierarchy && RouteDesna.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, RouteDesna, false, false, true);
                }
                else if (AcrossDesna.gameObject.activeInHierarchy && AcrossDesna.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, AcrossDesna, false, false, true);
                }
                else if (ToLubny.gameObject.activeInHierarchy && ToLubny.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, ToLubny, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation);
                }
                SendBackArmiesToGA (operation);
                PrisedeKiev.gameObject.SetActive (false);
            }
        }
        #endregion

        #region PochedeOuman
        else if (operation.nom == "OumanPocket")
        {
            // On success the rus armies that are not kessel are sent back to GArus first, so only
            // the trapped ones remain to be moved with the axe armies below.
            if (operation.progression >= 100)//Assaut sur Poche d'Ouman emporté
            {

                SendBackNotInKesselArmiesToGA (operation, "rus");

                // When the Prut front is still shown, the pocket's armies join AuDelaDuPrut and
                // GASud becomes its GAaxe.
                if (ObjetPrut.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, AuDelaDuPrut, false, false, true);
                    if(AuDelaDuPrut.progression < 99)
                    {
                        // The bonus is capped at 99 so it never reaches the 100 that the success
                        // blocks test. For example 30 becomes 80, and 70 becomes 120 and is capped
                        // to 99.
                        AuDelaDuPrut.progression += 50;
                        if(AuDelaDuPrut.progression > 99)
                        {
                            AuDelaDuPrut.progression = 99;
                        }
                    }
                    
                    AuDelaDuPrut.GAaxe = GASud;
                }
                else if (ObjetPriseKiev.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PrisedeKiev, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, true, true);
                }
                // Every rus army now listed for AuDelaDuPrut, including any just moved in, becomes
                // kessel with exposed flanks. This runs whichever of the three branches above was
                // taken.
                foreach (ArmyStats armee in AuDelaDuPrut.GetListArmeesOperation ("rus"))
                {
                    armee.kessel = true;
                    armee.flancsExposes = true;
                }
                PocheOuman.SetActive (false);
            }

            // On failure the pocket's armies rejoin the first active operation among PrisedeKiev,
            // RoutedeKiev and RoutedeLvov. With none active they go back to their GAaxe/GArus
            // operations.
            if (branchehorsjeu == true)
            {
                if (ObjetPriseKiev.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PrisedeKiev, false, false, true);
                }

                else if (RoutedeKiev.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, RoutedeKiev, false, false, true);
                }

                else if (RoutedeLvov.gameObject.activeInHierarchy)
                {
                     SendArmiesToOtherOperation (operation, RoutedeLvov, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation);
                }
            }
        }
        #endregion

        #region RouteDeBrest
        else if (operation.nom == "RouteDeBrest")
        {

            // On failure the armies fall back to RouteSmolensk.
            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, RouteSmolensk);
            }

            if (operation.progression >= 100)//Percée emportée sur opé route de Brest
            {

                SetNextOperation (operation, RoutedeMinsk);

                // SetNextOperation clears only a progression of exactly 100, so any other leftover
                // value in RoutedeMinsk, such as 40, is cleared here.
                RoutedeMinsk.progression = 0;
            }

        }
        #endregion

        #region Carelie
        else if (operation.nom == "Carelie")
        {
            if (etap == 1)//LAF sur opé Carelie
            {

                operation.fortifications = false;
                operation.marais = true;

            }
            else if (etap == 2)//Assaut sur opé Carelie
            {
                // Moves one unit of local supply from the GArus operation to the GAaxe operation.
                // The rus caps drop by one but never below zero, while the axe caps and
                // RavitailAxe rise by one with no ceiling, so with MaxRavitalLocalRus already 0
                // the axe side still gains. No one-shot guard exists, so every call with etap 2
                // repeats the transfer.
                operation.GArus.MaxRavitalLocalRus -= 1;
                if (operation.GArus.MaxRavitalLocalRus < 0)
                {
                    operation.GArus.MaxRavitalLocalRus = 0;
                }
                operation.GArus.CurrentMaxRavitalLocalRus -= 1;
                if (operation.GArus.CurrentMaxRavitalLocalRus < 0)
                {
                    operation.GArus.CurrentMaxRavitalLocalRus = 0;
                }
                operation.GAaxe.MaxRavitalLocalAxe += 1;
                operation.GAaxe.RavitailAxe += 1;
                operation.GAaxe.CurrentMaxRavitalLocalAxe += 1;
                texteEvenement = I18n.DisplayText ("prisecapacitesferroviaires");
            }
            else if (etap == 3)//percée sur opé Carelie
            {
                operation.riviere = true;
            }

            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
            }

            if (operation.progression >= 100)//Percée emportée sur opé Carelie
            {

                // On success the armies join CounterStrikeTikhvine if it is running, otherwise
                // they open Svir.
                if (CounterStrikeTikhvine.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, CounterStrikeTikhvine, false, false, true);
                }
                else
                {
                    SetNextOperation (operation, Svir);
                }

                // QUEFONTFINLANDAIS is queued once, and only when CounterStrikeTikhvine is not
                // running. The flag is shared with the IstmusCarelie block.
                if (!eventFinlandais && !CounterStrikeTikhvine.gameObject.activeInHierarchy)
                {
                    EventsManager.manager.ListEventsAxe.Add ("QUEFONTFINLANDAIS");
                    eventFinlandais = true;
                }
            }
        }
        #endregion

        #region IsthmusCarelie
        else if (operation.nom == "IstmusCarelie")
        {

            if (etap == 1)//LAF sur opé Istmus Carelie
            {
                operation.fortifications = false;
                // Same supply transfer as the Carelie block, applied here at etap 1 with the same
                // floor at zero on the rus side.
                operation.GArus.MaxRavitalLocalRus -= 1;
                if (operation.GArus.MaxRavitalLocalRus < 0)
                {
                    operation.GArus.MaxRavitalLocalRus = 0;
                }
                operation.GArus.CurrentMaxRavitalLocalRus -= 1;
                if (operation.GArus.CurrentMaxRavitalLocalRus < 0)
                {
                    operation.GArus.CurrentMaxRavitalLocalRus = 0;
                }
                operation.GAaxe.MaxRavitalLocalAxe += 1;
                operation.GAaxe.RavitailAxe += 1;
                operation.GAaxe.CurrentMaxRavitalLocalAxe += 1;
                texteEvenement = I18n.DisplayText ("prisecapacitesferroviaires");
            }
            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
            }

            if (operation.progression >= 100)//Assaut emporté sur opé Istmus Carelie
            {
                // After the isthmus the main force continues to LeningradNord, and the shared
                // QUEFONTFINLANDAIS event is queued if not done yet.
                SetNextOperation (operation, LeningradNord);
                if (!eventFinlandais)
                {
                    EventsManager.manager.ListEventsAxe.Add ("QUEFONTFINLANDAIS");
                    eventFinlandais = true;
                }
            }
        }
        #endregion

        #region RouteDeKrakovie
        else if (operation.nom == "RouteDeKrakovie")
        {

            if (etap == 1)//LAF sur opé route de Krakovie
            {

                operation.fleuve = true;
                operation.combatsurbains = true;
                operation.fortifications = true;


            }

            // Winning here opens PolandKrakow and sets VCKrakow. PolandKrakow's own success clears
            // VCKrakow and sends its forces on to RoutedeKiev. On failure RouteDeKrakovie hands
            // its armies to RoutedeKiev.
            if (operation.progression >= 100)//Assaut emporté sur opé route de Krakovie
            {
                SetNextOperation (operation, PolandKrakow);
                Univers.univers.VCKrakow = true;
            }
            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, RoutedeKiev);
            }
        }
        #endregion

        #region PolandKrakow
        else if (operation.nom == "PolandKrakow")
        {
            if (operation.progression >= 100)//Assaut emporté sur opé Poland Krakow
            {

                SetNextOperation (operation, RoutedeKiev);
                Univers.univers.VCKrakow = false;
            }
        }
        #endregion

        #region LAF RouteDeLvov
        else if (operation.nom == "RouteDeLvov")
        {

            if (etap == 1)//LAF sur opé route de Lvov
            {

                operation.combatsurbains = true;


            }

            else if (etap == 2)//Assaut sur opé route de Lvov
            {
                operation.combatsurbains = false;
                operation.riviere = true;
            }

            // After Lvov the forces continue to RoutedeKrakovie and HQOuest moves to the same
            // point used by RouteDeMinsk. On failure they fall back to PrisedeKiev.
            if (operation.progression >= 100)//Assaut emporté sur opé route de Lvov
            {
                SetNextOperation (operation, RoutedeKrakovie);
                HQOuest.localPosition = new Vector3 (6.48f, 2.86f, 0f);

            }
            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, PrisedeKiev);
            }
        }
        #endregion

        #region ToTheDniepr
        else if (operation.nom == "ToTheDniepr")
        {

            if (etap == 1)//LAF sur opé To The Dniepr
            {

                operation.fleuve = false;
                operation.riviere = false;

            }

            // On success the axe split check runs first, then the Crimean operations lose their
            // axe isolation, then up to two branches open before the main force goes to Crimee.
            if (operation.progression >= 100)//Percée emportée sur opé To The Dniepr
            {
                
                if (operation.GetNbreArmeesOperation("axe") <= 2)
                {
                    List<ArmyStats> ListeArmeesAxe = operation.GetListArmeesOperation ("axe");
                    int breakunit = 0;
                    foreach (ArmyStats armee in ListeArmeesAxe)
                    {
                        if (armee.splitable && breakunit == 0)
                        {
                            armee.SplitUnit (false);
                            breakunit = 1;
                            texteEvenement = I18n.DisplayText ("tropmissions");
                        }
                    }
                }
                
                Crimee.operationAxeIsole = false;
                ReconqueteCrimee.operationAxeIsole = false;
                Sebastopol.operationAxeIsole = false;
                // ToLubny receives one "inf" army per side only while Kiev is neither active nor
                // taken.
                if (!PrisedeKiev.gameObject.activeInHierarchy && PrisedeKiev.progression < 100)
                {
                    SetMinorBrancheNextOperation (operation, ToLubny, "inf", true, true, false);
                }
                // The Dniepropetrovsk branch opens only if that operation has never progressed
                // (exactly 0). One of two further conditions must also hold: neither Rostov
                // operation is active, or BatailleKharkov is active or already taken.
                if ((!Rostov.gameObject.activeInHierarchy && !RostovFromKharkov.gameObject.activeInHierarchy)    
                || (BatailleKharkov.gameObject.activeInHierarchy || BatailleKharkov.progression >= 100))
                {
                    if (Dniepropetrovsk.progression == 0)
                    {
                        SetMinorBrancheNextOperation (operation, Dniepropetrovsk, "inf", true, true, false);
                    }
                }
                // The main force goes to Crimee, GARoum is activated, and Rostov loses its axe
                // isolation. On failure the armies fall back to RollBacktoPrut.
                SetNextOperation (operation, Crimee);
                GARoum.gameObject.SetActive (true);
                Rostov.operationAxeIsole = false;
            }
            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, RollBacktoPrut);
            }
        }
        #endregion

        #region SiegeOdessa
        else if (operation.nom == "SiegeOdessa")
        {
            
            // The rus armies are read from the SiegeOdessa field before the etap blocks, so etaps
            // 1 and 2 act on the same list.
            List<ArmyStats> ListeArmeesRusses = new List<ArmyStats>();
            ListeArmeesRusses = SiegeOdessa.GetListArmeesOperation("rus");
            if (etap == 1)//Assaut sur opé Siege Odessa
            {
                operation.combatsurbains = true;
                texteEvenement = I18n.DisplayText ("eventOdessa2");
                // Cohesion rises by 2 and is capped at 6, so 3 becomes 5 and 5 becomes 6. Each
                // army also becomes entrenched.
                foreach (ArmyStats armee in ListeArmeesRusses)
                {
                    armee.cohesion += 2;
                    if(armee.cohesion > 6)
                    {
                        armee.cohesion = 6;
                    }
                    armee.retranchement = true;
                }
                
            }
            if (etap == 2)//Assaut sur opé Siege Odessa suite Combats urbains
            {
                texteEvenement = I18n.DisplayText ("eventOdessa");
                // Cohesion drops by 1 with a floor of 0.
                foreach(ArmyStats armee in ListeArmeesRusses)
                {
                    armee.cohesion --;
                    if(armee.cohesion < 0)
                    {
                        armee.cohesion = 0;
                    }
                    // These two lines sit inside the loop, so the local rus supply caps of
                    // SiegeOdessa fall by one for each rus army in the list: three armies lower
                    // them by three. They have no floor.
                    SiegeOdessa.MaxRavitalLocalRus --;
                    SiegeOdessa.CurrentMaxRavitalLocalRus --;
                }
            }
            if (etap == 3)//Assaut sur opé Siege Odessa suite Combats urbains
            {
                operation.fortifications = false;
            }
            if (operation.progression >= 100)//Assaut emporté sur opé Siege Odessa
            {

                // On the fall of Odessa, the armies join ToTheDniepr if its front is still shown
                // and unfinished, otherwise they go back to their GAaxe/GArus operations. In both
                // cases rus armies are removed. VCOdessa is then set.
                if (ObjetToDniepr.activeInHierarchy && ToTheDniepr.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, ToTheDniepr, false, true, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, true, true);
                }
                ObjetSiegeOdessa.SetActive (false);
                Univers.univers.VCOdessa = true;
            }
        }
        #endregion

        #region RouteDeDesna
        else if (operation.nom == "RouteDeDesna")
        {
            // On success HQGASUDWEST moves forward. The armies join BatailleKharkov if it is
            // running. Otherwise AcrossDesna opens whenever PrisedeKiev is unfinished, active or
            // not. Failing that, Orel opens if it is inactive and unfinished. If none applies, the
            // armies stay assigned here.
            if (operation.progression >= 100)//Percée emportée sur opé route de Desna
            {
                HQGASUDWEST.localPosition = new Vector3 (7.023f, -0.02f, 0f);
                if(BatailleKharkov.gameObject.activeInHierarchy)
                { 
                    SendArmiesToOtherOperation (operation, BatailleKharkov, false, false, true);
                    RouteDesna.gameObject.SetActive(false);
                }
                else if (!PrisedeKiev.gameObject.activeInHierarchy && PrisedeKiev.progression < 100)
                {
                    SetNextOperation (operation, AcrossDesna);
                }
                else if (PrisedeKiev.gameObject.activeInHierarchy && PrisedeKiev.progression < 100)
                {
                    SetNextOperation (operation, AcrossDesna);
                }
                else if (!Orel.gameObject.activeInHierarchy && Orel.progression < 100)
                {
                    SetNextOperation (operation, Orel);
                    HQBRIANSK.localPosition = new Vector3 (8.228f, 0.948f, 0f);

                }
                // Whatever branch was taken, Gomel's rus armies are trapped: kessel, zero local
                // rus supply and operationRusIsole.
                foreach(ArmyStats armee in Gomel.GetListArmeesOperation("rus"))
                {
                    armee.kessel = true;
                }
                Gomel.MaxRavitalLocalRus = 0;
                Gomel.CurrentMaxRavitalLocalRus = 0;
                Gomel.operationRusIsole = true;
            }
            // On failure the armies join Gomel, then RouteSmolensk if either is active. If
            // RouteSmolensk is already won, the front is simply shown again. Otherwise they go
            // back to their GAaxe/GArus operations.
            if (branchehorsjeu == true)
            {
                if (Gomel.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Gomel, false, false, true);
                }
                else if (RouteSmolensk.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, RouteSmolensk, false, false, true);
                }
                else if(RouteSmolensk.progression >= 100)
                {
                    operation.Front.SetActive(true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
            }
        }
        #endregion

        #region AcrossDesna
        else if (operation.nom == "AcrossDesna")
        {

            if (etap == 1)//LAF sur opé Across Desna
            {

                operation.riviere = false;

            }

            if (operation.progression >= 100)//LAF emporté sur opé Across Desna
            {
                
                // Axe armies still assigned to "AcrossDesna" are pinned with no fuel. This loop
                // must run before SetNextOperation renames them to Orel, or it would match
                // nothing. GameObject.Find only returns active objects, so ArmeesAxe must be
                // active here.
                foreach(ArmyStats armee in GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>())
                {
                    if(armee.operation == "AcrossDesna")
                    {
                        armee.pinned = true;
                        armee.ravitaillementEssence = 0;
                    }
                }
                SetNextOperation (operation, Orel);
                HQBRIANSK.localPosition = new Vector3 (8.228f, 0.948f, 0f);
                // Crossing the Desna escalates the rus armies at Kiev and, if ToLubny is running,
                // at ToLubny: an isole army becomes kessel, any other becomes isole with exposed
                // flanks. Kiev is also flagged operationRusIsole.
                if (ObjetPriseKiev.activeInHierarchy)
                {
                    foreach(ArmyStats armee in PrisedeKiev.GetListArmeesOperation("rus"))
                    {
                        if(armee.isole)
                        {
                            armee.kessel = true;
                        }
                        else 
                        { 
                            armee.isole = true; 
                            armee.flancsExposes = true;
                        }
                    }
                    PrisedeKiev.operationRusIsole = true;
                }
                if (ToLubny.gameObject.activeInHierarchy)
                {
                    foreach(ArmyStats armee in ToLubny.GetListArmeesOperation("rus"))
                    {
                        if(armee.isole)
                        {
                            armee.kessel = true;
                        }
                        else 
                        { 
                            armee.isole = true; 
                            armee.flancsExposes = true;
                        }
                    }
                }
                operation.gameObject.SetActive(false);
            }

            // On failure the front is shown again unless PushGomel is running, in which case the
            // armies join it.
            if (branchehorsjeu == true)
            {
                if (!PushGomel.gameObject.activeInHierarchy)
                {
                    operation.Front.SetActive (true);
                }
                else if (PushGomel.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PushGomel, false, false, true);
                }
                else
                {
                    foreach(ArmyStats armee in AcrossDesna.GetListArmeesOperation("rus"))
                    {
                        if (PrisedeKiev.gameObject.activeInHierarchy)
                        {
                            armee.operation = "PrisedeKiev";
                        }
                        else if(ToLubny.gameObject.activeInHierarchy)
                        {
                            armee.operation = "ToLubny";
                        }
                    }
                    SendBackArmiesToGA (operation, false, false, true);
                }
            }

        }
        #endregion

        #region ToLubny
        else if (operation.nom == "ToLubny")
        {

            if (etap == 1)//LAF sur opé To Lubny
            {

                operation.fleuve = false;

            }

            if (operation.progression >= 100)//LAF emporté sur opé To Lubny
            {
                HQGASUDWEST.localPosition = new Vector3 (7.023f, -0.02f, 0f);
                // If AcrossDesna is also finished and BatailleKharkov is not running,
                // BatailleKharkov opens and takes the AcrossDesna armies too. Otherwise the armies
                // join the first running operation among BatailleKharkov, AcrossDesna and the Kiev
                // siege, or go back to their GAaxe/GArus operations.
                if(AcrossDesna.progression >= 100 && !BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SetNextOperation (operation, BatailleKharkov);
                    SendArmiesToOtherOperation (AcrossDesna, BatailleKharkov, false, false, true);
                }
                else if (BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, BatailleKharkov, false, false, true);
                }
                else if (AcrossDesna.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, AcrossDesna, false, false, true);
                }
                else if (ObjetPriseKiev.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PrisedeKiev, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
                // Reaching Lubny escalates the rus armies at Kiev and AcrossDesna one level, in
                // the same way as the AcrossDesna success block.
                if (ObjetPriseKiev.activeInHierarchy)
                {
                    foreach (ArmyStats armee in PrisedeKiev.GetListArmeesOperation ("rus"))
                    {
                        if (armee.isole)
                        {
                            armee.kessel = true;
                        }
                        else
                        {
                            armee.isole = true;
                            armee.flancsExposes = true;
                        }
                    }
                    PrisedeKiev.operationRusIsole = true;
                }
                if (AcrossDesna.gameObject.activeInHierarchy)
                {
                    foreach (ArmyStats armee in AcrossDesna.GetListArmeesOperation ("rus"))
                    {
                        if (armee.isole)
                        {
                            armee.kessel = true;
                        }
                        else
                        {
                            armee.isole = true;
                            armee.flancsExposes = true;
                        }
                    }
                }
                operation.gameObject.SetActive(false);
            }

            // On failure the armies join FromDnieprToDnestr or PrisedeKiev if either runs.
            // Otherwise only the front is shown again.
            if (branchehorsjeu == true)
            {
                if (FromDnieprToDnestr.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, FromDnieprToDnestr, false, false, true);
                }
                else if (PrisedeKiev.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PrisedeKiev, false, false, true);
                }
                else
                {
                    operation.Front.SetActive(true);
                }
            }

        }
        #endregion

        #region Gomel
        else if (operation.nom == "Gomel")
        {

            if (operation.progression >= 100)//LAF emporté sur opé Gomel
            {
                
                // On success the armies join the first active operation among Orel, RouteDesna,
                // AcrossDesna and RouteSmolensk (the last tested through ObjetRouteSmolensk), or
                // go back to their GAaxe/GArus operations.
                if (Orel.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Orel, false, false, true);
                }
                else if (RouteDesna.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, RouteDesna, false, false, true);
                }
                else if (AcrossDesna.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, AcrossDesna, false, false, true);
                }
                else if (ObjetRouteSmolensk.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, RouteSmolensk, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA(operation, false, false, true);
                }
                operation.gameObject.SetActive(false);
            }

            if (branchehorsjeu == true)
            {
                SendBackArmiesToGA(operation, false, false, true);
            }
        }
        #endregion

        #region EncerclementLeningrad
        else if (operation.nom == "EncerclementLeningrad")
        {

            if (etap == 1)//LAF sur opé Encerclement Leningrad
            {

                operation.fleuve = false;
                operation.marais = true;

            }

            if (etap == 2)//Assaut sur opé Encerclement Leningrad
            {
                operation.fleuve = false;
                operation.fortifications = false;
                // Etap 2 lowers the operation's local rus supply caps by 2 and etap 3 by 1, with
                // no floor. With both caps at 2, reaching etap 3 leaves them at -1.
                operation.MaxRavitalLocalRus -= 2;
                operation.CurrentMaxRavitalLocalRus -= 2;
            }

            if (etap == 3)//Percée sur opé Encerclement Leningrad
            {
                operation.fortifications = true;
                operation.MaxRavitalLocalRus -= 1;
                operation.CurrentMaxRavitalLocalRus -= 1;
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, DownTheLouga);
            }

            // Encircling Leningrad clears VCLeningradDegagee and isolates the rus side of
            // CampagneEstonie41. The axe split check runs, then SiegeLeningrad and Oranienbaum
            // each receive one axe "inf" army before the rest go to TikhvineSvir. On failure the
            // armies move to DownTheLouga.
            if (operation.progression >= 100)//Percée emportée sur opé Encerclement Leningrad
            {
                Univers.univers.VCLeningradDegagee = false;
                CampagneEstonie41.operationRusIsole = true;
                if (operation.GetNbreArmeesOperation("axe") <= 2)
                {
                    List<ArmyStats> ListeArmeesAxe = operation.GetListArmeesOperation ("axe");
                    int breakunit = 0;
                    foreach (ArmyStats armee in ListeArmeesAxe)
                    {
                        if (armee.splitable && breakunit == 0)
                        {
                            armee.SplitUnit (false);
                            breakunit = 1;
                            texteEvenement = I18n.DisplayText ("tropmissions");
                        }
                    }
                }
                SetMinorBrancheNextOperation (operation, SiegeLeningrad, "inf", true, false, false);
                SetMinorBrancheNextOperation (operation, Oranienbaum, "inf", true, false, false);
                SetNextOperation (operation, TikhvineSvir);
            }
        }
        #endregion

        #region Crimee
        else if (operation.nom == "Crimee")
        {

            if (etap == 1)//LAF sur opé Crimee
            {

                operation.fleuve = false;
                operation.fortifications = true;

                operation.LargeurFront = 1;
                // The named scene objects ru51, cav51 and CrimeanRifles are attached to Crimee at
                // etap 1. GameObject.Find returns only active objects, so each must exist and be
                // active or GetComponent will fail on null.
                GameObject.Find ("ru51").GetComponent<ArmyStats> ().operation = "Crimee";
                GameObject.Find ("cav51").GetComponent<ArmyStats> ().operation = "Crimee";
                GameObject.Find ("CrimeanRifles").GetComponent<ArmyStats> ().operation = "Crimee";
                if (PanelOpe.activeInHierarchy)
                {
                    OperationPanelConfiguration.manager.RefreshArmies ();
                }
            }
            if (etap == 2)//Assaut sur opé Crimee
            {
                operation.fortifications = false;
            }

            if (operation.progression >= 100)//Assaut emporté sur opé Crimee
            {
                // Rostov opens as a branch only if neither Rostov operation is active or has ever
                // progressed. Then HQFRONTSUD moves, and the main force goes to Sebastopol.
                if (!Rostov.gameObject.activeInHierarchy && Rostov.progression == 0 && !RostovFromKharkov.gameObject.activeInHierarchy && RostovFromKharkov.progression == 0)
                {
                    SetMinorBrancheNextOperation (operation, Rostov, "inf", true, true, false);
                    HQFRONTSUD.localPosition = new Vector3 (7.71f, -2.43f, 0f);
                }
                SetNextOperation (operation, Sebastopol);
            }

            // On failure the armies join FromDnieprToDnestr if it runs, otherwise the front is
            // shown again.
            if (branchehorsjeu == true)
            {
                if (FromDnieprToDnestr.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, FromDnieprToDnestr, false, false, true);
                 }
                    else
                    {
                    operation.Front.SetActive(true);
                }
            }
        }
        #endregion

        #region PriseDeDniepropetrovsk
        else if (operation.nom == "PrisedeDniepropetrovsk")
        {
            if (operation.progression >= 100)//Assaut emporté sur opé prise de Dniepropetrovsk
            {
                
                // Unlike the Crimee block, this branch passes OpeFinieDesactivee true, so
                // Dniepropetrovsk is deactivated as soon as Rostov takes its first armies. The
                // calls below still move its remaining armies.
                if (!Rostov.gameObject.activeInHierarchy && Rostov.progression == 0 && !RostovFromKharkov.gameObject.activeInHierarchy && RostovFromKharkov.progression == 0)
                {
                    SetMinorBrancheNextOperation (operation, Rostov, "inf", true, true, true);
                    HQFRONTSUD.localPosition = new Vector3 (7.71f, -2.43f, 0f);
                }
                else if (Rostov.gameObject.activeInHierarchy && Rostov.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Rostov, false, false, true);
                }

                // Leftover armies may join an unfinished RostovFromKharkov or, failing that,
                // BatailleKharkov. A ToLubny branch opens only if ToLubny never started and Kiev
                // is not taken; a running ToLubny is fed instead.
                if (RostovFromKharkov.gameObject.activeInHierarchy && RostovFromKharkov.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, RostovFromKharkov, false, false, true);
                }
                else if (BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, BatailleKharkov, false, false, true);
                }
                
                if (!ToLubny.gameObject.activeInHierarchy && ToLubny.progression == 0 && PrisedeKiev.progression < 100)
                {
                    SetMinorBrancheNextOperation (operation, ToLubny, "inf", true, true, true);
                }
                else if (ToLubny.gameObject.activeInHierarchy && ToLubny.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, ToLubny, false, false, true);
                }
                // Whatever is still assigned here goes back to the GAaxe/GArus operations, and the
                // operation is closed.
                SendBackArmiesToGA (operation, false, false, true);
                operation.gameObject.SetActive (false);
            }
            
            if (branchehorsjeu == true)
            {
                // On failure a non-isolated operation hands its armies to FromDnieprToDnestr. An
                // isolated one sends them to whichever Rostov operation is running.
                if(!operation.operationRusIsole)
                {
                    SetNextOperation (operation, FromDnieprToDnestr);
                }
                else if (Rostov.gameObject.activeInHierarchy && Rostov.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Rostov, false, false, true);
                }
                else if (RostovFromKharkov.gameObject.activeInHierarchy && RostovFromKharkov.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, RostovFromKharkov, false, false, true);
                }
            }
        }
        #endregion

        #region Rostov
        else if (operation.nom == "Rostov")
        {

            // Etap 0 frees Dniepropetrovsk on the rus side. Etap 1 isolates it again and marks
            // each rus army assigned to "PrisedeDniepropetrovsk" as kessel. ArmeesRusses must be
            // an active scene object for GameObject.Find.
            if (etap == 0)//Remise à jour si Rostov à partir de bataille de Kharkov et isolation Dniepropetrovsk
            {
                Dniepropetrovsk.operationRusIsole = false;
            }

            if (etap == 1)//Percée sur opé prise Rostov
            {
                Dniepropetrovsk.operationRusIsole = true;
                foreach (ArmyStats armee in GameObject.Find ("ArmeesRusses").GetComponentsInChildren<ArmyStats> ())
                {
                    if (armee.operation == "PrisedeDniepropetrovsk")
                    {
                        armee.kessel = true;
                    }
                }
            }
            if (etap == 2)//Assaut sur opé prise Rostov
            {
                operation.fleuve = true;
                operation.combatsurbains = true;
                // At etap 2 the MilicesRostov army joins this operation. The panel refreshes only
                // while it is open.
                GameObject.Find ("MilicesRostov").GetComponent<ArmyStats> ().operation = "Rostov";
                if (PanelOpe.activeInHierarchy)
                {
                    OperationPanelConfiguration.manager.RefreshArmies ();
                }
                
            }

            // On failure the armies fall back to FromDnieprToDnestr. On success they go to
            // RollBackFromRostov and VCRostov is set.
            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, FromDnieprToDnestr);
            }

            if (operation.progression >= 100)//Assaut emporté sur opé prise Rostov
            {

                SetNextOperation (operation, RollBackFromRostov);
                Univers.univers.VCRostov = true;
            }
        }
        #endregion

        #region RostovFromKharkov
        else if (operation.nom == "RostovFromKharkov")
        {
            // Same effects as the Rostov block. The two blocks differ only in the nom the
            // MilicesRostov army receives at etap 2.
            if (etap == 0)//Remise à jour si Rostov à partir de bataille de Kharkov et isolation Dniepropetrovsk
            {
                Dniepropetrovsk.operationRusIsole = false;
            }
            if (etap == 1)//Percée sur opé prise Rostov
            {
                Dniepropetrovsk.operationRusIsole = true;
                foreach (ArmyStats armee in GameObject.Find ("ArmeesRusses").GetComponentsInChildren<ArmyStats> ())
                {
                    if (armee.operation == "PrisedeDniepropetrovsk")
                    {
                        armee.kessel = true;
                    }
                }
            }
            if (etap == 2)//Assaut sur opé prise Rostov
            {
                operation.fleuve = true;
                operation.combatsurbains = true;
                GameObject.Find ("MilicesRostov").GetComponent<ArmyStats> ().operation = "RostovFromKharkov";
                if (PanelOpe.activeInHierarchy)
                {
                    OperationPanelConfiguration.manager.RefreshArmies ();
                }

            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, FromDnieprToDnestr);
            }

            if (operation.progression >= 100)//Assaut emporté sur opé prise Rostov
            {

                SetNextOperation (operation, RollBackFromRostov);
                Univers.univers.VCRostov = true;
            }
        }
        #endregion

        #region LAF BatailleKharkov
        else if (operation.nom == "BatailleKharkhov")
        {

            if (etap == 1)//LAF sur opé bataille Kharkov
            {

                CalqueAcrossDesna.SetActive (true);
                CalqueToLubny.SetActive (true);


            }

            if (etap == 2)//Assaut sur opé bataille Kharkov
            {

                operation.combatsurbains = true;

                // First arrival at etap 2 records the turn, queues EVACKHARKOV and, only if no rus
                // army is yet assigned to the battle, attaches MilicesKharkov to it.
                if (!eventKharkovEvac)
                {
                    eventKharkovEvac = true;
                    debutbataillekharkov = Univers.univers.turnNumber;
                    EventsManager.manager.ListEventsAxe.Add ("EVACKHARKOV");
                    if(BatailleKharkov.GetNbreArmeesOperation("rus") == 0)
                    {
                        GameObject.Find ("MilicesKharkov").GetComponent<ArmyStats> ().operation = "BatailleKharkhov";
                        if (PanelOpe.activeInHierarchy)
                        {
                            OperationPanelConfiguration.manager.RefreshArmies ();
                        }
                    } 
                } 
                // RostovFromKharkov is only made visible here, without moving any army, and only
                // when neither Rostov operation is active or has ever progressed. The same test
                // repeats after success.
                if (!RostovFromKharkov.gameObject.activeInHierarchy  && !Rostov.gameObject.activeInHierarchy && RostovFromKharkov.progression == 0 && Rostov.progression == 0)
                {
                    RostovFromKharkov.gameObject.SetActive (true);
                }
            }

            if (operation.progression >= 100)//Assaut emporté sur opé bataille Kharkov
            {
                // eventKharkov is set on the first success even when the turn check fails, so
                // PRISEKHARKOV can never be queued by a later success.
                if (!eventKharkov)
                {
                    eventKharkov = true;
                if(Univers.univers.turnNumber <= debutbataillekharkov+1)
                {
                    EventsManager.manager.ListEventsAxe.Add ("PRISEKHARKOV");
                }
                }
                Univers.univers.VCKharkov = true;
                // If no Toula-area operation is running, ToulaParSud opens and HQBRIANSK moves.
                // Otherwise the armies join the first unfinished operation among Orel, Toula,
                // Dniepropetrovsk and the Rostov operation that has progressed alone, or go back
                // to their GAaxe/GArus operations.
                if ((!ToulaParSud.gameObject.activeInHierarchy && !Toula.gameObject.activeInHierarchy && !ContreOffensiveOkaDon.gameObject.activeInHierarchy))
                {
                    SetNextOperation (operation, ToulaParSud);//SS Toula by Sud, SS Toula de base et SS ContreOffOkadon Axe pas en branche dans LAF.
                    HQBRIANSK.localPosition = new Vector3 (9.734f, 0.948f, 0f);
                }
                else if (Orel.gameObject.activeInHierarchy && Orel.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Orel, false, false, true);
                }
                else if (Toula.gameObject.activeInHierarchy && Toula.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Toula, false, false, true);
                }
                else if (Dniepropetrovsk.gameObject.activeInHierarchy && Dniepropetrovsk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Dniepropetrovsk, false, false, true);
                }
                else if (Rostov.gameObject.activeInHierarchy && Rostov.progression < 100 && RostovFromKharkov.progression == 0)
                {
                    SendArmiesToOtherOperation (operation, Rostov, false, false, true);
                }
                else if (RostovFromKharkov.gameObject.activeInHierarchy && RostovFromKharkov.progression < 100 && Rostov.progression == 0)
                {
                    SendArmiesToOtherOperation (operation, RostovFromKharkov, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
                if (!RostovFromKharkov.gameObject.activeInHierarchy && !Rostov.gameObject.activeInHierarchy && RostovFromKharkov.progression == 0 && Rostov.progression == 0)
                {
                    RostovFromKharkov.gameObject.SetActive (true);
                }
            }
            // On failure PushKievDesna opens unless it or LiberationKiev is already running. In
            // that case the armies join LiberationKiev first, then PushKievDesna.
            if (branchehorsjeu == true)
            {
                if (!PushKievDesna.gameObject.activeInHierarchy && !LiberationKiev.gameObject.activeInHierarchy)
                {
                    SetNextOperation (operation, PushKievDesna);
                }
                else if (LiberationKiev.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, LiberationKiev, false, false, true);
                }
                else if(PushKievDesna.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PushKievDesna, false, false, true);
                }
            }
        }
        #endregion

        #region CounterStrikeTikhvine
        else if (operation.nom == "TikhvineSvir")
        {

            if (etap == 1)//Assaut sur opé Tikhvine Svir
            {

                operation.riviere = false;
                operation.marais = false;
                // Etap 1 sets the local rus supply caps to exactly 1, whatever they were before.
                operation.MaxRavitalLocalRus = 1;
                operation.CurrentMaxRavitalLocalRus = 1;

            }
            // On failure IsthmusKarelia and SiegeLeningrad lose their rus isolation. The armies
            // join a running DegagementLeningrad. If it never progressed (0 or less), it is opened
            // on the east front. Otherwise they go back to their GAaxe/GArus operations.
            if (branchehorsjeu == true)
            {
                IsthmusKarelia.operationRusIsole = false;
                SiegeLeningrad.operationRusIsole = false;
                if ( DegagementLeningrad.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, DegagementLeningrad, false, false, true);
                }
                else if(DegagementLeningrad.progression <= 0 )
                {
                    // Front and FrontAxeRus are set before SetNextOperation because that method
                    // shows OperationNouvelle.Front. Without this order the previously assigned
                    // front object would be shown.
                    DegagementLeningrad.Front = ObjetFrontDegagementLeningradEst;
                    DegagementLeningrad.FrontAxeRus = ObjetFrontDegagementLeningradEst;
                    SetNextOperation (operation, DegagementLeningrad);
                    ObjetFrontDegagementLeningradEst.SetActive (true);
                    ObjetFrontDegagementLeningradNord.SetActive (false);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
            }

            if (operation.progression >= 100)//Assaut emporté sur opé Tikhvine Svir
            {

                if (!SiegeLeningrad.operationRusIsole)
                {
                    // VOIEDELAVIECOUPEE is queued only on turn 22, while SiegeLeningrad is active
                    // and not yet rus-isolated and TikhvineSvir.progression is under 50. It goes
                    // to the axe list outside hot-seat and to the rus list in hot-seat.
                    if (Univers.univers.turnNumber == 22 && manager.SiegeLeningrad.gameObject.activeInHierarchy && manager.TikhvineSvir.progression < 50 && !Univers.univers.HotSeat)
                    {
                        EventsManager.manager.ListEventsAxe.Add ("VOIEDELAVIECOUPEE");
                    }
                    else if (Univers.univers.turnNumber == 22 && manager.SiegeLeningrad.gameObject.activeInHierarchy && manager.TikhvineSvir.progression < 50)
                    {
                        EventsManager.manager.ListEventsRus.Add ("VOIEDELAVIECOUPEE");
                    }
                }
                // Success isolates the rus side of IsthmusKarelia and SiegeLeningrad, opens
                // CounterStrikeTikhvine, sets VCSvir, and folds a running Svir into the
                // counter-strike. GA_FINLANDE's neighbour list is then rebuilt.
                IsthmusKarelia.operationRusIsole = true;
                SiegeLeningrad.operationRusIsole = true;
                SetNextOperation (operation, CounterStrikeTikhvine);
                Univers.univers.VCSvir = true;

                if (Svir.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (Svir, CounterStrikeTikhvine, false, false, true);
                }
                GA_FINLANDE.operationVoisine2 = CounterStrikeTikhvine;
                GA_FINLANDE.operationVoisine2 = Svir;
                GA_FINLANDE.populateListOpeVoisines();
            }

        }
        #endregion

        #region Sebastopol
        else if (operation.nom == "Sebastopol")
        {

            // The fall of Sebastopol returns its armies to their GAaxe/GArus operations and sets
            // VCSebastopol. On failure the armies go to ReconqueteCrimee and GARoum is activated.
            if (operation.progression >= 100)//Assaut emporté sur opé Sebastopol
            {
                SendBackArmiesToGA (operation, false, false, true);
                Sebastopol.gameObject.SetActive (false);
                Univers.univers.VCSebastopol = true;
            }
            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, ReconqueteCrimee);
                GARoum.gameObject.SetActive (true);
            }
        }
        #endregion

        #region LAF VersOrel
        else if (operation.nom == "VersOrel")
        {

            if (etap == 1) //LAF sur opé Vers Orel
            {

                operation.riviere = false;

            }
            else if (etap == 2) //Percée sur opé Vers Orel
            {

                operation.riviere = true;

            }

            if (operation.progression >= 100)//LAF emporté sur opé Vers Orel
            {
                // After Orel the armies join ContreOffensiveOkaDon, ToulaParSud or Toula,
                // whichever is active first. Only when none is running does Toula open as the
                // follow-up.
                if (ContreOffensiveOkaDon.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, ContreOffensiveOkaDon, false, false, true);
                }
                else if (ToulaParSud.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, ToulaParSud, false, false, true);
                }
                else if (Toula.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Toula, false, false, true);
                }
                else
                {
                    SetNextOperation (operation, Toula);
                }
            }

            if (branchehorsjeu == true)
            {
                // On failure, if PushKievDesna and BatailleKharkov are both inactive and Kharkov
                // has not fallen, PushGomel receives one "inf" army per side and PushKievDesna
                // takes the rest. Otherwise PushGomel takes them all.
                if (!PushKievDesna.gameObject.activeInHierarchy && !BatailleKharkov.gameObject.activeInHierarchy && BatailleKharkov.progression < 100)
                {
                    SetMinorBrancheNextOperation (operation, PushGomel, "inf", true, true, false);
                    SetNextOperation (operation, PushKievDesna);
                }
                else
                {
                    SetNextOperation (operation, PushGomel);
                }

            }
        }
        #endregion

        #region LAF RoutedeViazma
        else if (operation.nom == "RoutedeViazma")
        {
            if (etap == 1)
            {
                operation.fortifications = true;
            }

            if (operation.progression >= 100)//LAF emporté sur opé Route de Viazma
            {
                // After Viazma, Mojaisk opens if inactive and unfinished. Otherwise the armies
                // join an unfinished Mojaisk or MoscouNord. If neither applies they stay assigned
                // here. On failure ContreOffensiveSmolensk opens.
                if (!Mojaisk.gameObject.activeInHierarchy && Mojaisk.progression < 100)
                {
                    SetNextOperation (operation, Mojaisk);
                }
                else if (Mojaisk.gameObject.activeInHierarchy && Mojaisk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Mojaisk, false, false, true);
                }
                else if (MoscouNord.gameObject.activeInHierarchy && MoscouNord.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, MoscouNord, false, false, true);
                }
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, ContreOffensiveSmolensk);
            }
        }
        #endregion

        #region LAF RoutedeMojaisk
        else if (operation.nom == "RoutedeMojaisk")
        {
            if (etap == 1)//LAF sur opé route de Mojaisk
            {

                operation.fortifications = true;
                // Each non-isolated rus army assigned to "RoutedeMojaisk" becomes entrenched at
                // etap 1, and PETITDETOUR is queued once. The guard flag evtKalinine is also set
                // by the VichnyVolotchiok success block, which suppresses this event.
                foreach (ArmyStats armee in GameObject.Find ("ArmeesRusses").GetComponentsInChildren<ArmyStats> ())
                {
                    if (armee.operation == "RoutedeMojaisk" && !armee.isole)
                    {
                        armee.retranchement = true;
                    }
                }
                if (!EventsManager.manager.evtKalinine)
                {
                    EventsManager.manager.ListEventsAxe.Add ("PETITDETOUR");
                    EventsManager.manager.evtKalinine = true;
                }
            }

            if (operation.progression >= 100)//LAF emporté sur opé route de Mojaisk
            {

                // Outside hot-seat both Moscow battle events are queued. In hot-seat only the rus
                // one is. The shared batailleMoscouAxe flag limits this to one time across the
                // four blocks that contain it.
                if (!batailleMoscouAxe && !Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsAxe.Add ("BATAILLEMOSCOUAXE");
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }
                else if(!batailleMoscouAxe && Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }

                // MoscouNord opens next only if it is inactive and unfinished. Otherwise the
                // armies go back to their GAaxe/GArus operations. On failure PushViazma opens.
                if (!MoscouNord.gameObject.activeInHierarchy && MoscouNord.progression < 100)
                {
                    SetNextOperation (operation, MoscouNord);
                }
                else
                {
                    SendBackArmiesToGA(operation, false, false, true);
                }
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, PushViazma);
            }
        }
        #endregion

        #region Kalinine
        else if (operation.nom == "Kalinine")
        {
            if (operation.progression >= 100)//Assaut emporté sur opé Kalinine
            {
                if (!batailleMoscouAxe && !Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsAxe.Add ("BATAILLEMOSCOUAXE");
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }
                else if(!batailleMoscouAxe && Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }
                texteEvenement = I18n.DisplayText ("KalinineBonus");
                // Rus armies assigned to "Kalinine" with fewer than 2 units of ammunition gain
                // one, so 0 becomes 1, 1 becomes 2, and 2 stays 2.
                foreach (ArmyStats armee in GameObject.Find ("ArmeesRusses").GetComponentsInChildren<ArmyStats> ())
                {
                    if (armee.operation == "Kalinine" && armee.ravitaillementMunitions < 2)
                    {
                        armee.ravitaillementMunitions ++;
                    }
                }
                // Taking Kalinine gives GACentre one more axe aircraft and sets VichnyVolotchiok's
                // local axe supply caps to 1.
                GACentre.AvionsAxe ++;
                GACentre.AvionsAxeRestants ++;
                Vichny.MaxRavitalLocalAxe = 1;
                Vichny.CurrentMaxRavitalLocalAxe = 1;
                // When Mojaisk has not started, it opens and gets a head start of 50. The
                // condition excludes 100, so SetNextOperation cannot reset the value first: 30
                // becomes 80. Otherwise the armies join MoscouNord, PushMojaisk or a running
                // Mojaisk, or go back to their GAaxe/GArus operations.
                if (!Mojaisk.gameObject.activeInHierarchy && Mojaisk.progression < 100)
                {
                    SetNextOperation (operation, Mojaisk);
                    Mojaisk.progression += 50;
                }
                else if (MoscouNord.gameObject.activeInHierarchy && MoscouNord.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, MoscouNord, false, false, true);
                }
                else if (PushMojaisk.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PushMojaisk, false, false, true);
                }
                else if (Mojaisk.gameObject.activeInHierarchy && Mojaisk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Mojaisk, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }

            }

            // On failure the armies join an unfinished Mojaisk, MoscouNord or PushMojaisk, in that
            // order, or go back to their GAaxe/GArus operations.
            if (branchehorsjeu == true)
            {
                if (Mojaisk.gameObject.activeInHierarchy && Mojaisk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Mojaisk, false, false, true);
                }
                else if (MoscouNord.gameObject.activeInHierarchy && MoscouNord.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, MoscouNord, false, false, true);
                }
                else if (PushMojaisk.gameObject.activeInHierarchy && PushMojaisk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, PushMojaisk, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
            }
        }
        #endregion

        #region Demiansk
        else if (operation.nom == "Demiansk")
        {
            if (etap == 1)//LAF sur opé Demiansk
            {
                operation.riviere = false;

            }

            if (branchehorsjeu == true)
            {

                // On failure the armies join an unfinished RouteDeLuga or DownTheLouga. If
                // DownTheLouga is already won, they go back with axedestroyed true. Otherwise the
                // front is simply shown again. On success VichnyVolotchiok opens.
                if (RouteDeLuga.gameObject.activeInHierarchy && RouteDeLuga.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, RouteDeLuga, false, false, true);
                }
                else if (DownTheLouga.gameObject.activeInHierarchy && DownTheLouga.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, DownTheLouga, false, false, true);
                }
                else if (DownTheLouga.progression >= 100)
                {
                    SendBackArmiesToGA (operation, true, false, true);
                }
                else
                {
                    operation.Front.SetActive(true);
                }
            }

            if (operation.progression >= 100)//LAF emporté sur opé Demiansk
            {

                SetNextOperation (operation, Vichny);
            }

            
        }
        #endregion

        #region VichnyVolotchiok
        else if (operation.nom == "VichnyVolotchiok")
        {

            if (operation.progression >= 100)//LAF emporté sur opé Vichny Volotchiok
            {


                // If Kalinine is running and unfinished, the armies join it. If it has not
                // started, it is opened after troops are drawn from the north-west. Otherwise the
                // armies go back to their GAaxe/GArus operations.
                if (Kalinine.gameObject.activeInHierarchy && Kalinine.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Kalinine, false, false, true);
                }
                else if (!Kalinine.gameObject.activeInHierarchy && Kalinine.progression < 100)
                {
                    // evtKalinine is set here so the PETITDETOUR event at RoutedeMojaisk etap 1
                    // does not fire afterwards.
                    EventsManager.manager.evtKalinine = true;
                    foreach (ArmyStats armee in GameObject.Find ("ArmeesRusses").GetComponentsInChildren<ArmyStats> ())
                    {
                        // Only rus armies whose operation string is exactly one of these three
                        // give up troops to the GOVAT army on EventsManager.manager.
                        if((armee.operation == "FRONTNordOuest" || armee.operation == "TikhvineSvir" || armee.operation == "RoadToLuga") )
                        {
                            
                            // Manpower and canons move one unit only while the giver has more than
                            // 1, so each army keeps at least 1: 3 becomes 2, while 1 stays.
                            // GOVAT's current and max rise together.
                            if(armee.manpower > 1)
                            {
                                armee.manpower -= 1;
                                EventsManager.manager.GOVAT.manpower += 1;
                                EventsManager.manager.GOVAT.manpowerMax += 1;
                            }
                            if(armee.canons > 1)
                            {
                                armee.canons -= 1;
                                EventsManager.manager.GOVAT.canons += 1;
                                EventsManager.manager.GOVAT.canonsMax += 1;
                            }
                            // Panzers move only while GOVAT holds fewer than 2. Example: three
                            // donors with one panzer each and GOVAT at 0 — the first two give, the
                            // third keeps its panzer.
                            if(armee.panzers >= 1 && EventsManager.manager.GOVAT.panzers < 2)
                            {
                                armee.panzers -= 1;
                                EventsManager.manager.GOVAT.panzers += 1;
                                EventsManager.manager.GOVAT.panzersMax += 1;
                            }
                        }
                    } 
                    // HQKalinine is shown before Kalinine opens with the remaining armies.
                    EventsManager.manager.HQKalinine.SetActive(true);
                    SetNextOperation (operation, Kalinine);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }

            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, ContreOffensiveDemiansk);
            }

        }
        #endregion

        #region Toula
        else if (operation.nom == "Toula")
        {

            if (etap == 1)//LAF sur opé Toula
            {

                operation.fortifications = true;
                operation.combatsurbains = true;
                // At etap 1 DefToula and cav1G join this operation once. eventToula is shared with
                // ToulaParSud, so these armies go to whichever Toula operation reaches etap 1
                // first.
                if (!eventToula)
                {
                    eventToula = true;
                    GameObject.Find ("DefToula").GetComponent<ArmyStats> ().operation = "Toula";
                    GameObject.Find ("cav1G").GetComponent<ArmyStats> ().operation = "Toula";
                    if (PanelOpe.activeInHierarchy)
                    {
                        OperationPanelConfiguration.manager.RefreshArmies ();
                    }
                }
            }

            if (operation.progression >= 100)//LAF emporté sur opé Toula
            {
                if (!batailleMoscouAxe && !Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsAxe.Add ("BATAILLEMOSCOUAXE");
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }
                else if(!batailleMoscouAxe && Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }
                // After Toula, MoscouSud opens. On failure ContreOffensiveOrel receives one "inf"
                // army per side and ContreOffensiveKharkov takes the rest.
                SetNextOperation (operation, MoscouSud);
            }

            if (branchehorsjeu == true)
            {
                SetMinorBrancheNextOperation (operation, ContreOffensiveOrel, "inf", true, true, false);
                SetNextOperation (operation, ContreOffensiveKharkov);
            }
        }
        #endregion

        #region ToulaParSud
        else if (operation.nom == "ToulaParSud")
        {

            if (etap == 1)//LAF sur opé ToulaParSud
            {

                operation.fortifications = true;
                operation.combatsurbains = true;
                // Same one-shot attachment of DefToula and cav1G as in the Toula block, here under
                // the ToulaParSud nom. On failure the armies go to ContreOffensiveKharkov.
                if (!eventToula)
                {
                    eventToula = true;
                    GameObject.Find ("DefToula").GetComponent<ArmyStats> ().operation = "ToulaParSud";
                    GameObject.Find ("cav1G").GetComponent<ArmyStats> ().operation = "ToulaParSud";
                    if (PanelOpe.activeInHierarchy)
                    {
                        OperationPanelConfiguration.manager.RefreshArmies ();
                    }
                }
            }

            if (operation.progression >= 100)//LAF emporté sur opé ToulaParSud
            {
                if (!batailleMoscouAxe && !Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsAxe.Add ("BATAILLEMOSCOUAXE");
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }
                else if(!batailleMoscouAxe && Univers.univers.HotSeat)
                {
                    EventsManager.manager.ListEventsRus.Add ("BATAILLEMOSCOURUS");
                    batailleMoscouAxe = true;
                }
                SetNextOperation (operation, MoscouSud);
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, ContreOffensiveKharkov);
            }
        }
        #endregion

        #region MoscouSud
        else if (operation.nom == "MoscouSud")
        {

            if (etap == 1)//LAF sur opé MoscouSud
            {

                operation.riviere = false;

            }

            if (operation.progression >= 100)//LAF emporté sur opé MoscouSud
            {


                // After MoscouSud the armies join an unfinished BatailleMoscou or a running
                // PushMoscou. If neither is running, BatailleMoscou opens.
                if (BatailleMoscou.gameObject.activeInHierarchy && BatailleMoscou.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, BatailleMoscou, false, false, true);
                }
                else if (PushMoscou.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PushMoscou, false, false, true);
                }
                else
                {
                    SetNextOperation (operation, BatailleMoscou);
                }

                // Whichever of MoscouSud and MoscouNord finishes second flags the rus side of
                // these seven operations as isolated. The PushMojaisk success block clears the
                // same seven flags.
                if (MoscouNord.progression >= 100)
                {
                    RouteSmolensk.operationRusIsole = true;
                    Viazma.operationRusIsole = true;
                    Mojaisk.operationRusIsole = true;
                    PushViazma.operationRusIsole = true;
                    PushMojaisk.operationRusIsole = true;
                    ContreOffensiveSmolensk.operationRusIsole = true;
                    BatailleMoscou.operationRusIsole = true;
                }

            }

            // On failure the armies join Toula or ToulaParSud if either runs. Otherwise
            // ContreOffensiveOkaDon opens.
            if (branchehorsjeu == true)
            {
                if (Toula.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Toula, false, false, true);
                }
                else if (ToulaParSud.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, ToulaParSud, false, false, true);
                }
                else
                {
                    SetNextOperation (operation, ContreOffensiveOkaDon);
                }
            }

        }
        #endregion

        #region MoscouNord
        else if (operation.nom == "MoscouNord")
        {

            if (operation.progression >= 100)//LAF emporté sur opé MoscouNord
            {


                // Mirror of the MoscouSud success block. On failure PushMojaisk opens.
                if (BatailleMoscou.gameObject.activeInHierarchy && BatailleMoscou.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, BatailleMoscou, false, false, true);
                }
                else if (PushMoscou.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, PushMoscou, false, false, true);
                }
                else
                {
                    SetNextOperation (operation, BatailleMoscou);
                }

                if (MoscouSud.progression >= 100)
                {
                    RouteSmolensk.operationRusIsole = true;
                    Viazma.operationRusIsole = true;
                    Mojaisk.operationRusIsole = true;
                    PushViazma.operationRusIsole = true;
                    PushMojaisk.operationRusIsole = true;
                    ContreOffensiveSmolensk.operationRusIsole = true;
                    BatailleMoscou.operationRusIsole = true;
                }

            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, PushMojaisk);
            }

        }
        #endregion

        #region SiegeLeningrad
        else if (operation.nom == "SiegeLeningrad")
        {
            if (branchehorsjeu == true)
            {
                // On failure DegagementLeningrad opens on the north front if it is inactive and
                // unfinished. Only FrontAxeRus is switched here, so SetNextOperation shows
                // whatever object DegagementLeningrad.Front already holds.
                if (!DegagementLeningrad.gameObject.activeInHierarchy && DegagementLeningrad.progression < 100)
                {
                   
                    
                    DegagementLeningrad.FrontAxeRus = ObjetFrontDegagementLeningradNord;
                    ObjetFrontDegagementLeningradEst.SetActive (false);
                    ObjetFrontDegagementLeningradNord.SetActive (true);

                    SetNextOperation (operation, DegagementLeningrad);
                   
                }
                else if (DegagementLeningrad.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, DegagementLeningrad, false, false, true);
                }
                else if (EncerclementLeningrad.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, EncerclementLeningrad, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, true, true);
                }

                // A running TikhvineSvir is reset to 0 and its armies pulled into
                // DegagementLeningrad. A running CounterStrikeTikhvine is set to 100 and merged
                // the same way. Both operations are deactivated by the send.
                if (TikhvineSvir.gameObject.activeInHierarchy)
                {
                    TikhvineSvir.progression = 0;
                    SendArmiesToOtherOperation (TikhvineSvir, DegagementLeningrad, false, false, true);
                }
                if (CounterStrikeTikhvine.gameObject.activeInHierarchy)
                {
                    CounterStrikeTikhvine.progression = 100;
                    SendArmiesToOtherOperation (CounterStrikeTikhvine, DegagementLeningrad, false, false, true);
                }
                TikhvineSvir.CalqueProgress1.SetActive (false);
                TikhvineSvir.CalqueProgress10.SetActive (false);
            }

            if (operation.progression >= 100)//Assaut emporté sur opé Siege Leningrad
            {
                EventsManager.manager.ListEventsAxe.Add ("PRISELENINGRAD");
                Univers.univers.VCLeningrad = true;

                // On the fall of Leningrad, PRISELENINGRAD is queued and VCLeningrad set. If
                // TikhvineSvir is still running, the siege, Svir and LeningradNord forces are
                // folded into it. Otherwise each goes back to its GAaxe/GArus operations with rus
                // armies removed.
                if (TikhvineSvir.gameObject.activeInHierarchy && TikhvineSvir.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, TikhvineSvir, false, false, true);
                    if (Svir.gameObject.activeInHierarchy && Svir.progression < 100)
                    {
                        SendArmiesToOtherOperation (Svir, TikhvineSvir, false, false, true);
                        Svir.gameObject.SetActive (false);
                    }
                    if (LeningradNord.gameObject.activeInHierarchy && LeningradNord.progression < 100)
                    {
                        SendArmiesToOtherOperation (LeningradNord, TikhvineSvir, false, false, true);
                        LeningradNord.gameObject.SetActive (false);
                    }
                }
                else
                {
                    SendBackArmiesToGA (operation, false, true, true);
                    if (Svir.gameObject.activeInHierarchy && Svir.progression < 100)
                    {
                        SendBackArmiesToGA (Svir, false, true, true);
                        Svir.gameObject.SetActive (false);
                    }
                    if (LeningradNord.gameObject.activeInHierarchy && LeningradNord.progression < 100)
                    {
                        SendBackArmiesToGA (LeningradNord, false, true, true);
                        LeningradNord.gameObject.SetActive (false);
                    }
                    
                    
                }

            }

        }
        #endregion

        #region ReconqueteCrimee
        else if (operation.nom == "ReconqueteCrimee")
        {

            if (operation.progression >= 100)//Percée emportée sur opé reconquête de Crimee
            {
                // On success the armies join the first active operation among RollBackFromRostov,
                // Rostov, RostovFromKharkov and FromDnieprToDnestr, or go back to their
                // GAaxe/GArus operations. VCSebastopol is cleared.
                if (RollBackFromRostov.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, RollBackFromRostov, false, false, true);
                }
                else if (Rostov.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Rostov, false, false, true);
                }
                else if (RostovFromKharkov.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, RostovFromKharkov, false, false, true);
                }
                else if (FromDnieprToDnestr.gameObject.activeInHierarchy)
                {
                    // When FromDnieprToDnestr has reached 80 or more, the arriving axe armies are
                    // removed (axedestroyed true). Below 80 they join it.
                    if(FromDnieprToDnestr.progression >= 80)
                    {
                        SendArmiesToOtherOperation (operation, FromDnieprToDnestr, true, false, true);
                    }
                    else
                    {
                        SendArmiesToOtherOperation (operation, FromDnieprToDnestr, false, false, true);
                    }
                    
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }

                Univers.univers.VCSebastopol = false;
            }

            // On failure Sebastopol reopens, GARoum is activated, and Crimee's final progress
            // overlay is shown.
            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, Sebastopol);
                GARoum.gameObject.SetActive (true);
                Crimee.CalqueProgress10.SetActive (true);
            }
        }
        #endregion

        #region FromDnieprToDnestr
        else if (operation.nom == "FromDnieprToDnestr")
        {

            if (etap == 1)//LAF sur ope From Dnieps To Dnestr
            {

                operation.fleuve = false;

            }

            if (etap == 2)
            {
                // At etap 2, a taken Odessa only adds urban combat. An Odessa still holding has
                // its armies absorbed, is closed, and clears VCOdessa.
                if (SiegeOdessa.progression >= 100)
                {
                    operation.combatsurbains = true;
                }
                else
                {
                    SendArmiesToOtherOperation (SiegeOdessa, FromDnieprToDnestr, false, false, true);
                    SiegeOdessa.gameObject.SetActive (false);
                    Univers.univers.VCOdessa = false;
                    GARoum.gameObject.SetActive (true);
                }
            }

            if (operation.progression >= 100)//LAF emporté sur opé roll back to Prut
            {

                // Success opens RollBacktoPrut and isolates the axe side of the three Crimean
                // operations. On failure Dniepropetrovsk reopens with progression cleared, because
                // SetNextOperation resets only an exact 100.
                SetNextOperation (operation, RollBacktoPrut);
                Crimee.operationAxeIsole = true;
                ReconqueteCrimee.operationAxeIsole = true;
                Sebastopol.operationAxeIsole = true;
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, Dniepropetrovsk);
                Dniepropetrovsk.progression = 0;
            }
        }
        #endregion

        #region LAF RollBackFromRostov
        else if (operation.nom == "RollBackFromRostov")
        {

            if (etap == 1)//LAF sur ope Roll Back From Rostov
            {
                operation.fleuve = false;
                operation.combatsurbains = false;
                // Reaching etap 1 already clears VCRostov. Failure sets it back.
                Univers.univers.VCRostov = false;

            }

            if (operation.progression >= 100)//LAF emporté sur opé roll back from Dniepropetrovsk
            {
                SetNextOperation (operation, FromDnieprToDnestr);
                // On success, Dniepropetrovsk and a Crimee at 15 or less are folded into
                // FromDnieprToDnestr and reset to 0 progression.
                if (Dniepropetrovsk.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (Dniepropetrovsk, FromDnieprToDnestr, false, false, true);
                    Dniepropetrovsk.progression = 0;
                }
                if (Crimee.gameObject.activeInHierarchy && Crimee.progression <= 15)
                {
                    SendArmiesToOtherOperation (Crimee, FromDnieprToDnestr, false, false, true);
                    Crimee.progression = 0;
                }

            }

            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
                Univers.univers.VCRostov = true;
            }
        }
        #endregion

        #region LAF RollBacktoPrut
        else if (operation.nom == "RollBacktoPrut")
        {

            if (etap == 1)//LAF sur ope roll back to Prut
            {
                operation.fleuve = false;

            }

            if (operation.progression >= 100)//LAF emporté sur opé roll back to Prut
            {
                SetNextOperation (operation, AuDelaDuPrut);

            }

            if (branchehorsjeu == true)
            {
                // On failure SiegeOdessa receives one axe "inf" army and restarts from 0. The rest
                // go to ToTheDniepr, and GARoum is activated.
                SetMinorBrancheNextOperation (operation, SiegeOdessa, "inf", true, false, false);
                SiegeOdessa.progression = 0;
                SetNextOperation (operation, ToTheDniepr);
                GARoum.gameObject.SetActive (true);
            }
        }
        #endregion

        
        #region LAF CounterStrikeBaltic
        else if (operation.nom == "CounterStrikeBaltic")
        {

            if (etap == 1)//LAF sur ope counter-strike baltic
            {
                operation.riviere = false;
                operation.combatsurbains = false;
                // Etap 1 lifts the axe isolation of CampagneEstonie41. Etap 2 restores it and
                // marks each axe army assigned to "CampagneEstonie41" as kessel.
                CampagneEstonie41.operationAxeIsole = false;

            }
            if (etap == 2)
            {
                operation.riviere = true;
                foreach (ArmyStats armee in GameObject.Find ("ArmeesAxe").GetComponentsInChildren<ArmyStats> ())
                {
                    if (armee.operation == "CampagneEstonie41")
                    {
                        armee.kessel = true;
                    }
                }
                CampagneEstonie41.operationAxeIsole = true;
            }

            // On success BaltiqueOffensive opens and VCTallin is cleared.
            if (operation.progression >= 100)//LAF emporté sur opé counter-strike baltic
            {
                SetNextOperation (operation, BaltiqueOffensive);
                Univers.univers.VCTallin = false;
            }

            if (branchehorsjeu == true)
            {
                // On failure RouteDeLuga opens if inactive, and in either case loses its axe
                // isolation.
                if (!RouteDeLuga.gameObject.activeInHierarchy)
                {
                    SetNextOperation (operation, RouteDeLuga);
                    RouteDeLuga.operationAxeIsole = false;
                }
                else
                {
                    RouteDeLuga.operationAxeIsole = false;
                }

                // An unfinished, inactive CampagneEstonie41 is reset to a plain front at 0, ready
                // to be reopened.
                if (CampagneEstonie41.progression < 100 && !CampagneEstonie41.gameObject.activeInHierarchy)
                {
                    CampagneEstonie41.progression = 0;
                    CampagneEstonie41.type = "lignefront";
                    CampagneEstonie41.Front.SetActive(true);
                    CampagneEstonie41.Kessel.SetActive(false);
                    CampagneEstonie41.Percee.SetActive(false);
                    CampagneEstonie41.Assaut.SetActive(false);
                }
            }
        }
        #endregion

        #region LAF DownTheLouga
        else if (operation.nom == "DownTheLouga")
        {

            // DownTheLouga hands its armies to CounterStrikeBaltic on success and to
            // EncerclementLeningrad on failure.
            if (operation.progression >= 100)//LAF emporté sur opé counter-strike baltic
            {
                SetNextOperation (operation, CounterStrikeBaltic);

            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, EncerclementLeningrad);

            }
        }
        #endregion

        #region LAF DegagementLeningrad
        else if (operation.nom == "DegagementLeningrad")
        {

            if (operation.progression >= 100)//LAF emporté sur opé degagement Leningrad
            {
                // Lifting the siege sets VCLeningradDegagee and clears VCLeningrad and
                // VCOranienbourg. The Oranienbaum and SiegeLeningrad armies join DownTheLouga, and
                // both of those operations are deactivated by the send.
                Univers.univers.VCLeningradDegagee = true;
                SetNextOperation (operation, DownTheLouga);
                Univers.univers.VCLeningrad = false;
                Univers.univers.VCOranienbourg = false;
                
                SetNextOperation (operation, DownTheLouga);
                SendArmiesToOtherOperation (Oranienbaum, DownTheLouga, false, false, true);
                SendArmiesToOtherOperation (SiegeLeningrad, DownTheLouga, false, false, true);
            }

            if (branchehorsjeu == true)
            {
                // On failure, if Leningrad has not fallen, SiegeLeningrad receives one "inf" army
                // per side and TikhvineSvir takes the rest.
                if(!Univers.univers.VCLeningrad)
                {
                    SetMinorBrancheNextOperation (operation, SiegeLeningrad, "inf", true, true, false);
                }
                SetNextOperation (operation, TikhvineSvir);
            }
        }
        #endregion


        #region LAF CounterStrikeTikhvine
        else if (operation.nom == "CounterStrikeTikhvine")
        {
            
            if (operation.progression >= 100)//Percée emportée sur opé CounterStrikeTikhvine
            {
                IsthmusKarelia.operationRusIsole = false;
                SiegeLeningrad.operationRusIsole = false;
                // On success the rus isolation of IsthmusKarelia and SiegeLeningrad is lifted. The
                // armies join DegagementLeningrad or EncerclementLeningrad if either runs.
                // Otherwise DegagementLeningrad opens on the east front, with both front fields
                // set before SetNextOperation shows Front.
                if ( DegagementLeningrad.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, DegagementLeningrad, false, false, true);
                }
                else if (EncerclementLeningrad.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, EncerclementLeningrad, false, false, true);
                }
                else if(!DegagementLeningrad.gameObject.activeInHierarchy)
                {
                    ObjetFrontDegagementLeningradEst.SetActive (true);
                    ObjetFrontDegagementLeningradNord.SetActive (false);
                    DegagementLeningrad.FrontAxeRus = ObjetFrontDegagementLeningradEst;
                    DegagementLeningrad.Front = ObjetFrontDegagementLeningradEst;
                    SetNextOperation (operation, DegagementLeningrad);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
                // VCSvir is cleared on success and set again on failure, when the front is shown
                // again.
                Univers.univers.VCSvir = false;
            }

            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
                Univers.univers.VCSvir = true;
            }

        }
        #endregion

        #region LAF Oranienbaum
        else if (operation.nom == "Orianenbaum")
        {
            if (operation.progression >= 100)//Percée emportée sur opé Oranienbaum
            {
                // On success the armies join SiegeLeningrad or DegagementLeningrad, or go back to
                // their GAaxe/GArus operations. Each of these routes passes rusdestroyed true.
                // VCOranienbourg is then set.
                if (SiegeLeningrad.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, SiegeLeningrad, false, true, true);
                }
                else if (DegagementLeningrad.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, DegagementLeningrad, false, true, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, true, true);
                }
                Univers.univers.VCOranienbourg = true;
            }
            if (branchehorsjeu == true)
            {
                operation.Front.SetActive (true);
                // On failure after the siege has already been lifted, the axe armies are removed
                // as they go back. Otherwise only the front is shown.
                if(DegagementLeningrad.progression >= 100)
                {
                    SendBackArmiesToGA (operation, true, false, true);
                }
                else
                {
                    operation.Front.SetActive (true);
                    
                }
            }
        }
        #endregion

        #region Contre-Offensive Demiansk
        else if (operation.nom == "ContreOffensiveDemiansk")
        {

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, Vichny);
                
            }

            if (operation.progression >= 100)//LAF emporté sur opé contre offensive Demiansk
            {

                // On success the armies join the first unfinished running operation of eight
                // candidates, from the Luga area to the Tikhvine counter-strike. If none is found
                // they go back with axedestroyed true.
                if (RouteDeLuga.gameObject.activeInHierarchy && RouteDeLuga.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, RouteDeLuga, false, false, true);
                }
                else if (DownTheLouga.gameObject.activeInHierarchy && DownTheLouga.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, DownTheLouga, false, false, true);
                }
                else if (Viazma.gameObject.activeInHierarchy && Viazma.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Viazma, false, false, true);
                }
                else if (Mojaisk.gameObject.activeInHierarchy && Mojaisk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Mojaisk, false, false, true);
                }
                else if (PushViazma.gameObject.activeInHierarchy && PushViazma.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, PushViazma, false, false, true);
                }
                else if (PushMojaisk.gameObject.activeInHierarchy && PushMojaisk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, PushMojaisk, false, false, true);
                }
                else if (TikhvineSvir.gameObject.activeInHierarchy && TikhvineSvir.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, TikhvineSvir, false, false, true);
                }
                else if (CounterStrikeTikhvine.gameObject.activeInHierarchy && CounterStrikeTikhvine.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, CounterStrikeTikhvine, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA(operation, true, false, true);
                }
                // RJEV is queued for the rus side once, only in the winteroffensive scenario while
                // PushViazma runs. The saillantrjev guard is shared with the PushMojaisk block.
                if(ScenarioSetUp.setup.selectedScenario == "winteroffensive" && PushViazma.gameObject.activeInHierarchy && !EventsManager.manager.saillantrjev)
                {
                    EventsManager.manager.saillantrjev = true;
                    EventsManager.manager.ListEventsRus.Add ("RJEV");
                    
                }
            }

            
        }
        #endregion

        #region LAF ContreOffensiveSmolensk
        else if (operation.nom == "ContreOffensiveSmolensk")
        {

            if (etap == 1)//LAF sur ope contre offensive Smolensk
            {
                operation.combatsurbains = true;

            }

            // Retaking Smolensk sets VCSmolenskLiberee and opens RoutedeBrest. On failure Viazma
            // opens.
            if (operation.progression >= 100)//LAF emporté sur opé contre offensive Smolensk
            {

                SetNextOperation (operation, RoutedeBrest);
                Univers.univers.VCSmolenskLiberee = true;
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, Viazma);
            }
        }
        #endregion

        #region LAF PushGomel
        else if (operation.nom == "PushGomel")
        {

            if (etap == 1)//LAF sur ope Push Gomel
            {
                operation.riviere = false;
            }

            if (operation.progression >= 100)//LAF emporté sur opé Push Gomel
            {

                // On success the armies join the first active operation among seven candidates,
                // from Gomel to ContreOffensiveSmolensk, or go back to their GAaxe/GArus
                // operations.
                if (Gomel.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Gomel, false, false, true);
                }
                else if (LiberationKiev.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, LiberationKiev, false, false, true);
                }
                else if (PushKievDesna.gameObject.activeInHierarchy)
                { 
                    SendArmiesToOtherOperation (operation, PushKievDesna, false, false, true);
                }
                else if (PushViazma.gameObject.activeInHierarchy)
                { 
                    SendArmiesToOtherOperation (operation, PushViazma, false, false, true);
                }
                else if (Viazma.gameObject.activeInHierarchy)
                { 
                    SendArmiesToOtherOperation (operation, Viazma, false, false, true);
                }
                else if (RouteSmolensk.gameObject.activeInHierarchy)
                { 
                    SendArmiesToOtherOperation (operation, RouteSmolensk, false, false, true);
                }
                else if (ContreOffensiveSmolensk.gameObject.activeInHierarchy)
                { 
                    SendArmiesToOtherOperation (operation, ContreOffensiveSmolensk, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
            }

        }
        #endregion

        #region LAF ContreOffensiveKharkov
        else if (operation.nom == "ContreOffensiveKharkov")
        {

            if (etap == 0)//LAF sur ope contre offensive Kharkov
            {

                // The front width depends on the etap: 2 at etap 0, 5 from etap 1.
                operation.LargeurFront = 2;

            }
            if (etap == 1)//LAF sur ope contre offensive Kharkov
            {

                operation.LargeurFront = 5;
                // Liberating Kharkov happens once. Each rus army assigned to
                // "ContreOffensiveKharkov" with cohesion below 6 gains one point, the text becomes
                // liberationKharkov, and VCKharkov is cleared.
                if (!liberationKharkov)
                {
                    liberationKharkov = true;
                    foreach (ArmyStats armee in GameObject.Find ("ArmeesRusses").GetComponentsInChildren<ArmyStats> ())
                    {
                        if (armee.operation == "ContreOffensiveKharkov" && armee.cohesion < 6)
                        {
                            armee.cohesion++;
                        }
                    }
                    texteEvenement = I18n.DisplayText ("liberationKharkov");
                    Univers.univers.VCKharkov = false;
                }

            }

            if (operation.progression >= 100)//LAF emporté sur opé contre offensive Kharkov
            {

                // If Rostov or RollBackFromRostov is active, LiberationKiev may first open as a
                // branch when neither it nor BatailleKharkov runs. The armies then join that
                // Rostov operation, and every axe army at either Rostov operation has its flanks
                // exposed.
                if (Rostov.gameObject.activeInHierarchy)
                {
                    if (!LiberationKiev.gameObject.activeInHierarchy && !BatailleKharkov.gameObject.activeInHierarchy)
                    {
                        SetMinorBrancheNextOperation (operation, LiberationKiev, "inf", true, true, false);
                    }
                    SendArmiesToOtherOperation (operation, Rostov, false, false, true);
                    foreach (ArmyStats armee in GameObject.Find ("ArmeesAxe").GetComponentsInChildren<ArmyStats> ())
                    {
                        if (armee.operation == "Rostov" || armee.operation == "RostovFromKharkov")
                        {
                            armee.flancsExposes = true;
                        }
                    }
                }
                else if (RollBackFromRostov.gameObject.activeInHierarchy)
                {
                    if (!LiberationKiev.gameObject.activeInHierarchy && !BatailleKharkov.gameObject.activeInHierarchy)
                    {
                        SetMinorBrancheNextOperation (operation, LiberationKiev, "inf", true, true, false);
                    }
                    SendArmiesToOtherOperation (operation, RollBackFromRostov, false, false, true);
                    foreach (ArmyStats armee in GameObject.Find ("ArmeesAxe").GetComponentsInChildren<ArmyStats> ())
                    {
                        if (armee.operation == "Rostov" || armee.operation == "RostovFromKharkov")
                        {
                            armee.flancsExposes = true;
                        }
                    }

                }
                else if (!LiberationKiev.gameObject.activeInHierarchy && !BatailleKharkov.gameObject.activeInHierarchy)
                {
                    // With no Rostov operation running, LiberationKiev opens as the main follow-up
                    // when free. Otherwise the armies go back to their GAaxe/GArus operations.
                    SetNextOperation (operation, LiberationKiev);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }

            }

            if (branchehorsjeu == true)
            {
                // On failure, the two winter scenarios keep a plain front. Otherwise Orel below 75
                // sends the armies to ToulaParSud. Orel from 75 to 99 and still active takes them
                // itself. The remaining branches mirror the BatailleKharkhov success chain.
                if(ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou" || ScenarioSetUp.setup.selectedScenario == "winteroffensive")
                {
                    operation.Front.SetActive(true);
                }
                else if(Orel.progression < 75)
                {
                    SetNextOperation (operation, ToulaParSud);//ToulaParSud à cause de la fin des DO axe bis pour préférant contre-attaque (cf vers Orel)
                }
                else if (Orel.gameObject.activeInHierarchy && Orel.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Orel, false, false, true);
                }
                else if (Dniepropetrovsk.gameObject.activeInHierarchy && Dniepropetrovsk.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, Dniepropetrovsk, false, false, true);
                }
                else if (Rostov.gameObject.activeInHierarchy && Rostov.progression < 100 && RostovFromKharkov.progression == 0)
                {
                    SendArmiesToOtherOperation (operation, Rostov, false, false, true);
                }
                else if (RostovFromKharkov.gameObject.activeInHierarchy && RostovFromKharkov.progression < 100 && Rostov.progression == 0)
                {
                    SendArmiesToOtherOperation (operation, RostovFromKharkov, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
            }
        }
        #endregion

        #region LAF ContreOffensiveOrel
        else if (operation.nom == "ContreOffensiveOrel")
        {

            if (etap == 1)//LAF sur ope contre offensive Orel
            {

                operation.riviere = false;

            }

            // ContreOffensiveOrel goes to PushGomel on success and to Orel on failure.
            // ContreOffensiveOkaDon goes to ContreOffensiveOrel on success and to MoscouSud on
            // failure.
            if (operation.progression >= 100)//LAF emporté sur opé contre offensive Orel
            {

                SetNextOperation (operation, PushGomel);
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, Orel);

            }
    
        }
        #endregion

        #region LAF ContreOffensiveOkaDon
        else if (operation.nom == "ContreOffensiveOkaDon")
        {

            if (etap == 1)//LAF sur ope contre offensive Oka Don
            {

                operation.riviere = false;
                operation.combatsurbains = false;

            }

            if (operation.progression >= 100)//LAF emporté sur opé contre offensive Oka Don
            {

                SetNextOperation (operation, ContreOffensiveOrel);
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, MoscouSud);

            }
        }
        #endregion

        #region LAF PushMojaisk
        else if (operation.nom == "PushMojaisk")
        {
            if (operation.progression >= 100)//LAF emporté sur opé push Mojaisk
            {
                // If VichnyVolotchiok is at 50 or less while Kalinine runs, every axe army
                // assigned to "Kalinine" becomes kessel.
                if (Vichny.progression <= 50 && Kalinine.gameObject.activeInHierarchy)
                {
                    foreach (ArmyStats armee in GameObject.Find ("ArmeesAxe").GetComponentsInChildren<ArmyStats> ())
                    {
                        if (armee.operation == "Kalinine")
                        {
                            armee.kessel = true;
                        }
                    }
                }
                // PushViazma opens, and the seven rus isolation flags set when MoscouNord and
                // MoscouSud both fell are cleared.
                SetNextOperation (operation, PushViazma); 
                RouteSmolensk.operationRusIsole = false;
                Viazma.operationRusIsole = false;
                Mojaisk.operationRusIsole = false;
                PushViazma.operationRusIsole = false;
                PushMojaisk.operationRusIsole = false;
                ContreOffensiveSmolensk.operationRusIsole = false;
                BatailleMoscou.operationRusIsole = false;
                // RJEV is queued once in the winteroffensive scenario when ContreOffensiveDemiansk
                // has reached 90, sharing the saillantrjev guard. On failure the armies go to
                // MoscouNord.
                if(ScenarioSetUp.setup.selectedScenario == "winteroffensive" && ContreOffensiveDemiansk.progression >= 90  && !EventsManager.manager.saillantrjev)
                {
                    EventsManager.manager.saillantrjev = true;
                    EventsManager.manager.ListEventsRus.Add ("RJEV");
                }
            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, MoscouNord);

            }
        }
        #endregion

        #region Bataille de Moscou
        else if (operation.nom == "BatailledeMoscou")
        {

            if (branchehorsjeu == true)
            {
                // On failure, if both PushMojaisk and ContreOffensiveOkaDon run, or both Moscow
                // approaches run unfinished, the axe armies are removed as they go back. Otherwise
                // they join an unfinished MoscouNord or MoscouSud.
                if (PushMojaisk.gameObject.activeInHierarchy && ContreOffensiveOkaDon.gameObject.activeInHierarchy)
                {
                    SendBackArmiesToGA (operation, true, false, true);
                }
                else if (MoscouSud.gameObject.activeInHierarchy && MoscouNord.gameObject.activeInHierarchy
                        && MoscouSud.progression < 100 && MoscouNord.progression < 100)
                {
                    SendBackArmiesToGA (operation, true, false, true);
                }
                else if (MoscouNord.gameObject.activeInHierarchy && MoscouNord.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, MoscouNord, false, false, true);
                }
                else if(MoscouSud.gameObject.activeInHierarchy && MoscouSud.progression < 100)
                {
                    SendArmiesToOtherOperation(operation, MoscouSud, false, false, true);
                }
                else if (PushMojaisk.gameObject.activeInHierarchy)
                {
                    // Axe armies already at PushMojaisk are marked kessel before the Moscow armies
                    // arrive, so the arriving ones keep their flags. The Okа Don branch below
                    // follows the same order.
                    foreach (ArmyStats armee in GameObject.Find ("ArmeesAxe").GetComponentsInChildren<ArmyStats> ())
                    {
                        if (armee.operation == "PushMojaisk")
                        {
                            armee.kessel = true;
                        }
                    }
                    SendArmiesToOtherOperation (operation, PushMojaisk, false, false, true);
                    CalqueMoscouNord.SetActive (false);
                }
                else if (ContreOffensiveOkaDon.gameObject.activeInHierarchy)
                {
                    foreach (ArmyStats armee in GameObject.Find ("ArmeesAxe").GetComponentsInChildren<ArmyStats> ())
                    {
                        if (armee.operation == "ContreOffensiveOkaDon")
                        {
                            armee.kessel = true;
                        }
                    }
                    SendArmiesToOtherOperation (operation, ContreOffensiveOkaDon, false, false, true);
                    CalqueMoscouSud.SetActive (false);
                }
                else
                {
                    // With both pick flags false, the branch moves no army. It only opens
                    // ContreOffensiveOkaDon, hands it half the planes and trucks and zeroes the
                    // finished operation's command. PushMojaisk then takes every army.
                    SetMinorBrancheNextOperation (operation, ContreOffensiveOkaDon, "inf", false, false, false);
                    SetNextOperation (operation, PushMojaisk);
                    CalqueMoscouNord.SetActive (false);
                    CalqueMoscouSud.SetActive (false);
                }
            }

            if (operation.progression >= 100)//LAF emporté sur opé bataille de Moscou
            {

                Univers.univers.VCMoscou = true;
                SetNextOperation (operation, PushMoscou);
                // Taking Moscow sets VCMoscou and opens PushMoscou. PRISEMOSCOU is queued once,
                // only for a single axe player.
                if (!EventsManager.manager.priseMoscouAxe && Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat)
                {
                    EventsManager.manager.priseMoscouAxe = true;
                    EventsManager.manager.ListEventsAxe.Add ("PRISEMOSCOU");
                }
            }
        }
        #endregion

        #region LAF PushKievDesna
        else if (operation.nom == "PushKievDesna")
        {
            if (operation.progression >= 100)//LAF emporté sur opé push kiev desna
            {
                // LiberationKiev opens if neither it nor BatailleKharkov runs. Otherwise the
                // armies join whichever of the two is active.
                if (!LiberationKiev.gameObject.activeInHierarchy && !BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SetNextOperation (operation, LiberationKiev);
                    // These are set after SetNextOperation so its reset of an exact 100 cannot
                    // undo them. LiberationKiev starts at 20 with river and urban modifiers.
                    LiberationKiev.progression = 20;
                    LiberationKiev.fleuve = true;
                    LiberationKiev.combatsurbains = true;
                }
                else if (LiberationKiev.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, LiberationKiev, false, false, true);
                }
                else if (BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, BatailleKharkov, false, false, true);
                }
            }

            // On failure BatailleKharkov opens if inactive. Otherwise the armies go back to their
            // GAaxe/GArus operations.
            if (branchehorsjeu == true)
            {
                if (!BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SetNextOperation (operation, BatailleKharkov);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
            }
        }
        #endregion

        #region LAF PushViazma
        else if (operation.nom == "PushViazma")
        {
            // PushViazma goes to ContreOffensiveSmolensk on success and to Mojaisk on failure.
            if (operation.progression >= 100)//LAF emporté sur opé push Viazma
            {
                SetNextOperation (operation, ContreOffensiveSmolensk);

            }

            if (branchehorsjeu == true)
            {
                SetNextOperation (operation, Mojaisk);

            }
        }
        #endregion

        #region LAF PushMoscou
        else if (operation.nom == "PushMoscou")
        {
            if (etap == 0)//LAF sur ope push Moscou
            {
                CalqueMoscouNord.SetActive (true);
                CalqueMoscouSud.SetActive (true);
                CalqueMoscouNord1.SetActive (false);
                CalqueMoscouSud1.SetActive (false);
                operation.combatsurbains = true;
            }

            if (etap == 1)//LAF sur ope push Moscou
            {
                CalqueMoscouNord.SetActive (false);
                CalqueMoscouSud.SetActive (false);
                CalqueMoscouNord1.SetActive (true);
                CalqueMoscouSud1.SetActive (true);
                operation.combatsurbains = false;
                // Etap 1 clears VCMoscou. Failure sets it again and shows the front.
                Univers.univers.VCMoscou = false;
            }

            if (operation.progression >= 100)//LAF emporté sur opé push Moscou
            {
                CalqueMoscouNord1.SetActive (false);
                CalqueMoscouSud1.SetActive (false);
                // Same army-less OkaDon branch as in the BatailledeMoscou failure block, followed
                // by PushMojaisk taking every army.
                SetMinorBrancheNextOperation (operation, ContreOffensiveOkaDon, "inf", false, false, false);
                SetNextOperation (operation, PushMojaisk);

            }

            if (branchehorsjeu == true)
            {
                CalqueMoscouNord.SetActive (false);
                CalqueMoscouSud.SetActive (false);
                operation.Front.SetActive (true);
                Univers.univers.VCMoscou = true;
            }
        }
        #endregion

        #region LAF LiberationKiev
        else if (operation.nom == "LiberationKiev")
        {
            // Etap 0 removes river and urban modifiers and shows the Desna and Lubny overlays.
            // Etap 1 restores the modifiers, hides the overlays and merges RostovFromKharkov into
            // Rostov. Etap 2 removes the modifiers again and clears VCKiev.
            if (etap == 0)//Sur ope liberation Kiev refonte largeur front
            {
                operation.fleuve = false;
                operation.combatsurbains = false;
                CalqueAcrossDesna.SetActive (true);
                CalqueToLubny.SetActive (true);
            }
            if (etap == 1)//A partir de 25%
            {
                operation.fleuve = true;
                operation.combatsurbains = true;
                CalqueAcrossDesna.SetActive (false);
                CalqueToLubny.SetActive (false);
                SendArmiesToOtherOperation (RostovFromKharkov, Rostov, false, false, true);
            }
            if (etap == 2)//A partir de 50%
            {
                operation.fleuve = false;
                operation.combatsurbains = false;
                Univers.univers.VCKiev = false;
            }
             // On success the forces head for RoutedeLvov, and RostovFromKharkov is again merged
             // into Rostov. Rostov gets axe isolation while ToTheDniepr is unfinished.
             if (operation.progression >= 100)//LAF emporté sur opé liberation Kiev
            {
                SetNextOperation (operation, RoutedeLvov);
                SendArmiesToOtherOperation (RostovFromKharkov, Rostov, false, false, true);
                if(ToTheDniepr.progression < 100)
                {
                    Rostov.operationAxeIsole = true;
                }
                
            }
            // The failure chain matches the PrisedeKiev success chain, except that no armies are
            // pulled from AcrossDesna or ToLubny when BatailleKharkov opens.
            if (branchehorsjeu == true)
            {
                CalqueAcrossDesna.SetActive (true);
                CalqueToLubny.SetActive (true);
                if (!AcrossDesna.gameObject.activeInHierarchy && !ToLubny.gameObject.activeInHierarchy && !BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SetNextOperation (operation, BatailleKharkov);
                    CalqueAcrossDesna.SetActive (true);
                    CalqueToLubny.SetActive (true);
                }
                else if (AcrossDesna.gameObject.activeInHierarchy && !ToLubny.gameObject.activeInHierarchy && !BatailleKharkov.gameObject.activeInHierarchy)
                {
                    SetNextOperation (operation, BatailleKharkov);
                    CalqueAcrossDesna.SetActive (true);
                    CalqueToLubny.SetActive (true);
                }

                else if (RouteDesna.gameObject.activeInHierarchy && RouteDesna.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, RouteDesna, false, false, true);
                }
                else if (AcrossDesna.gameObject.activeInHierarchy && AcrossDesna.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, AcrossDesna, false, false, true);
                }
                else if (ToLubny.gameObject.activeInHierarchy && ToLubny.progression < 100)
                {
                    SendArmiesToOtherOperation (operation, ToLubny, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, false, true);
                }
                
            }

        }
        #endregion

        #region Platinfuchs
        else if (operation.nom == "Platinfuchs")
        {
            if (etap == 1)//Lignefront sur Opération Platinfuchs
            {
                operation.riviere = false;
                operation.fleuve = true;
                // LITSA is queued once at etap 1. Etap 2 swaps to urban combat without
                // fortifications or major river.
                if (!eventLitsa)
                {
                    eventLitsa = true;
                    EventsManager.manager.ListEventsAxe.Add ("LITSA");
                }
            }
            if (etap == 2)//Percée sur Opération Platinfuchs
            {
                operation.fortifications = false;
                operation.fleuve = false;
                operation.combatsurbains = true;
            }

            if (operation.progression >= 100)//Percée emportée sur Opération Platinfuchs
            {

                // Platinfuchs success sets VCMourmansk and folds into a running Polarfuchs.
                // Otherwise the armies go back to their GAaxe/GArus operations with rus armies
                // removed.
                Univers.univers.VCMourmansk = true;
                
                if (Polarfuchs.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Polarfuchs, false, false, true);
                }
                else
                {
                    SendBackArmiesToGA (operation, false, true, true);
                    
                }
            }
        }
        #endregion
        #region Polarfuchs
        else if (operation.nom == "Polarfuchs")
        {

            if (operation.progression >= 100)//Percée emportée sur Opération Polarfuchs
            {

                // Polarfuchs success sets VCRailsMourmansk and folds into a running Platinfuchs.
                // Otherwise the neighbour links of FRONT_MOURMANSK and FRONT_NORD are replaced
                // with fresh empty lists before populateListOpeVoisines runs.
                Univers.univers.VCRailsMourmansk = true;
                if (Platinfuchs.gameObject.activeInHierarchy)
                {
                    SendArmiesToOtherOperation (operation, Platinfuchs, false, false, true);
                }
                else
                {
                    FRONT_MOURMANSK.operationVoisine1 = null;
                    FRONT_NORD.operationVoisine1 = null;
                    FRONT_MOURMANSK.ListeOperationsVoisines = new List<OperationStats>();
                    FRONT_NORD.ListeOperationsVoisines = new List<OperationStats>();
                    FRONT_MOURMANSK.populateListOpeVoisines();
                    FRONT_NORD.populateListOpeVoisines();

                    SendBackArmiesToGA (operation, false, true, true);
                }
            }
        }
        #endregion

        // Either the stage text from setTextEtap or the last replacement written by the matched
        // block.
        return texteEvenement;
    }


    /// <summary>
    /// Looks up the localized stage text for etap 1 to 10 through I18n.DisplayText, using the
    /// txtEtapN_axe or txtEtapN_rus key of the operation. Any other etap, including 0 and -1, or
    /// any side other than "axe" or "rus", gives an empty string. The result is also stored in
    /// operation.CurrentText.
    /// </summary>
    public string setTextEtap(int etap, string side, OperationStats operation)
    {
        string text = "";
        if (side == "axe")
        {
            switch (etap)
            {
                case 1: 
                    text += I18n.DisplayText(operation.txtEtap1_axe);
                    break;
                case 2: 
                    text += I18n.DisplayText(operation.txtEtap2_axe); 
                    break;
                case 3: 
                    text += I18n.DisplayText(operation.txtEtap3_axe); 
                    break;
                case 4: 
                    text += I18n.DisplayText(operation.txtEtap4_axe); 
                    break;
                case 5: 
                    text += I18n.DisplayText(operation.txtEtap5_axe); 
                    break;
                case 6: 
                    text += I18n.DisplayText(operation.txtEtap6_axe); 
                    break;
                case 7: 
                    text += I18n.DisplayText(operation.txtEtap7_axe); 
                    break;
                case 8: 
                    text += I18n.DisplayText(operation.txtEtap8_axe); 
                    break;
                case 9: 
                    text += I18n.DisplayText(operation.txtEtap9_axe); 
                    break;
                case 10: 
                    text += I18n.DisplayText(operation.txtEtap10_axe); 
                    break;
            }
            text ??= "";
        }
        if (side == "rus")
        {
            switch (etap)
            {
                case 1: 
                    text += I18n.DisplayText(operation.txtEtap1_rus); 
                    break;
                case 2: 
                    text += I18n.DisplayText(operation.txtEtap2_rus); 
                    break;
                case 3: 
                    text += I18n.DisplayText(operation.txtEtap3_rus); break;
                case 4: 
                    text += I18n.DisplayText(operation.txtEtap4_rus); break;
                case 5: 
                    text += I18n.DisplayText(operation.txtEtap5_rus); break;
                case 6: 
                    text += I18n.DisplayText(operation.txtEtap6_rus); break;
                case 7: 
                    text += I18n.DisplayText(operation.txtEtap7_rus); break;
                case 8: 
                    text += I18n.DisplayText(operation.txtEtap8_rus); break;
                case 9: 
                    text += I18n.DisplayText(operation.txtEtap9_rus); break;
                case 10: 
                    text += I18n.DisplayText(operation.txtEtap10_rus); break;
            }
            text ??= "";
        }

        // Stored on the operation even when empty, so a stage without text clears the text left by
        // the previous stage.
        operation.CurrentText = text;
        return text;
    }


    /// <summary>
    /// Ends OperationFinie and continues all of its armies in OperationNouvelle. It opens the new
    /// operation with the old one's plane and remaining truck counts, renames every army's
    /// operation, applies success or failure effects based on OperationFinie.progression, shows the
    /// new Front, and hides and deactivates the old operation.
    /// </summary>
    public void SetNextOperation (OperationStats OperationFinie, OperationStats OperationNouvelle)//Avec un join
    {
        // Only an exact 100 is reset. Any other value, such as 40 or 130, is kept, which is why
        // several callers clear progression themselves afterwards.
        if (OperationNouvelle.progression == 100)
        {
            OperationNouvelle.progression = 0;
        }
        OperationNouvelle.gameObject.SetActive (true);

        // Plane totals and remaining planes and trucks are copied as they are. The CamionsAxe and
        // CamionsRus totals are not touched.
        OperationNouvelle.AvionsAxe = OperationFinie.AvionsAxe;
        OperationNouvelle.AvionsRus = OperationFinie.AvionsRus;
        OperationNouvelle.AvionsAxeRestants = OperationFinie.AvionsAxeRestants;
        OperationNouvelle.AvionsRusRestants = OperationFinie.AvionsRusRestants;
        OperationNouvelle.CamionsAxeRestants = OperationFinie.CamionsAxeRestants;
        OperationNouvelle.CamionsRusRestants = OperationFinie.CamionsRusRestants;



        // The list is taken while OperationFinie is still active, and every army in it is renamed
        // to the new nom before its flags are adjusted.
        foreach (ArmyStats armee in OperationFinie.GetListArmeesOperationTousCamps())
        {
            armee.operation = OperationNouvelle.nom;

            // On success (progression 100 or more) a defending army not in reserve becomes kessel
            // if the finished operation was a "kessel" type or if the army was isole.
            if (OperationFinie.type == "kessel")
            {
                if (armee.side != OperationFinie.AttackingSide && !armee.reserve && OperationFinie.progression >= 100)
                {
                    armee.kessel = true;
                }
            }

            if (armee.side != OperationFinie.AttackingSide && !armee.reserve && armee.isole)
            {
                if (OperationFinie.progression >= 100)
                {
                    armee.kessel = true;
                }
            }
            // On success the attackers lose isole and gain one cohesion, capped at 6: 5 becomes 6,
            // and 6 stays 6.
            if (armee.side == OperationFinie.AttackingSide && armee.isole)
            {
                if(OperationFinie.progression >= 100)
                {
                    armee.isole = false;
                }
            }
            if(armee.side == OperationFinie.AttackingSide)
            {
                if(OperationFinie.progression >= 100)
                {
                    armee.cohesion ++;
                    if(armee.cohesion > 6)
                    {
                        armee.cohesion = 6;
                    }
                }
                
            }

            // Armies on the side attacking in the new operation lose retranchement, herisson and
            // defenseProfondeur. This is keyed on OperationNouvelle.AttackingSide, not on the
            // finished operation's side.
            if (armee.side == OperationNouvelle.AttackingSide)
            {
                armee.retranchement = false;
                armee.herisson = false;
                armee.defenseProfondeur = false;
            }

            // On failure (progression 0 or less) defenders not in reserve lose kessel, both in
            // kessel-type operations and when isole.
            if (OperationFinie.type == "kessel")
            {
                if (armee.side != OperationFinie.AttackingSide && !armee.reserve)
                {
                    if (OperationFinie.progression <= 0)
                    {
                        armee.kessel = false;
                    }
                }
            }

            if (armee.side != OperationFinie.AttackingSide && !armee.reserve && armee.isole)
            {
                if (OperationFinie.progression <= 0)
                {
                    armee.kessel = false;
                }
            }
            // An attacking army still isole here becomes kessel. After a success at 100 or more,
            // the step above has already cleared isole, so this fires for any progression below
            // 100, including a failed operation at 0.
            if (armee.side == OperationFinie.AttackingSide && armee.isole)
            {
                if(OperationFinie.progression <= 100)
                {
                    armee.kessel = true;
                }
            }
            // On failure every defender gains one cohesion, capped at 6.
            if(armee.side != OperationFinie.AttackingSide)
            {
                if(OperationFinie.progression <= 0)
                {
                    armee.cohesion ++;
                    if(armee.cohesion > 6)
                    {
                        armee.cohesion = 6;
                    }
                }
                
            }

        }
        // The new operation always shows its Front overlay, whatever its type.
        // SetMinorBrancheNextOperation instead chooses the overlay by type.
        OperationNouvelle.Front.SetActive (true);
        // Unity's object-to-bool test skips overlays that are unassigned or destroyed.
        if (OperationFinie.Percee)
        {
            OperationFinie.Percee.SetActive (false);
        }
        if (OperationFinie.Kessel)
        {
            OperationFinie.Kessel.SetActive (false);
        }
        if (OperationFinie.Assaut)
        {
            OperationFinie.Assaut.SetActive (false);
        }
        // The old operation is deactivated last, so the army list and overlay changes above are
        // made while it is still active.
        OperationFinie.gameObject.SetActive (false);
        // Called after both operations' activation has changed, so the map styles see the final
        // state.
        testCartes.manager.CheckAndSetMapStyles();
    }

    /// <summary>
    /// Opens OperationNouvelle as a side branch. OperationFinie's command is zeroed, half of each
    /// plane and truck count goes to the branch, and at most one army per side of the given type
    /// moves over. The finished operation stays active unless OpeFinieDesactivee is true, so a
    /// following SetNextOperation can still move its remaining armies.
    /// </summary>
    public void SetMinorBrancheNextOperation (OperationStats OperationFinie, OperationStats OperationNouvelle,
    string type, bool pickunitAxe = true, bool pickunitRus = true, bool OpeFinieDesactivee = false)//Avec une unité de type type pour la suite
    {
        OperationNouvelle.gameObject.SetActive (true);
        OperationFinie.CommandRus = 0;
        OperationFinie.CommandAxe = 0;
        // Each count is halved and rounded down for the branch, and the finished operation keeps
        // the remainder: 7 planes give 3 to the branch and leave 4, and 1 plane gives 0 and leaves
        // 1.
        OperationNouvelle.AvionsAxe = (int)Mathf.Floor (OperationFinie.AvionsAxe * 0.5f);
        OperationFinie.AvionsAxe -= OperationNouvelle.AvionsAxe;
        OperationNouvelle.AvionsRus = (int)Mathf.Floor (OperationFinie.AvionsRus * 0.5f);
        OperationFinie.AvionsRus -= OperationNouvelle.AvionsRus;
        OperationNouvelle.AvionsAxeRestants = (int)Mathf.Floor (OperationFinie.AvionsAxeRestants * 0.5f);
        OperationFinie.AvionsAxeRestants -= OperationNouvelle.AvionsAxeRestants;
        OperationNouvelle.AvionsRusRestants = (int)Mathf.Floor (OperationFinie.AvionsRusRestants * 0.5f);
        OperationFinie.AvionsRusRestants -= OperationNouvelle.AvionsRusRestants;
        OperationNouvelle.CamionsAxe = (int)Mathf.Floor (OperationFinie.CamionsAxe * 0.5f);
        OperationFinie.CamionsAxe -= OperationNouvelle.CamionsAxe;
        OperationNouvelle.CamionsRus = (int)Mathf.Floor (OperationFinie.CamionsRus * 0.5f);
        OperationFinie.CamionsRus -= OperationNouvelle.CamionsRus;
        OperationNouvelle.CamionsAxeRestants = (int)Mathf.Floor (OperationFinie.CamionsAxeRestants * 0.5f);
        OperationFinie.CamionsAxeRestants -= OperationNouvelle.CamionsAxeRestants;
        OperationNouvelle.CamionsRusRestants = (int)Mathf.Floor (OperationFinie.CamionsRusRestants * 0.5f);
        OperationFinie.CamionsRusRestants -= OperationNouvelle.CamionsRusRestants;

        List<ArmyStats> ListeArmeesAxe = new List<ArmyStats>();
        List<ArmyStats> ListeArmeesRus = new List<ArmyStats>();

        ListeArmeesAxe = OperationFinie.GetListArmeesByType ("axe", type);
        ListeArmeesRus = OperationFinie.GetListArmeesByType ("rus", type);

        // Both candidates are picked before either is moved, from lists filtered by the type
        // string such as "inf" or "panzer".
        ArmyStats PickedArmyAxe = OperationFinie.PickArmyInList (ListeArmeesAxe);
        ArmyStats PickedArmyRus = OperationFinie.PickArmyInList (ListeArmeesRus);
        // When PickArmyInList yields null for a side, that side sends nothing. A picked army is
        // moved only if its side's pick flag is true.
        if (PickedArmyRus != null)
        {
            if (pickunitRus)
            {
                PickedArmyRus.operation = OperationNouvelle.nom;
                // The picked army gets the same flag changes SetNextOperation applies on success,
                // but without checking progression. A defender becomes kessel, and an attacker
                // loses isole and gains one cohesion, capped at 6.
                if (OperationFinie.type == "kessel")
                {
                    if (PickedArmyRus.side != OperationFinie.AttackingSide && !PickedArmyRus.reserve)
                    {
                        PickedArmyRus.kessel = true;
                    }
                }

                if (PickedArmyRus.side != OperationFinie.AttackingSide && !PickedArmyRus.reserve && PickedArmyRus.isole)
                {

                    PickedArmyRus.kessel = true;

                }
                if (PickedArmyRus.side == OperationFinie.AttackingSide && PickedArmyRus.isole)
                {

                    PickedArmyRus.isole = false;

                }
                if (PickedArmyRus.side == OperationFinie.AttackingSide)
                {
                    PickedArmyRus.cohesion ++;
                    if(PickedArmyRus.cohesion > 6)
                    {
                        PickedArmyRus.cohesion = 6;
                    }
                }
                // The picked army always leaves reserve.
                PickedArmyRus.reserve = false;
            }
        }
        if (PickedArmyAxe != null)
        {
            if (pickunitAxe)
            {
                PickedArmyAxe.operation = OperationNouvelle.nom;
                if (OperationFinie.type == "kessel")
                {
                    if (PickedArmyAxe.side != OperationFinie.AttackingSide && !PickedArmyAxe.reserve)
                    {
                        PickedArmyAxe.kessel = true;
                    }
                }

                if (PickedArmyAxe.side != OperationFinie.AttackingSide && !PickedArmyAxe.reserve && PickedArmyAxe.isole)
                {

                    PickedArmyAxe.kessel = true;

                }
                if (PickedArmyAxe.side == OperationFinie.AttackingSide && PickedArmyAxe.isole)
                {

                    PickedArmyAxe.isole = false;

                }
                if (PickedArmyAxe.side == OperationFinie.AttackingSide)
                {
                    PickedArmyAxe.cohesion ++;
                    if(PickedArmyAxe.cohesion > 6)
                    {
                        PickedArmyAxe.cohesion = 6;
                    }
                }
                PickedArmyAxe.reserve = false;
            }
        }

        // Shows the overlay matching the branch's type. A type other than the four listed shows
        // none.
        if (OperationNouvelle.type == "assaut")
        {
            OperationNouvelle.Assaut.SetActive (true);
        }
        if (OperationNouvelle.type == "percee")
        {
            OperationNouvelle.Percee.SetActive (true);
        }
        if (OperationNouvelle.type == "kessel")
        {
            OperationNouvelle.Kessel.SetActive (true);
        }
        if (OperationNouvelle.type == "lignefront")
        {
            OperationNouvelle.Front.SetActive (true);
        }

        // Defaults to false, which is what the callers in MajEtaps rely on when they follow this
        // call with SetNextOperation.
        if (OpeFinieDesactivee)
        {
            OperationFinie.gameObject.SetActive (false);
        }
        testCartes.manager.CheckAndSetMapStyles();
    }



    /// <summary>
    /// Sends every army of OperationFinie to the nom of its side's GAaxe or GArus operation. A side
    /// flagged as destroyed gets an empty operation string instead. Armies of any other side string
    /// keep their operation. The finished operation is deactivated unless told otherwise.
    /// </summary>
    public void SendBackArmiesToGA (OperationStats OperationFinie, bool axedestroyed = false, bool rusdestroyed = false, bool OpeFinieDesactivee = true)
    {
        List<ArmyStats> ListeArmeesOperationRenvoyee = new List<ArmyStats>();

        foreach (ArmyStats armee in OperationFinie.GetListArmeesOperationTousCamps())
        {
            if (armee.side == "axe" && axedestroyed == false)
            {
                armee.operation = OperationFinie.GAaxe.nom;
                // unsetNegativeTraits is called only for armies that survive. Destroyed ones keep
                // their traits.
                armee.unsetNegativeTraits ();
            }
            else if (armee.side == "axe" && axedestroyed != false)
            {
                armee.operation = "";
            }
            else if (armee.side == "rus" && rusdestroyed == false)
            {
                armee.operation = OperationFinie.GArus.nom;
                armee.unsetNegativeTraits ();
            }
            else if (armee.side == "rus" && rusdestroyed != false)
            {
                armee.operation = "";
            }


        }
        if (OpeFinieDesactivee)
        {
            OperationFinie.gameObject.SetActive (false);
        }
    }

    /// <summary>
    /// Returns only the non-kessel armies of impactedSide to their GAaxe or GArus operation. Kessel
    /// armies and the other side stay assigned here, and the operation stays active. No traits are
    /// reset.
    /// </summary>
    public void SendBackNotInKesselArmiesToGA (OperationStats OperationFinie, string impactedSide = "rus")
    {
        List<ArmyStats> ListeArmeesOperationRenvoyee = new List<ArmyStats>();

        foreach (ArmyStats armee in OperationFinie.GetListArmeesOperationTousCamps())
        {
            if (armee.side == "axe" && !armee.kessel && impactedSide == "axe")
            {
                armee.operation = OperationFinie.GAaxe.nom;
            }
            else if (armee.side == "rus" && !armee.kessel && impactedSide == "rus")
            {
                armee.operation = OperationFinie.GArus.nom;
            }
        }

    }


    /// <summary>
    /// Reassigns every army of OperationFinie to AutreOperation's nom, or to an empty string for a
    /// side flagged as destroyed. The target is not activated here, so callers either test its
    /// activeInHierarchy first or have just opened it. No traits change.
    /// </summary>
    public void SendArmiesToOtherOperation (OperationStats OperationFinie, OperationStats AutreOperation,
    bool axedestroyed = false, bool rusdestroyed = false, bool OpeFinieDesactivee = true)//Avec une opé non voisine
    {
        List<ArmyStats> ListeArmeesOperationRenvoyee = new List<ArmyStats>();

        foreach (ArmyStats armee in OperationFinie.GetListArmeesOperationTousCamps())
        {
            if (armee.side == "axe" && axedestroyed == false)
            {
                armee.operation = AutreOperation.nom;

            }
            else if (armee.side == "axe" && axedestroyed != false)
            {
                armee.operation = "";
            }
            else if (armee.side == "rus" && rusdestroyed == false)
            {
                armee.operation = AutreOperation.nom;

            }
            else if (armee.side == "rus" && rusdestroyed != false)
            {
                armee.operation = "";
            }


        }
        // Deactivates OperationFinie by default, which also closes source operations passed in
        // from other blocks, such as Svir or RostovFromKharkov.
        if (OpeFinieDesactivee)
        {
            OperationFinie.gameObject.SetActive (false);
        }

    }

    /// <summary>
    /// Moves only the first army of the given side, in list order, and leaves OperationFinie
    /// active. joinslot stops the loop from moving a second army.
    /// </summary>
    public void SendOneArmiesOfOneSideToOtherOperation (OperationStats OperationFinie, OperationStats AutreOperation, string side)//Avec une opé non voisine
    {
        List<ArmyStats> ListeArmeesOperationRenvoyee = new List<ArmyStats>();
        int joinslot = 0;

        foreach (ArmyStats armee in OperationFinie.GetListArmeesOperationTousCamps())
        {
            if (armee.side == side && joinslot == 0)
            {
                armee.operation = AutreOperation.nom;
                joinslot = 1;

            }
        }

    }

    /// <summary>
    /// Moves every army of the given side and leaves the other side in place. OperationFinie stays
    /// active unless OpeFinieDesactivee is true.
    /// </summary>
    public void SendOneSideToOtherOperation(OperationStats OperationFinie, OperationStats AutreOperation, string side, bool OpeFinieDesactivee = false)//Avec une opé non voisine
    {
        List<ArmyStats> ListeArmeesOperationRenvoyee = new List<ArmyStats>();

        foreach (ArmyStats armee in OperationFinie.GetListArmeesOperationTousCamps())
        {
            if (armee.side == side)
            {
                armee.operation = AutreOperation.nom;

            }


        }
        if (OpeFinieDesactivee)
        {
            OperationFinie.gameObject.SetActive (false);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
