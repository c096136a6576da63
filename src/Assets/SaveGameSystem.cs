/*
 * Saves the running game to one binary file in Unity's persistent data folder and loads it back.
 * Saving copies fields from scene singletons, army components and a fixed list of operations into
 * a PlayerData made of parallel arrays and per-operation parallel lists. Loading deserializes
 * through a binder that admits only PlayerData and string or bool lists, writes values back by the
 * same indices and rebuilds each report's visual from stored names and texts. Both directions rely
 * on PopulateListOperation's fixed order and on armies matching by position under two scene
 * containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using TMPro;

/// <summary>
/// Scene component that owns the save and load routines; other scripts reach it through the static
/// saveSystem reference rather than by a scene lookup.
/// </summary>
public class SaveGameSystem : MonoBehaviour
{
    /// <summary>
    /// Static handle to the component, assigned in Start; it holds no instance of this component
    /// until that Start has run, and if several instances exist the last one to start wins.
    /// </summary>
    public static SaveGameSystem saveSystem;

    /// <summary>
    /// Operations in save order: slot i of every Ope_ array and every per-operation report or text
    /// list in PlayerData belongs to ListeOperations[i]. PopulateListOperation replaces the list at
    /// the start of each save and load, so a trim made by SaveOperations or LoadOperations only
    /// lasts until the next call.
    /// </summary>
    public List<OperationStats> ListeOperations = new List<OperationStats>();

    private void Start()
    {
        // Publishes this instance for other scripts; because the assignment happens in Start, a
        // script that reads saveSystem from Awake or from a Start that runs earlier can still see
        // no instance.
        saveSystem = this;
    }

    /// <summary>
    /// Writes the current game to persistentDataPath + filename. The name is joined by plain string
    /// concatenation, so it must start with a path separator; the default gives
    /// &lt;persistentDataPath&gt;/Data.dat. Steps: create the file, rebuild ListeOperations, fill a
    /// fresh PlayerData through the four Save methods, serialize it in one call, then close the
    /// stream.
    /// </summary>
    public void SaveData(string filename = "/Data.dat")
    {
        var formatter = new BinaryFormatter();
        // File.Create makes a new file or truncates an existing one, so the previous save under
        // this name is gone as soon as this runs, before any state has been gathered.
        var file = File.Create(Application.persistentDataPath + filename);
       
        PlayerData data = new PlayerData();
        // Must come before SaveOperations, which sizes every operation array from
        // ListeOperations.Count and walks the list in order; without it the arrays would follow
        // whatever list the last save or load left behind, possibly a trimmed one.
        PopulateListOperation();

        // Each Save call fills its own group of PlayerData fields, so their relative order does
        // not matter; SaveUnivers also records selectedScenario and both event name lists, which
        // LoadUnivers reads back.
        SaveUnivers(data);
        SaveArmiesRus(data);
        SaveArmiesAxe(data);
        SaveOperations(data);

        // The whole PlayerData graph, including every nested List<string> and List<bool>, goes out
        // in this single Serialize call onto the stream created above.
        formatter.Serialize(file, data);

       
        // Closing flushes the serialized bytes to disk; the stream is closed only here, after
        // Serialize has returned.
        file.Close();
    }

    /// <summary>
    /// Restores a game from persistentDataPath + filename, joined the same way as in SaveData. When
    /// the file exists it is deserialized, then state is pushed back in a fixed order: operation
    /// list, universe and managers, both sides' armies, operations with their reports, scenario
    /// front links, and last the date label and map styles. When it does not exist, two log lines
    /// are written and no state changes.
    /// </summary>
    public void LoadData(string filename = "/Data.dat")
    {
        if (File.Exists(Application.persistentDataPath + filename))
        {
            // The binder is consulted for each type named in the stream, so a file naming any type
            // other than the three it admits fails inside Deserialize, before the cast below and
            // before any game state is touched.
            var formatter = new BinaryFormatter { Binder = new PlayerDataBinder() };
            var file = File.Open(Application.persistentDataPath + filename, FileMode.Open);
            // If Deserialize throws, nothing below runs and no game state has been changed yet;
            // otherwise the stream is closed right away and the rest of the method works only on
            // the in-memory PlayerData.
            PlayerData data = (PlayerData)formatter.Deserialize(file);
            file.Close();

            // Rebuilds ListeOperations in the same order SaveData used, so slot i of the file's
            // Ope_ arrays lands on the same operation object; LoadOperations walks this list.
            PopulateListOperation();
            // Universe state goes first because it restores turnNumber, which the date labels
            // below index ListeDate with, and selectedScenario, which FirstTurnPBEMSovietEvents
            // compares against two scenario names.
            LoadUnivers(data);
            // Armies are restored before operations, so when report visuals are rebuilt the
            // ArmyStats fields they read (nom, nomCourtCartouche, operation, illustration) already
            // hold the saved values.
            LoadArmiesRus(data);
            LoadArmiesAxe(data);
            // Operations carry their own reports; this call also sets which operation objects are
            // active, FRONT_VOLKHOV included, whose active state the next call reads.
            LoadOperations(data);
            // Must follow LoadOperations, because it branches on
            // FRONT_VOLKHOV.gameObject.activeInHierarchy, which LoadOperations has just set from
            // the file; it also fills the panel date from the restored turn.
            FirstTurnPBEMSovietEvents();

            // turnNumber must be a valid index of ListeDate; for example a restored turnNumber of
            // 3 puts the fourth date string on the map label.
            NextTurn.nexturn.DateMap.text = Univers.univers.ListeDate[Univers.univers.turnNumber];
            // Map styles are re-applied last, once every army and operation value has been
            // restored.
            testCartes.manager.CheckAndSetMapStyles();
        }
        else
        {
            // No file at that path: the first line logs the miss, the second the full path that
            // was tried, and game state is left as it was.
            Debug.Log("File pas trouvée");
            Debug.Log(Application.persistentDataPath + filename);
        }

    }

    // A save holds a PlayerData and the lists in it: a file naming any other type is refused before any of it is built.
    class PlayerDataBinder : SerializationBinder
    {
        /// <summary>
        /// Called by the formatter with the assembly and type name recorded in the stream; the Type
        /// returned here is what the formatter goes on to build.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Joins the two parts into an assembly-qualified name; Type.GetType returns null when
            // it cannot resolve one, and null equals none of the three allowed types, so an
            // unresolvable name is refused as well.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            // Exact type equality: subclasses and lists of other element types, such as List<int>,
            // do not pass.
            if (type != typeof(PlayerData) && type != typeof(List<string>) && type != typeof(List<bool>))
            {
                throw new SerializationException("Not a saved game: " + typeName);
            }
            return type;
        }
    }

   
    /// <summary>
    /// Fills ListeOperations with operation fields of OperationEventManager.manager in one fixed
    /// sequence. Save and load both call it first, so position in this sequence is the only link
    /// between a stored slot and an operation object; adding an operation at the end keeps older
    /// files aligned, while inserting one in the middle shifts every later slot by one.
    /// </summary>
    public void PopulateListOperation()
    {
        // A fresh list each call, so earlier contents and any RemoveRange trim from a previous
        // save or load are discarded.
        ListeOperations = new List<OperationStats>();
        // Slot 0. With all 78 entries below, a file saved with 78 slots loads one to one; a file
        // holding 77 slots makes LoadOperations cut this list back to 77, leaving the last
        // operation with its scene values.
        ListeOperations.Add(OperationEventManager.manager.FRONT_NW);
        ListeOperations.Add(OperationEventManager.manager.FRONT_NORD);
        ListeOperations.Add(OperationEventManager.manager.FRONT_BRIANSK);
        ListeOperations.Add(OperationEventManager.manager.GA_FINLANDE);
        ListeOperations.Add(OperationEventManager.manager.GACentre);
        ListeOperations.Add(OperationEventManager.manager.GANord);
        ListeOperations.Add(OperationEventManager.manager.GASud);
        ListeOperations.Add(OperationEventManager.manager.FRONT_MOURMANSK);
        ListeOperations.Add(OperationEventManager.manager.FRONT_SUD);
        ListeOperations.Add(OperationEventManager.manager.FRONT_SW);
        ListeOperations.Add(OperationEventManager.manager.FRONT_WEST);
        ListeOperations.Add(OperationEventManager.manager.GARoum);
        ListeOperations.Add(OperationEventManager.manager.BaltiqueOffensive);
        ListeOperations.Add(OperationEventManager.manager.RouteDeLuga);
        ListeOperations.Add(OperationEventManager.manager.CampagneEstonie41);
        ListeOperations.Add(OperationEventManager.manager.RouteSmolensk);
        ListeOperations.Add(OperationEventManager.manager.PrisedeKiev);
        ListeOperations.Add(OperationEventManager.manager.RoutedeMinsk);
        ListeOperations.Add(OperationEventManager.manager.RoutedeCracovie);
        ListeOperations.Add(OperationEventManager.manager.RoutedeLvov);
        ListeOperations.Add(OperationEventManager.manager.RoutedeKiev);
        ListeOperations.Add(OperationEventManager.manager.RoutedeBrest);
        ListeOperations.Add(OperationEventManager.manager.AuDelaDuPrut);
        ListeOperations.Add(OperationEventManager.manager.ToTheDniepr);
        ListeOperations.Add(OperationEventManager.manager.SiegeOdessa);
        ListeOperations.Add(OperationEventManager.manager.RouteDesna);
        ListeOperations.Add(OperationEventManager.manager.AcrossDesna);
        ListeOperations.Add(OperationEventManager.manager.Gomel);
        ListeOperations.Add(OperationEventManager.manager.ToLubny);
        ListeOperations.Add(OperationEventManager.manager.LeningradNord);
        ListeOperations.Add(OperationEventManager.manager.EncerclementLeningrad);
        ListeOperations.Add(OperationEventManager.manager.SiegeLeningrad);
        ListeOperations.Add(OperationEventManager.manager.Crimee);
        ListeOperations.Add(OperationEventManager.manager.Dniepropetrovsk);
        ListeOperations.Add(OperationEventManager.manager.Rostov);
        ListeOperations.Add(OperationEventManager.manager.Sebastopol);
        ListeOperations.Add(OperationEventManager.manager.BatailleKharkov);
        ListeOperations.Add(OperationEventManager.manager.TikhvineSvir);
        ListeOperations.Add(OperationEventManager.manager.Svir);
        ListeOperations.Add(OperationEventManager.manager.Viazma);
        ListeOperations.Add(OperationEventManager.manager.Mojaisk);
        ListeOperations.Add(OperationEventManager.manager.MoscouNord);
        ListeOperations.Add(OperationEventManager.manager.MoscouSud);
        ListeOperations.Add(OperationEventManager.manager.BatailleMoscou);
        ListeOperations.Add(OperationEventManager.manager.Demiansk);
        ListeOperations.Add(OperationEventManager.manager.Orel);
        ListeOperations.Add(OperationEventManager.manager.Toula);
        ListeOperations.Add(OperationEventManager.manager.IsthmusKarelia);
        ListeOperations.Add(OperationEventManager.manager.Karelia);
        ListeOperations.Add(OperationEventManager.manager.Oranienbaum);
        ListeOperations.Add(OperationEventManager.manager.Vichny);
        ListeOperations.Add(OperationEventManager.manager.Kalinine);
        ListeOperations.Add(OperationEventManager.manager.ToulaParSud);
        ListeOperations.Add(OperationEventManager.manager.Ouman);
        ListeOperations.Add(OperationEventManager.manager.Polarfuchs);
        ListeOperations.Add(OperationEventManager.manager.Platinfuchs);
        ListeOperations.Add(OperationEventManager.manager.ReconqueteCrimee);
        ListeOperations.Add(OperationEventManager.manager.CounterStrikeBaltic);
        ListeOperations.Add(OperationEventManager.manager.DownTheLouga);
        ListeOperations.Add(OperationEventManager.manager.DegagementLeningrad);
        ListeOperations.Add(OperationEventManager.manager.ContreOffensiveDemiansk);
        ListeOperations.Add(OperationEventManager.manager.ContreOffensiveSmolensk);
        ListeOperations.Add(OperationEventManager.manager.PushKievDesna);
        ListeOperations.Add(OperationEventManager.manager.PushGomel);
        ListeOperations.Add(OperationEventManager.manager.PushViazma);
        ListeOperations.Add(OperationEventManager.manager.PushMojaisk);
        ListeOperations.Add(OperationEventManager.manager.ContreOffensiveKharkov);
        ListeOperations.Add(OperationEventManager.manager.ContreOffensiveOrel);
        ListeOperations.Add(OperationEventManager.manager.ContreOffensiveOkaDon);
        ListeOperations.Add(OperationEventManager.manager.RollBacktoPrut);
        ListeOperations.Add(OperationEventManager.manager.FromDnieprToDnestr);
        ListeOperations.Add(OperationEventManager.manager.RollBackFromRostov);
        ListeOperations.Add(OperationEventManager.manager.CounterStrikeTikhvine);
        ListeOperations.Add(OperationEventManager.manager.LiberationKiev);
        ListeOperations.Add(OperationEventManager.manager.PushMoscou);
        ListeOperations.Add(OperationEventManager.manager.GA_NORVEGE);
        ListeOperations.Add(OperationEventManager.manager.PolandKrakow);
        // Last slot; after loading, FirstTurnPBEMSovietEvents reads this operation's active state
        // to choose the GArus of four other operations.
        ListeOperations.Add(OperationEventManager.manager.FRONT_VOLKHOV);
    }

   
    /// <summary>
    /// Copies flat game-wide values into data: universe settings, victory flags and elimination
    /// scores from Univers, the active view, one-time flags of both event managers, the chosen
    /// scenario and the two event name lists. LoadUnivers reads the same fields back, so a field
    /// added here needs its counterpart there.
    /// </summary>
    public void SaveUnivers(PlayerData data)
    {
        data.campJoueur = Univers.univers.campJoueur;
        data.Tutoriel = Univers.univers.Tutoriel;
        data.HotSeat = Univers.univers.HotSeat;
        data.isPBEM = Univers.univers.isPBEM;
        data.IAPlaying = Univers.univers.IAPlaying;
        data.rusDefense = Univers.univers.rusDefense;
        data.axeDefense = Univers.univers.axeDefense;
        // The turn is stored as is; after loading it indexes ListeDate for both date labels.
        data.turnNumber = Univers.univers.turnNumber;
        data.IAPlaying = Univers.univers.IAPlaying;
        data.IAPlaying = Univers.univers.IAPlaying;
        data.Barbarie = Univers.univers.Barbarie;
        data.camionskaput = Univers.univers.camionskaput;
        data.axeequiphivers = Univers.univers.axeequiphivers;
        data.sabres = Univers.univers.sabres;
        data.cocktails = Univers.univers.cocktails;
        data.VCOdessa = Univers.univers.VCOdessa;
        data.VCSebastopol = Univers.univers.VCSebastopol;
        data.VCKiev = Univers.univers.VCKiev;
        data.VCKharkov = Univers.univers.VCKharkov;
        data.VCRostov = Univers.univers.VCRostov;
        data.VCMoscou = Univers.univers.VCMoscou;
        data.VCLeningrad = Univers.univers.VCLeningrad;
        data.VCOranienbourg = Univers.univers.VCOranienbourg;
        data.VCTallin = Univers.univers.VCTallin;
        data.VCSvir = Univers.univers.VCSvir;
        data.VCEvacuationIndustrie = Univers.univers.VCEvacuationIndustrie;
        data.VCIran = Univers.univers.VCIran;
        data.VCMourmansk = Univers.univers.VCMourmansk;
        data.VCRailsMourmansk = Univers.univers.VCRailsMourmansk;
        data.VCKrakow = Univers.univers.VCKrakow;
        // Victory-related flags and counters from Univers are copied as they stand; nothing here
        // is recomputed on load.
        data.SiegeLeningradActiveted = Univers.univers.SiegeLeningradActiveted;
        data.VCOpeFiniesRus = Univers.univers.VCOpeFiniesRus;
        data.VCOpeFiniesAxe = Univers.univers.VCOpeFiniesAxe;
        data.VCPertesInfligeesRus = Univers.univers.VCPertesInfligeesRus;
        data.VCPertesInfligeesAxe = Univers.univers.VCPertesInfligeesAxe;
        // Elimination values for each side at army, corps and division level are saved raw and
        // restored raw.
        data.EliminatedRusArmyValue = Univers.univers.EliminatedRusArmyValue;
        data.EliminatedRusCorpsValue = Univers.univers.EliminatedRusCorpsValue;
        data.EliminatedRusDivisionValue = Univers.univers.EliminatedRusDivisionValue;
        data.EliminatedAxeArmyValue = Univers.univers.EliminatedAxeArmyValue;
        data.EliminatedAxeCorpsValue = Univers.univers.EliminatedAxeCorpsValue;
        data.EliminatedAxeDivisionValue = Univers.univers.EliminatedAxeDivisionValue;
        // ActiveView comes from NavigationManager rather than Univers and is written back to
        // NavigationManager on load.
        data.ActiveView = NavigationManager.manager.ActiveView;
        // OperationEventManager flags; on load most are restored unconditionally, but
        // eventrappedLouga is written back only when the file holds true.
        data.eventLitsa = OperationEventManager.manager.eventLitsa;
        data.eventGomel = OperationEventManager.manager.eventGomel;
        data.eventKharkovEvac = OperationEventManager.manager.eventKharkovEvac;
        data.eventKharkov = OperationEventManager.manager.eventKharkov;
        data.eventTyphoon = OperationEventManager.manager.eventTyphoon;
        data.eventToula = OperationEventManager.manager.eventToula;
        data.eventFinlandais = OperationEventManager.manager.eventFinlandais;
        data.liberationKharkov = OperationEventManager.manager.liberationKharkov;
        // This field is assigned again further down from EventsManager.manager.batailleMoscouAxe,
        // so the file carries the EventsManager value, and LoadUnivers gives that single value to
        // both managers.
        data.batailleMoscouAxe = OperationEventManager.manager.batailleMoscouAxe;
        data.eventbatailleSmolensk = OperationEventManager.manager.eventbatailleSmolensk;
        data.eventchoixLeningrad = OperationEventManager.manager.eventchoixLeningrad;
        data.debutbataillekharkov = OperationEventManager.manager.debutbataillekharkov;
        data.eventrappedLouga = OperationEventManager.manager.eventrappedLouga;
        // EventsManager flags follow; on load most are restored as they are, while
        // prioriteSmolensk gates the last four of this group.
        data.LAF_Kaunas = EventsManager.manager.LAF_Kaunas;
        data.Evts_prisonniersRusses = EventsManager.manager.Evts_prisonniersRusses;
        data.Evts_prisonniersRussesPoped = EventsManager.manager.Evts_prisonniersRussesPoped;
        data.Evts_Leviathans = EventsManager.manager.Evts_Leviathans;
        data.Evts_LVIV = EventsManager.manager.Evts_LVIV;
        data.barbarie1 = EventsManager.manager.barbarie1;
        data.barbarie2 = EventsManager.manager.barbarie2;
        data.barbarie3 = EventsManager.manager.barbarie3;
        data.OumanOuKiev = EventsManager.manager.OumanOuKiev;
        data.PremiereNeige = EventsManager.manager.PremiereNeige;
        data.evtKalinine = EventsManager.manager.evtKalinine;
        data.priseMoscouAxe = EventsManager.manager.priseMoscouAxe;
        data.panjewagen = EventsManager.manager.panjewagen;
        data.Evts_carcassesgelees = EventsManager.manager.Evts_carcassesgelees;
        data.haltbefehl = EventsManager.manager.haltbefehl;
        data.ordurhin = EventsManager.manager.ordurhin;
        data.totalOrdurhin = EventsManager.manager.totalOrdurhin;
        data.batailleMoscouAxe = EventsManager.manager.batailleMoscouAxe;
        data.DispersionAilesRouges = EventsManager.manager.DispersionAilesRouges;
        // prioriteSmolensk and the three fields after it form one group: LoadUnivers restores all
        // four only when the saved prioriteSmolensk is true, so with false the current four are
        // left untouched.
        data.prioriteSmolensk = EventsManager.manager.prioriteSmolensk;
        data.penuriemunitions1 = EventsManager.manager.penuriemunitions1;
        data.penuriemunitions2 = EventsManager.manager.penuriemunitions2;
        data.saillantrjev = EventsManager.manager.saillantrjev;
        // The scenario name is later compared by FirstTurnPBEMSovietEvents with
        // "contreOffensiveMoscou" and "winteroffensive".
        data.selectedScenario = ScenarioSetUp.setup.selectedScenario;
        
        // New lists are created and filled by copying, so the saved object holds lists of its own
        // rather than references to the managers' lists.
        data.ListEventsAxe = new List<string>();
        data.ListEventsRus = new List<string>();

        // Names are copied in list order, duplicates included.
        foreach (string eventusname in EventsManager.manager.ListEventsAxe) 
        {
            data.ListEventsAxe.Add(eventusname);
        }
        foreach (string eventusname in EventsManager.manager.ListEventsRus)
        {
            data.ListEventsRus.Add(eventusname);
        }
    }
    
    /// <summary>
    /// Captures every ArmyStats under the ArmeesRusses object as one slot across many parallel
    /// arrays, one array per field. LoadArmiesRus matches slots back to armies purely by position,
    /// so the armies must appear in the same order when loading.
    /// </summary>
    public void SaveArmiesRus(PlayerData data)
    {

        int i = 0;
        int compteur = 0;

        // GameObject.Find only finds active objects, and GetComponentsInChildren without an
        // includeInactive argument skips inactive children, so armies on inactive objects are left
        // out of the save. The result follows hierarchy order, which defines slot i.
        ArmyStats[] armiesrus = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
        compteur = armiesrus.Length;

        // Every array shares the length compteur; an empty container gives zero-length arrays, and
        // loading such a file trims the scene's army list to nothing so no army is restored.
        data.ArmyRus_nom = new string[compteur];
        data.ArmyRus_operation = new string[compteur];
        data.ArmyRus_expCommandement = new int[compteur];
        data.ArmyRus_experience = new int[compteur];
        data.ArmyRus_camionsMax = new int[compteur];
        data.ArmyRus_panzersMax = new int[compteur];
        data.ArmyRus_canonsMax = new int[compteur];
        data.ArmyRus_manpowerMax = new int[compteur];
        data.ArmyRus_camions = new int[compteur];
        data.ArmyRus_panzers = new int[compteur];
        data.ArmyRus_canons = new int[compteur];
        data.ArmyRus_manpower = new int[compteur];
        data.ArmyRus_qualite = new int[compteur];
        data.ArmyRus_cohesion = new int[compteur];
        data.ArmyRus_nbreAttaquesSubies = new int[compteur];
        data.ArmyRus_fatigue = new int[compteur];
        data.ArmyRus_ravitaillementMunitions = new int[compteur];
        data.ArmyRus_ravitaillementNourriture = new int[compteur];
        data.ArmyRus_ravitaillementEssence = new int[compteur];
        data.ArmyRus_alatraine = new bool[compteur];
        data.ArmyRus_pinned = new bool[compteur];
        data.ArmyRus_transfertStrategique = new bool[compteur];
        data.ArmyRus_reserve = new bool[compteur];
        data.ArmyRus_firebrigade = new bool[compteur];
        data.ArmyRus_brigadesArret = new bool[compteur];
        data.ArmyRus_komsomols = new bool[compteur];
        data.ArmyRus_purgeNationalites = new bool[compteur];
        data.ArmyRus_Trainard = new bool[compteur];
        data.ArmyRus_Etire = new bool[compteur];
        data.ArmyRus_isole = new bool[compteur];
        data.ArmyRus_kessel = new bool[compteur];
        data.ArmyRus_flancsExposes = new bool[compteur];
        data.ArmyRus_herisson = new bool[compteur];
        data.ArmyRus_defenseProfondeur = new bool[compteur];
        data.ArmyRus_corpsSapeurs = new bool[compteur];
        data.ArmyRus_retranchement = new bool[compteur];
        data.ArmyRus_reconnu = new bool[compteur];
        data.ArmyRus_masque = new bool[compteur];
        data.ArmyRus_finlandais = new bool[compteur];
        data.ArmyRus_milice = new bool[compteur];
        data.ArmyRus_parachutistes = new bool[compteur];

        // One pass per army; all field writes in the body use the same index i, so slot i in every
        // array describes the same army.
        foreach (ArmyStats army in armiesrus)
        {
            data.ArmyRus_nom[i] = army.nom;
            data.ArmyRus_operation[i] = army.operation;
            data.ArmyRus_expCommandement[i] = army.expCommandement;
            data.ArmyRus_experience[i] = army.experience;
            data.ArmyRus_camionsMax[i] = army.camionsMax;
            data.ArmyRus_panzersMax[i] = army.panzersMax;
            data.ArmyRus_canonsMax[i] = army.canonsMax;
            data.ArmyRus_manpowerMax[i] = army.manpowerMax;
            data.ArmyRus_camions[i] = army.camions;
            data.ArmyRus_panzers[i] = army.panzers;
            data.ArmyRus_canons[i] = army.canons;
            data.ArmyRus_manpower[i] = army.manpower;
            data.ArmyRus_qualite[i] = army.qualite;
            data.ArmyRus_cohesion[i] = army.cohesion;
            data.ArmyRus_nbreAttaquesSubies[i] = army.nbreAttaquesSubies;
            data.ArmyRus_fatigue[i] = army.fatigue;
            data.ArmyRus_ravitaillementMunitions[i] = army.ravitaillementMunitions;
            data.ArmyRus_ravitaillementNourriture[i] = army.ravitaillementNourriture;
            data.ArmyRus_ravitaillementEssence[i] = army.ravitaillementEssence;
            data.ArmyRus_alatraine[i] = army.alatraine;
            data.ArmyRus_pinned[i] = army.pinned;
            data.ArmyRus_transfertStrategique[i] = army.transfertStrategique;
            data.ArmyRus_reserve[i] = army.reserve;
            data.ArmyRus_firebrigade[i] = army.firebrigade;
            data.ArmyRus_brigadesArret[i] = army.brigadesArret;
            data.ArmyRus_komsomols[i] = army.komsomols;
            data.ArmyRus_purgeNationalites[i] = army.purgeNationalites;
            data.ArmyRus_Trainard[i] = army.Trainard;
            data.ArmyRus_Etire[i] = army.Etire;
            data.ArmyRus_isole[i] = army.isole;
            data.ArmyRus_kessel[i] = army.kessel;
            data.ArmyRus_flancsExposes[i] = army.flancsExposes;
            data.ArmyRus_herisson[i] = army.herisson;
            data.ArmyRus_defenseProfondeur[i] = army.defenseProfondeur;
            data.ArmyRus_corpsSapeurs[i] = army.corpsSapeurs;
            data.ArmyRus_retranchement[i] = army.retranchement;
            data.ArmyRus_reconnu[i] = army.reconnu;
            data.ArmyRus_masque[i] = army.masque;
            data.ArmyRus_finlandais[i] = army.finlandais;
            data.ArmyRus_milice[i] = army.milice;
            data.ArmyRus_parachutistes[i] = army.parachutistes;

            // Incremented last so every write above lands in the same slot.
            i++;
        }
    }
    
    /// <summary>
    /// Same capture as SaveArmiesRus for the ArmeesAxe container and the ArmyAxe_ arrays; the two
    /// sides are stored separately, so their slot numbering is independent.
    /// </summary>
    public void SaveArmiesAxe(PlayerData data)
    {

        int i = 0;
        int compteur = 0;

        // Same visibility rule: only active objects under an active ArmeesAxe are captured, in
        // hierarchy order.
        ArmyStats[] armiesaxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
        compteur = armiesaxe.Length;

        data.ArmyAxe_nom = new string[compteur];
        data.ArmyAxe_operation = new string[compteur];
        data.ArmyAxe_expCommandement = new int[compteur];
        data.ArmyAxe_experience = new int[compteur];
        data.ArmyAxe_camionsMax = new int[compteur];
        data.ArmyAxe_panzersMax = new int[compteur];
        data.ArmyAxe_canonsMax = new int[compteur];
        data.ArmyAxe_manpowerMax = new int[compteur];
        data.ArmyAxe_camions = new int[compteur];
        data.ArmyAxe_panzers = new int[compteur];
        data.ArmyAxe_canons = new int[compteur];
        data.ArmyAxe_manpower = new int[compteur];
        data.ArmyAxe_qualite = new int[compteur];
        data.ArmyAxe_cohesion = new int[compteur];
        data.ArmyAxe_nbreAttaquesSubies = new int[compteur];
        data.ArmyAxe_fatigue = new int[compteur];
        data.ArmyAxe_ravitaillementMunitions = new int[compteur];
        data.ArmyAxe_ravitaillementNourriture = new int[compteur];
        data.ArmyAxe_ravitaillementEssence = new int[compteur];
        data.ArmyAxe_alatraine = new bool[compteur];
        data.ArmyAxe_pinned = new bool[compteur];
        data.ArmyAxe_transfertStrategique = new bool[compteur];
        data.ArmyAxe_reserve = new bool[compteur];
        data.ArmyAxe_firebrigade = new bool[compteur];
        data.ArmyAxe_brigadesArret = new bool[compteur];
        data.ArmyAxe_komsomols = new bool[compteur];
        data.ArmyAxe_purgeNationalites = new bool[compteur];
        data.ArmyAxe_Trainard = new bool[compteur];
        data.ArmyAxe_Etire = new bool[compteur];
        data.ArmyAxe_isole = new bool[compteur];
        data.ArmyAxe_kessel = new bool[compteur];
        data.ArmyAxe_flancsExposes = new bool[compteur];
        data.ArmyAxe_herisson = new bool[compteur];
        data.ArmyAxe_defenseProfondeur = new bool[compteur];
        data.ArmyAxe_corpsSapeurs = new bool[compteur];
        data.ArmyAxe_retranchement = new bool[compteur];
        data.ArmyAxe_reconnu = new bool[compteur];
        data.ArmyAxe_masque = new bool[compteur];
        data.ArmyAxe_finlandais = new bool[compteur];
        data.ArmyAxe_milice = new bool[compteur];
        data.ArmyAxe_parachutistes = new bool[compteur];

        // One slot per Axe army; LoadArmiesAxe hands slot i back to the i-th army it finds.
        foreach (ArmyStats army in armiesaxe)
        {
            data.ArmyAxe_nom[i] = army.nom;
            data.ArmyAxe_operation[i] = army.operation;
            data.ArmyAxe_expCommandement[i] = army.expCommandement;
            data.ArmyAxe_experience[i] = army.experience;
            data.ArmyAxe_camionsMax[i] = army.camionsMax;
            data.ArmyAxe_panzersMax[i] = army.panzersMax;
            data.ArmyAxe_canonsMax[i] = army.canonsMax;
            data.ArmyAxe_manpowerMax[i] = army.manpowerMax;
            data.ArmyAxe_camions[i] = army.camions;
            data.ArmyAxe_panzers[i] = army.panzers;
            data.ArmyAxe_canons[i] = army.canons;
            data.ArmyAxe_manpower[i] = army.manpower;
            data.ArmyAxe_qualite[i] = army.qualite;
            data.ArmyAxe_cohesion[i] = army.cohesion;
            data.ArmyAxe_nbreAttaquesSubies[i] = army.nbreAttaquesSubies;
            data.ArmyAxe_fatigue[i] = army.fatigue;
            data.ArmyAxe_ravitaillementMunitions[i] = army.ravitaillementMunitions;
            data.ArmyAxe_ravitaillementNourriture[i] = army.ravitaillementNourriture;
            data.ArmyAxe_ravitaillementEssence[i] = army.ravitaillementEssence;
            data.ArmyAxe_alatraine[i] = army.alatraine;
            data.ArmyAxe_pinned[i] = army.pinned;
            data.ArmyAxe_transfertStrategique[i] = army.transfertStrategique;
            data.ArmyAxe_reserve[i] = army.reserve;
            data.ArmyAxe_firebrigade[i] = army.firebrigade;
            data.ArmyAxe_brigadesArret[i] = army.brigadesArret;
            data.ArmyAxe_komsomols[i] = army.komsomols;
            data.ArmyAxe_purgeNationalites[i] = army.purgeNationalites;
            data.ArmyAxe_Trainard[i] = army.Trainard;
            data.ArmyAxe_Etire[i] = army.Etire;
            data.ArmyAxe_isole[i] = army.isole;
            data.ArmyAxe_kessel[i] = army.kessel;
            data.ArmyAxe_flancsExposes[i] = army.flancsExposes;
            data.ArmyAxe_herisson[i] = army.herisson;
            data.ArmyAxe_defenseProfondeur[i] = army.defenseProfondeur;
            data.ArmyAxe_corpsSapeurs[i] = army.corpsSapeurs;
            data.ArmyAxe_retranchement[i] = army.retranchement;
            data.ArmyAxe_reconnu[i] = army.reconnu;
            data.ArmyAxe_masque[i] = army.masque;
            data.ArmyAxe_finlandais[i] = army.finlandais;
            data.ArmyAxe_milice[i] = army.milice;
            data.ArmyAxe_parachutistes[i] = army.parachutistes;

            i++;
        }
    }
    /// <summary>
    /// Flattens each operation of ListeOperations into slot i of the Ope_ arrays, and its report
    /// objects, AI action texts and PBEM texts into per-slot lists. Report entries are added by
    /// SetAARAxe and SetAARRus, which append one element to every report list at once, so all
    /// report lists of a slot stay the same length.
    /// </summary>
    public void SaveOperations(PlayerData data)
    {


        int i = 0;
        int compteur = 0;
        // Sized from the list PopulateListOperation just rebuilt; every array below gets exactly
        // this length.
        compteur = ListeOperations.Count;

        data.Ope_nom = new string[compteur];
        data.Ope_activeInHierarchy = new bool[compteur];
        data.Ope_type = new string[compteur];
        data.Ope_LargeurFront = new int[compteur];
        data.Ope_aerialSuperiority = new string[compteur];
        data.Ope_BaseCommandRus = new int[compteur];
        data.Ope_BaseCommandAxe = new int[compteur];
        data.Ope_CommandRus = new int[compteur];
        data.Ope_CommandAxe = new int[compteur];
        data.Ope_RavitailRus = new int[compteur];
        data.Ope_RavitailAxe = new int[compteur];
        data.Ope_MaxRavitalLocalRus = new int[compteur];
        data.Ope_MaxRavitalLocalAxe = new int[compteur];
        data.Ope_CurrentMaxRavitalLocalRus = new int[compteur];
        data.Ope_CurrentMaxRavitalLocalAxe = new int[compteur];
        data.Ope_CurrentRavitailRus = new int[compteur];
        data.Ope_CurrentRavitailAxe = new int[compteur];
        data.Ope_AvionsAxe = new int[compteur];
        data.Ope_AvionsRus = new int[compteur];
        data.Ope_AvionsAxeRestants = new int[compteur];
        data.Ope_AvionsRusRestants = new int[compteur];
        data.Ope_CamionsAxe = new int[compteur];
        data.Ope_CamionsRus = new int[compteur];
        data.Ope_CamionsAxeRestants = new int[compteur];
        data.Ope_CamionsRusRestants = new int[compteur];
        data.Ope_RenfortsPanzers = new int[compteur];
        data.Ope_RenfortsCanons = new int[compteur];
        data.Ope_RenfortsManpower = new int[compteur];
        data.Ope_fortifications = new bool[compteur];
        data.Ope_fortificationsRank = new int[compteur];
        data.Ope_riviere = new bool[compteur];
        data.Ope_fleuve = new bool[compteur];
        data.Ope_pluie = new bool[compteur];
        data.Ope_boue = new bool[compteur];
        data.Ope_neige = new bool[compteur];
        data.Ope_extremcold = new bool[compteur];
        data.Ope_extremheat = new bool[compteur];
        data.Ope_combatsurbains = new bool[compteur];
        data.Ope_marais = new bool[compteur];
        data.Ope_partisansBaltes = new bool[compteur];
        data.Ope_flotteBaltique = new bool[compteur];
        data.Ope_flotteMerNoire = new bool[compteur];
        data.Ope_pripet = new bool[compteur];
        data.Ope_ladoga = new bool[compteur];
        data.Ope_brigands = new bool[compteur];
        data.Ope_partisans = new bool[compteur];
        data.Ope_ville = new bool[compteur];
        data.Ope_operationRusIsole = new bool[compteur];
        data.Ope_operationAxeIsole = new bool[compteur];
        data.Ope_EmbouteillageAxe = new bool[compteur];
        data.Ope_EmbouteillageRus = new bool[compteur];
        data.Ope_DepotAvance = new int[compteur];
        data.Ope_DepotInterrmediaire = new int[compteur];
        data.Ope_progression = new int[compteur];
        data.Ope_CurrentEtap = new int[compteur];
        data.Ope_CurrentText = new string[compteur];
        data.Ope_etapKessel = new int[compteur];
        // Positions are saved for every operation, but LoadOperations only restores them for
        // operations flagged isfront or isGa.
        data.Ope_Xpos = new float[compteur];
        data.Ope_Ypos = new float[compteur];

        // Each element of these arrays is the list of report entries for one operation; the lists
        // themselves are created inside the loop, so every slot gets a non-null list even when it
        // has no reports.
        data.AARTypeAxe = new List<string>[compteur];
        data.AARTypeAxe_AttaquantName = new List<string>[compteur];
        data.AARTypeAxe_DefenseurName = new List<string>[compteur];
        data.AARTypeAxeTitle = new List<string>[compteur];
        data.AARTypeAxe_AttaquantSkull = new List<bool>[compteur];
        data.AARTypeAxe_DefenseurSkull = new List<bool>[compteur];
        data.AARTypeAxe_AttaquantKessel = new List<bool>[compteur];
        data.AARTypeAxe_DefenseurKessel = new List<bool>[compteur];
        data.AARTypeAxe_AttaquantManpower = new List<string>[compteur];
        data.AARTypeAxe_DefenseurManpower = new List<string>[compteur];
        data.AARTypeAxe_AttaquantCanons = new List<string>[compteur];
        data.AARTypeAxe_DefenseurCanons = new List<string>[compteur];
        data.AARTypeAxe_AttaquantPanzers = new List<string>[compteur];
        data.AARTypeAxe_DefenseurPanzers = new List<string>[compteur];
        data.AARTypeAxe_AttaquantCohesion = new List<string>[compteur];
        data.AARTypeAxe_DefenseurCohesion = new List<string>[compteur];
        data.AARTypeAxe_Progression = new List<string>[compteur];
        data.AARTypeAxe_OperationDestination = new List<string>[compteur];
        data.AARTypeAxe_InfiltrationEchec = new List<bool>[compteur];
        data.AARTypeAxe_PertesAvionsAxe = new List<string>[compteur];
        data.AARTypeAxe_PertesAvionsSovietiques = new List<string>[compteur];
        data.AARTypeAxe_PertesCamions = new List<string>[compteur];

        // The Rus report lists mirror the Axe ones field for field; what differs is which
        // aircraft-loss list some report kinds fill, as set in SetAARRus.
        data.AARTypeRus = new List<string>[compteur];
        data.AARTypeRus_AttaquantName = new List<string>[compteur];
        data.AARTypeRus_DefenseurName = new List<string>[compteur];
        data.AARTypeRusTitle = new List<string>[compteur];
        data.AARTypeRus_AttaquantSkull = new List<bool>[compteur];
        data.AARTypeRus_DefenseurSkull = new List<bool>[compteur];
        data.AARTypeRus_AttaquantKessel = new List<bool>[compteur];
        data.AARTypeRus_DefenseurKessel = new List<bool>[compteur];
        data.AARTypeRus_AttaquantManpower = new List<string>[compteur];
        data.AARTypeRus_DefenseurManpower = new List<string>[compteur];
        data.AARTypeRus_AttaquantCanons = new List<string>[compteur];
        data.AARTypeRus_DefenseurCanons = new List<string>[compteur];
        data.AARTypeRus_AttaquantPanzers = new List<string>[compteur];
        data.AARTypeRus_DefenseurPanzers = new List<string>[compteur];
        data.AARTypeRus_AttaquantCohesion = new List<string>[compteur];
        data.AARTypeRus_DefenseurCohesion = new List<string>[compteur];
        data.AARTypeRus_Progression = new List<string>[compteur];
        data.AARTypeRus_OperationDestination = new List<string>[compteur];
        data.AARTypeRus_InfiltrationEchec = new List<bool>[compteur];
        data.AARTypeRus_PertesAvionsAxe = new List<string>[compteur];
        data.AARTypeRus_PertesAvionsSovietiques = new List<string>[compteur];
        data.AARTypeRus_PertesCamions = new List<string>[compteur];

        // AI action and PBEM texts are kept as title and text list pairs per operation; images are
        // not stored, and the loader gives each text a default image.
        data.TitresActionsIA = new List<string>[compteur];
        data.ListeTexteActionsIa = new List<string>[compteur];

        data.ListeTitresPBEMAxe = new List<string>[compteur];
        data.ListeTextePBEMAxe = new List<string>[compteur];

        data.ListeTitresPBEMRus = new List<string>[compteur];
        data.ListeTextePBEMRus = new List<string>[compteur];

        if (ListeOperations.Count > data.Ope_nom.Length)
        {
            ListeOperations.RemoveRange(data.Ope_nom.Length, ListeOperations.Count - data.Ope_nom.Length);
        }

        // Slots follow the order PopulateListOperation set, the same order LoadOperations walks.
        foreach (OperationStats operation in ListeOperations)
        {
            data.Ope_nom[i] = operation.nom;
            // Records whether the operation object is active in the hierarchy, meaning active
            // itself and under active parents; LoadOperations uses this to show or hide it.
            data.Ope_activeInHierarchy[i] = operation.gameObject.activeInHierarchy;
            data.Ope_type[i] = operation.type;
            data.Ope_LargeurFront[i] = operation.LargeurFront;
            data.Ope_aerialSuperiority[i] = operation.aerialSuperiority;
            data.Ope_BaseCommandRus[i] = operation.BaseCommandRus;
            data.Ope_BaseCommandAxe[i] = operation.BaseCommandAxe;
            data.Ope_CommandRus[i] = operation.CommandRus;
            data.Ope_CommandAxe[i] = operation.CommandAxe;
            data.Ope_RavitailRus[i] = operation.RavitailRus;
            data.Ope_RavitailAxe[i] = operation.RavitailAxe;
            data.Ope_MaxRavitalLocalRus[i] = operation.MaxRavitalLocalRus;
            data.Ope_MaxRavitalLocalAxe[i] = operation.MaxRavitalLocalAxe;
            data.Ope_CurrentMaxRavitalLocalRus[i] = operation.CurrentMaxRavitalLocalRus;
            data.Ope_CurrentMaxRavitalLocalAxe[i] = operation.CurrentMaxRavitalLocalAxe;
            data.Ope_CurrentRavitailRus[i] = operation.CurrentRavitailRus;
            data.Ope_CurrentRavitailAxe[i] = operation.CurrentRavitailAxe;
            data.Ope_AvionsAxe[i] = operation.AvionsAxe;
            data.Ope_AvionsRus[i] = operation.AvionsRus;
            data.Ope_AvionsAxeRestants[i] = operation.AvionsAxeRestants;
            data.Ope_AvionsRusRestants[i] = operation.AvionsRusRestants;
            data.Ope_CamionsAxe[i] = operation.CamionsAxe;
            data.Ope_CamionsRus[i] = operation.CamionsRus;
            data.Ope_CamionsAxeRestants[i] = operation.CamionsAxeRestants;
            data.Ope_CamionsRusRestants[i] = operation.CamionsRusRestants;
            data.Ope_RenfortsPanzers[i] = operation.RenfortsPanzers;
            data.Ope_RenfortsCanons[i] = operation.RenfortsCanons;
            data.Ope_RenfortsManpower[i] = operation.RenfortsManpower;
            data.Ope_fortifications[i] = operation.fortifications;
            data.Ope_fortificationsRank[i] = operation.fortificationsRank;
            data.Ope_riviere[i] = operation.riviere;
            data.Ope_fleuve[i] = operation.fleuve;
            data.Ope_pluie[i] = operation.pluie;
            data.Ope_boue[i] = operation.boue;
            data.Ope_neige[i] = operation.neige;
            data.Ope_extremcold[i] = operation.extremcold;
            data.Ope_extremheat[i] = operation.extremheat;
            data.Ope_combatsurbains[i] = operation.combatsurbains;
            data.Ope_marais[i] = operation.marais;
            data.Ope_partisansBaltes[i] = operation.partisansBaltes;
            data.Ope_flotteBaltique[i] = operation.flotteBaltique;
            data.Ope_flotteMerNoire[i] = operation.flotteMerNoire;
            data.Ope_pripet[i] = operation.pripet;
            data.Ope_ladoga[i] = operation.ladoga;
            data.Ope_brigands[i] = operation.brigands;
            data.Ope_partisans[i] = operation.partisans;
            data.Ope_ville[i] = operation.ville;
            data.Ope_operationRusIsole[i] = operation.operationRusIsole;
            data.Ope_operationAxeIsole[i] = operation.operationAxeIsole;
            data.Ope_EmbouteillageAxe[i] = operation.EmbouteillageAxe;
            data.Ope_EmbouteillageRus[i] = operation.EmbouteillageRus;
            data.Ope_DepotAvance[i] = operation.DepotAvance;
            data.Ope_DepotInterrmediaire[i] = operation.DepotInterrmediaire;
            data.Ope_progression[i] = operation.progression;
            data.Ope_CurrentEtap[i] = operation.CurrentEtap;
            data.Ope_CurrentText[i] = operation.CurrentText;
            data.Ope_etapKessel[i] = operation.etapKessel;
            // Only x and y of localPosition are kept; LoadOperations rebuilds the position with z
            // set to 0.
            data.Ope_Xpos[i] = operation.gameObject.transform.localPosition.x;
            data.Ope_Ypos[i] = operation.gameObject.transform.localPosition.y;

            // Fresh Axe report lists for this slot; SetAARAxe appends to them, so they must exist
            // before the loop below.
            data.AARTypeAxe[i] = new List<string>();
            data.AARTypeAxe_AttaquantName[i] = new List<string>();
            data.AARTypeAxe_DefenseurName[i] = new List<string>();
            data.AARTypeAxeTitle[i] = new List<string>();
            data.AARTypeAxe_AttaquantSkull[i] = new List<bool>();
            data.AARTypeAxe_DefenseurSkull[i] = new List<bool>();
            data.AARTypeAxe_AttaquantKessel[i] = new List<bool>();
            data.AARTypeAxe_DefenseurKessel[i] = new List<bool>();
            data.AARTypeAxe_AttaquantManpower[i] = new List<string>();
            data.AARTypeAxe_DefenseurManpower[i] = new List<string>();
            data.AARTypeAxe_AttaquantCanons[i] = new List<string>();
            data.AARTypeAxe_DefenseurCanons[i] = new List<string>();
            data.AARTypeAxe_AttaquantPanzers[i] = new List<string>();
            data.AARTypeAxe_DefenseurPanzers[i] = new List<string>();
            data.AARTypeAxe_AttaquantCohesion[i] = new List<string>();
            data.AARTypeAxe_DefenseurCohesion[i] = new List<string>();
            data.AARTypeAxe_Progression[i] = new List<string>();
            data.AARTypeAxe_OperationDestination[i] = new List<string>();
            data.AARTypeAxe_InfiltrationEchec[i] = new List<bool>();
            data.AARTypeAxe_PertesAvionsAxe[i] = new List<string>();
            data.AARTypeAxe_PertesAvionsSovietiques[i] = new List<string>();
            data.AARTypeAxe_PertesCamions[i] = new List<string>();

            // Next free index in this slot's Axe report lists; SetAARAxe writes at this index and
            // returns it plus one. It starts at 0 because the lists above were just created empty.
            int increment = 0;
            foreach (GameObject rapport in operation.ListeRapportsVisuelsAxe)
            {
                // Destroyed or missing report objects compare equal to null in Unity and are
                // skipped; since nothing is appended for them, the counter stays equal to the list
                // length.
                if (rapport != null)
                {
                    // The report object's name doubles as its kind: SetAARAxe stores it and picks
                    // which component and fields to read by substring tests on it.
                    increment = SetAARAxe(data, i, rapport.name,rapport, increment);
                }
            }

            data.AARTypeRus[i] = new List<string>();
            data.AARTypeRus_AttaquantName[i] = new List<string>();
            data.AARTypeRus_DefenseurName[i] = new List<string>();
            data.AARTypeRusTitle[i] = new List<string>();
            data.AARTypeRus_AttaquantSkull[i] = new List<bool>();
            data.AARTypeRus_DefenseurSkull[i] = new List<bool>();
            data.AARTypeRus_AttaquantKessel[i] = new List<bool>();
            data.AARTypeRus_DefenseurKessel[i] = new List<bool>();
            data.AARTypeRus_AttaquantManpower[i] = new List<string>();
            data.AARTypeRus_DefenseurManpower[i] = new List<string>();
            data.AARTypeRus_AttaquantCanons[i] = new List<string>();
            data.AARTypeRus_DefenseurCanons[i] = new List<string>();
            data.AARTypeRus_AttaquantPanzers[i] = new List<string>();
            data.AARTypeRus_DefenseurPanzers[i] = new List<string>();
            data.AARTypeRus_AttaquantCohesion[i] = new List<string>();
            data.AARTypeRus_DefenseurCohesion[i] = new List<string>();
            data.AARTypeRus_Progression[i] = new List<string>();
            data.AARTypeRus_OperationDestination[i] = new List<string>();
            data.AARTypeRus_InfiltrationEchec[i] = new List<bool>();
            data.AARTypeRus_PertesAvionsAxe[i] = new List<string>();
            data.AARTypeRus_PertesAvionsSovietiques[i] = new List<string>();
            data.AARTypeRus_PertesCamions[i] = new List<string>();

            // Separate counter for the Rus report lists, following the same rule as the Axe one.
            int j = 0;
            foreach (GameObject rapport in operation.ListeRapportsVisuelsRus)
            {
                if (rapport != null)
                {
                    // Same call pattern for the Rus side; j comes back as the index for the next
                    // Rus entry.
                    j = SetAARRus(data, i, rapport.name, rapport, j);
                }
            }

            // These lists are created even when the source lists are empty, so each slot carries
            // non-null title and text lists.
            data.TitresActionsIA[i] = new List<string>();
            data.ListeTexteActionsIa[i] = new List<string>();

            data.ListeTitresPBEMAxe[i] = new List<string>();
            data.ListeTextePBEMAxe[i] = new List<string>();

            data.ListeTitresPBEMRus[i] = new List<string>();
            data.ListeTextePBEMRus[i] = new List<string>();



            // k tracks the entry just appended, so each list keeps its source order; it is reset
            // to 0 before every list.
            int k = 0;
            foreach (string ActionIaTitre in operation.ListeTitresACtionsIa)
            {
                // Appending a placeholder and then overwriting it leaves the same result as adding
                // the title directly: one entry per source item, in order.
                data.TitresActionsIA[i].Add("");
                data.TitresActionsIA[i][k] = ActionIaTitre;
                k++;
            }
            k = 0;
            foreach (string ActionIaTexte in operation.ListeTexteActionsIa)
            {
                data.ListeTexteActionsIa[i].Add("");
                data.ListeTexteActionsIa[i][k] = ActionIaTexte;
                k++;
            }
            k = 0;
            foreach (string titrepbemaxe in operation.ListeTitresPBEMAxe)
            {
                data.ListeTitresPBEMAxe[i].Add("");
                data.ListeTitresPBEMAxe[i][k] = titrepbemaxe;
                k++;
            }

            k = 0;
            foreach (string textepbemaxe in operation.ListeTextePBEMAxe)
            {
                data.ListeTextePBEMAxe[i].Add("");
                data.ListeTextePBEMAxe[i][k] = textepbemaxe;
                k++;
            }

            k = 0;
            foreach (string titrepbemrus in operation.ListeTitresPBEMRus)
            {
                data.ListeTitresPBEMRus[i].Add("");
                data.ListeTitresPBEMRus[i][k] = titrepbemrus;
                k++;
            }
            k = 0;
            foreach (string textepbemrus in operation.ListeTextePBEMRus)
            {
                data.ListeTextePBEMRus[i].Add("");
                data.ListeTextePBEMRus[i][k] = textepbemrus;
                k++;
            }



            // The slot advances only after every array and list for this operation has been
            // filled.
            i++;
        }
    }


    /// <summary>
    /// Appends one report entry to every Axe report list of slot idope, then fills the fields that
    /// this report kind carries from the matching component on aar. The kind is found by substring
    /// tests on aarname in a fixed order, and the first match wins. Returns increment + 1, the
    /// index of the next entry. increment must equal the lists' current length before the call,
    /// which SaveOperations keeps true by starting at 0 and passing each return value back.
    /// </summary>
    public int SetAARAxe(PlayerData data, int idope, string aarname, GameObject aar, int increment)
    {
        
        // Every list gets one element even for kinds that use few fields, with empty strings and
        // false as defaults, so all lists stay the same length and index increment addresses this
        // entry in each. A name matching no kind keeps all defaults, but the name itself is still
        // stored.
        data.AARTypeAxe[idope].Add(aar.name);
        data.AARTypeAxe_AttaquantName[idope].Add("");
        data.AARTypeAxe_DefenseurName[idope].Add("");
        data.AARTypeAxeTitle[idope].Add("");
        data.AARTypeAxe_AttaquantSkull[idope].Add(false);
        data.AARTypeAxe_DefenseurSkull[idope].Add(false);
        data.AARTypeAxe_AttaquantKessel[idope].Add(false);
        data.AARTypeAxe_DefenseurKessel[idope].Add(false);
        data.AARTypeAxe_AttaquantManpower[idope].Add("");
        data.AARTypeAxe_DefenseurManpower[idope].Add("");
        data.AARTypeAxe_AttaquantCanons[idope].Add("");
        data.AARTypeAxe_DefenseurCanons[idope].Add("");
        data.AARTypeAxe_AttaquantPanzers[idope].Add("");
        data.AARTypeAxe_DefenseurPanzers[idope].Add("");
        data.AARTypeAxe_AttaquantCohesion[idope].Add("");
        data.AARTypeAxe_DefenseurCohesion[idope].Add("");
        data.AARTypeAxe_Progression[idope].Add("");
        data.AARTypeAxe_OperationDestination[idope].Add("");
        data.AARTypeAxe_InfiltrationEchec[idope].Add(false);
        data.AARTypeAxe_PertesAvionsAxe[idope].Add("");
        data.AARTypeAxe_PertesAvionsSovietiques[idope].Add("");
        data.AARTypeAxe_PertesCamions[idope].Add("");

        // Test order matters where one kind name contains another: "AARrecoAerienne" is tested
        // before "AARreco" and "AARreservestrategique" before "AARreserve"; moving a shorter test
        // above its longer relative would capture the longer names.
        if (aarname.Contains("AARaffecterfront"))
        {
            // "AARaffecterfront": title, destination text and the attacker's full name, which the
            // loader uses to find the army again.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARaffecterFront>().title.text;
            data.AARTypeAxe_OperationDestination[idope][increment] = aar.GetComponent<AARaffecterFront>().Destination.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARaffecterFront>().AttaquantFullName;
        }

        else if (aarname.Contains("AARairsupply"))
        {
            // "AARairsupply" on the Axe side keeps its aircraft loss text in PertesAvionsAxe;
            // SetAARRus puts the same kind's loss in PertesAvionsSovietiques, and each loader
            // reads back the list its own side wrote.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARravitaillementaerien>().title.text;
            data.AARTypeAxe_PertesAvionsAxe[idope][increment] = aar.GetComponent<AARravitaillementaerien>().pertesavions.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARravitaillementaerien>().AttaquantFullName;
        }
        else if (aarname.Contains("AARamenagerkessel"))
        {
            // Many kinds share AARRetranchementDatas and keep only a title and the attacker name;
            // the loader rebuilds their titles from the army instead of using the stored title.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARassaut"))
        {
            // "AARassaut" is the fullest record: both army names, skull and kessel flags for both
            // sides, manpower, gun, panzer and cohesion loss texts for both, and progression. All
            // losses are stored as the displayed texts, not as numbers.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARAssautDatas>().title.text;
            // Attacker and defender names come from the nom of the ArmyStats referenced by the
            // component, so the loader can look the armies up again.
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARAssautDatas>().Attaquant.nom;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARAssautDatas>().Defenseur.nom;
            data.AARTypeAxe_AttaquantSkull[idope][increment] = aar.GetComponent<AARAssautDatas>().AttaquantSkull;
            data.AARTypeAxe_DefenseurSkull[idope][increment] = aar.GetComponent<AARAssautDatas>().DefenseurSkull;
            data.AARTypeAxe_AttaquantKessel[idope][increment] = aar.GetComponent<AARAssautDatas>().AttaquantKessel;
            data.AARTypeAxe_DefenseurKessel[idope][increment] = aar.GetComponent<AARAssautDatas>().DefenseurKessel;
            data.AARTypeAxe_AttaquantManpower[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesManpower.text;
            data.AARTypeAxe_DefenseurManpower[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesManpower.text;
            data.AARTypeAxe_AttaquantCanons[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesCanons.text;
            data.AARTypeAxe_DefenseurCanons[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesCanons.text;
            data.AARTypeAxe_AttaquantPanzers[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesPanzers.text;
            data.AARTypeAxe_DefenseurPanzers[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesPanzers.text;
            data.AARTypeAxe_AttaquantCohesion[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesCohesion.text;
            data.AARTypeAxe_DefenseurCohesion[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesCohesion.text;
            data.AARTypeAxe_Progression[idope][increment] = aar.GetComponent<AARAssautDatas>().progression.text;
        }

        else if (aarname.Contains("AARattaqueaerodromes"))
        {
            // "AARattaqueaerodromes" stores no attacker; the defender string and the target
            // operation name are what the loader looks up, and both aircraft loss texts are kept.
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().defenseur;
            data.AARTypeAxe_OperationDestination[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().operation;
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().titre.text;
            data.AARTypeAxe_PertesAvionsAxe[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().stukas.text;
            data.AARTypeAxe_PertesAvionsSovietiques[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().sturmoviks.text;
        }

        else if (aarname.Contains("AARbataillonarret"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }

        else if (aarname.Contains("AARbombardementaerien"))
        {
            // "AARbombardementaerien" records only the defender side plus truck and aircraft
            // losses; the loader generates it from the defender army.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARbombardementaerien>().title.text;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARbombardementaerien>().NomDefenseur;
            data.AARTypeAxe_DefenseurManpower[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertesmanpower.text;
            data.AARTypeAxe_DefenseurCanons[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertescanons.text;
            data.AARTypeAxe_DefenseurPanzers[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertespanzers.text;
            data.AARTypeAxe_PertesCamions[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertescamions.text;
            data.AARTypeAxe_DefenseurCohesion[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertecohesion.text;
            data.AARTypeAxe_PertesAvionsAxe[idope][increment] = aar.GetComponent<AARbombardementaerien>().perteavion.text;
        }

        else if (aarname.Contains("AARbombarder"))
        {
            // "AARbombarder" stores both army names and the defender's losses.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARbombardement>().title.text;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARbombardement>().Defenseur.nom;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARbombardement>().Attaquant.nom;
            data.AARTypeAxe_DefenseurManpower[idope][increment] = aar.GetComponent<AARbombardement>().pertesmanpower.text;
            data.AARTypeAxe_DefenseurCanons[idope][increment] = aar.GetComponent<AARbombardement>().pertescanons.text;
            data.AARTypeAxe_DefenseurPanzers[idope][increment] = aar.GetComponent<AARbombardement>().pertespanzers.text;
            data.AARTypeAxe_PertesCamions[idope][increment] = aar.GetComponent<AARbombardement>().pertescamions.text;
            data.AARTypeAxe_DefenseurCohesion[idope][increment] = aar.GetComponent<AARbombardement>().pertecohesion.text;
            // The skull is saved as true only when its object is active in the hierarchy;
            // otherwise the default false added above stays.
            if (aar.GetComponent<AARbombardement>().DefenseurSkull.activeInHierarchy)
            {
                data.AARTypeAxe_DefenseurSkull[idope][increment] = true;
            }
        }

        else if (aarname.Contains("AARcoupdemain"))
        {
            // "AARcoupdemain": its trucks and cohesion texts go into the truck slot and the
            // defender-cohesion slot.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARcoupMain>().title.text;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARcoupMain>().Defenseur.nom;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARcoupMain>().Attaquant.nom;
            data.AARTypeAxe_PertesCamions[idope][increment] = aar.GetComponent<AARcoupMain>().txtCamions.text;
            data.AARTypeAxe_DefenseurCohesion[idope][increment] = aar.GetComponent<AARcoupMain>().txtCohesion.text;
        }

        else if (aarname.Contains("AARdefenseProfondeur"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }

        else if (aarname.Contains("AARherisson"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARinfiltration"))
        {
            // "AARinfiltration" keeps both names; its failure flag is true only when the echec
            // object is active in the hierarchy.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARinfiltrationDatas>().title.text;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARinfiltrationDatas>().Defenseur.nom;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARinfiltrationDatas>().Attaquant.nom;
            if (aar.GetComponent<AARinfiltrationDatas>().echec.activeInHierarchy)
            {
                data.AARTypeAxe_InfiltrationEchec[idope][increment] = true;
            }
        }
        else if (aarname.Contains("AARinterdictionaerienne"))
        {
            // "AARinterdictionaerienne" keeps the defender, both loss texts and the target
            // operation name.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARinterdiction>().titre.text;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARinterdiction>().Defenseur.nom;
            data.AARTypeAxe_PertesAvionsAxe[idope][increment] = aar.GetComponent<AARinterdiction>().pertesavions.text;
            data.AARTypeAxe_PertesCamions[idope][increment] = aar.GetComponent<AARinterdiction>().pertescamions.text;
            data.AARTypeAxe_OperationDestination[idope][increment] = aar.GetComponent<AARinterdiction>().operation;
        }
        else if (aarname.Contains("AARmonterFront"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARnettoyage"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARraidprofond"))
        {
            // "AARraidprofond" adds its progression text to the title and attacker.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARraidprofond>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARraidprofond>().Attaquant;
            data.AARTypeAxe_Progression[idope][increment] = aar.GetComponent<AARraidprofond>().progression.text;
        }
        else if (aarname.Contains("AARrecoAerienne"))
        {
            // "AARrecoAerienne" keeps only the army it targeted, stored in the defender slot.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRecoDatas>().title.text;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARRecoDatas>().Defenseur;
        }
        else if (aarname.Contains("AARreco"))
        {
            // Reached only by names containing "AARreco" but not "AARrecoAerienne"; it keeps both
            // attacker and defender.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRecoDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRecoDatas>().Attaquant;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARRecoDatas>().Defenseur;
        }
        else if (aarname.Contains("AARrefit"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARreplidefensif"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARreservestrategique"))
        {
            // "AARreservestrategique" uses the same component and fields as "AARaffecterfront"; it
            // is tested before "AARreserve" because its name contains that string.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARaffecterFront>().title.text;
            data.AARTypeAxe_OperationDestination[idope][increment] = aar.GetComponent<AARaffecterFront>().Destination.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARaffecterFront>().AttaquantFullName;
        }
        else if (aarname.Contains("AARreserve"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARrestaurercommunication"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARretranch"))
        {
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARscinder"))
        {
            // "AARscinder" reads title and attacker from AARsplit, whose title field is named
            // titre.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARsplit>().titre.text;
            data.AARTypeAxe_AttaquantName[idope][increment] = aar.GetComponent<AARsplit>().Attaquant;
        }
        else if (aarname.Contains("AARsuperioritearerienne"))
        {
            // "AARsuperioritearerienne" has no separate title here: the title slot holds the
            // EtatSupAerienne text, and the loader writes it back into EtatSupAerienne.
            data.AARTypeAxeTitle[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().EtatSupAerienne.text;
            data.AARTypeAxe_PertesAvionsAxe[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().pertesAxes.text;
            data.AARTypeAxe_PertesAvionsSovietiques[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().pertesRus.text;
            data.AARTypeAxe_OperationDestination[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().operation;
            data.AARTypeAxe_DefenseurName[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().Defenseur.nom;
        }
        // Returning the next index lets the caller keep a single counter per slot instead of
        // reading list lengths.
        increment++;
        return increment;
    }


    /// <summary>
    /// Rus counterpart of SetAARAxe, appending to the AARTypeRus lists with the same kind tests in
    /// the same order. It differs in where some aircraft losses go: "AARairsupply",
    /// "AARbombardementaerien" and "AARinterdictionaerienne" store theirs in
    /// PertesAvionsSovietiques. The same precondition holds: increment must equal the lists'
    /// current length.
    /// </summary>
    public int SetAARRus(PlayerData data, int idope, string aarname, GameObject aar, int increment)
    {

        // One default element per list first, as on the Axe side, so every Rus list of slot idope
        // stays the same length.
        data.AARTypeRus[idope].Add(aar.name);
        data.AARTypeRus_AttaquantName[idope].Add("");
        data.AARTypeRus_DefenseurName[idope].Add("");
        data.AARTypeRusTitle[idope].Add("");
        data.AARTypeRus_AttaquantSkull[idope].Add(false);
        data.AARTypeRus_DefenseurSkull[idope].Add(false);
        data.AARTypeRus_AttaquantKessel[idope].Add(false);
        data.AARTypeRus_DefenseurKessel[idope].Add(false);
        data.AARTypeRus_AttaquantManpower[idope].Add("");
        data.AARTypeRus_DefenseurManpower[idope].Add("");
        data.AARTypeRus_AttaquantCanons[idope].Add("");
        data.AARTypeRus_DefenseurCanons[idope].Add("");
        data.AARTypeRus_AttaquantPanzers[idope].Add("");
        data.AARTypeRus_DefenseurPanzers[idope].Add("");
        data.AARTypeRus_AttaquantCohesion[idope].Add("");
        data.AARTypeRus_DefenseurCohesion[idope].Add("");
        data.AARTypeRus_Progression[idope].Add("");
        data.AARTypeRus_OperationDestination[idope].Add("");
        data.AARTypeRus_InfiltrationEchec[idope].Add(false);
        data.AARTypeRus_PertesAvionsAxe[idope].Add("");
        data.AARTypeRus_PertesAvionsSovietiques[idope].Add("");
        data.AARTypeRus_PertesCamions[idope].Add("");

        if (aarname.Contains("AARaffecterfront"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARaffecterFront>().title.text;
            data.AARTypeRus_OperationDestination[idope][increment] = aar.GetComponent<AARaffecterFront>().Destination.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARaffecterFront>().AttaquantFullName;
        }

        else if (aarname.Contains("AARairsupply"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARravitaillementaerien>().title.text;
            // Rus "AARairsupply" losses go to PertesAvionsSovietiques, which LoadAARus reads back
            // for this kind.
            data.AARTypeRus_PertesAvionsSovietiques[idope][increment] = aar.GetComponent<AARravitaillementaerien>().pertesavions.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARravitaillementaerien>().AttaquantFullName;

        }
        else if (aarname.Contains("AARamenagerkessel"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARassaut"))
        {
            // Same full "AARassaut" record as on the Axe side, written to the Rus lists.
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARAssautDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARAssautDatas>().Attaquant.nom;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARAssautDatas>().Defenseur.nom;
            data.AARTypeRus_AttaquantSkull[idope][increment] = aar.GetComponent<AARAssautDatas>().AttaquantSkull;
            data.AARTypeRus_DefenseurSkull[idope][increment] = aar.GetComponent<AARAssautDatas>().DefenseurSkull;
            data.AARTypeRus_AttaquantKessel[idope][increment] = aar.GetComponent<AARAssautDatas>().AttaquantKessel;
            data.AARTypeRus_DefenseurKessel[idope][increment] = aar.GetComponent<AARAssautDatas>().DefenseurKessel;
            data.AARTypeRus_AttaquantManpower[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesManpower.text;
            data.AARTypeRus_DefenseurManpower[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesManpower.text;
            data.AARTypeRus_AttaquantCanons[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesCanons.text;
            data.AARTypeRus_DefenseurCanons[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesCanons.text;
            data.AARTypeRus_AttaquantPanzers[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesPanzers.text;
            data.AARTypeRus_DefenseurPanzers[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesPanzers.text;
            data.AARTypeRus_AttaquantCohesion[idope][increment] = aar.GetComponent<AARAssautDatas>().attaquantPertesCohesion.text;
            data.AARTypeRus_DefenseurCohesion[idope][increment] = aar.GetComponent<AARAssautDatas>().defenseurPertesCohesion.text;
            data.AARTypeRus_Progression[idope][increment] = aar.GetComponent<AARAssautDatas>().progression.text;
        }

        else if (aarname.Contains("AARattaqueaerodromes"))
        {
            // "AARattaqueaerodromes" stores both loss texts in the same lists on both sides.
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().defenseur;
            data.AARTypeRus_OperationDestination[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().operation;
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().titre.text;
            data.AARTypeRus_PertesAvionsAxe[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().stukas.text;
            data.AARTypeRus_PertesAvionsSovietiques[idope][increment] = aar.GetComponent<AARattaqueaerodromes>().sturmoviks.text;
        }
        else if (aarname.Contains("AARbataillonarret"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }

        else if (aarname.Contains("AARbombardementaerien"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARbombardementaerien>().title.text;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARbombardementaerien>().NomDefenseur;
            data.AARTypeRus_DefenseurManpower[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertesmanpower.text;
            data.AARTypeRus_DefenseurCanons[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertescanons.text;
            data.AARTypeRus_DefenseurPanzers[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertespanzers.text;
            data.AARTypeRus_PertesCamions[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertescamions.text;
            data.AARTypeRus_DefenseurCohesion[idope][increment] = aar.GetComponent<AARbombardementaerien>().pertecohesion.text;
            // On this side the aircraft loss of "AARbombardementaerien" is stored in
            // PertesAvionsSovietiques; the Axe version uses PertesAvionsAxe.
            data.AARTypeRus_PertesAvionsSovietiques[idope][increment] = aar.GetComponent<AARbombardementaerien>().perteavion.text;
        }

        else if (aarname.Contains("AARbombarder"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARbombardement>().title.text;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARbombardement>().Defenseur.nom;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARbombardement>().Attaquant.nom;
            data.AARTypeRus_DefenseurManpower[idope][increment] = aar.GetComponent<AARbombardement>().pertesmanpower.text;
            data.AARTypeRus_DefenseurCanons[idope][increment] = aar.GetComponent<AARbombardement>().pertescanons.text;
            data.AARTypeRus_DefenseurPanzers[idope][increment] = aar.GetComponent<AARbombardement>().pertespanzers.text;
            data.AARTypeRus_PertesCamions[idope][increment] = aar.GetComponent<AARbombardement>().pertescamions.text;
            data.AARTypeRus_DefenseurCohesion[idope][increment] = aar.GetComponent<AARbombardement>().pertecohesion.text;
            if (aar.GetComponent<AARbombardement>().DefenseurSkull.activeInHierarchy)
            {
                data.AARTypeRus_DefenseurSkull[idope][increment] = true;
            }
        }

        else if (aarname.Contains("AARcoupdemain"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARcoupMain>().title.text;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARcoupMain>().Defenseur.nom;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARcoupMain>().Attaquant.nom;
            data.AARTypeRus_PertesCamions[idope][increment] = aar.GetComponent<AARcoupMain>().txtCamions.text;
            data.AARTypeRus_DefenseurCohesion[idope][increment] = aar.GetComponent<AARcoupMain>().txtCohesion.text;
        }

        else if (aarname.Contains("AARdefenseProfondeur"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }

        else if (aarname.Contains("AARherisson"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARinfiltration"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARinfiltrationDatas>().title.text;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARinfiltrationDatas>().Defenseur.nom;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARinfiltrationDatas>().Attaquant.nom;
            if (aar.GetComponent<AARinfiltrationDatas>().echec.activeInHierarchy)
            {
                data.AARTypeRus_InfiltrationEchec[idope][increment] = true;
            }
        }
        else if (aarname.Contains("AARinterdictionaerienne"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARinterdiction>().titre.text;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARinterdiction>().Defenseur.nom;
            // "AARinterdictionaerienne" on this side also stores its aircraft loss in
            // PertesAvionsSovietiques.
            data.AARTypeRus_PertesAvionsSovietiques[idope][increment] = aar.GetComponent<AARinterdiction>().pertesavions.text;
            data.AARTypeRus_PertesCamions[idope][increment] = aar.GetComponent<AARinterdiction>().pertescamions.text;
            data.AARTypeRus_OperationDestination[idope][increment] = aar.GetComponent<AARinterdiction>().operation;
        }
        else if (aarname.Contains("AARmonterFront"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARnettoyage"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARraidprofond"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARraidprofond>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARraidprofond>().Attaquant;
            data.AARTypeRus_Progression[idope][increment] = aar.GetComponent<AARraidprofond>().progression.text;
        }
        else if (aarname.Contains("AARrecoAerienne"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRecoDatas>().title.text;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARRecoDatas>().Defenseur;
        }
        else if (aarname.Contains("AARreco"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRecoDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRecoDatas>().Attaquant;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARRecoDatas>().Defenseur;
        }
        else if (aarname.Contains("AARrefit"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARreplidefensif"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARreservestrategique"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARaffecterFront>().title.text;
            data.AARTypeRus_OperationDestination[idope][increment] = aar.GetComponent<AARaffecterFront>().Destination.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARaffecterFront>().AttaquantFullName;
        }
        else if (aarname.Contains("AARreserve"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARrestaurercommunication"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARretranch"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARRetranchementDatas>().title.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARRetranchementDatas>().Attaquant;
        }
        else if (aarname.Contains("AARscinder"))
        {
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARsplit>().titre.text;
            data.AARTypeRus_AttaquantName[idope][increment] = aar.GetComponent<AARsplit>().Attaquant;
        }
        else if (aarname.Contains("AARsuperioritearerienne"))
        {
            // As on the Axe side, the title slot carries the EtatSupAerienne text.
            data.AARTypeRusTitle[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().EtatSupAerienne.text;
            data.AARTypeRus_PertesAvionsAxe[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().pertesAxes.text;
            data.AARTypeRus_PertesAvionsSovietiques[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().pertesRus.text;
            data.AARTypeRus_OperationDestination[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().operation;
            data.AARTypeRus_DefenseurName[idope][increment] = aar.GetComponent<AARSuperioriteaerienne>().Defenseur.nom;
        }
        // Same return rule as SetAARAxe: the caller passes this value back for the next entry.
        increment++;
        return increment;
    }

    /// <summary>
    /// Writes the flat values from data back into Univers, NavigationManager,
    /// OperationEventManager, EventsManager and ScenarioSetUp. Most fields take whatever the file
    /// holds; two are written only when a flag in the file is true; the event name lists are
    /// appended to the managers' current lists rather than replacing them.
    /// </summary>
    public void LoadUnivers(PlayerData data)
    {
        Univers.univers.campJoueur = data.campJoueur;
        Univers.univers.Tutoriel = data.Tutoriel;
        Univers.univers.HotSeat = data.HotSeat;
        Univers.univers.isPBEM = data.isPBEM;
        Univers.univers.IAPlaying = data.IAPlaying;
        Univers.univers.rusDefense = data.rusDefense;
        Univers.univers.axeDefense = data.axeDefense;
        // The restored turn is what LoadData and FirstTurnPBEMSovietEvents index ListeDate with.
        Univers.univers.turnNumber = data.turnNumber;
        Univers.univers.IAPlaying = data.IAPlaying;
        Univers.univers.IAPlaying = data.IAPlaying;
        Univers.univers.Barbarie = data.Barbarie;
        Univers.univers.camionskaput = data.camionskaput;
        Univers.univers.axeequiphivers = data.axeequiphivers;
        Univers.univers.sabres = data.sabres;
        Univers.univers.cocktails = data.cocktails;
        Univers.univers.VCOdessa = data.VCOdessa;
        Univers.univers.VCSebastopol = data.VCSebastopol;
        Univers.univers.VCKiev = data.VCKiev;
        Univers.univers.VCKharkov = data.VCKharkov;
        Univers.univers.VCRostov = data.VCRostov;
        Univers.univers.VCMoscou = data.VCMoscou;
        Univers.univers.VCLeningrad = data.VCLeningrad;
        Univers.univers.VCOranienbourg = data.VCOranienbourg;
        Univers.univers.VCTallin = data.VCTallin;
        Univers.univers.VCSvir = data.VCSvir;
        Univers.univers.VCEvacuationIndustrie = data.VCEvacuationIndustrie;
        Univers.univers.VCIran = data.VCIran;
        Univers.univers.VCMourmansk = data.VCMourmansk;
        Univers.univers.VCRailsMourmansk = data.VCRailsMourmansk;
        Univers.univers.VCKrakow = data.VCKrakow;
        Univers.univers.SiegeLeningradActiveted = data.SiegeLeningradActiveted;
        Univers.univers.VCOpeFiniesRus = data.VCOpeFiniesRus;
        Univers.univers.VCOpeFiniesAxe = data.VCOpeFiniesAxe;
        Univers.univers.VCPertesInfligeesRus = data.VCPertesInfligeesRus;
        Univers.univers.VCPertesInfligeesAxe = data.VCPertesInfligeesAxe;
        Univers.univers.EliminatedRusArmyValue = data.EliminatedRusArmyValue;
        Univers.univers.EliminatedRusCorpsValue = data.EliminatedRusCorpsValue;
        Univers.univers.EliminatedRusDivisionValue = data.EliminatedRusDivisionValue;
        Univers.univers.EliminatedAxeArmyValue = data.EliminatedAxeArmyValue;
        Univers.univers.EliminatedAxeCorpsValue = data.EliminatedAxeCorpsValue;
        Univers.univers.EliminatedAxeDivisionValue = data.EliminatedAxeDivisionValue;

        // The saved view goes back on NavigationManager before any operation visuals are rebuilt.
        NavigationManager.manager.ActiveView = data.ActiveView;
        OperationEventManager.manager.eventLitsa = data.eventLitsa;
        OperationEventManager.manager.eventGomel = data.eventGomel;
        OperationEventManager.manager.eventKharkovEvac = data.eventKharkovEvac;
        OperationEventManager.manager.eventKharkov = data.eventKharkov;
        OperationEventManager.manager.eventTyphoon = data.eventTyphoon;
        OperationEventManager.manager.eventToula = data.eventToula;
        OperationEventManager.manager.eventFinlandais = data.eventFinlandais;
        OperationEventManager.manager.liberationKharkov = data.liberationKharkov;
        OperationEventManager.manager.batailleMoscouAxe = data.batailleMoscouAxe;
        OperationEventManager.manager.eventbatailleSmolensk = data.eventbatailleSmolensk;
        OperationEventManager.manager.eventchoixLeningrad = data.eventchoixLeningrad;
        OperationEventManager.manager.debutbataillekharkov = data.debutbataillekharkov;
        // Only a true value is copied, so loading a file where this flag is false leaves whatever
        // value the manager already holds.
        if (data.eventrappedLouga)
        {
            OperationEventManager.manager.eventrappedLouga = data.eventrappedLouga;
        }
        EventsManager.manager.LAF_Kaunas = data.LAF_Kaunas;
        EventsManager.manager.Evts_prisonniersRusses = data.Evts_prisonniersRusses;
        EventsManager.manager.Evts_prisonniersRussesPoped = data.Evts_prisonniersRussesPoped;
        EventsManager.manager.Evts_Leviathans = data.Evts_Leviathans;
        EventsManager.manager.Evts_LVIV = data.Evts_LVIV;
        EventsManager.manager.barbarie1 = data.barbarie1;
        EventsManager.manager.barbarie2 = data.barbarie2;
        EventsManager.manager.barbarie3 = data.barbarie3;
        EventsManager.manager.OumanOuKiev = data.OumanOuKiev;
        EventsManager.manager.PremiereNeige = data.PremiereNeige;
        EventsManager.manager.evtKalinine = data.evtKalinine;
        EventsManager.manager.priseMoscouAxe = data.priseMoscouAxe;
        EventsManager.manager.panjewagen = data.panjewagen;
        EventsManager.manager.Evts_carcassesgelees = data.Evts_carcassesgelees;
        EventsManager.manager.haltbefehl = data.haltbefehl;
        EventsManager.manager.ordurhin = data.ordurhin;
        EventsManager.manager.totalOrdurhin = data.totalOrdurhin;
        // Both managers' batailleMoscouAxe receive the one saved field, which SaveUnivers last
        // filled from EventsManager.
        EventsManager.manager.batailleMoscouAxe = data.batailleMoscouAxe;
        EventsManager.manager.DispersionAilesRouges = data.DispersionAilesRouges;
        // The four fields are restored together only when the saved prioriteSmolensk is true; with
        // false, all four keep their current values.
        if (data.prioriteSmolensk)
        {
            EventsManager.manager.prioriteSmolensk = data.prioriteSmolensk;
            EventsManager.manager.penuriemunitions1 = data.penuriemunitions1;
            EventsManager.manager.penuriemunitions2 = data.penuriemunitions2;
            EventsManager.manager.saillantrjev = data.saillantrjev;
        }
        // Restored before FirstTurnPBEMSovietEvents runs, which compares it with two scenario
        // names.
        ScenarioSetUp.setup.selectedScenario = data.selectedScenario;
        // A null list in the file is skipped; names are added after any already in the manager's
        // list, so entries present before loading remain.
        if (data.ListEventsAxe != null)
        {
            foreach (string eventusname in data.ListEventsAxe)
            {
                EventsManager.manager.ListEventsAxe.Add(eventusname);
            }
        }
        if (data.ListEventsRus != null)
        {
            foreach (string eventusname in data.ListEventsRus)
            {
                EventsManager.manager.ListEventsRus.Add(eventusname);
            }
        }
    }

    /// <summary>
    /// Writes saved Rus army slots onto the active ArmyStats under ArmeesRusses, by position. If
    /// the scene has more armies than the file, the extras at the end are dropped from the working
    /// array and keep their current values; if it has fewer, the trailing saved slots are not used.
    /// </summary>
    public void LoadArmiesRus(PlayerData data)
    {
        int i = 0;
        // Same lookup as SaveArmiesRus, so only active armies take part and their hierarchy order
        // must match the order at save time.
        ArmyStats[] armiesrus = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
        // Trim loop: with 12 armies in the scene and 10 saved slots it runs twice, each pass
        // removing the current last element, leaving armies 0 to 9 to receive slots 0 to 9.
        if (armiesrus.Length > data.ArmyRus_nom.Length)
        {
            while (armiesrus.Length > data.ArmyRus_nom.Length)
            {
                ArmyStats armytoremove = armiesrus[armiesrus.Length - 1];
                // Where keeps every element except the one picked as last, so each pass shortens
                // the array by one.
                armiesrus = armiesrus.Where(val => val != armytoremove).ToArray<ArmyStats>();
            }
        }

        foreach (ArmyStats army in armiesrus)
        {
            // After the trim the array is no longer than the saved arrays, so i stays below
            // ArmyRus_nom.Length throughout and every remaining army is written.
            if (i < data.ArmyRus_nom.Length || i == 0)
            {
                army.nom = data.ArmyRus_nom[i];
                army.operation = data.ArmyRus_operation[i];
                army.expCommandement = data.ArmyRus_expCommandement[i];
                army.experience = data.ArmyRus_experience[i];
                army.camionsMax = data.ArmyRus_camionsMax[i];
                army.panzersMax = data.ArmyRus_panzersMax[i];
                army.canonsMax = data.ArmyRus_canonsMax[i];
                army.manpowerMax = data.ArmyRus_manpowerMax[i];
                army.camions = data.ArmyRus_camions[i];
                army.panzers = data.ArmyRus_panzers[i];
                army.canons = data.ArmyRus_canons[i];
                army.manpower = data.ArmyRus_manpower[i];
                army.qualite = data.ArmyRus_qualite[i];
                army.cohesion = data.ArmyRus_cohesion[i];
                army.nbreAttaquesSubies = data.ArmyRus_nbreAttaquesSubies[i];
                army.fatigue = data.ArmyRus_fatigue[i];
                army.ravitaillementMunitions = data.ArmyRus_ravitaillementMunitions[i];
                army.ravitaillementNourriture = data.ArmyRus_ravitaillementNourriture[i];
                army.ravitaillementEssence = data.ArmyRus_ravitaillementEssence[i];
                army.alatraine = data.ArmyRus_alatraine[i];
                army.pinned = data.ArmyRus_pinned[i];
                army.transfertStrategique = data.ArmyRus_transfertStrategique[i];
                army.reserve = data.ArmyRus_reserve[i];
                army.firebrigade = data.ArmyRus_firebrigade[i];
                army.brigadesArret = data.ArmyRus_brigadesArret[i];
                army.komsomols = data.ArmyRus_komsomols[i];
                army.purgeNationalites = data.ArmyRus_purgeNationalites[i];
                army.Trainard = data.ArmyRus_Trainard[i];
                army.Etire = data.ArmyRus_Etire[i];
                army.isole = data.ArmyRus_isole[i];
                army.kessel = data.ArmyRus_kessel[i];
                army.flancsExposes = data.ArmyRus_flancsExposes[i];
                army.herisson = data.ArmyRus_herisson[i];
                army.defenseProfondeur = data.ArmyRus_defenseProfondeur[i];
                army.corpsSapeurs = data.ArmyRus_corpsSapeurs[i];
                army.retranchement = data.ArmyRus_retranchement[i];
                army.reconnu = data.ArmyRus_reconnu[i];
                army.masque = data.ArmyRus_masque[i];
                army.finlandais = data.ArmyRus_finlandais[i];
                army.milice = data.ArmyRus_milice[i];
                army.parachutistes = data.ArmyRus_parachutistes[i];

                // i advances inside the branch, in step with the army just written.
                i++;
            }
        }
    }


    /// <summary>
    /// Axe counterpart of LoadArmiesRus: the same trim, then slot i of the ArmyAxe_ arrays goes to
    /// the i-th active ArmyStats under ArmeesAxe.
    /// </summary>
    public void LoadArmiesAxe(PlayerData data)
    {
        int i = 0;

        // Only active Axe armies are found, in hierarchy order, as SaveArmiesAxe read them.
        ArmyStats[] armiesaxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
        if (armiesaxe.Length > data.ArmyAxe_nom.Length)
        {
            while (armiesaxe.Length > data.ArmyAxe_nom.Length)
            {
                ArmyStats armytoremove = armiesaxe[armiesaxe.Length - 1];
                // Drops the last element per pass; with 8 armies in the scene and 6 saved slots
                // the loop runs twice.
                armiesaxe = armiesaxe.Where(val => val != armytoremove).ToArray();
            }
        }

        // The loop has no index test of its own; the trim above leaves at most as many armies as
        // there are saved slots.
        foreach (ArmyStats army in armiesaxe)
        {
            army.nom = data.ArmyAxe_nom[i];
            army.operation = data.ArmyAxe_operation[i];
            army.expCommandement = data.ArmyAxe_expCommandement[i];
            army.experience = data.ArmyAxe_experience[i];
            army.camionsMax = data.ArmyAxe_camionsMax[i];
            army.panzersMax = data.ArmyAxe_panzersMax[i];
            army.canonsMax = data.ArmyAxe_canonsMax[i];
            army.manpowerMax = data.ArmyAxe_manpowerMax[i];
            army.camions = data.ArmyAxe_camions[i];
            army.panzers = data.ArmyAxe_panzers[i];
            army.canons = data.ArmyAxe_canons[i];
            army.manpower = data.ArmyAxe_manpower[i];
            army.qualite = data.ArmyAxe_qualite[i];
            army.cohesion = data.ArmyAxe_cohesion[i];
            army.nbreAttaquesSubies = data.ArmyAxe_nbreAttaquesSubies[i];
            army.fatigue = data.ArmyAxe_fatigue[i];
            army.ravitaillementMunitions = data.ArmyAxe_ravitaillementMunitions[i];
            army.ravitaillementNourriture = data.ArmyAxe_ravitaillementNourriture[i];
            army.ravitaillementEssence = data.ArmyAxe_ravitaillementEssence[i];
            army.alatraine = data.ArmyAxe_alatraine[i];
            army.pinned = data.ArmyAxe_pinned[i];
            army.transfertStrategique = data.ArmyAxe_transfertStrategique[i];
            army.reserve = data.ArmyAxe_reserve[i];
            army.firebrigade = data.ArmyAxe_firebrigade[i];
            army.brigadesArret = data.ArmyAxe_brigadesArret[i];
            army.komsomols = data.ArmyAxe_komsomols[i];
            army.purgeNationalites = data.ArmyAxe_purgeNationalites[i];
            army.Trainard = data.ArmyAxe_Trainard[i];
            army.Etire = data.ArmyAxe_Etire[i];
            army.isole = data.ArmyAxe_isole[i];
            army.kessel = data.ArmyAxe_kessel[i];
            army.flancsExposes = data.ArmyAxe_flancsExposes[i];
            army.herisson = data.ArmyAxe_herisson[i];
            army.defenseProfondeur = data.ArmyAxe_defenseProfondeur[i];
            army.corpsSapeurs = data.ArmyAxe_corpsSapeurs[i];
            army.retranchement = data.ArmyAxe_retranchement[i];
            army.reconnu = data.ArmyAxe_reconnu[i];
            army.masque = data.ArmyAxe_masque[i];
            army.finlandais = data.ArmyAxe_finlandais[i];
            army.milice = data.ArmyAxe_milice[i];
            army.parachutistes = data.ArmyAxe_parachutistes[i];

            i++;
        }
    }

    /// <summary>
    /// Pushes each saved operation slot onto the matching entry of ListeOperations, then restores
    /// visibility, the progress display, the position of isfront or isGa objects, both sides'
    /// report visuals and the AI and PBEM text lists. The list must have been rebuilt by
    /// PopulateListOperation so that slot order matches the file.
    /// </summary>
    public void LoadOperations(PlayerData data)
    {
        int i = 0;
        // If the file has fewer slots than the list, the list's tail is cut: 78 operations against
        // a 77-slot file gives RemoveRange(77, 1), so the last operation is not restored and keeps
        // its scene state. A file with more slots than the list leaves its extra slots unread.
        if (ListeOperations.Count > data.Ope_nom.Length)
        {
            ListeOperations.RemoveRange(data.Ope_nom.Length, ListeOperations.Count - data.Ope_nom.Length);
        }
        foreach (OperationStats operation in ListeOperations)
        {
            // Plain field copies come first, so the type and progression used below are the ones
            // from the file.
            operation.nom = data.Ope_nom[i];
            operation.type = data.Ope_type[i];
            operation.LargeurFront = data.Ope_LargeurFront[i];
            operation.aerialSuperiority = data.Ope_aerialSuperiority[i];
            operation.BaseCommandRus = data.Ope_BaseCommandRus[i];
            operation.BaseCommandAxe = data.Ope_BaseCommandAxe[i];
            operation.CommandRus = data.Ope_CommandRus[i];
            operation.CommandAxe = data.Ope_CommandAxe[i];
            operation.RavitailRus = data.Ope_RavitailRus[i];
            operation.RavitailAxe = data.Ope_RavitailAxe[i];
            operation.MaxRavitalLocalRus = data.Ope_MaxRavitalLocalRus[i];
            operation.MaxRavitalLocalAxe = data.Ope_MaxRavitalLocalAxe[i];
            operation.CurrentMaxRavitalLocalRus = data.Ope_CurrentMaxRavitalLocalRus[i];
            operation.CurrentMaxRavitalLocalAxe = data.Ope_CurrentMaxRavitalLocalAxe[i];
            operation.CurrentRavitailRus = data.Ope_CurrentRavitailRus[i];
            operation.CurrentRavitailAxe = data.Ope_CurrentRavitailAxe[i];
            operation.AvionsAxe = data.Ope_AvionsAxe[i];
            operation.AvionsRus = data.Ope_AvionsRus[i];
            operation.AvionsAxeRestants = data.Ope_AvionsAxeRestants[i];
            operation.AvionsRusRestants = data.Ope_AvionsRusRestants[i];
            operation.CamionsAxe = data.Ope_CamionsAxe[i];
            operation.CamionsRus = data.Ope_CamionsRus[i];
            operation.CamionsAxeRestants = data.Ope_CamionsAxeRestants[i];
            operation.CamionsRusRestants = data.Ope_CamionsRusRestants[i];
            operation.RenfortsPanzers = data.Ope_RenfortsPanzers[i];
            operation.RenfortsCanons = data.Ope_RenfortsCanons[i];
            operation.RenfortsManpower = data.Ope_RenfortsManpower[i];
            operation.fortifications = data.Ope_fortifications[i];
            operation.fortificationsRank = data.Ope_fortificationsRank[i];
            operation.riviere = data.Ope_riviere[i];
            operation.fleuve = data.Ope_fleuve[i];
            operation.pluie = data.Ope_pluie[i];
            operation.boue = data.Ope_boue[i];
            operation.neige = data.Ope_neige[i];
            operation.extremcold = data.Ope_extremcold[i];
            operation.extremheat = data.Ope_extremheat[i];
            operation.combatsurbains = data.Ope_combatsurbains[i];
            operation.marais = data.Ope_marais[i];
            operation.partisansBaltes = data.Ope_partisansBaltes[i];
            operation.flotteBaltique = data.Ope_flotteBaltique[i];
            operation.flotteMerNoire = data.Ope_flotteMerNoire[i];
            operation.pripet = data.Ope_pripet[i];
            operation.ladoga = data.Ope_ladoga[i];
            operation.brigands = data.Ope_brigands[i];
            operation.partisans = data.Ope_partisans[i];
            operation.ville = data.Ope_ville[i];
            operation.operationRusIsole = data.Ope_operationRusIsole[i];
            operation.operationAxeIsole = data.Ope_operationAxeIsole[i];
            operation.EmbouteillageAxe = data.Ope_EmbouteillageAxe[i];
            operation.EmbouteillageRus = data.Ope_EmbouteillageRus[i];
            operation.DepotAvance = data.Ope_DepotAvance[i];
            operation.DepotInterrmediaire = data.Ope_DepotInterrmediaire[i];
            operation.progression = data.Ope_progression[i];
            operation.CurrentEtap = data.Ope_CurrentEtap[i];
            operation.CurrentText = data.Ope_CurrentText[i];
            operation.etapKessel = data.Ope_etapKessel[i];
            // Ordinary operations, flagged neither isfront nor isGa, are shown or hidden from the
            // saved active flag; when shown, one sub-visual out of four is switched on according
            // to type.
            if (data.Ope_activeInHierarchy[i] && operation.isfront == false && operation.isGa == false)
            {
                // All four sub-visuals are switched off first so that only the one picked by the
                // switch stays on, whatever state the scene had.
                operation.gameObject.SetActive(true);
                operation.Front.SetActive(false);
                operation.Assaut.SetActive(false);
                operation.Percee.SetActive(false);
                operation.Kessel.SetActive(false);

                // type is the string just loaded: "lignefront", "kessel", "assaut" and "percee"
                // each enable their own object.
                switch (operation.type)
                {
                    case "lignefront":
                        operation.Front.SetActive(true);
                        break;
                    case "kessel":
                        operation.Kessel.SetActive(true);
                        break;
                    case "assaut":
                        operation.Assaut.SetActive(true);
                        break;
                    case "percee":
                        operation.Percee.SetActive(true);
                        break;
                    // Any other type string leaves all four sub-visuals off and only writes a line
                    // to the standard console.
                    default:
                        Console.WriteLine("Default case");
                        break;
                }
            }
            else if (operation.isfront == false && operation.isGa == false)
            {
                // Hidden ordinary operations are deactivated; isfront and isGa objects are handled
                // in their own block below.
                operation.gameObject.SetActive(false);
            }
            // Progress display only for ordinary operations with progression above 0: 100 or more
            // turns on CalqueProgress10, while 1 to 99 is handed to CheckEtapOperation; 0 does
            // nothing here.
            if (operation.progression > 0 && operation.isfront == false && operation.isGa == false)
            {
                if (operation.progression >= 100)
                {
                    operation.CalqueProgress10.SetActive(true);
                }
                else
                {
                    // CheckEtapOperation receives the restored progression, the operation's
                    // AttackingSide and the operation itself.
                    OperationEventManager.manager.CheckEtapOperation(operation.progression, operation.AttackingSide, operation);
                }
            }
            // isfront and isGa objects are only ever switched on here, never off, so one already
            // active in the scene stays active even when the file says it was inactive.
            if (operation.isfront == true || operation.isGa == true)
            {
                if (data.Ope_activeInHierarchy[i])
                {
                    operation.gameObject.SetActive(true);
                }

                // Their saved local x and y are applied with z set to 0.
                operation.gameObject.transform.localPosition = new Vector3(data.Ope_Xpos[i], data.Ope_Ypos[i], 0);
            }
            // Reports are rebuilt after the operation's own state and visibility, and after both
            // sides' armies were restored by LoadData.
            LoadAARAxe(operation, i, data);
            LoadAARus(operation, i, data);

            // Title and text lists are replaced by fresh lists, while the matching image lists are
            // appended to, not cleared.
            operation.ListeTitresACtionsIa = new List<string>();
            operation.ListeTexteActionsIa = new List<string>();
            // Both loops run only when the saved title list for this slot exists.
            if (data.TitresActionsIA[i] != null)
            {
                foreach (string ActionIaTitre in data.TitresActionsIA[i])
                {
                    operation.ListeTitresACtionsIa.Add(ActionIaTitre);
                }
                foreach (string ActionIaTexte in data.ListeTexteActionsIa[i])
                {
                    operation.ListeTexteActionsIa.Add(ActionIaTexte);
                    // Each text gets the operation's Image_etap0 as its picture, since images are
                    // not part of the save.
                    operation.ListeImagesActionsIa.Add(operation.Image_etap0);
                }
            }

            operation.ListeTitresPBEMAxe = new List<string>();
            operation.ListeTextePBEMAxe = new List<string>();
            // The Axe PBEM lists follow the same pattern: titles and texts copied in order, one
            // Image_etap0 per text.
            if (data.ListeTitresPBEMAxe[i] != null)
            {
                foreach (string titrePBEMAxe in data.ListeTitresPBEMAxe[i])
                {
                    operation.ListeTitresPBEMAxe.Add(titrePBEMAxe);
                }
                foreach (string textePBEMAxe in data.ListeTextePBEMAxe[i])
                {
                    operation.ListeTextePBEMAxe.Add(textePBEMAxe);
                    operation.ListeImagesPBEMAxe.Add(operation.Image_etap0);
                }
            }

            operation.ListeTitresPBEMRus = new List<string>();
            operation.ListeTextePBEMRus = new List<string>();
            // The same for the Rus PBEM lists.
            if (data.ListeTitresPBEMRus[i] != null)
            {
                foreach (string titrePBEMRus in data.ListeTitresPBEMRus[i])
                {
                    operation.ListeTitresPBEMRus.Add(titrePBEMRus);
                }
                foreach (string textePBEMRus in data.ListeTextePBEMRus[i])
                {
                    operation.ListeTextePBEMRus.Add(textePBEMRus);
                    operation.ListeImagesPBEMRus.Add(operation.Image_etap0);
                }
            }

            // The slot advances once per operation, in step with the list.
            i++;
        }
    }
    /// <summary>
    /// Recreates the Axe report visuals for slot idope from the parallel report lists. For each
    /// stored kind it finds the armies or operations involved by their stored names with
    /// GameObject.Find, creates a report object through GeneratedVisualAAR with that kind's button
    /// from OperationPanelConfiguration, and fills its texts, mostly rebuilding titles through
    /// I18n.DisplayText. Entries whose armies or targets are not found are passed over without a
    /// visual.
    /// </summary>
    public void LoadAARAxe(OperationStats operation, int idope, PlayerData data)
    {
        int j = 0;
        // j is the entry index shared by all report lists of this slot.
        foreach (string rapportAARName in data.AARTypeAxe[idope])
        {
            // GameObject.Find only returns active objects whose name matches the stored string, so
            // a report whose attacker is inactive at load time is not rebuilt, except for kinds
            // that need no attacker.
            GameObject attaquant = GameObject.Find(data.AARTypeAxe_AttaquantName[idope][j]);
            // Kind tests use the same substrings in the same order as SetAARAxe, combined with
            // checks that the objects needed were found.
            if (rapportAARName.Contains("AARaffecterfront") && attaquant != null)
            {
                string nomarmy = data.AARTypeAxe_AttaquantName[idope][j];

                // "AARaffecterfront" is rebuilt with the BtnAARreserveStrategique button; the army
                // is both the generator and the subject of the report.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreserveStrategique, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARaffecterFront>().AttaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                // The title is recomposed from the army's restored nom rather than taken from the
                // file, and the destination comes from the army's restored operation field.
                AAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reservestrategique") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().operation);
            }
            else if (rapportAARName.Contains("AARairsupply") && attaquant != null)
            {
                string nomarmy = data.AARTypeAxe_AttaquantName[idope][j];

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARairsupply, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARravitaillementaerien>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARravitaillementaerien>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("ravitaillementAerien") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARravitaillementaerien>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARravitaillementaerien>().Attaquant = attaquant.GetComponent<ArmyStats>();
                // The stored PertesAvionsAxe text is written back before SetUp finishes the
                // display.
                AAR.GetComponent<AARravitaillementaerien>().pertesavions.text = data.AARTypeAxe_PertesAvionsAxe[idope][j];
                AAR.GetComponent<AARravitaillementaerien>().SetUp();
            }
            else if (rapportAARName.Contains("AARamenagerkessel") && attaquant != null)
            {
                string nomarmy = data.AARTypeAxe_AttaquantName[idope][j];

                // "AARamenagerkessel": name, title and picture all come from the army itself.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARamenagerkessel, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("amenagerkessel") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARassaut") && attaquant != null && GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]) != null)
            {
                // "AARassaut" is rebuilt only when both attacker and defender are found; the
                // defender is looked up again for each field that needs it.
                string nomarmy = data.AARTypeAxe_AttaquantName[idope][j];

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRassaut, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARAssautDatas>().Attaquant = attaquant.GetComponent<ArmyStats>();
                AAR.GetComponent<AARAssautDatas>().Defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]).GetComponent<ArmyStats>();
                AAR.GetComponent<AARAssautDatas>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARAssautDatas>().defenseurName.text = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]).GetComponent<ArmyStats>().nomCourtCartouche;
                // Unlike most kinds, the "AARassaut" title is restored from the file verbatim.
                AAR.GetComponent<AARAssautDatas>().title.text = data.AARTypeAxeTitle[idope][j];
                AAR.GetComponent<AARAssautDatas>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARAssautDatas>().ImageBtnDefenseur.sprite = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]).GetComponent<ArmyStats>().illustration;
                // setSprites runs once Attaquant, Defenseur and both images are set, and before
                // the loss texts are filled.
                AAR.GetComponent<AARAssautDatas>().setSprites();
                AAR.GetComponent<AARAssautDatas>().attaquantPertesManpower.text = data.AARTypeAxe_AttaquantManpower[idope][j];
                AAR.GetComponent<AARAssautDatas>().attaquantPertesCanons.text = data.AARTypeAxe_AttaquantCanons[idope][j];
                AAR.GetComponent<AARAssautDatas>().attaquantPertesPanzers.text = data.AARTypeAxe_AttaquantPanzers[idope][j];
                AAR.GetComponent<AARAssautDatas>().attaquantPertesCohesion.text = data.AARTypeAxe_AttaquantCohesion[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesManpower.text = data.AARTypeAxe_DefenseurManpower[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesCanons.text = data.AARTypeAxe_DefenseurCanons[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesPanzers.text = data.AARTypeAxe_DefenseurPanzers[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesCohesion.text = data.AARTypeAxe_DefenseurCohesion[idope][j];
                AAR.GetComponent<AARAssautDatas>().progression.text = data.AARTypeAxe_Progression[idope][j];
            }
            else if (rapportAARName.Contains("AARattaqueaerodromes"))
            {
                // "AARattaqueaerodromes" is generated on the target operation named in the file,
                // not on the operation being loaded, with the defender army as subject.
                GameObject operationDestination = GameObject.Find(data.AARTypeAxe_OperationDestination[idope][j]);
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);
                try
                {
                    // Only the destination is checked before building; the surrounding try catches
                    // InvalidCastException alone and logs it, and any other exception leaves this
                    // method.
                    if (operationDestination != null)
                    {
                        GameObject AAR = operationDestination.GetComponent<OperationStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARattaqueaerodromes, defenseur.GetComponent<ArmyStats>(), true);
                        AAR.GetComponent<AARattaqueaerodromes>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("attaqueAerodromes") + "</color>";
                        // Of the two stored loss texts, this branch writes back
                        // PertesAvionsSovietiques into sturmoviks.
                        AAR.GetComponent<AARattaqueaerodromes>().sturmoviks.text = data.AARTypeAxe_PertesAvionsSovietiques[idope][j];
                    }
                }
                catch (InvalidCastException e)
                {
                    Debug.Log(e);
                }
            }
            else if (rapportAARName.Contains("AARbataillonarret") && attaquant != null)
            {
                // The whole branch sits in a try that logs an InvalidCastException as an error and
                // then continues with the next entry.
                try
                {
                    string nomarmy = data.AARTypeAxe_AttaquantName[idope][j];

                    GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbatarrets, attaquant.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                    AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("BataillonsArret") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                    AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                }
                catch (InvalidCastException e)
                {
                    Debug.LogError(e);
                }
            }
            else if (rapportAARName.Contains("AARbombardementaerien"))
            {
                // "AARbombardementaerien" is generated from the defender army, so only the
                // defender has to be found.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);

                if (defenseur != null)
                {
                    GameObject AAR = defenseur.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbombardementaerien, defenseur.GetComponent<ArmyStats>(), true);
                    // A null result from GeneratedVisualAAR leaves the entry without texts instead
                    // of failing.
                    if (AAR != null)
                    {
                        AAR.GetComponent<AARbombardementaerien>().Defenseur = defenseur.GetComponent<ArmyStats>();
                        AAR.GetComponent<AARbombardementaerien>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("bombardementaerien") + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                        AAR.GetComponent<AARbombardementaerien>().pertesmanpower.text = data.AARTypeAxe_DefenseurManpower[idope][j];
                        AAR.GetComponent<AARbombardementaerien>().pertespanzers.text = data.AARTypeAxe_DefenseurPanzers[idope][j];
                        AAR.GetComponent<AARbombardementaerien>().pertescanons.text = data.AARTypeAxe_DefenseurCanons[idope][j];
                        AAR.GetComponent<AARbombardementaerien>().pertescamions.text = data.AARTypeAxe_PertesCamions[idope][j];
                        AAR.GetComponent<AARbombardementaerien>().pertecohesion.text = data.AARTypeAxe_DefenseurCohesion[idope][j];
                        AAR.GetComponent<AARbombardementaerien>().perteavion.text = data.AARTypeAxe_PertesAvionsAxe[idope][j];
                        AAR.GetComponent<AARbombardementaerien>().setSprites();
                    }

                }
            }
            else if (rapportAARName.Contains("AARbombarder") && attaquant != null && GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]) != null)
            {
                // "AARbombarder" needs both armies, found by their stored names.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbombardement, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARbombardement>().Attaquant = attaquant.GetComponent<ArmyStats>();
                AAR.GetComponent<AARbombardement>().Defenseur = defenseur.GetComponent<ArmyStats>();
                // Sprites are set right after both armies are assigned, before the loss texts.
                AAR.GetComponent<AARbombardement>().setSprites();
                AAR.GetComponent<AARbombardement>().pertesmanpower.text = data.AARTypeAxe_DefenseurManpower[idope][j];
                AAR.GetComponent<AARbombardement>().pertespanzers.text = data.AARTypeAxe_DefenseurPanzers[idope][j];
                AAR.GetComponent<AARbombardement>().pertescanons.text = data.AARTypeAxe_DefenseurCanons[idope][j];
                AAR.GetComponent<AARbombardement>().pertescamions.text = data.AARTypeAxe_PertesCamions[idope][j];
                AAR.GetComponent<AARbombardement>().pertecohesion.text = data.AARTypeAxe_DefenseurCohesion[idope][j];
                // The title joins the translated action, attacker and defender with "-" and " vs.
                // ", inside the rich-text color tag most titles use.
                AAR.GetComponent<AARbombardement>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("bombarder") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";

            }
            else if (rapportAARName.Contains("AARcoupdemain") && attaquant != null && GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]) != null)
            {
                // "AARcoupdemain" needs both armies; the trucks and cohesion texts come from the
                // file, everything else from the armies.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARCoupDeMain, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARcoupMain>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARcoupMain>().defenseurName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARcoupMain>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("coupdemain") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARcoupMain>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARcoupMain>().ImageBtnDefenseur.sprite = defenseur.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARcoupMain>().txtCamions.text = data.AARTypeAxe_PertesCamions[idope][j];
                AAR.GetComponent<AARcoupMain>().txtCohesion.text = data.AARTypeAxe_DefenseurCohesion[idope][j];
                AAR.GetComponent<AARcoupMain>().Attaquant = attaquant.GetComponent<ArmyStats>();
                AAR.GetComponent<AARcoupMain>().Defenseur = defenseur.GetComponent<ArmyStats>();
                // SetupSprites is called after Attaquant and Defenseur have been assigned.
                AAR.GetComponent<AARcoupMain>().SetupSprites();
            }
            else if (rapportAARName.Contains("AARdefenseProfondeur") && attaquant != null)
            {
                // "AARdefenseProfondeur", like the other AARRetranchementDatas kinds, is rebuilt
                // entirely from the attacker army.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARdefenseprofondeur, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("defenseprofondeur") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARherisson") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARherissons, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("herisson") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                // For "AARherisson" the attacker name is also put on the component, where
                // SetAARAxe reads it through AARRetranchementDatas.Attaquant on the next save.
                AAR.GetComponent<AARRetranchementDatas>().Attaquant = attaquant.GetComponent<ArmyStats>().nom;
            }

            else if (rapportAARName.Contains("AARinfiltration") && attaquant != null && GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]) != null)
            {
                // "AARinfiltration" needs both armies, found by their stored names.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRinfiltration, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARinfiltrationDatas>().Attaquant = attaquant.GetComponent<ArmyStats>();
                AAR.GetComponent<AARinfiltrationDatas>().Defenseur = defenseur.GetComponent<ArmyStats>();
                AAR.GetComponent<AARinfiltrationDatas>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARinfiltrationDatas>().defenseurName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARinfiltrationDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("infiltration") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARinfiltrationDatas>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARinfiltrationDatas>().ImageBtnDefenseur.sprite = defenseur.GetComponent<ArmyStats>().illustration;
                // adaptDisplayToSuccess runs last, once both armies and images are in place.
                AAR.GetComponent<AARinfiltrationDatas>().adaptDisplayToSuccess();
            }

            else if (rapportAARName.Contains("AARinterdictionaerienne") && GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]) != null)
            {
                // "AARinterdictionaerienne" is generated on the operation being loaded, with the
                // found defender as subject.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);
                GameObject operationDestination = GameObject.Find(data.AARTypeAxe_OperationDestination[idope][j]);
                GameObject AAR = operation.GetComponent<OperationStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARinterdiction, defenseur.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARinterdiction>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("interdiction") + "</color>";
                AAR.GetComponent<AARinterdiction>().pertesavions.text = data.AARTypeAxe_PertesAvionsAxe[idope][j];
                AAR.GetComponent<AARinterdiction>().pertescamions.text = data.AARTypeAxe_PertesCamions[idope][j];
                AAR.GetComponent<AARinterdiction>().Defenseur = defenseur.GetComponent<ArmyStats>();
                // Setup is called after the loss texts and the defender are assigned.
                AAR.GetComponent<AARinterdiction>().Setup();
            }
            else if (rapportAARName.Contains("AARmonterFront") && attaquant != null)
            {
                // For "AARmonterFront" the title is the translated army name followed directly by
                // the translated "monterAuFront" text, with no separator.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARMonterFront, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + I18n.DisplayText("monterAuFront");
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARnettoyage") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARnettoyage, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + I18n.DisplayText("monterAuFront");
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARraidprofond") && attaquant != null)
            {
                // "AARraidprofond" shows the army's nom untranslated as its name, plus the saved
                // progression text.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRaidProfond, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARraidprofond>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nom;
                AAR.GetComponent<AARraidprofond>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("raidprofond") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARraidprofond>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARraidprofond>().progression.text = data.AARTypeAxe_Progression[idope][j];
            }
            else if (rapportAARName.Contains("AARrecoAerienne"))
            {
                // "AARrecoAerienne" needs only the army it targeted, which also generates the
                // report.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);

                if (defenseur != null)
                {
                    GameObject AAR = defenseur.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRecoAerienne, defenseur.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARRecoDatas>().reconnedName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                    AAR.GetComponent<AARRecoDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reconnaissance") + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                    AAR.GetComponent<AARRecoDatas>().ImageBtnReconned.sprite = defenseur.GetComponent<ArmyStats>().illustration;
                }
            }
            else if (rapportAARName.Contains("AARreco") && attaquant != null)
            {
                // "AARreco" is rebuilt only when both the attacker and the defender are found.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);

                if (defenseur != null)
                {
                    GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARReco, attaquant.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARRecoDatas>().scoutName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                    AAR.GetComponent<AARRecoDatas>().reconnedName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                    AAR.GetComponent<AARRecoDatas>().title.text = I18n.DisplayText("reconnaissance") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom);
                    AAR.GetComponent<AARRecoDatas>().ImageBtnScout.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                    AAR.GetComponent<AARRecoDatas>().ImageBtnReconned.sprite = defenseur.GetComponent<ArmyStats>().illustration;
                }
            }
            else if (rapportAARName.Contains("AARrefit") && attaquant != null)
            {
                // "AARrefit" is rebuilt entirely from the attacker army.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARrefit, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("restauration") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }

            else if (rapportAARName.Contains("AARreplidefensif") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreplidefensif, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " - " + I18n.DisplayText("repliDefensif") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARreservestrategique") && attaquant != null)
            {
                // "AARreservestrategique" also sets AttaquantFullName, which SetAARAxe reads for
                // this kind on the next save.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreserveStrategique, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARaffecterFront>().AttaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARaffecterFront>().AttaquantFullName = attaquant.GetComponent<ArmyStats>().nom;
                AAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reservestrategique") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().operation);
            }
            else if (rapportAARName.Contains("AARreserve") && attaquant != null)
            {
                // Plain "AARreserve", reached only for names that do not contain
                // "AARreservestrategique".
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARReserve, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reserve") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARrestaurercommunication") && attaquant != null)
            {
                // "AARrestaurercommunication" also puts the attacker name on the component for
                // later saves.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARretablircommunications, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " - " + I18n.DisplayText("retablircommunications") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARRetranchementDatas>().Attaquant = attaquant.GetComponent<ArmyStats>().nom;
            }
            else if (rapportAARName.Contains("AARretranch") && attaquant != null)
            {
                // The "AARretranch" title is built without the color tag.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRetranchement, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText("retranchement") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom);
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARscinder") && attaquant != null)
            {
                // "AARscinder" gets its sprites from the army illustration before the title and
                // name are set.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARsplit, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARsplit>().SetupSprites(attaquant.GetComponent<ArmyStats>().illustration);
                AAR.GetComponent<AARsplit>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("splitUnite") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARsplit>().nomarmy.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom);
            }
            else if (rapportAARName.Contains("AARsuperioritearerienne") && GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]) != null)
            {
                // "AARsuperioritearerienne" needs only the defender to be found; it is generated
                // on the operation being loaded.
                GameObject defenseur = GameObject.Find(data.AARTypeAxe_DefenseurName[idope][j]);
                GameObject operationDestination = GameObject.Find(data.AARTypeAxe_OperationDestination[idope][j]);
                // A null return leaves this entry without texts.
                GameObject ops = operation.GetComponent<OperationStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARaerialsuperiority, defenseur.GetComponent<ArmyStats>(), true);
                if (ops != null)
                {
                    ops.GetComponent<AARSuperioriteaerienne>().pertesAxes.text = data.AARTypeAxe_PertesAvionsAxe[idope][j];
                    ops.GetComponent<AARSuperioriteaerienne>().pertesRus.text = data.AARTypeAxe_PertesAvionsSovietiques[idope][j];
                    // The text saved in the title slot goes back into EtatSupAerienne, while Titre
                    // is rebuilt from a translation key.
                    ops.GetComponent<AARSuperioriteaerienne>().EtatSupAerienne.text = data.AARTypeAxeTitle[idope][j];
                    ops.GetComponent<AARSuperioriteaerienne>().Defenseur = defenseur.GetComponent<ArmyStats>();
                    ops.GetComponent<AARSuperioriteaerienne>().Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("superioriteaerienne") + "</color>";
                }
            }
            // j advances for every stored entry, built or passed over, keeping it aligned with all
            // parallel lists.
            j++;
        }
    }


    /// <summary>
    /// Rus counterpart of LoadAARAxe over the AARTypeRus lists. It logs each entry whose attacker
    /// is not found and adds some extra checks on found objects; aircraft losses for
    /// "AARairsupply", "AARbombardementaerien" and "AARinterdictionaerienne" are read from
    /// PertesAvionsSovietiques, matching SetAARRus.
    /// </summary>
    public void LoadAARus(OperationStats operation, int idope, PlayerData data)
    {
        int j = 0;
        foreach (string rapportAARName in data.AARTypeRus[idope])
        {
            GameObject attaquant = GameObject.Find(data.AARTypeRus_AttaquantName[idope][j]);
            // Two log lines name the kind and the attacker that was not found; the loop goes on,
            // and kinds that need no attacker may still be built.
            if (attaquant == null)
            {
                Debug.Log("attaquant nul " + rapportAARName);
                Debug.Log("attaquant nul " + data.AARTypeRus_AttaquantName[idope][j]);
            }
            // "AARaffecterfront" on this side also requires an ArmyStats on the object found.
            if (rapportAARName.Contains("AARaffecterfront") && attaquant != null && attaquant.GetComponent<ArmyStats>() != null)
            {
                string nomarmy = data.AARTypeRus_AttaquantName[idope][j];

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreserveStrategique, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARaffecterFront>().AttaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reservestrategique") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().operation);
            }
            else if (rapportAARName.Contains("AARairsupply") && attaquant != null)
            {
                string nomarmy = data.AARTypeRus_AttaquantName[idope][j];

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARairsupply, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARravitaillementaerien>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARravitaillementaerien>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("ravitaillementAerien") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARravitaillementaerien>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARravitaillementaerien>().Attaquant = attaquant.GetComponent<ArmyStats>();
                // Rus "AARairsupply" losses come from PertesAvionsSovietiques, where SetAARRus put
                // them.
                AAR.GetComponent<AARravitaillementaerien>().pertesavions.text = data.AARTypeRus_PertesAvionsSovietiques[idope][j];
                AAR.GetComponent<AARravitaillementaerien>().SetUp();
            }
            else if (rapportAARName.Contains("AARamenagerkessel") && attaquant != null)
            {
                string nomarmy = data.AARTypeRus_AttaquantName[idope][j];

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARamenagerkessel, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("amenagerkessel") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARassaut") && attaquant != null && GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]) != null)
            {
                string nomarmy = data.AARTypeRus_AttaquantName[idope][j];

                // "AARassaut" on this side follows the same steps as on the Axe side, using the
                // Rus lists.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRassaut, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARAssautDatas>().Attaquant = attaquant.GetComponent<ArmyStats>();
                AAR.GetComponent<AARAssautDatas>().Defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]).GetComponent<ArmyStats>();
                AAR.GetComponent<AARAssautDatas>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARAssautDatas>().defenseurName.text = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]).GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARAssautDatas>().title.text = data.AARTypeRusTitle[idope][j];
                AAR.GetComponent<AARAssautDatas>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARAssautDatas>().ImageBtnDefenseur.sprite = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]).GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARAssautDatas>().setSprites();
                AAR.GetComponent<AARAssautDatas>().attaquantPertesManpower.text = data.AARTypeRus_AttaquantManpower[idope][j];
                AAR.GetComponent<AARAssautDatas>().attaquantPertesCanons.text = data.AARTypeRus_AttaquantCanons[idope][j];
                AAR.GetComponent<AARAssautDatas>().attaquantPertesPanzers.text = data.AARTypeRus_AttaquantPanzers[idope][j];
                AAR.GetComponent<AARAssautDatas>().attaquantPertesCohesion.text = data.AARTypeRus_AttaquantCohesion[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesManpower.text = data.AARTypeRus_DefenseurManpower[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesCanons.text = data.AARTypeRus_DefenseurCanons[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesPanzers.text = data.AARTypeRus_DefenseurPanzers[idope][j];
                AAR.GetComponent<AARAssautDatas>().defenseurPertesCohesion.text = data.AARTypeRus_DefenseurCohesion[idope][j];
                AAR.GetComponent<AARAssautDatas>().progression.text = data.AARTypeRus_Progression[idope][j];
            }
            else if (rapportAARName.Contains("AARattaqueaerodromes"))
            {
                GameObject operationDestination = GameObject.Find(data.AARTypeRus_OperationDestination[idope][j]);
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);
                // "AARattaqueaerodromes" on this side is built only when both the defender and the
                // target operation are found.
                if (defenseur != null && operationDestination != null)
                {
                    GameObject AAR = operationDestination.GetComponent<OperationStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARattaqueaerodromes, defenseur.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARattaqueaerodromes>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("attaqueAerodromes") + "</color>";
                    AAR.GetComponent<AARattaqueaerodromes>().sturmoviks.text = data.AARTypeRus_PertesAvionsSovietiques[idope][j];
                }
            }
            else if (rapportAARName.Contains("AARbataillonarret") && attaquant != null)
            {
                string nomarmy = data.AARTypeRus_AttaquantName[idope][j];

                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbatarrets, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("BataillonsArret") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARbombardementaerien"))
            {
                // Generated from the defender; the aircraft loss is read from
                // PertesAvionsSovietiques.
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);

                if (defenseur != null)
                {
                    GameObject AAR = defenseur.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbombardementaerien, defenseur.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARbombardementaerien>().Defenseur = defenseur.GetComponent<ArmyStats>();
                    AAR.GetComponent<AARbombardementaerien>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("bombardementaerien") + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                    AAR.GetComponent<AARbombardementaerien>().pertesmanpower.text = data.AARTypeRus_DefenseurManpower[idope][j];
                    AAR.GetComponent<AARbombardementaerien>().pertespanzers.text = data.AARTypeRus_DefenseurPanzers[idope][j];
                    AAR.GetComponent<AARbombardementaerien>().pertescanons.text = data.AARTypeRus_DefenseurCanons[idope][j];
                    AAR.GetComponent<AARbombardementaerien>().pertescamions.text = data.AARTypeRus_PertesCamions[idope][j];
                    AAR.GetComponent<AARbombardementaerien>().pertecohesion.text = data.AARTypeRus_DefenseurCohesion[idope][j];
                    AAR.GetComponent<AARbombardementaerien>().perteavion.text = data.AARTypeRus_PertesAvionsSovietiques[idope][j];
                    AAR.GetComponent<AARbombardementaerien>().setSprites();
                }
            }
            else if (rapportAARName.Contains("AARbombarder") && attaquant != null && GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]) != null)
            {
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);

                // "AARbombarder" on this side needs both armies, as on the Axe side.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARbombardement, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARbombardement>().Attaquant = attaquant.GetComponent<ArmyStats>();
                AAR.GetComponent<AARbombardement>().Defenseur = defenseur.GetComponent<ArmyStats>();
                AAR.GetComponent<AARbombardement>().setSprites();
                AAR.GetComponent<AARbombardement>().pertesmanpower.text = data.AARTypeRus_DefenseurManpower[idope][j];
                AAR.GetComponent<AARbombardement>().pertespanzers.text = data.AARTypeRus_DefenseurPanzers[idope][j];
                AAR.GetComponent<AARbombardement>().pertescanons.text = data.AARTypeRus_DefenseurCanons[idope][j];
                AAR.GetComponent<AARbombardement>().pertescamions.text = data.AARTypeRus_PertesCamions[idope][j];
                AAR.GetComponent<AARbombardement>().pertecohesion.text = data.AARTypeRus_DefenseurCohesion[idope][j];
                AAR.GetComponent<AARbombardement>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("bombarder") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";

            }
            else if (rapportAARName.Contains("AARcoupdemain") && attaquant != null && GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]) != null)
            {
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);

                // Checks again the defender found just above; the branch condition already
                // required it.
                if (defenseur != null)
                {
                    GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARCoupDeMain, attaquant.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARcoupMain>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                    AAR.GetComponent<AARcoupMain>().defenseurName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                    AAR.GetComponent<AARcoupMain>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("coupdemain") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                    AAR.GetComponent<AARcoupMain>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                    AAR.GetComponent<AARcoupMain>().ImageBtnDefenseur.sprite = defenseur.GetComponent<ArmyStats>().illustration;
                    AAR.GetComponent<AARcoupMain>().txtCamions.text = data.AARTypeRus_PertesCamions[idope][j];
                    AAR.GetComponent<AARcoupMain>().txtCohesion.text = data.AARTypeRus_DefenseurCohesion[idope][j];
                    AAR.GetComponent<AARcoupMain>().Attaquant = attaquant.GetComponent<ArmyStats>();
                    AAR.GetComponent<AARcoupMain>().Defenseur = defenseur.GetComponent<ArmyStats>();
                    AAR.GetComponent<AARcoupMain>().SetupSprites();
                }
            }
            else if (rapportAARName.Contains("AARdefenseProfondeur") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARdefenseprofondeur, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("defenseprofondeur") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARherisson") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARherissons, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("herisson") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARRetranchementDatas>().Attaquant = attaquant.GetComponent<ArmyStats>().nom;
            }

            else if (rapportAARName.Contains("AARinfiltration") && attaquant != null && GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]) != null)
            {
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);

                // "AARinfiltration" on this side needs both armies and ends with
                // adaptDisplayToSuccess.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRinfiltration, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARinfiltrationDatas>().Attaquant = attaquant.GetComponent<ArmyStats>();
                AAR.GetComponent<AARinfiltrationDatas>().Defenseur = defenseur.GetComponent<ArmyStats>();
                AAR.GetComponent<AARinfiltrationDatas>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARinfiltrationDatas>().defenseurName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARinfiltrationDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("infiltration") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARinfiltrationDatas>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARinfiltrationDatas>().ImageBtnDefenseur.sprite = defenseur.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARinfiltrationDatas>().adaptDisplayToSuccess();
            }

            else if (rapportAARName.Contains("AARinterdictionaerienne") && GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]) != null)
            {
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);
                GameObject operationDestination = GameObject.Find(data.AARTypeRus_OperationDestination[idope][j]);
                // The target operation must be found too, although the report is generated on the
                // operation being loaded.
                if (defenseur != null && operationDestination != null)
                {
                    GameObject AAR = operation.GetComponent<OperationStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARinterdiction, defenseur.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARinterdiction>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("interdiction") + "</color>";
                    AAR.GetComponent<AARinterdiction>().pertesavions.text = data.AARTypeRus_PertesAvionsSovietiques[idope][j];
                    AAR.GetComponent<AARinterdiction>().pertescamions.text = data.AARTypeRus_PertesCamions[idope][j];
                    AAR.GetComponent<AARinterdiction>().Defenseur = defenseur.GetComponent<ArmyStats>();
                    AAR.GetComponent<AARinterdiction>().Setup();
                }
            }
            else if (rapportAARName.Contains("AARmonterFront") && attaquant != null)
            {
                // Same title rule as the Axe "AARmonterFront": army name and "monterAuFront" text
                // joined with no separator.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARMonterFront, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + I18n.DisplayText("monterAuFront");
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARnettoyage") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARnettoyage, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + I18n.DisplayText("monterAuFront");
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARraidprofond") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRaidProfond, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARraidprofond>().attaquantName.text = attaquant.GetComponent<ArmyStats>().nom;
                AAR.GetComponent<AARraidprofond>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("raidprofond") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARraidprofond>().ImageBtnAttaquant.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARraidprofond>().progression.text = data.AARTypeRus_Progression[idope][j];
            }
            else if (rapportAARName.Contains("AARrecoAerienne"))
            {
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);

                if (defenseur != null)
                {
                    GameObject AAR = defenseur.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRecoAerienne, defenseur.GetComponent<ArmyStats>(), true);
                    AAR.GetComponent<AARRecoDatas>().reconnedName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                    AAR.GetComponent<AARRecoDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reconnaissance") + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom) + "</color>";
                    AAR.GetComponent<AARRecoDatas>().ImageBtnReconned.sprite = defenseur.GetComponent<ArmyStats>().illustration;
                }
            }
            else if (rapportAARName.Contains("AARreco") && attaquant != null)
            {
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);

                // "AARreco" uses the defender found above for its texts and picture.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARReco, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRecoDatas>().scoutName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRecoDatas>().reconnedName.text = defenseur.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRecoDatas>().title.text = I18n.DisplayText("reconnaissance") + "-" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " vs. " + I18n.DisplayText(defenseur.GetComponent<ArmyStats>().nom);
                AAR.GetComponent<AARRecoDatas>().ImageBtnScout.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARRecoDatas>().ImageBtnReconned.sprite = defenseur.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARrefit") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARrefit, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " " + I18n.DisplayText("restauration") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARreplidefensif") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreplidefensif, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " - " + I18n.DisplayText("repliDefensif") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARreservestrategique") && attaquant != null)
            {
                // As on the Axe side, AttaquantFullName is set so the next save can read it.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARreserveStrategique, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARaffecterFront>().AttaquantName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARaffecterFront>().AttaquantFullName = attaquant.GetComponent<ArmyStats>().nom;
                AAR.GetComponent<AARaffecterFront>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reservestrategique") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARaffecterFront>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARaffecterFront>().Destination.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().operation);
            }
            else if (rapportAARName.Contains("AARreserve") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARReserve, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText("reserve") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARrestaurercommunication") && attaquant != null)
            {
                // The attacker name is kept on the component for the next save, as on the Axe
                // side.
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARretablircommunications, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = "<color=#CEE3FF>" + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + " - " + I18n.DisplayText("retablircommunications") + "</color>";
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
                AAR.GetComponent<AARRetranchementDatas>().Attaquant = attaquant.GetComponent<ArmyStats>().nom;
            }
            else if (rapportAARName.Contains("AARretranch") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARRetranchement, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARRetranchementDatas>().armyName.text = attaquant.GetComponent<ArmyStats>().nomCourtCartouche;
                AAR.GetComponent<AARRetranchementDatas>().title.text = I18n.DisplayText("retranchement") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom);
                AAR.GetComponent<AARRetranchementDatas>().ImageBtn.sprite = attaquant.GetComponent<ArmyStats>().illustration;
            }
            else if (rapportAARName.Contains("AARscinder") && attaquant != null)
            {
                GameObject AAR = attaquant.GetComponent<ArmyStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARsplit, attaquant.GetComponent<ArmyStats>(), true);
                AAR.GetComponent<AARsplit>().SetupSprites(attaquant.GetComponent<ArmyStats>().illustration);
                AAR.GetComponent<AARsplit>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("splitUnite") + " - " + I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom) + "</color>";
                AAR.GetComponent<AARsplit>().nomarmy.text = I18n.DisplayText(attaquant.GetComponent<ArmyStats>().nom);
            }
            else if (rapportAARName.Contains("AARsuperioritearerienne"))
            {
                GameObject defenseur = GameObject.Find(data.AARTypeRus_DefenseurName[idope][j]);
                GameObject operationDestination = GameObject.Find(data.AARTypeRus_OperationDestination[idope][j]);
                // Both the defender and the target operation must be found; the report is then
                // generated on the operation being loaded.
                if (defenseur != null && operationDestination != null)
                {
                    GameObject ops = operation.GetComponent<OperationStats>().GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARaerialsuperiority, defenseur.GetComponent<ArmyStats>(), true);
                    ops.GetComponent<AARSuperioriteaerienne>().pertesAxes.text = data.AARTypeRus_PertesAvionsAxe[idope][j];
                    ops.GetComponent<AARSuperioriteaerienne>().pertesRus.text = data.AARTypeRus_PertesAvionsSovietiques[idope][j];
                    ops.GetComponent<AARSuperioriteaerienne>().EtatSupAerienne.text = data.AARTypeRusTitle[idope][j];
                    ops.GetComponent<AARSuperioriteaerienne>().Defenseur = defenseur.GetComponent<ArmyStats>();
                    ops.GetComponent<AARSuperioriteaerienne>().Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("superioriteaerienne") + "</color>";
                }
            }
            // Advances for every entry, as on the Axe side.
            j++;
        }
    } 

    /// <summary>
    /// Refreshes the date panel and, for the "contreOffensiveMoscou" and "winteroffensive"
    /// scenarios, sets the GArus of four operations and of ContreOffensiveDemiansk. LoadData calls
    /// it after operations are restored, since it depends on their active state.
    /// </summary>
    public void FirstTurnPBEMSovietEvents()
    {
        // Uses the restored turnNumber as the index into ListeDate, like the map date label set in
        // LoadData.
        NextTurn.nexturn.DatePanel.text = Univers.univers.ListeDate[Univers.univers.turnNumber];

        // Other scenarios keep the GArus values they already have.
        if (ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou" || ScenarioSetUp.setup.selectedScenario == "winteroffensive")
        {
            // FRONT_VOLKHOV is active here if it was saved as active or was already active in the
            // scene, since LoadOperations never deactivates isfront objects; in that case the four
            // operations are tied to it.
            if (OperationEventManager.manager.FRONT_VOLKHOV.gameObject.activeInHierarchy)
			{
                OperationEventManager.manager.CounterStrikeTikhvine.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
                OperationEventManager.manager.TikhvineSvir.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
                OperationEventManager.manager.DegagementLeningrad.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
                OperationEventManager.manager.EncerclementLeningrad.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            }
			else
			{
                // Otherwise the same four operations are tied to FRONT_NORD.
                OperationEventManager.manager.CounterStrikeTikhvine.GArus = OperationEventManager.manager.FRONT_NORD;
                OperationEventManager.manager.TikhvineSvir.GArus = OperationEventManager.manager.FRONT_NORD;
                OperationEventManager.manager.DegagementLeningrad.GArus = OperationEventManager.manager.FRONT_NORD;
                OperationEventManager.manager.EncerclementLeningrad.GArus = OperationEventManager.manager.FRONT_NORD;
            }
			// Set whichever branch ran: in these scenarios ContreOffensiveDemiansk always gets
			// FRONT_NW.
			OperationEventManager.manager.ContreOffensiveDemiansk.GArus = OperationEventManager.manager.FRONT_NW;
		}
    }
}
