/*
 * Prepares the game board for a chosen scenario and adjusts starting strength for difficulty and
 * balance. Each public scenario setter clears every operation, every army's assignment and both
 * event lists. It then runs a setting method that activates operations, moves HQs, sets progress
 * and assigns armies found by name, and queues opening events for the Axe player, the Soviet
 * player or both in hot seat. Difficulty and balance methods scale HQ values held by
 * OperationEventManager.manager relative to their current values, and ResetDifficulty writes back
 * copies taken in Start. Named scene objects must exist and be active when these methods run.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Start publishes the instance through the static setup field, so if several instances run Start
/// the last one wins. Its own state is only the captured HQ defaults, the German fatigue default
/// and the Soviet cohesion bonus. Everything else it reads or writes lives in other singletons
/// (Univers, EventsManager, NextTurn, OperationEventManager) or in scene objects looked up by name.
/// </summary>
public class ScenarioSetUp : MonoBehaviour {

    /// <summary>
    /// Assigned in Start. SetBalance reads selectedBalance through this static field rather than
    /// through this, so the two only match when this instance is the one Start assigned.
    /// </summary>
    public static ScenarioSetUp setup;
    public string selectedScenario = "barbarossa";
    public string selectedDifficulty = "normal";
    /// <summary>
    /// Read by SetBalance. The recognised values are proAxe, proAxeHeavy, proSoviet and
    /// proSovietHeavy. The default neutral, or any other string, matches no case and leaves every
    /// HQ value untouched.
    /// </summary>
    public string selectedBalance = "neutral";
    /// <summary>
    /// Tutorial panel, switched on by Tuto.
    /// </summary>
    public GameObject PanelTuto;
    /// <summary>
    /// Credits panel, hidden by the Barbarossa hot seat start.
    /// </summary>
    public GameObject PanelCredit;

    /// <summary>
    /// Snapshot of HQ values taken by getDefaultDifficultySettings in Start and written back by
    /// ResetDifficulty. Each pair holds a maximum and a current value, such as the truck total and
    /// the trucks remaining, and both are restored together, so a reset also refills the current
    /// value.
    /// </summary>
    [Header("Variables par défaut")]
    [Space(10)]
    private int defaultCamionsAxeNord; //NORD
    private int defaultCamionsRestantsAxeNord; //NORD
    private int defaultCamionsAxeSud; //SUD
    private int defaultCamionsRestantsAxeSud; //SUD
    private int defaultCamionsAxeCentre; //CENTRE
    private int defaultCamionsRestantsAxeCentre; //CENTRE
    private int defaultBaseCommandRoum; //ROUM
    private int defaultCommandRoum; //ROUM
    private int defaultBaseCommandCentre; //CENTRE
    private int defaultCommandCentre; //CENTRE
    private int defaultBaseCommandSud; //SUD
    private int defaultCommandSud; //SUD
    private int defaultBaseCommandFin; //FINLAnde
    private int defaultCommandFin; //FINLANDE
    private int defaultRavitailHQCentre; //HQ CENTRE
    private int defaultCurrentRavitailHQCentre; //HQ CENTRE
    private int defaultRavitailHQNord; //HQ NORD
    private int defaultCurrentRavitailHQNord; //HQ NORD
    /// <summary>
    /// Value that ResetDifficulty assigns to every active Axe army's fatigue. Each scenario setting
    /// method writes 0 here. harderForAxe adds 5 fatigue to each Axe army, and a reset returns them
    /// all to this single value, not to each army's earlier figure.
    /// </summary>
    private int defautScenarioGermanFatiguescore = 0;
    /// <summary>
    /// Cohesion that the most recent hardForAxe (1) or harderForAxe (2) added to each active Soviet
    /// army, and that ResetDifficulty subtracts again. It starts at 0, so a reset before any
    /// Axe-side modifier leaves Soviet cohesion unchanged.
    /// </summary>
    private int DifficultyRussianCohesionBonus;



    // Start is called before the first frame update
    void Start()
    {
        // Assigned before the defaults are read, so other scripts can reach this instance through
        // ScenarioSetUp.setup from then on.
        setup = this;
        // Captures the HQ values present at this moment. OperationEventManager.manager and its HQ
        // references must already be assigned when this Start runs, and Unity does not order Start
        // calls between scripts unless an execution order is configured. Whatever the HQs hold now
        // becomes what ResetDifficulty restores.
        getDefaultDifficultySettings();
    }

    // HOT SEAT
    public void BarbarossaHotSeat () {
        // Queues both sides' opening Barbarossa events. Compared with BarbarossaRus, the Soviet
        // list lacks OBJECTIFSURSSBARBAROSSA, and none of that method's unit, HQ and progression
        // adjustments are applied in hot seat.
        EventsManager.manager.ListEventsAxe.Add("BARBAROSSA");
        EventsManager.manager.ListEventsAxe.Add("KOMISSAR");

        EventsManager.manager.ListEventsRus.Add("CESTLAGUERRE");
        EventsManager.manager.ListEventsRus.Add("AVIATIONDETRUITE");
        EventsManager.manager.ListEventsRus.Add("DIRECTVENUMERO2");

        // Turns on the Axe hot seat object held by NextTurn and hides the credits panel. Both
        // references must be set, or the call throws a NullReferenceException before the panel is
        // hidden.
        NextTurn.nexturn.HotseatAxe.SetActive(true);

        PanelCredit.SetActive(false);
    }

    // PANZERGRUPPEN FORWARD AXE
    public void BarbarossaAxe () {
        // Axe single-player opening. Only two Axe events are queued, and the board stays exactly
        // as DefaultBarbarossaSetting left it.
        EventsManager.manager.ListEventsAxe.Add("BARBAROSSA");
        EventsManager.manager.ListEventsAxe.Add("KOMISSAR");
    }

    // PANZERGRUPPEN FORWARD RUS
    public void BarbarossaRus () {
        // Soviet single-player opening. The scenario setters run it after
        // DefaultBarbarossaSetting, so the empty operation strings below overwrite assignments
        // that method has just made, taking these fortress and NKVD units out of their offensives.
        EventsManager.manager.ListEventsRus.Add("CESTLAGUERRE");
        EventsManager.manager.ListEventsRus.Add("AVIATIONDETRUITE");
        EventsManager.manager.ListEventsRus.Add("DIRECTVENUMERO2");
        EventsManager.manager.ListEventsRus.Add("OBJECTIFSURSSBARBAROSSA");

        GameObject.Find("forteressBaltique").GetComponent<ArmyStats>().operation = ""; // Enlève Forteresse Baltique de l'offensive
        GameObject.Find("DMB").GetComponent<ArmyStats>().operation = ""; // Enlève DMB de l'offensive
        // The cohesion values are absolute assignments (0 for ru8, ru11 and ru10, and 2 for ru3
        // and ru4). They replace whatever cohesion these armies held, including any bonus added by
        // a difficulty method before this ran.
        GameObject.Find("ru8").GetComponent<ArmyStats>().cohesion = 0;
        GameObject.Find("ru11").GetComponent<ArmyStats>().cohesion = 0;

        GameObject.Find("forteressouest").GetComponent<ArmyStats>().operation = ""; // Enlève Forteresse ouest de l'offensive
        GameObject.Find("nkvdouest").GetComponent<ArmyStats>().operation = ""; // Enlève NKVD ouest de l'offensive
        GameObject.Find("ru10").GetComponent<ArmyStats>().cohesion = 0;
        // UnaffectAllArmies clears only the operation string. The pinned flag set here on ru10,
        // and below on ru5, ru6 and ru12, stays on these armies if another scenario is later set
        // up in the same scene.
        GameObject.Find("ru10").GetComponent<ArmyStats>().pinned = true;
        GameObject.Find("ru3").GetComponent<ArmyStats>().cohesion = 2;
        GameObject.Find("ru4").GetComponent<ArmyStats>().cohesion = 2;

        GameObject.Find("forteressSudOuest").GetComponent<ArmyStats>().operation = ""; // Enlève forteresse sud ouest de l'offensive
        GameObject.Find("ru5").GetComponent<ArmyStats>().pinned = true;
        GameObject.Find("ru6").GetComponent<ArmyStats>().pinned = true;
        GameObject.Find("ru12").GetComponent<ArmyStats>().pinned = true;

        // Defaults HQ
        GameObject.Find("FRONTNordOuest").GetComponent<OperationStats>().AvionsRus = 4;
        // Each air value is written both as the total and as the remaining count, so each front
        // starts with all its aircraft available. The command pair below is written the same way.
        GameObject.Find("FRONTNordOuest").GetComponent<OperationStats>().AvionsRusRestants = 4;
        GameObject.Find("FRONTOuest").GetComponent<OperationStats>().AvionsRus = 4;
        GameObject.Find("FRONTOuest").GetComponent<OperationStats>().AvionsRusRestants = 4;
        GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().AvionsRus = 8;
        GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().AvionsRusRestants = 8;
        // The South-West front gets 4 as both current and base command, together with 8 aircraft.
        GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().CommandRus = 4;
        GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().BaseCommandRus = 4;

        // Starting progression is set by value on each operation. None of the difficulty or
        // balance methods touch progression, so these numbers hold whatever difficulty is chosen.
        GameObject.Find("BalticOffensive1").GetComponent<OperationStats>().progression = 15;
        GameObject.Find("RouteDeMinsk").GetComponent<OperationStats>().progression = 20;
        GameObject.Find("RouteDeKiev").GetComponent<OperationStats>().progression = 10;
    }

    /// /// TYPHOON /// ///
    /// /// /// /// /// /// 
    /// /// /// /// /// /// 

    // TYPHOON AXE
    public void TyphoonAxe () {
        // Only event names are queued here. The board comes from TyphoonSetting, which the
        // scenario setter runs first.
        EventsManager.manager.ListEventsAxe.Add("TYPHOONAXE");
        EventsManager.manager.ListEventsAxe.Add("COUPAPRES");
    }

    // TYPHOON USSS
    public void TyphoonRus () {
        // The Soviet side gets a single opening event in this scenario.
        EventsManager.manager.ListEventsRus.Add("TYPHONURSS");
    }

    // TYPHON HOTSEAT
    public void TyponHotSeat () {
        // Hot seat queues the union of the two single-player lists, in the same order.
        EventsManager.manager.ListEventsAxe.Add("TYPHOONAXE");
        EventsManager.manager.ListEventsAxe.Add("COUPAPRES");
        EventsManager.manager.ListEventsRus.Add("TYPHONURSS");
    }

    /// /// WINTER OFFENSSIVE /// ///
    /// /// /// /// /// /// /// /// /

        // WINTER OFFENSIVE AXE
    public void WinterOffensiveAxe () {
        EventsManager.manager.ListEventsAxe.Add("WINTEROFFENSIVEAXE");
        EventsManager.manager.ListEventsAxe.Add("ARCTICCONVOYS");
        EventsManager.manager.ListEventsAxe.Add("VONKLUGEDEC41");

    }

    // WINTER OFFENSIVE USSS
    public void WinterOffensiveRus () {
        // The same two Soviet events are queued by the hot seat variant below.
        EventsManager.manager.ListEventsRus.Add("WINTEROFFENSIVERUS");
        EventsManager.manager.ListEventsRus.Add("LENDLEASEMATILDA");
    }

    // WINTER OFFENSIVE HOTSEAT
    public void WinterOffensiveHotSeat () {
        // Hot seat uses a separate Axe opening key, WINTEROFFENSIVEAXEHOTSEAT, and leaves out
        // ARCTICCONVOYS. The Soviet list matches WinterOffensiveRus.
        EventsManager.manager.ListEventsAxe.Add("WINTEROFFENSIVEAXEHOTSEAT");
        EventsManager.manager.ListEventsAxe.Add("VONKLUGEDEC41");

        EventsManager.manager.ListEventsRus.Add("WINTEROFFENSIVERUS");
        EventsManager.manager.ListEventsRus.Add("LENDLEASEMATILDA");

    }

    /// <summary>
    /// LENDLEASEMATILDA is shared with both winter offensive Soviet starts.
    /// </summary>
    public void MoscowCounterRus () {
        EventsManager.manager.ListEventsRus.Add("CONTREOFFENSIVEMOSCOURUS");
        EventsManager.manager.ListEventsRus.Add("LENDLEASEMATILDA");
    }

        /// <summary>
        /// The Axe list mirrors WinterOffensiveAxe except for its first key.
        /// </summary>
        public void MoscowCounterAxe () {
        EventsManager.manager.ListEventsAxe.Add("CONTREOFFENSIVEMOSCOUAXE");
        EventsManager.manager.ListEventsAxe.Add("ARCTICCONVOYS");
        EventsManager.manager.ListEventsAxe.Add("VONKLUGEDEC41");
    }

    /// <summary>
    /// The hot seat Axe list leaves out ARCTICCONVOYS, and the Soviet list gets only
    /// LENDLEASEMATILDA, without CONTREOFFENSIVEMOSCOURUS.
    /// </summary>
    public void MoscowCounterHotSeat () {
        EventsManager.manager.ListEventsAxe.Add("CONTREOFFENSIVEMOSCOUAXE");
        EventsManager.manager.ListEventsAxe.Add("VONKLUGEDEC41");

        EventsManager.manager.ListEventsRus.Add("LENDLEASEMATILDA");
    }

    /// <summary>
    /// Switches the board into tutorial mode. GameObject.Find returns only active objects, so each
    /// named object must still be active when this runs. A second call finds none of the objects
    /// the first call turned off, and SetActive or GetComponent on that null throws.
    /// </summary>
    public void Tuto(){
        //On désactive les calques inutiles
        GameObject.Find("GANord").SetActive(false);
        GameObject.Find("GASud").SetActive(false);
        GameObject.Find("GARoum").SetActive(false);
        GameObject.Find("FRONTNordOuest").SetActive(false);
        GameObject.Find("FRONTSouthWest").SetActive(false);
        GameObject.Find("FRONTSouth").SetActive(false);
        // RouteDeMinsk is switched to a front-line display: Kessel is hidden, Front is shown, and
        // the type string is set to lignefront. This keeps the type and the visible object in
        // step.
        GameObject.Find("RouteDeMinsk").GetComponent<OperationStats>().Kessel.SetActive(false);
        GameObject.Find("RouteDeMinsk").GetComponent<OperationStats>().Front.SetActive(true);
        GameObject.Find("RouteDeMinsk").GetComponent<OperationStats>().type = "lignefront";
        // The breakthrough visuals of two offensives and the Prut front object are hidden, without
        // any change to their type strings.
        GameObject.Find("BalticOffensive1").GetComponent<OperationStats>().Percee.SetActive(false);
        GameObject.Find("RouteDeKiev").GetComponent<OperationStats>().Percee.SetActive(false);
        GameObject.Find("AcrossThePrut").GetComponent<OperationStats>().Front.SetActive(false);

        // Global tutorial flag held on Univers.
        Univers.univers.Tutoriel = true;

        PanelTuto.SetActive(true);

        // GACentre is moved to a fixed spot in its parent's local space, with z at 0.
        GameObject.Find("GACentre").transform.localPosition = new Vector3(-6f, -1.91f, 0);
        // The next-turn button is hidden, so turns cannot be advanced through it while the
        // tutorial is shown.
        NextTurn.nexturn.BtnNextturn.gameObject.SetActive(false);
    }

    // SETTINGS THE DIFFICULTY
    // INITIALIZE VARIABLES DEPENDING UPON THE DIFFICULTY
    public void getDefaultDifficultySettings () {
        //NORD
        defaultCamionsAxeNord = OperationEventManager.manager.GANord.CamionsAxe;
        // Copies each HQ value that the difficulty and balance methods change: trucks of the three
        // army groups, command of Roum, Centre, Sud and Finland, and HQ supply of Centre and Nord.
        // The method is public, so calling it again replaces the snapshot with the current values,
        // including any difficulty changes already applied.
        defaultCamionsRestantsAxeNord = OperationEventManager.manager.GANord.CamionsAxeRestants;
        //SUD
        defaultCamionsAxeSud = OperationEventManager.manager.GASud.CamionsAxe;
        defaultCamionsRestantsAxeSud = OperationEventManager.manager.GASud.CamionsAxeRestants;
        //CENTRE
        defaultCamionsAxeCentre = OperationEventManager.manager.GACentre.CamionsAxe;
        defaultCamionsRestantsAxeCentre = OperationEventManager.manager.GACentre.CamionsAxeRestants;
        //ROUM
        defaultBaseCommandRoum = OperationEventManager.manager.GARoum.BaseCommandAxe;
        defaultCommandRoum = OperationEventManager.manager.GARoum.CommandAxe;
        //CENTRE
        defaultBaseCommandCentre = OperationEventManager.manager.GACentre.BaseCommandAxe;
        defaultCommandCentre = OperationEventManager.manager.GACentre.CommandAxe;
        //SUD
        defaultBaseCommandSud = OperationEventManager.manager.GASud.BaseCommandAxe;
        defaultCommandSud = OperationEventManager.manager.GASud.CommandAxe;
        //FINLAnde
        defaultBaseCommandFin = OperationEventManager.manager.HQFinlande.BaseCommandAxe;
        defaultCommandFin = OperationEventManager.manager.HQFinlande.CommandAxe;
        //Centre
        defaultRavitailHQCentre = OperationEventManager.manager.GACentre.RavitailAxe;
        // Current supply is stored separately from the supply maximum, so ResetDifficulty restores
        // both.
        defaultCurrentRavitailHQCentre = OperationEventManager.manager.GACentre.CurrentRavitailAxe;
        //NORD
        defaultRavitailHQNord = OperationEventManager.manager.GANord.RavitailAxe;
        defaultCurrentRavitailHQNord = OperationEventManager.manager.GANord.CurrentRavitailAxe;
    }
    /// <summary>
    /// Undoes difficulty and balance changes. Every active Axe army's fatigue goes to
    /// defautScenarioGermanFatiguescore, each active Soviet army loses the recorded cohesion bonus,
    /// and every captured HQ field is written back. The HQ values come from the Start snapshot, so
    /// any of them that a scenario setting has changed since then, such as the fixed truck counts
    /// of the Moscow setting, also return to their Start values.
    /// </summary>
    public void ResetDifficulty () {
        // GetComponentsInChildren without arguments skips inactive objects, so armies disabled at
        // this moment keep their fatigue.
        foreach(ArmyStats army in GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>()){
            army.fatigue = defautScenarioGermanFatiguescore;
        }

        foreach(ArmyStats rusArmy in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>()){
            // Worked example with a bonus of 2: an army at cohesion 5 goes to 3, and an army at 1
            // drops to -1 and is clamped to 0.
            rusArmy.cohesion -= DifficultyRussianCohesionBonus;
            if(rusArmy.cohesion < 0)
                rusArmy.cohesion = 0;
        }

        //NORD
        OperationEventManager.manager.GANord.CamionsAxe = defaultCamionsAxeNord;
        // Remaining trucks are restored from their own snapshot, not copied from the restored
        // total.
        OperationEventManager.manager.GANord.CamionsAxeRestants = defaultCamionsRestantsAxeNord;
        //SUD
        OperationEventManager.manager.GASud.CamionsAxe = defaultCamionsAxeSud;
        OperationEventManager.manager.GASud.CamionsAxeRestants = defaultCamionsRestantsAxeSud;
        //CENTRE
        OperationEventManager.manager.GACentre.CamionsAxe = defaultCamionsAxeCentre;
        OperationEventManager.manager.GACentre.CamionsAxeRestants = defaultCamionsRestantsAxeCentre;
        //ROUM
        OperationEventManager.manager.GARoum.BaseCommandAxe = defaultBaseCommandRoum;
        OperationEventManager.manager.GARoum.CommandAxe = defaultCommandRoum;
        //CENTRE
        OperationEventManager.manager.GACentre.BaseCommandAxe = defaultBaseCommandCentre;
        OperationEventManager.manager.GACentre.CommandAxe = defaultCommandCentre;
        //SUD
        OperationEventManager.manager.GASud.BaseCommandAxe = defaultBaseCommandSud;
        OperationEventManager.manager.GASud.CommandAxe = defaultCommandSud;
        //FINLAnde
        OperationEventManager.manager.HQFinlande.BaseCommandAxe = defaultBaseCommandFin;
        OperationEventManager.manager.HQFinlande.CommandAxe = defaultCommandFin;
        //Centre
        OperationEventManager.manager.GACentre.RavitailAxe = defaultRavitailHQCentre;
        OperationEventManager.manager.GACentre.CurrentRavitailAxe = defaultCurrentRavitailHQCentre;
        //NORD
        OperationEventManager.manager.GANord.RavitailAxe = defaultRavitailHQNord;
        OperationEventManager.manager.GANord.CurrentRavitailAxe = defaultCurrentRavitailHQNord;
    }
    /// <summary>
    /// Strengthens the Axe HQs. It is used when a Soviet player picks hard, or when balance favours
    /// the Axe. Truck totals of Nord, Sud and Centre are doubled and their remaining counts
    /// refilled to the new total, and Centre and Sud each gain one command point. The changes are
    /// relative, so calls compound: two calls quadruple the trucks.
    /// </summary>
    private void hardForSoviet () {
        //NORD
        OperationEventManager.manager.GANord.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GANord.CamionsAxe * 2);
        // Refill: the remaining trucks are set equal to the new total, whatever had already been
        // used. The Ceil around an integer product changes nothing here; 30 trucks become exactly
        // 60.
        OperationEventManager.manager.GANord.CamionsAxeRestants = OperationEventManager.manager.GANord.CamionsAxe;
        //SUD
        OperationEventManager.manager.GASud.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GASud.CamionsAxe * 2);
        OperationEventManager.manager.GASud.CamionsAxeRestants = OperationEventManager.manager.GASud.CamionsAxe;
        //CENTRE
        OperationEventManager.manager.GACentre.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GACentre.CamionsAxe * 2);
        OperationEventManager.manager.GACentre.CamionsAxeRestants = OperationEventManager.manager.GACentre.CamionsAxe;
        /// Supplémentaires
        // 1 point en plus pour montrer que c'est tendu
        OperationEventManager.manager.GACentre.BaseCommandAxe += 1;
        // Current and base command rise together, so 3/3 becomes 4/4 and the extra point is usable
        // at once.
        OperationEventManager.manager.GACentre.CommandAxe += 1;
        //SUD
        OperationEventManager.manager.GASud.BaseCommandAxe += 1;
        OperationEventManager.manager.GASud.CommandAxe += 1;
    }

    /// <summary>
    /// Weakens the Axe side when an Axe player picks hard, or when balance favours the Soviets.
    /// Trucks are cut to 75% rounded up and refilled, Roum loses one command point, and every
    /// active Soviet army gains one cohesion point, capped at 6. The bonus is recorded so
    /// ResetDifficulty can remove it.
    /// </summary>
    private void hardForAxe () {
        //NORD
        OperationEventManager.manager.GANord.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GANord.CamionsAxe * 0.75f);
        // Worked example: 50 trucks × 0.75 = 37.5, rounded up to 38, and 75 becomes 57 (56.25
        // rounded up). Because of the rounding up, a count of 1 stays 1 and never reaches 0 this
        // way.
        OperationEventManager.manager.GANord.CamionsAxeRestants = OperationEventManager.manager.GANord.CamionsAxe;
        //SUD
        OperationEventManager.manager.GASud.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GASud.CamionsAxe * 0.75f);
        OperationEventManager.manager.GASud.CamionsAxeRestants = OperationEventManager.manager.GASud.CamionsAxe;
        //CENTRE
        OperationEventManager.manager.GACentre.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GACentre.CamionsAxe * 0.75f);
        OperationEventManager.manager.GACentre.CamionsAxeRestants = OperationEventManager.manager.GACentre.CamionsAxe;
        //ROUM
        OperationEventManager.manager.GARoum.BaseCommandAxe--;
        OperationEventManager.manager.GARoum.CommandAxe--;

        // The bonus is assigned, not added, so only the most recent Axe-side modifier's bonus is
        // remembered for ResetDifficulty to subtract.
        DifficultyRussianCohesionBonus = 1;
        //bonus de cohesion pour toutes les armées soviétiques
        foreach(ArmyStats rusArmy in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>()){
            rusArmy.cohesion += DifficultyRussianCohesionBonus;
            // Worked example: cohesion 5 plus 1 gives 6, which stays; 6 plus 1 gives 7, which is
            // clamped back to 6.
            if(rusArmy.cohesion > 6)
                rusArmy.cohesion = 6;
        }
    }

    /// <summary>
    /// Stronger Axe boost. Trucks are tripled and refilled, Centre and Sud gain 2 command, Roum
    /// gains 1, and the HQ supply of Centre and Nord rises by one, both maximum and current. Soviet
    /// cohesion and Axe fatigue are left alone, so DifficultyRussianCohesionBonus keeps whatever
    /// value it held before.
    /// </summary>
    private void harderForSoviet () {
        //NORD
        OperationEventManager.manager.GANord.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GANord.CamionsAxe * 3);
        // Worked example: 50 trucks become 150, and the remaining count is set to 150.
        OperationEventManager.manager.GANord.CamionsAxeRestants = OperationEventManager.manager.GANord.CamionsAxe;
        //SUD
        OperationEventManager.manager.GASud.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GASud.CamionsAxe * 3);
        OperationEventManager.manager.GASud.CamionsAxeRestants = OperationEventManager.manager.GASud.CamionsAxe;
        //CENTRE
        OperationEventManager.manager.GACentre.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GACentre.CamionsAxe * 3);
        OperationEventManager.manager.GACentre.CamionsAxeRestants = OperationEventManager.manager.GACentre.CamionsAxe;
        /// Supplémentaires
        // 1 point en plus pour montrer que c'est tendu
        OperationEventManager.manager.GACentre.BaseCommandAxe += 2;
        OperationEventManager.manager.GACentre.CommandAxe += 2;
        OperationEventManager.manager.GASud.BaseCommandAxe += 2;
        OperationEventManager.manager.GASud.CommandAxe += 2;

        //ROUM
        OperationEventManager.manager.GARoum.BaseCommandAxe += 1;
        // Roum gains command here, whereas both Axe-weakening methods take a point from it.
        OperationEventManager.manager.GARoum.CommandAxe += 1;

        //un ravitaillement HQ en plus
        OperationEventManager.manager.GACentre.RavitailAxe += 1;
        // The supply maximum and the current supply move together, so the extra point is available
        // at once. Sud's supply is not changed.
        OperationEventManager.manager.GACentre.CurrentRavitailAxe += 1;
        OperationEventManager.manager.GANord.RavitailAxe += 1;
        OperationEventManager.manager.GANord.CurrentRavitailAxe += 1;
    }

    /// <summary>
    /// Strongest Axe handicap. Trucks are halved, rounded up and refilled; Centre loses one HQ
    /// supply; Roum and Finland lose one command each. Every active Axe army takes five fatigue,
    /// and every active Soviet army gains two cohesion, capped at 6.
    /// </summary>
    private void harderForAxe () {
        //NORD
        OperationEventManager.manager.GANord.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GANord.CamionsAxe * 0.5f);
        // Worked example: 75 × 0.5 = 37.5, which rounds up to 38; 1 truck stays 1 because 0.5
        // rounds up.
        OperationEventManager.manager.GANord.CamionsAxeRestants = OperationEventManager.manager.GANord.CamionsAxe;
        //SUD
        OperationEventManager.manager.GASud.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GASud.CamionsAxe * 0.5f);
        OperationEventManager.manager.GASud.CamionsAxeRestants = OperationEventManager.manager.GASud.CamionsAxe;
        //CENTRE
        OperationEventManager.manager.GACentre.CamionsAxe = (int)Mathf.Ceil(OperationEventManager.manager.GACentre.CamionsAxe * 0.5f);
        OperationEventManager.manager.GACentre.CamionsAxeRestants = OperationEventManager.manager.GACentre.CamionsAxe;

        /// Supplémentaires
        //1 ravitaillements en moins HQ
        OperationEventManager.manager.GACentre.RavitailAxe -= 1;
        // Supply is reduced with no lower bound, so a supply of 0 becomes -1.
        OperationEventManager.manager.GACentre.CurrentRavitailAxe -= 1;
        //Moins de commandement Wehrmacht ROUM
        OperationEventManager.manager.GARoum.BaseCommandAxe -= 1;
        OperationEventManager.manager.GARoum.CommandAxe -= 1;
        //// Finlande
        OperationEventManager.manager.HQFinlande.BaseCommandAxe -= 1;
        OperationEventManager.manager.HQFinlande.CommandAxe -= 1;

        //de la fatigue pour toutes les armées germano-roumaines
        foreach(ArmyStats army in GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>()){
            // Fatigue is added with no cap. ResetDifficulty later sets each active Axe army to
            // defautScenarioGermanFatiguescore rather than subtracting these 5.
            army.fatigue += 5;
        }

        // Recorded for ResetDifficulty, which subtracts 2 from each active Soviet army and clamps
        // the result at 0.
        DifficultyRussianCohesionBonus = 2;
        //bonus de cohesion pour toutes les armées soviétiques
        foreach(ArmyStats rusArmy in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>()){
            // Worked example: cohesion 3 becomes 5, and cohesion 5 becomes 7, which is clamped to
            // 6.
            rusArmy.cohesion += DifficultyRussianCohesionBonus;
            if(rusArmy.cohesion > 6)
                rusArmy.cohesion = 6;
        }
    }

    /// <summary>
    /// Hard makes the game harder for the human's own side: an Axe player gets hardForAxe and a
    /// Soviet player gets hardForSoviet. In hot seat neither runs, and a campJoueur other than axe
    /// or rus also changes nothing. Every modifier works on current values, so this stacks with any
    /// balance already applied.
    /// </summary>
    public void SetDifficultyToHard () {
        if (Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat) {
            hardForAxe();
        }
        if (Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat) {
            hardForSoviet();
        }
    }

    /// <summary>
    /// Same selection as SetDifficultyToHard, using the stronger harderFor methods.
    /// </summary>
    public void SetDifficultyToHarder () {
        if (Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat) {
            harderForAxe();
        }
        if (Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat) {
            harderForSoviet();
        }
    }

    /* Balancing options (added later) */
    public void SetBalance(){
        // Unlike the difficulty setters, this ignores hot seat and the player's side. proAxe and
        // proAxeHeavy strengthen the Axe through the Soviet-hard methods, while proSoviet and
        // proSovietHeavy weaken it through the Axe-hard methods. Each call applies its change
        // again on top of the current values.
        switch (setup.selectedBalance) {
            case "proAxe":
                hardForSoviet ();
                break;

            case "proAxeHeavy":
                harderForSoviet ();
                break;

            case "proSoviet":
                hardForAxe ();
                break;

            case "proSovietHeavy":
                harderForAxe ();
                break;
        }
    }

    /* SCENARIOS - define start date, engaged units and active calques in the function bodies    */
    public void SetScenarioBarbarossa () {
        /* Clear play fields */
        UnsetAllOperations();
        UnaffectAllArmies();
        // The event lists are replaced by new empty lists before any event is added, so events
        // queued for a previously chosen scenario do not carry over.
        UnsetListsEvents();
        
        // DefaultBarbarossaSetting clears operations and assignments once more, then builds the
        // opening board. The side-specific method must come after it, because BarbarossaRus edits
        // the assignments it makes.
        DefaultBarbarossaSetting ();
        
        // The branches are exclusive: an Axe single-player start, a Soviet single-player start, or
        // the hot seat start when HotSeat is set. Outside hot seat, a campJoueur other than axe or
        // rus queues no events at all.
        if (Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat) {
			BarbarossaAxe();
		}
		else if(Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat) {
			BarbarossaRus();
		}

        if(Univers.univers.HotSeat){
            BarbarossaHotSeat();
        }
    }

    public void SetScenarioTyphoon () {
        /* Clear play fields */
        UnsetAllOperations();
        UnaffectAllArmies();
        UnsetListsEvents();
        
        // The three clearing calls run before TyphoonSetting, so every army it does not name ends
        // up with an empty operation string.
        TyphoonSetting ();
        
        if (Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat) {
			TyphoonAxe();
		}
		else if(Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat) {
			TyphoonRus();
		}

        if(Univers.univers.HotSeat){
            TyponHotSeat();
        }
    }

    public void SetScenarioMoscowCounterOffensive () {
        /* Clear play fields */
        UnsetAllOperations();
        UnaffectAllArmies();
        UnsetListsEvents();
        
        // Same order as the other setters: clear, build the board, then queue events for the
        // chosen side.
        MoscowCounterOffensiveSetting ();
        
        if (Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat) {
			MoscowCounterAxe();
		}
		else if (Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat) {
			MoscowCounterRus();
		}

        if(Univers.univers.HotSeat){
            MoscowCounterHotSeat();
        }
    }

    public void SetScenarioWinterOffensive () {
        /* Clear play fields */
        UnsetAllOperations();
        UnaffectAllArmies();
        UnsetListsEvents();
        
        // The winter offensive reuses the Moscow counter-offensive board. Only its events and the
        // Kharkov victory flag below differ.
        WinterOffensiveSetting ();
        
        if (Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat) {
			WinterOffensiveAxe();
		}
		else if (Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat) {
			WinterOffensiveRus();
		}

        if(Univers.univers.HotSeat){
            WinterOffensiveHotSeat();
        }
        // Set after the board is built, whatever the side or hot seat mode.
        Univers.univers.VCKharkov = true;
    }

    /// <summary>
    /// Runs exactly the steps of SetScenarioBarbarossa, with the same board and the same events; no
    /// step here tells the two apart.
    /// </summary>
    public void SetLongueCampagne () {
        /* Clear play fields */
        UnsetAllOperations();
        UnaffectAllArmies();
        UnsetListsEvents();
        
        DefaultBarbarossaSetting ();
        
        if (Univers.univers.campJoueur == "axe" && !Univers.univers.HotSeat) {
			BarbarossaAxe();
		}
		else if (Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat) {
			BarbarossaRus();
		}

        if(Univers.univers.HotSeat){
            BarbarossaHotSeat();
        }
    }

    /// <summary>
    /// Walks two levels under NextTurn.nexturn.OperationList: each child is treated as a panel, and
    /// each grandchild that carries OperationStats as an operation. Deeper objects and children
    /// without OperationStats are left as they are.
    /// </summary>
    private void UnsetAllOperations () {
        //dependiendo de la cantidad de paneles en scenario tendríamos que hacer una iteración para cada uno de ellos
        foreach (Transform listOpPanels in NextTurn.nexturn.OperationList.transform) {
            foreach (Transform operation in listOpPanels.transform) {
                var curOp = operation.GetComponent<OperationStats>();
                if (curOp != null) {
                    // Enumerating a Transform also visits inactive children, so operations that
                    // are already hidden are seen here but skipped by this check.
                    if(curOp.gameObject.activeSelf == true) {
                        curOp.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Empties the operation string of every army under ArmeesRusses and ArmeesAxe. Only operation
    /// is cleared; cohesion, fatigue, pinned, reserve and similar flags set by an earlier scenario
    /// remain. GetComponentsInChildren skips inactive objects, so disabled armies keep their old
    /// assignment.
    /// </summary>
    private void UnaffectAllArmies () {
        // Clear all unit OP assignations
        foreach(ArmyStats army in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>()){
            army.operation = "";
        }
        foreach(ArmyStats army in GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>()){
            army.operation = "";
        }
    }

    /// <summary>
    /// New List instances replace the old ones, so anything still holding a reference to the
    /// previous lists keeps their content. eventnbre is reset to 0 along with them.
    /// </summary>
    private void UnsetListsEvents () {
        // Clear event list
        EventsManager.manager.ListEventsRus = new List<string>();
        EventsManager.manager.ListEventsAxe = new List<string>();
        EventsManager.manager.eventnbre = 0;
    }

    /// <summary>
    /// Builds the opening Barbarossa board. It sets the German fatigue default to 0, hides every
    /// operation, shows the four opening offensives, unassigns every army and then places armies by
    /// name. Each GameObject.Find here must hit an active object; a missing or inactive one returns
    /// null, and the GetComponent call on it throws, stopping the rest of the setup.
    /// </summary>
    private void DefaultBarbarossaSetting () {
        defautScenarioGermanFatiguescore = 0;
        
        UnsetAllOperations();

        // Enable specific OP calques and units.
        OperationEventManager.manager.RoutedeMinsk.gameObject.SetActive(true);
        // These four operations are activated through OperationEventManager references rather than
        // by name, so they need not be active beforehand.
        OperationEventManager.manager.BaltiqueOffensive.gameObject.SetActive(true);
        OperationEventManager.manager.RoutedeKiev.gameObject.SetActive(true);
        OperationEventManager.manager.AuDelaDuPrut.gameObject.SetActive(true);

        UnaffectAllArmies();
        // Assign units to correct operations
        GameObject.Find("ru20R");

        /// Affectation aux Op
        GameObject.Find("18e").GetComponent<ArmyStats>().operation = "BalticOffensive1";
        GameObject.Find("16e").GetComponent<ArmyStats>().operation = "BalticOffensive1";
        GameObject.Find("Pz4").GetComponent<ArmyStats>().operation = "BalticOffensive1";
        GameObject.Find("mech12").GetComponent<ArmyStats>().operation = "BalticOffensive1";
        GameObject.Find("mech3").GetComponent<ArmyStats>().operation = "BalticOffensive1";
        // An operation's Axe and Soviet armies are marked with the same string; for example,
        // BalticOffensive1 is given to 18e and to DMB alike.
        GameObject.Find("DMB").GetComponent<ArmyStats>().operation = "BalticOffensive1"; // RUS ARMY
        GameObject.Find("ru8").GetComponent<ArmyStats>().operation = "BalticOffensive1"; // RUS ARMY
        GameObject.Find("ru27").GetComponent<ArmyStats>().operation = "BalticOffensive1"; // RUS ARMY
        GameObject.Find("ru11").GetComponent<ArmyStats>().operation = "BalticOffensive1"; // RUS ARMY
        GameObject.Find("forteressBaltique").GetComponent<ArmyStats>().operation = "BalticOffensive1"; // RUS ARMY

        /// OP "Route de Minsk"
        GameObject.Find("XXIIIe").GetComponent<ArmyStats>().operation = "GANord";
        // Some armies receive an HQ name such as GANord, GACentre or GASud instead of an operation
        // name. These strings match the scene object names that Tuto looks up.
        GameObject.Find("SD101").GetComponent<ArmyStats>().operation = "GANord";
        GameObject.Find("SSpolNord").GetComponent<ArmyStats>().operation = "GANord";
        GameObject.Find("Pz3").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("Pz2").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("9e").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("4e").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("ru3").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("ru10").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("ru4").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("nkvdouest").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("forteressouest").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("cav6").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("mech20").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("mech17").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("mech11").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("mech6").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        GameObject.Find("mech14").GetComponent<ArmyStats>().operation = "RouteDeMinsk";
        /// OP "Route de Kiev"
        GameObject.Find("SD102").GetComponent<ArmyStats>().operation = "GACentre";
        GameObject.Find("42ecorps").GetComponent<ArmyStats>().operation = "GACentre";
        GameObject.Find("6e").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("17e").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("Pz1").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("SLOV").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("ru5").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("ru6").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("cav5").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("ru26").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("ru12").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("mech22").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("mech15").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("mech4").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("mech8").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("mech9").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("mech19").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("mech24").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        GameObject.Find("forteressSudOuest").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        /// OP "Au dela du Prut"
        GameObject.Find("CRhun").GetComponent<ArmyStats>().operation = "GASud";
        GameObject.Find("SD103").GetComponent<ArmyStats>().operation = "GASud";
        GameObject.Find("SSpolSud").GetComponent<ArmyStats>().operation = "GASud";
        GameObject.Find("25divPzgr").GetComponent<ArmyStats>().operation = "GASud";
        GameObject.Find("16divPzgr").GetComponent<ArmyStats>().operation = "GASud";
        GameObject.Find("Roum_3").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("Roum_4").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("11e").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("2ecorpsroum").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("ru18").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("ru9").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("mech16").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("mech2").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("mech18").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        GameObject.Find("cav2").GetComponent<ArmyStats>().operation = "AcrossThePrut";
        /// OP "Isthmus de Carélie"
        GameObject.Find("1eCorps_Fin").GetComponent<ArmyStats>().operation = "IstmusCarelie";
        GameObject.Find("4eCorps_Fin").GetComponent<ArmyStats>().operation = "IstmusCarelie";
        GameObject.Find("forteressIsthme").GetComponent<ArmyStats>().operation = "IstmusCarelie";
        GameObject.Find("ru23").GetComponent<ArmyStats>().operation = "IstmusCarelie";
        /// OP "Carélie"
        GameObject.Find("Army_of_Karelia_Fin").GetComponent<ArmyStats>().operation = "Carelie";
        GameObject.Find("forteressNord").GetComponent<ArmyStats>().operation = "Carelie";
        GameObject.Find("ru7").GetComponent<ArmyStats>().operation = "Carelie";
        /// OP "Polarfuchs"
        GameObject.Find("3eCorps_Fin").GetComponent<ArmyStats>().operation = "Polarfuchs";
        GameObject.Find("SSnord").GetComponent<ArmyStats>().operation = "Polarfuchs";
        GameObject.Find("169div").GetComponent<ArmyStats>().operation = "Polarfuchs";
        GameObject.Find("ru122div").GetComponent<ArmyStats>().operation = "Polarfuchs";
        GameObject.Find("ru104div").GetComponent<ArmyStats>().operation = "Polarfuchs";
        GameObject.Find("ru54div").GetComponent<ArmyStats>().operation = "Polarfuchs";
        GameObject.Find("ru1tankdiv").GetComponent<ArmyStats>().operation = "Polarfuchs";
        /// OP "Platinfuchs"
        GameObject.Find("2eGebirdiv").GetComponent<ArmyStats>().operation = "Platinfuchs";
        GameObject.Find("3eGebirdiv").GetComponent<ArmyStats>().operation = "Platinfuchs";
        GameObject.Find("ru14div").GetComponent<ArmyStats>().operation = "Platinfuchs";
        GameObject.Find("ru52div").GetComponent<ArmyStats>().operation = "Platinfuchs";
        // 2eCorps_Fin goes to GAFinland, and TyphoonSetting assigns it the same way.
        GameObject.Find("2eCorps_Fin").GetComponent<ArmyStats>().operation = "GAFinland";
        /// OP "FRONT de Leningrad"
        GameObject.Find("mech10").GetComponent<ArmyStats>().operation = "FRONTNord";
        GameObject.Find("mech1").GetComponent<ArmyStats>().operation = "FRONTNord";
        /// OP FRONT de Moscou
        GameObject.Find("ru13").GetComponent<ArmyStats>().operation = "FRONTOuest";
        GameObject.Find("ru47corp").GetComponent<ArmyStats>().operation = "FRONTOuest";
        GameObject.Find("mech13").GetComponent<ArmyStats>().operation = "FRONTOuest";
        /// OP "FRONT Nord-Ouest"    
        GameObject.Find("ru22").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
        /// OP FRONT SUD-OUEST"   
        GameObject.Find("ru31corp").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
        GameObject.Find("ru36corp").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
        GameObject.Find("ru49corp").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
        GameObject.Find("ru55corp").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
        /// OP "FRONT SUD"
        GameObject.Find("ru2").GetComponent<ArmyStats>().operation = "FRONTSouth";
        /// OP "Siège d'Odessa"
        GameObject.Find("forteressOdessa").GetComponent<ArmyStats>().operation = "SiegeOdessa";
        GameObject.Find("MarinsOdessa").GetComponent<ArmyStats>().operation = "SiegeOdessa";
        /// OP "Vers Orel"
        GameObject.Find("ru33").GetComponent<ArmyStats>().operation = "VersOrel";
        /// OP "Kalinine" 
        GameObject.Find("Kalininragtag").GetComponent<ArmyStats>().operation = "Kalinine";
        /// OP "FRONTNW" 
        GameObject.Find("GOVatoutine").GetComponent<ArmyStats>().operation = "FRONTKalinine";
        /// OP "Moscou Nord" 
        GameObject.Find("cav16").GetComponent<ArmyStats>().operation = "MoscouNord";
        GameObject.Find("ru78div").GetComponent<ArmyStats>().operation = "MoscouNord";
        /// OP "Bataille de Moscou" 
        GameObject.Find("MilicesMoscou").GetComponent<ArmyStats>().operation = "BatailledeMoscou";
        /// OP "Sebastopol" 
        GameObject.Find("MarinsSebastopol").GetComponent<ArmyStats>().operation = "Sebastopol";
        /// OP "Orienanbaum" 
        GameObject.Find("MarinsOranienbaum").GetComponent<ArmyStats>().operation = "Orianenbaum";
        /// OP "Siège de Leningrad" 
        GameObject.Find("MarinsLeningrad").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        GameObject.Find("LANO4").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        /// OP "MoscowSud" 
        GameObject.Find("MilicesMoscouSud").GetComponent<ArmyStats>().operation = "MoscouSud";
        /// OP "FRONTMourmansk" 
        GameObject.Find("ru88div").GetComponent<ArmyStats>().operation = "FRONTMourmansk";
        // Every army not named in this method keeps the empty operation left by UnaffectAllArmies.
        GameObject.Find("MarinsMourmansk").GetComponent<ArmyStats>().operation = "FRONTMourmansk";
        // On vérifie les calques
        testCartes.manager.CheckAndSetMapStyles ();
    }

    /// <summary>
    /// Builds the Typhoon board on top of the state left by UnsetAllOperations. It sets the turn,
    /// date and victory flags, marks the finished opening operations at 100 progress and hides
    /// them, shows their progress layers, activates and configures the autumn operations, moves HQs
    /// and assigns armies. It then shifts command from Nord to Centre. These HQ changes are
    /// relative (+2 and -2), so the results depend on the values already present.
    /// </summary>
    private void TyphoonSetting() {
        Univers.univers.turnNumber = 14; // This must be the MAX VALUE OF THE OVERALL SETTING (Check EventsHistoriques.Moscou1)
        // The same localised date string goes to the in-game date panel and to the menu's date
        // text.
        NextTurn.nexturn.DatePanel.text = I18n.DisplayText("DateTyphoon0");
        MenuManager.menuManager.DateTmp.text = I18n.DisplayText("DateTyphoon0");
        defautScenarioGermanFatiguescore = 0;
        // Barbarie is set to 24, the same value the Moscow setting uses.
        Univers.univers.Barbarie = 24;

        // Victory counters
        Univers.univers.VCKiev = true;
        // The Kiev and Tallin victory flags start true. The Moscow setting does not touch either
        // of them.
        Univers.univers.VCTallin = true;

        // Zoom is set through the orthographic size, and the new position keeps the current z, so
        // the camera's depth is unchanged.
        Camera.main.orthographicSize = 4;
        Camera.main.transform.position = new Vector3(0, -0.75f, Camera.main.transform.position.z);

        // Enable specific calques.
        OperationEventManager.manager.FRONT_NORD.gameObject.SetActive(true);
        OperationEventManager.manager.FRONT_BRIANSK.gameObject.SetActive(true);
        OperationEventManager.manager.GA_FINLANDE.gameObject.SetActive(true);

        ///// EVENTs TRIGGERED: To check a mystery bug
        EventsManager.manager.LAF_Kaunas = true;
        EventsManager.manager.Evts_prisonniersRusses = true;
        EventsManager.manager.Evts_prisonniersRussesPoped = true;
        EventsManager.manager.Evts_Leviathans = true;
        EventsManager.manager.Evts_LVIV = true;
        EventsManager.manager.barbarie1 = true;
        EventsManager.manager.OumanOuKiev = true;
        OperationEventManager.manager.eventTyphoon = true;
        OperationEventManager.manager.eventbatailleSmolensk = true;
        OperationEventManager.manager.eventchoixLeningrad = true;
        Univers.univers.camionskaput = true;
        Univers.univers.cocktails = true;

        // Charge progression and hide Front 
        OperationEventManager.manager.RoutedeMinsk.progression = 100;
        // Finished operations get progression 100 before they are hidden, and their progress
        // layers are then turned on through the same references.
        OperationEventManager.manager.BaltiqueOffensive.progression = 100;
        OperationEventManager.manager.RoutedeKiev.progression = 100;
        OperationEventManager.manager.AuDelaDuPrut.progression = 100;

        OperationEventManager.manager.RouteDeLuga.progression = 100;
        OperationEventManager.manager.CampagneEstonie41.progression = 100;

        // New OP object
        OperationEventManager.manager.RouteSmolensk.progression = 100;

        OperationEventManager.manager.PrisedeKiev.progression = 100;
        OperationEventManager.manager.ToTheDniepr.progression = 100;
        OperationEventManager.manager.RouteDesna.progression = 100;
        OperationEventManager.manager.AcrossDesna.progression = 100;
        OperationEventManager.manager.ToLubny.progression = 100;
        OperationEventManager.manager.IsthmusKarelia.progression = 100;
        OperationEventManager.manager.Karelia.progression = 100;

        // Hide old objects    
        OperationEventManager.manager.RoutedeMinsk.gameObject.SetActive(false);
        // Deactivating these GameObjects leaves the progression values set above unchanged.
        OperationEventManager.manager.BaltiqueOffensive.gameObject.SetActive(false);
        OperationEventManager.manager.RoutedeKiev.gameObject.SetActive(false);
        OperationEventManager.manager.AuDelaDuPrut.gameObject.SetActive(false);
        
        // Show progress 10 calques for certain operations
        OperationEventManager.manager.RoutedeMinsk.CalqueProgress10.SetActive(true);
        // SetActive on a direct reference works even though the operation GameObject was just
        // deactivated. Whether a layer actually shows still depends on its own parents being
        // active.
        OperationEventManager.manager.BaltiqueOffensive.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.RoutedeKiev.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.AuDelaDuPrut.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.RouteDeLuga.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.CampagneEstonie41.CalqueProgress10.SetActive(true);

        OperationEventManager.manager.RouteSmolensk.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.PrisedeKiev.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.ToTheDniepr.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.RouteDesna.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.AcrossDesna.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.ToLubny.CalqueProgress10.SetActive(true);
        // Crimea gets CalqueProgress1 instead of CalqueProgress10; its progression is set to 5
        // further down.
        OperationEventManager.manager.Crimee.CalqueProgress1.SetActive(true);
        OperationEventManager.manager.IsthmusKarelia.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.Karelia.CalqueProgress10.SetActive(true);
        
        // Show relevant OPs
        OperationEventManager.manager.Demiansk.gameObject.SetActive(true);   
        // These operations are switched on for the autumn front. Any of them sitting under the
        // operation list were deactivated by UnsetAllOperations before this.
        OperationEventManager.manager.EncerclementLeningrad.gameObject.SetActive(true);   
        OperationEventManager.manager.Viazma.gameObject.SetActive(true);
        OperationEventManager.manager.Orel.gameObject.SetActive(true);
        OperationEventManager.manager.Svir.gameObject.SetActive(true);
        OperationEventManager.manager.LeningradNord.gameObject.SetActive(true);
        OperationEventManager.manager.Crimee.gameObject.SetActive(true);
        OperationEventManager.manager.BatailleKharkov.gameObject.SetActive(true);
        OperationEventManager.manager.SiegeOdessa.gameObject.SetActive(true);
        OperationEventManager.manager.Rostov.gameObject.SetActive(true);

        // Position HQs
        OperationEventManager.manager.HQBRIANSK.localPosition = new Vector3(8.228f, 0.948f, 0f);
        // Fixed local positions for the HQ markers. The Moscow setting uses the same values for
        // most of them, but moves HQNordOuest to y 4.4 and HQGASUDWEST to x 8.023.
        OperationEventManager.manager.HQNord.localPosition = new Vector3(1.380f, 3.92f, 0f);
        OperationEventManager.manager.HQNordOuest.localPosition = new Vector3(6.460f, 3.4f, 0f);
        OperationEventManager.manager.HQOuest.localPosition = new Vector3(7.38f, 2.24f, 0f);
        OperationEventManager.manager.HQFRONTSUD.localPosition = new Vector3(7.71f, -2.43f, 0f);
        OperationEventManager.manager.HQGASUDWEST.localPosition = new Vector3(7.023f, -0.02f, 0f);

        ////////////
        // OPs
        OperationEventManager.manager.Crimee.progression = 5;
        // Crimea becomes a breakthrough: type percee, with Percee shown and Front hidden. Each
        // type assignment in this class comes with the matching visibility changes, so a change to
        // one needs the other.
        OperationEventManager.manager.Crimee.fleuve = false;
        OperationEventManager.manager.Crimee.fortifications = true;
        OperationEventManager.manager.Crimee.LargeurFront = 1;
        OperationEventManager.manager.Crimee.type = "percee";
        OperationEventManager.manager.Crimee.Front.SetActive(false);
        OperationEventManager.manager.Crimee.Percee.SetActive(true);

        OperationEventManager.manager.SiegeOdessa.type = "percee";
        OperationEventManager.manager.SiegeOdessa.progression = 55;
        OperationEventManager.manager.SiegeOdessa.Percee.SetActive(true);
        OperationEventManager.manager.SiegeOdessa.Front.SetActive(false);

        // The Leningrad encirclement starts near completion at 95 and also shows its
        // CalqueProgress4 layer.
        OperationEventManager.manager.EncerclementLeningrad.progression = 95;
        OperationEventManager.manager.EncerclementLeningrad.type = "percee";
        OperationEventManager.manager.EncerclementLeningrad.Front.SetActive(false);
        OperationEventManager.manager.EncerclementLeningrad.Percee.SetActive(true);
        OperationEventManager.manager.EncerclementLeningrad.CalqueProgress4.SetActive(true);

        // Viazma and Orel become pockets: type kessel, with Kessel shown and Front hidden. Their
        // progression is not set here.
        OperationEventManager.manager.Viazma.type = "kessel";
        OperationEventManager.manager.Viazma.Front.SetActive(false);
        OperationEventManager.manager.Viazma.Kessel.SetActive(true);

        OperationEventManager.manager.Orel.type = "kessel";
        OperationEventManager.manager.Orel.Front.SetActive(false);
        OperationEventManager.manager.Orel.Kessel.SetActive(true);

        //////////
        // Units
        //DEMIANSK
        GameObject.Find("Pz39corps").GetComponent<ArmyStats>().operation = "Demiansk";
        GameObject.Find("16e").GetComponent<ArmyStats>().operation = "Demiansk";
        GameObject.Find("ru52").GetComponent<ArmyStats>().operation = "Demiansk";
        GameObject.Find("ru11").GetComponent<ArmyStats>().operation = "Demiansk";
        GameObject.Find("ru34").GetComponent<ArmyStats>().operation = "Demiansk";
        GameObject.Find("ru27").GetComponent<ArmyStats>().operation = "Demiansk";
        // Encerclement Leningrad
        //AXE
        GameObject.Find("28ecorpsSept41").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        // Fatigue 8 is written directly. ResetDifficulty would replace it with
        // defautScenarioGermanFatiguescore, which is 0 in this scenario.
        GameObject.Find("28ecorpsSept41").GetComponent<ArmyStats>().fatigue = 8;
        GameObject.Find("50ecorps").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        GameObject.Find("50ecorps").GetComponent<ArmyStats>().fatigue = 8;
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().fatigue = 8;
        GameObject.Find("36ecorps").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        GameObject.Find("36ecorps").GetComponent<ArmyStats>().fatigue = 8;
        //RUS
        GameObject.Find("AZUL").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        GameObject.Find("ru54").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        GameObject.Find("ru55").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        GameObject.Find("ru8").GetComponent<ArmyStats>().operation = "EncerclementLeningrad";
        // Siege Leningrad
        GameObject.Find("MarinsLeningrad").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        GameObject.Find("LANO4").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        // Oranienbaum
        GameObject.Find("MarinsOranienbaum").GetComponent<ArmyStats>().operation = "Orianenbaum";
       // Leningrad Nord
        GameObject.Find("ru23").GetComponent<ArmyStats>().operation = "LeningradNord";
        GameObject.Find("ru42").GetComponent<ArmyStats>().operation = "LeningradNord";
        GameObject.Find("1eCorps_Fin").GetComponent<ArmyStats>().operation = "LeningradNord";
        GameObject.Find("4eCorps_Fin").GetComponent<ArmyStats>().operation = "LeningradNord";
        // RouteV iazma
          //AXE
        GameObject.Find("9eSept41").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("4eSept41").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        //RUS
        GameObject.Find("ru22").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru29").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru30").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru19").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru16").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru20").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru24").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        // ru24, ru43, ru50 and ru13 are marked reconnu with exposed flanks, and ru43 and ru50 are
        // also pinned. ru31, ru49, ru32 and ru33 are put in reserve.
        GameObject.Find("ru24").GetComponent<ArmyStats>().reconnu = true;
        GameObject.Find("ru24").GetComponent<ArmyStats>().flancsExposes = true;
        GameObject.Find("ru31").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru31").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru49").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru49").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru32").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru32").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru43").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru43").GetComponent<ArmyStats>().pinned = true;
        GameObject.Find("ru43").GetComponent<ArmyStats>().reconnu = true;
        GameObject.Find("ru43").GetComponent<ArmyStats>().flancsExposes = true;
        GameObject.Find("ru33").GetComponent<ArmyStats>().operation = "RoutedeViazma";
        GameObject.Find("ru33").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru33").GetComponent<ArmyStats>().pinned = true;
        //// Vers Orel
        //AXE
        GameObject.Find("2eSept41").GetComponent<ArmyStats>().operation = "VersOrel";
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().operation = "VersOrel";
        //RUS
        GameObject.Find("ru50").GetComponent<ArmyStats>().operation = "VersOrel";
        GameObject.Find("ru50").GetComponent<ArmyStats>().pinned = true;
        GameObject.Find("ru50").GetComponent<ArmyStats>().reconnu = true;
        GameObject.Find("ru50").GetComponent<ArmyStats>().flancsExposes = true;
        GameObject.Find("ru3").GetComponent<ArmyStats>().operation = "VersOrel";
        GameObject.Find("ru13").GetComponent<ArmyStats>().operation = "VersOrel";
        GameObject.Find("ru13").GetComponent<ArmyStats>().reconnu = true;
        GameObject.Find("ru13").GetComponent<ArmyStats>().flancsExposes = true;
        // Svir
        GameObject.Find("Army_of_Karelia_Fin").GetComponent<ArmyStats>().operation = "Svir";
        GameObject.Find("ru4").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        // Crimee
        //AXE
        GameObject.Find("11eSept41").GetComponent<ArmyStats>().operation = "Crimee";
        GameObject.Find("Roum_3").GetComponent<ArmyStats>().operation = "Crimee";
        //RUS
        GameObject.Find("ru51").GetComponent<ArmyStats>().operation = "Crimee";
        GameObject.Find("cav51").GetComponent<ArmyStats>().operation = "Crimee";
        GameObject.Find("CrimeanRifles").GetComponent<ArmyStats>().operation = "Crimee";
        // Odessa
        GameObject.Find("Roum_4").GetComponent<ArmyStats>().operation = "SiegeOdessa";
        // Roum_4 is dug in with defence in depth, and its reserve flag is explicitly set to false.
        GameObject.Find("Roum_4").GetComponent<ArmyStats>().retranchement = true;
        GameObject.Find("Roum_4").GetComponent<ArmyStats>().defenseProfondeur = true;
        GameObject.Find("Roum_4").GetComponent<ArmyStats>().reserve = false;
        GameObject.Find("Armeecotiere").GetComponent<ArmyStats>().operation = "SiegeOdessa";
        GameObject.Find("MarinsOdessa").GetComponent<ArmyStats>().operation = "SiegeOdessa";
        // Kharkhov
        //AXE
        GameObject.Find("6eSept41").GetComponent<ArmyStats>().operation = "BatailleKharkhov";
        //RUS
        GameObject.Find("ru38").GetComponent<ArmyStats>().operation = "BatailleKharkhov";
        GameObject.Find("ru6").GetComponent<ArmyStats>().operation = "BatailleKharkhov";
        GameObject.Find("ru40").GetComponent<ArmyStats>().operation = "BatailleKharkhov";
        GameObject.Find("ru21").GetComponent<ArmyStats>().operation = "BatailleKharkhov";
        //Rostov
        //AXE
        GameObject.Find("17eSept41").GetComponent<ArmyStats>().operation = "Rostov";
        GameObject.Find("Pz1").GetComponent<ArmyStats>().operation = "Rostov";
        // The fourth split-army slot of Pz1 is emptied before populateListArmeesSplitees runs, so
        // the rebuilt list is made without it. Reversing the two lines would rebuild the list from
        // the old slot.
        GameObject.Find("Pz1").GetComponent<ArmyStats>().ArmeeSplitee4 = null;
        GameObject.Find("Pz1").GetComponent<ArmyStats>().populateListArmeesSplitees();
        // Retire Typon points
        GameObject.Find("Pz1").GetComponent<ArmyStats>().manpowerMax--;
        // Maximum and current manpower and trucks of Pz1 each drop by one. The changes are
        // relative, so running this setting twice in one session removes two of each.
        GameObject.Find("Pz1").GetComponent<ArmyStats>().manpower--;
        GameObject.Find("Pz1").GetComponent<ArmyStats>().camionsMax--;
        GameObject.Find("Pz1").GetComponent<ArmyStats>().camions--;
        GameObject.Find("CRhun").GetComponent<ArmyStats>().operation = "Rostov";
        GameObject.Find("SLOV").GetComponent<ArmyStats>().operation = "Rostov";
        GameObject.Find("IEC").GetComponent<ArmyStats>().operation = "Rostov";
        GameObject.Find("IEC2").GetComponent<ArmyStats>().operation = "Rostov";
        //RUS
        GameObject.Find("ru12").GetComponent<ArmyStats>().operation = "Rostov";
        GameObject.Find("ru18").GetComponent<ArmyStats>().operation = "Rostov";
        GameObject.Find("ru37").GetComponent<ArmyStats>().operation = "Rostov";
        GameObject.Find("ru9").GetComponent<ArmyStats>().operation = "Rostov";
        // Finlande
        GameObject.Find("2eCorps_Fin").GetComponent<ArmyStats>().operation = "GAFinland";
        // Kalinine
        GameObject.Find("Kalininragtag").GetComponent<ArmyStats>().operation = "Kalinine";
        GameObject.Find("GOVatoutine").GetComponent<ArmyStats>().operation = "FRONTKalinine";
        // Moscou Nord
        GameObject.Find("cav16").GetComponent<ArmyStats>().operation = "MoscouNord";
        GameObject.Find("ru78div").GetComponent<ArmyStats>().operation = "MoscouNord";
        // Bataille de Moscou
        GameObject.Find("MilicesMoscou").GetComponent<ArmyStats>().operation = "BatailledeMoscou";
        // Sebastopol
        GameObject.Find("MarinsSebastopol").GetComponent<ArmyStats>().operation = "Sebastopol";
        // Orienanbaum
        GameObject.Find("MarinsOranienbaum").GetComponent<ArmyStats>().operation = "Orianenbaum";
        // Siège de Leningrad
        GameObject.Find("MarinsLeningrad").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        GameObject.Find("LANO4").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        // Moscou Sud
        GameObject.Find("MilicesMoscouSud").GetComponent<ArmyStats>().operation = "MoscouSud";
        //AXE
        GameObject.Find("SD102").GetComponent<ArmyStats>().operation = "GACentre";
        // SD102 and 42ecorps are placed under GACentre, as in the Barbarossa setup.
        GameObject.Find("42ecorps").GetComponent<ArmyStats>().operation = "GACentre";

        ////////////
        //REGLAGES SCENARIOS
        OperationEventManager.manager.FRONT_SW.Image_etap0 = OperationEventManager.manager.FRONT_SW.Image_etap1;
        /// Renforts
        OperationEventManager.manager.GACentre.BaseCommandAxe += 2;
        // Worked example: if GACentre had 4 command, it becomes 6, and a GANord at 4 becomes 2,
        // with base and current changing together. A later ResetDifficulty restores GACentre's
        // command from the Start snapshot, but not GANord's, which getDefaultDifficultySettings
        // never captures.
        OperationEventManager.manager.GACentre.CommandAxe += 2;
        OperationEventManager.manager.GANord.BaseCommandAxe -= 2;
        OperationEventManager.manager.GANord.CommandAxe -= 2;
        // On vérifie les calques
        testCartes.manager.CheckAndSetMapStyles ();
    }

    /// <summary>
    /// Builds the December board, which is also used by the winter offensive. It sets turn 24 and
    /// its date, marks most opening and autumn operations finished, and shows the winter
    /// counter-offensives under snow and extreme cold. Soviet fronts and Axe army groups get fixed
    /// command, air and truck values, and armies are placed with worn-down stats. Unlike in
    /// TyphoonSetting, the HQ values here are absolute, so they do not depend on what the scene
    /// held before.
    /// </summary>
    private void MoscowCounterOffensiveSetting() {
        // Turn 24, against 14 in TyphoonSetting.
        Univers.univers.turnNumber = 24; // This must be the MAX VALUE OF THE OVERALL SETTING (Check EventsHistoriques.Moscou1)        
        NextTurn.nexturn.DatePanel.text = I18n.DisplayText("DateBarbarosa24");
        MenuManager.menuManager.DateTmp.text = I18n.DisplayText("DateBarbarosa24");
        defautScenarioGermanFatiguescore = 0;
        Univers.univers.Barbarie = 24;

        // A wider view than Typhoon: orthographic size 5 against 4, centred at x 1 and y -0.4.
        Camera.main.orthographicSize = 5;
        Camera.main.transform.position = new Vector3(1, -0.4f, Camera.main.transform.position.z);

        // Enable specific calques.
        OperationEventManager.manager.FRONT_NORD.gameObject.SetActive(true);
        // FRONT_KALININE is enabled here. GA_FINLANDE, which TyphoonSetting enables, is not.
        OperationEventManager.manager.FRONT_BRIANSK.gameObject.SetActive(true);
        OperationEventManager.manager.FRONT_KALININE.gameObject.SetActive(true);

        ///// EVENTs TRIGGERED: To check a mystery bug
        EventsManager.manager.LAF_Kaunas = true;
        EventsManager.manager.Evts_prisonniersRusses = true;
        EventsManager.manager.Evts_prisonniersRussesPoped = true;
        EventsManager.manager.Evts_Leviathans = true;
        EventsManager.manager.Evts_LVIV = true;
        EventsManager.manager.barbarie1 = true;
        EventsManager.manager.OumanOuKiev = true;
        // Compared with the Typhoon list, two more flags are set here: PremiereNeige and
        // evtKalinine.
        EventsManager.manager.PremiereNeige = true;
        EventsManager.manager.evtKalinine = true;
        OperationEventManager.manager.eventTyphoon = true;
        OperationEventManager.manager.eventbatailleSmolensk = true;
        OperationEventManager.manager.eventchoixLeningrad = true;
        Univers.univers.camionskaput = true;
        Univers.univers.cocktails = true;

        // Charge progression and hide Front 
        OperationEventManager.manager.BaltiqueOffensive.progression = 100;
        OperationEventManager.manager.RouteDeLuga.progression = 100;
        OperationEventManager.manager.CampagneEstonie41.progression = 100;
        OperationEventManager.manager.EncerclementLeningrad.progression = 100;
        OperationEventManager.manager.RoutedeMinsk.progression = 100;
        OperationEventManager.manager.RouteSmolensk.progression = 100;
        OperationEventManager.manager.Viazma.progression = 100;
        OperationEventManager.manager.Mojaisk.progression = 100;
        OperationEventManager.manager.RoutedeKiev.progression = 100;
        OperationEventManager.manager.AuDelaDuPrut.progression = 100;
        OperationEventManager.manager.PrisedeKiev.progression = 100;
        OperationEventManager.manager.Orel.progression = 100;
        OperationEventManager.manager.BatailleKharkov.progression = 100;
        OperationEventManager.manager.SiegeOdessa.progression = 100;
        OperationEventManager.manager.ToTheDniepr.progression = 100;
        OperationEventManager.manager.RouteDesna.progression = 100;
        OperationEventManager.manager.AcrossDesna.progression = 100;
        OperationEventManager.manager.ToLubny.progression = 100;
        OperationEventManager.manager.IsthmusKarelia.progression = 100;
        OperationEventManager.manager.Karelia.progression = 100;

        // Hide old objects    
        OperationEventManager.manager.RoutedeMinsk.gameObject.SetActive(false);
        OperationEventManager.manager.BaltiqueOffensive.gameObject.SetActive(false);
        OperationEventManager.manager.RoutedeKiev.gameObject.SetActive(false);
        OperationEventManager.manager.AuDelaDuPrut.gameObject.SetActive(false);
        
        // Show progress 10 calques for certain operations
        OperationEventManager.manager.RoutedeMinsk.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.BaltiqueOffensive.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.RoutedeKiev.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.AuDelaDuPrut.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.RouteDeLuga.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.CampagneEstonie41.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.RouteSmolensk.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.PrisedeKiev.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.ToTheDniepr.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.RouteDesna.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.AcrossDesna.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.ToLubny.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.Viazma.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.Mojaisk.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.EncerclementLeningrad.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.Orel.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.BatailleKharkov.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.Demiansk.CalqueProgress10.SetActive(true);
        // RollBackFromRostov shows CalqueProgress0_OpeRus, a layer no other operation uses in this
        // class.
        OperationEventManager.manager.RollBackFromRostov.CalqueProgress0_OpeRus.SetActive(true);
        OperationEventManager.manager.Crimee.CalqueProgress1.SetActive(true);
        OperationEventManager.manager.IsthmusKarelia.CalqueProgress10.SetActive(true);
        OperationEventManager.manager.Karelia.CalqueProgress10.SetActive(true);
        
        // Show relevant OPs
        OperationEventManager.manager.ContreOffensiveDemiansk.gameObject.SetActive(true);  
        OperationEventManager.manager.TikhvineSvir.gameObject.SetActive(true);  
        OperationEventManager.manager.Kalinine.gameObject.SetActive(true);
        OperationEventManager.manager.PushMojaisk.gameObject.SetActive(true);
        OperationEventManager.manager.SiegeLeningrad.gameObject.SetActive(true);
        OperationEventManager.manager.Oranienbaum.gameObject.SetActive(true);
        OperationEventManager.manager.ContreOffensiveOkaDon.gameObject.SetActive(true);
        OperationEventManager.manager.RollBackFromRostov.gameObject.SetActive(true);
        OperationEventManager.manager.ContreOffensiveKharkov.gameObject.SetActive(true);

        // Position HQs
        OperationEventManager.manager.HQBRIANSK.localPosition = new Vector3(8.228f, 0.948f, 0f);
        OperationEventManager.manager.HQNord.localPosition = new Vector3(1.380f, 3.92f, 0f);
        OperationEventManager.manager.HQNordOuest.localPosition = new Vector3(6.460f, 4.4f, 0f);
        OperationEventManager.manager.HQKALININE.localPosition = new Vector3(6.72f, 3.161f, 0f);
        OperationEventManager.manager.HQOuest.localPosition = new Vector3(7.38f, 2.24f, 0f);
        OperationEventManager.manager.HQFRONTSUD.localPosition = new Vector3(7.71f, -2.43f, 0f);
        OperationEventManager.manager.HQGASUDWEST.localPosition = new Vector3(8.023f, -0.02f, 0f);

        ////////////
        // OPs
        // Axe
        OperationEventManager.manager.ContreOffensiveDemiansk.GArus = OperationEventManager.manager.FRONT_NW;
        // The GArus field of each of these two operations is pointed at a Soviet front object by
        // reference.
        OperationEventManager.manager.TikhvineSvir.GArus = OperationEventManager.manager.FRONT_NORD;
        // The first-stage image of FRONT_SW is replaced by its second-stage image, as
        // TyphoonSetting also does.
        OperationEventManager.manager.FRONT_SW.Image_etap0 = OperationEventManager.manager.FRONT_SW.Image_etap1;

        // RUS
        OperationEventManager.manager.FRONT_NORD.BaseCommandRus = 3;
        // Soviet fronts get command and aircraft as matching base/current and total/remaining
        // pairs, so each starts with everything available. FRONT_SW is left with 1 command and no
        // aircraft.
        OperationEventManager.manager.FRONT_NORD.CommandRus = 3;
        OperationEventManager.manager.FRONT_NORD.AvionsRus = 1;
        OperationEventManager.manager.FRONT_NORD.AvionsRusRestants = 1;
        OperationEventManager.manager.FRONT_NW.BaseCommandRus = 3;
        OperationEventManager.manager.FRONT_NW.CommandRus = 3;
        OperationEventManager.manager.FRONT_NW.AvionsRus = 2;
        OperationEventManager.manager.FRONT_NW.AvionsRusRestants = 2;
        OperationEventManager.manager.FRONT_KALININE.BaseCommandRus = 3;
        OperationEventManager.manager.FRONT_KALININE.CommandRus = 3;
        OperationEventManager.manager.FRONT_KALININE.AvionsRus = 2;
        OperationEventManager.manager.FRONT_KALININE.AvionsRusRestants = 2;
        OperationEventManager.manager.FRONT_WEST.BaseCommandRus = 6;
        OperationEventManager.manager.FRONT_WEST.CommandRus = 6;
        OperationEventManager.manager.FRONT_WEST.AvionsRus = 3;
        OperationEventManager.manager.FRONT_WEST.AvionsRusRestants = 3;
        OperationEventManager.manager.FRONT_BRIANSK.BaseCommandRus = 4;
        OperationEventManager.manager.FRONT_BRIANSK.CommandRus = 4;
        OperationEventManager.manager.FRONT_BRIANSK.AvionsRus = 2;
        OperationEventManager.manager.FRONT_BRIANSK.AvionsRusRestants = 2;
        OperationEventManager.manager.FRONT_SW.BaseCommandRus = 1;
        OperationEventManager.manager.FRONT_SW.CommandRus = 1;
        OperationEventManager.manager.FRONT_SW.AvionsRus = 0;
        OperationEventManager.manager.FRONT_SW.AvionsRusRestants = 0;
        OperationEventManager.manager.FRONT_SUD.BaseCommandRus = 2;
        OperationEventManager.manager.FRONT_SUD.CommandRus = 2;
        OperationEventManager.manager.FRONT_SUD.AvionsRus = 2;
        OperationEventManager.manager.FRONT_SUD.AvionsRusRestants = 2;

        // AXE
        OperationEventManager.manager.GANord.BaseCommandAxe = 3;
        // The Axe army groups get fixed values. Trucks are Nord 50, Centre 75 and Sud 100, with
        // remaining equal to total, and RenfortsManpower is set to 0 for all three.
        OperationEventManager.manager.GANord.CommandAxe = 3;
        OperationEventManager.manager.GANord.AvionsAxe = 2;
        OperationEventManager.manager.GANord.AvionsAxeRestants = 2;
        OperationEventManager.manager.GANord.RenfortsManpower = 0;
        OperationEventManager.manager.GANord.CamionsAxeRestants = 50;
        // Worked example with difficulty applied afterwards: hardForAxe turns 50/75/100 into
        // 38/57/75, and harderForSoviet into 150/225/300. ResetDifficulty instead writes back the
        // Start snapshot, not these values.
        OperationEventManager.manager.GANord.CamionsAxe = 50;
        OperationEventManager.manager.GACentre.BaseCommandAxe = 4;
        OperationEventManager.manager.GACentre.CommandAxe = 4;
        OperationEventManager.manager.GACentre.AvionsAxe = 2;
        OperationEventManager.manager.GACentre.AvionsAxeRestants = 2;
        OperationEventManager.manager.GACentre.RenfortsManpower = 0;
        OperationEventManager.manager.GACentre.CamionsAxeRestants = 75;
        OperationEventManager.manager.GACentre.CamionsAxe = 75;
        OperationEventManager.manager.GASud.BaseCommandAxe = 3;
        OperationEventManager.manager.GASud.CommandAxe = 3;
        OperationEventManager.manager.GASud.AvionsAxe = 4;
        OperationEventManager.manager.GASud.AvionsAxeRestants = 4;
        OperationEventManager.manager.GASud.RenfortsManpower = 0;
        OperationEventManager.manager.GASud.CamionsAxeRestants = 100;
        OperationEventManager.manager.GASud.CamionsAxe = 100;

        
        // TikhvineSvir starts half done as a breakthrough, with its river and marsh terrain flags
        // cleared.
        OperationEventManager.manager.TikhvineSvir.progression = 50;
        OperationEventManager.manager.TikhvineSvir.CalqueProgress1.SetActive(true);
        OperationEventManager.manager.TikhvineSvir.type = "percee";
        OperationEventManager.manager.TikhvineSvir.riviere = false;
        OperationEventManager.manager.TikhvineSvir.marais = false;
        OperationEventManager.manager.TikhvineSvir.Front.SetActive(false);
        OperationEventManager.manager.TikhvineSvir.Percee.SetActive(true);

        OperationEventManager.manager.Kalinine.progression = 50;
        OperationEventManager.manager.Kalinine.CalqueProgress1.SetActive(true);
        OperationEventManager.manager.Kalinine.type = "percee";
        OperationEventManager.manager.Kalinine.Front.SetActive(false);
        OperationEventManager.manager.Kalinine.Percee.SetActive(true);

        // OkaDon and RollBackFromRostov both start at 10 as assaults. The first clears riviere and
        // urban combat, the second clears fleuve and urban combat, and only OkaDon shows
        // CalqueProgress1.
        OperationEventManager.manager.ContreOffensiveOkaDon.progression = 10;
        OperationEventManager.manager.ContreOffensiveOkaDon.CalqueProgress1.SetActive(true);
        OperationEventManager.manager.ContreOffensiveOkaDon.type = "assaut";
        OperationEventManager.manager.ContreOffensiveOkaDon.riviere = false;
        OperationEventManager.manager.ContreOffensiveOkaDon.combatsurbains = false;
        OperationEventManager.manager.ContreOffensiveOkaDon.Front.SetActive(false);
        OperationEventManager.manager.ContreOffensiveOkaDon.Assaut.SetActive(true);

        OperationEventManager.manager.RollBackFromRostov.progression = 10;
        OperationEventManager.manager.RollBackFromRostov.type = "assaut";
        OperationEventManager.manager.RollBackFromRostov.fleuve = false;
        OperationEventManager.manager.RollBackFromRostov.combatsurbains = false;
        OperationEventManager.manager.RollBackFromRostov.Front.SetActive(false);
        OperationEventManager.manager.RollBackFromRostov.Assaut.SetActive(true);

        // Order matters: the original Front is hidden through the old reference first, then the
        // alternative start object is shown and becomes the operation's Front. Swapping the steps
        // would hide the new object instead. After the swap, any later SetActive on
        // ContreOffensiveKharkov.Front acts on the alternative object.
        OperationEventManager.manager.ContreOffensiveKharkov.Front.SetActive(false);
        OperationEventManager.manager.AlternativeStartContreOffKharkov.SetActive(true);
        OperationEventManager.manager.ContreOffensiveKharkov.Front = OperationEventManager.manager.AlternativeStartContreOffKharkov;

        // The operations listed get both neige and extremcold. RollBackFromRostov gets only neige,
        // and ContreOffensiveKharkov gets neither.
        OperationEventManager.manager.TikhvineSvir.neige = true;
        OperationEventManager.manager.TikhvineSvir.extremcold = true;
        OperationEventManager.manager.Kalinine.neige = true;
        OperationEventManager.manager.Kalinine.extremcold = true;
        OperationEventManager.manager.ContreOffensiveOkaDon.neige = true;
        OperationEventManager.manager.ContreOffensiveOkaDon.extremcold = true;
        OperationEventManager.manager.RollBackFromRostov.neige = true;
        OperationEventManager.manager.PushMojaisk.neige = true;
        OperationEventManager.manager.PushMojaisk.extremcold = true;
        OperationEventManager.manager.SiegeLeningrad.neige = true;
        OperationEventManager.manager.SiegeLeningrad.extremcold = true;
        OperationEventManager.manager.Oranienbaum.neige = true;
        OperationEventManager.manager.Oranienbaum.extremcold = true;
        OperationEventManager.manager.ContreOffensiveDemiansk.neige = true;
        OperationEventManager.manager.ContreOffensiveDemiansk.extremcold = true;

        //////////
        // Units
        //Contre offensive Demiansk
        //AXE
        GameObject.Find("16e").GetComponent<ArmyStats>().operation = "ContreOffensiveDemiansk";
        // Armies here get absolute values for fatigue, cohesion, manpower and supply, which
        // overwrite whatever each army held. ResetDifficulty would later set the fatigue of every
        // active Axe army back to 0.
        GameObject.Find("16e").GetComponent<ArmyStats>().fatigue = 20;
        GameObject.Find("16e").GetComponent<ArmyStats>().Etire = true;
        GameObject.Find("16e").GetComponent<ArmyStats>().cohesion = 4; //SURPRISE
        GameObject.Find("16e").GetComponent<ArmyStats>().herisson = true;
        //RUS
        GameObject.Find("ru11").GetComponent<ArmyStats>().operation = "ContreOffensiveDemiansk";
        GameObject.Find("ru11").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru34").GetComponent<ArmyStats>().operation = "ContreOffensiveDemiansk";
        GameObject.Find("ru34").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru3S").GetComponent<ArmyStats>().operation = "ContreOffensiveDemiansk";
        //Kalinine
        //AXE
        GameObject.Find("9eSept41").GetComponent<ArmyStats>().operation = "Kalinine";
        GameObject.Find("9eSept41").GetComponent<ArmyStats>().fatigue = 22;
        GameObject.Find("9eSept41").GetComponent<ArmyStats>().cohesion = 4;
        GameObject.Find("9eSept41").GetComponent<ArmyStats>().manpower = 8;
        //RUS
        GameObject.Find("ru31").GetComponent<ArmyStats>().operation = "Kalinine";
        GameObject.Find("ru31").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru29").GetComponent<ArmyStats>().operation = "Kalinine";
        GameObject.Find("ru29").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru39").GetComponent<ArmyStats>().operation = "Kalinine";
        GameObject.Find("ru22").GetComponent<ArmyStats>().operation = "Kalinine";
        GameObject.Find("ru22").GetComponent<ArmyStats>().fatigue = 10;
        //PushMojaisk
        //AXE
        GameObject.Find("4eSept41").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("4eSept41").GetComponent<ArmyStats>().fatigue = 25;
        GameObject.Find("4eSept41").GetComponent<ArmyStats>().cohesion = 3;
        GameObject.Find("4eSept41").GetComponent<ArmyStats>().manpower = 5;
        GameObject.Find("4eSept41").GetComponent<ArmyStats>().ravitaillementMunitions = 1;
        GameObject.Find("4eSept41").GetComponent<ArmyStats>().ravitaillementEssence = 0;
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().fatigue = 25;
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().cohesion = 3;
        // The two panzer groups are cut to 2 panzers, marked Trainard and Etire, and left with no
        // ammunition or fuel.
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().panzers = 2;
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().Trainard = true;
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().Etire = true;
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().ravitaillementMunitions = 0;
        GameObject.Find("Pz4Sept41").GetComponent<ArmyStats>().ravitaillementEssence = 0;
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().fatigue = 25;
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().cohesion = 3;
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().panzers = 2;
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().Trainard = true;
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().Etire = true;
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().ravitaillementMunitions = 0;
        GameObject.Find("Pz3Sept41").GetComponent<ArmyStats>().ravitaillementEssence = 0;
        //RUS
        GameObject.Find("ru30").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("ru30").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru1S").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("ru1S").GetComponent<ArmyStats>().fatigue = 5;
        GameObject.Find("ru20").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("ru20").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru16R").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("ru16R").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru5R").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("ru5R").GetComponent<ArmyStats>().fatigue = 18;
        GameObject.Find("ru33").GetComponent<ArmyStats>().operation = "PushMojaisk";
        GameObject.Find("ru43").GetComponent<ArmyStats>().operation = "PushMojaisk";
        //Siege de LENINGRAD
        //AXE
        GameObject.Find("50ecorps").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        GameObject.Find("50ecorps").GetComponent<ArmyStats>().retranchement = true;
        GameObject.Find("50ecorps").GetComponent<ArmyStats>().fatigue = 5;
        GameObject.Find("28ecorpsSept41").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        GameObject.Find("28ecorpsSept41").GetComponent<ArmyStats>().retranchement = true;
        GameObject.Find("28ecorpsSept41").GetComponent<ArmyStats>().fatigue = 5;
        // 26ecorpsDec41 and FJ1 are placed under the GANord HQ name rather than an operation.
        GameObject.Find("26ecorpsDec41").GetComponent<ArmyStats>().operation = "GANord";
        GameObject.Find("26ecorpsDec41").GetComponent<ArmyStats>().fatigue = 5;
        GameObject.Find("FJ1").GetComponent<ArmyStats>().operation = "GANord";
        GameObject.Find("FJ1").GetComponent<ArmyStats>().fatigue = 5;
        //RUS        
        GameObject.Find("ru42").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        GameObject.Find("ru42").GetComponent<ArmyStats>().retranchement = true;
        GameObject.Find("ru42").GetComponent<ArmyStats>().fatigue = 5;
        GameObject.Find("ru55").GetComponent<ArmyStats>().operation = "SiegeLeningrad";
        GameObject.Find("ru55").GetComponent<ArmyStats>().retranchement = true;
        GameObject.Find("ru55").GetComponent<ArmyStats>().fatigue = 5;
        //Oranienbaum        
        //AXE
        GameObject.Find("36ecorps").GetComponent<ArmyStats>().operation = "Orianenbaum";
        GameObject.Find("36ecorps").GetComponent<ArmyStats>().retranchement = true;
        //RUS        
        GameObject.Find("ru8").GetComponent<ArmyStats>().operation = "Orianenbaum";
        GameObject.Find("ru8").GetComponent<ArmyStats>().retranchement = true;
        // Besides being dug in, ru8 is reduced to 3 manpower.
        GameObject.Find("ru8").GetComponent<ArmyStats>().manpower = 3;
        //Tikhvine Svir      
        //AXE
        GameObject.Find("Pz39corps").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        GameObject.Find("Pz39corps").GetComponent<ArmyStats>().fatigue = 24;
        GameObject.Find("Pz39corps").GetComponent<ArmyStats>().cohesion = 3;
        GameObject.Find("Pz39corps").GetComponent<ArmyStats>().ravitaillementMunitions = 0;
        GameObject.Find("Pz39corps").GetComponent<ArmyStats>().ravitaillementEssence = 0;
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().cohesion = 4;
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().ravitaillementMunitions = 1;
        GameObject.Find("1ecorpsSept41").GetComponent<ArmyStats>().ravitaillementEssence = 0;
        GameObject.Find("AZUL").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        GameObject.Find("AZUL").GetComponent<ArmyStats>().fatigue = 20;
        GameObject.Find("AZUL").GetComponent<ArmyStats>().cohesion = 4;
        GameObject.Find("AZUL").GetComponent<ArmyStats>().retranchement = true;
        GameObject.Find("AZUL").GetComponent<ArmyStats>().ravitaillementMunitions = 1;
        GameObject.Find("AZUL").GetComponent<ArmyStats>().ravitaillementEssence = 0;
        //RUS        
        GameObject.Find("ru54").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        GameObject.Find("ru54").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru7").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        GameObject.Find("ru7").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru4").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        GameObject.Find("ru44").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru52").GetComponent<ArmyStats>().operation = "TikhvineSvir";
        GameObject.Find("ru52").GetComponent<ArmyStats>().fatigue = 10;
        //ContreOffensiveOkaDon      
        //AXE
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().cohesion = 2;
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().fatigue = 22;
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().panzers = 2;
        // Pz2Sept41 is the only army in this setting marked isole. It has cohesion 2, fatigue 22,
        // and no ammunition or fuel.
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().isole = true;
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().ravitaillementMunitions = 0;
        GameObject.Find("Pz2Sept41").GetComponent<ArmyStats>().ravitaillementEssence = 0;
        GameObject.Find("2eSept41").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("2eSept41").GetComponent<ArmyStats>().cohesion = 3;
        GameObject.Find("2eSept41").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("2eSept41").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("2eSept41").GetComponent<ArmyStats>().ravitaillementMunitions = 1;
        GameObject.Find("2eSept41").GetComponent<ArmyStats>().ravitaillementEssence = 1;
        //RUS        
        GameObject.Find("ru49").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("ru49").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru50").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("ru50").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("cav1G").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("cav1G").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru10").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        // ru10 is put in reserve with reconnu cleared, and ru6 below gets the same reconnu reset.
        GameObject.Find("ru10").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru10").GetComponent<ArmyStats>().reconnu = false;
        GameObject.Find("ru61").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("ru61").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru3").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("ru3").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru3").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("ru13").GetComponent<ArmyStats>().operation = "ContreOffensiveOkaDon";
        GameObject.Find("ru13").GetComponent<ArmyStats>().reserve = true;
        GameObject.Find("ru13").GetComponent<ArmyStats>().fatigue = 10;
        /// ROSTOV
        //AXE
        GameObject.Find("17eSept41").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("17eSept41").GetComponent<ArmyStats>().Etire = true;
        GameObject.Find("17eSept41").GetComponent<ArmyStats>().fatigue = 10;
        GameObject.Find("17eSept41").GetComponent<ArmyStats>().cohesion = 4;
        GameObject.Find("17eSept41").GetComponent<ArmyStats>().ravitaillementMunitions = 1;
        GameObject.Find("17eSept41").GetComponent<ArmyStats>().ravitaillementEssence = 1;
        // Pz1 goes to RollBackFromRostov with 3 panzers. Unlike TyphoonSetting, this setting
        // leaves its split-army slot and maximum values untouched.
        GameObject.Find("Pz1").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("Pz1").GetComponent<ArmyStats>().fatigue = 20;
        GameObject.Find("Pz1").GetComponent<ArmyStats>().cohesion = 3;
        GameObject.Find("Pz1").GetComponent<ArmyStats>().panzers = 3;
        GameObject.Find("Pz1").GetComponent<ArmyStats>().ravitaillementMunitions = 0;
        GameObject.Find("Pz1").GetComponent<ArmyStats>().ravitaillementEssence = 1;
        GameObject.Find("IEC").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("IEC2").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        //RUS
        GameObject.Find("ru12").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("ru12").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru18").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("ru18").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru37").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("ru37").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru9").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("ru9").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru56").GetComponent<ArmyStats>().operation = "RollBackFromRostov";
        GameObject.Find("ru56").GetComponent<ArmyStats>().fatigue = 15;
        //ContreOffensiveKharkov
        //AXE
        GameObject.Find("6e").GetComponent<ArmyStats>().operation = "ContreOffensiveKharkov";
        GameObject.Find("6e").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("6e").GetComponent<ArmyStats>().cohesion = 4;
        //RUS
        GameObject.Find("ru40").GetComponent<ArmyStats>().operation = "ContreOffensiveKharkov";
        GameObject.Find("ru40").GetComponent<ArmyStats>().fatigue = 15;
        // The four Soviet armies of the Kharkov counter-offensive all get fatigue 15, no guns, no
        // tanks and cohesion 2.
        GameObject.Find("ru40").GetComponent<ArmyStats>().canons = 0;
        GameObject.Find("ru40").GetComponent<ArmyStats>().panzers = 0;
        GameObject.Find("ru40").GetComponent<ArmyStats>().cohesion = 2;
        GameObject.Find("ru21").GetComponent<ArmyStats>().operation = "ContreOffensiveKharkov";
        GameObject.Find("ru21").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru21").GetComponent<ArmyStats>().canons = 0;
        GameObject.Find("ru21").GetComponent<ArmyStats>().panzers = 0;
        GameObject.Find("ru21").GetComponent<ArmyStats>().cohesion = 2;
        GameObject.Find("ru38").GetComponent<ArmyStats>().operation = "ContreOffensiveKharkov";
        GameObject.Find("ru38").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru38").GetComponent<ArmyStats>().canons = 0;
        GameObject.Find("ru38").GetComponent<ArmyStats>().panzers = 0;
        GameObject.Find("ru38").GetComponent<ArmyStats>().cohesion = 2;
        GameObject.Find("ru6").GetComponent<ArmyStats>().operation = "ContreOffensiveKharkov";
        GameObject.Find("ru6").GetComponent<ArmyStats>().fatigue = 15;
        GameObject.Find("ru6").GetComponent<ArmyStats>().canons = 0;
        GameObject.Find("ru6").GetComponent<ArmyStats>().panzers = 0;
        GameObject.Find("ru6").GetComponent<ArmyStats>().cohesion = 2;
        GameObject.Find("ru6").GetComponent<ArmyStats>().reconnu = false;

        //REINFORCEMENTS
        /// Axe
        GameObject.Find("SD102").GetComponent<ArmyStats>().operation = "GACentre";
        // Reinforcement units are parked under their army group HQ names, as in the Barbarossa
        // setup.
        GameObject.Find("SD101").GetComponent<ArmyStats>().operation = "GANord";
        GameObject.Find("SSpolNord").GetComponent<ArmyStats>().operation = "GANord";
        GameObject.Find("SD103").GetComponent<ArmyStats>().operation = "GASud";
        GameObject.Find("SSpolSud").GetComponent<ArmyStats>().operation = "GASud";

        /// Vérifier les changements de calques
        testCartes.manager.CheckAndSetMapStyles ();
    }

    /// <summary>
    /// Delegates entirely to MoscowCounterOffensiveSetting. SetScenarioWinterOffensive adds the
    /// differences afterwards, through its event lists and VCKharkov.
    /// </summary>
    private void WinterOffensiveSetting ()
    {
        MoscowCounterOffensiveSetting ();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
