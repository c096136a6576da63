// The game's scene, which Unity would load from its scene file (not in the repository): one object for
// each manager, the widgets that the player reaches, the prefabs, and the board (Board.cs). Art and UI
// are blank placeholders: every reference left unassigned gets a blank object of its type, and fields
// of the same name (or of a name in Aliases) share one object, as they point at one object in Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the scene in code. Objects are reached by name through shared, so two fields with the
/// same (or an aliased) name get one object. Roots listed in ownBlanks instead get private children
/// for their fields. Load creates the managers and widgets first, builds the board, fills every
/// remaining reference, and only then tags and hides objects, because those steps read what the
/// fill pass assigned.
/// </summary>
public static class GameScene
{
    // Fields that name under another name an object that other scripts share.
    static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
    {
        ["OperationPanel"] = "PanelOperation", ["PanelOpe"] = "PanelOperation", ["AARPanel"] = "PanelAAR",
        ["SelectionPanel"] = "PanelChoix", ["PanelScenario"] = "PanelChoix", ["PBEMPanel"] = "PanelPBEM",
        ["Accueil"] = "PanelMenu", ["panelfondu"] = "PanelFondu", ["PanelFonduImage"] = "PanelFondu",
        ["ObjectBtnA"] = "BtnA", ["ObjectBtnB"] = "BtnB", ["ObjectBtnC"] = "BtnC",
        ["ChoiceA"] = "BtnA", ["ChoiceB"] = "BtnB", ["ChoiceC"] = "BtnC",
        ["SetMenu"] = "MenuManager", ["selmanager"] = "SelectionsManager", ["cartesmanager"] = "testCartes",
        ["CartesManager"] = "testCartes", ["mapnav"] = "MapNavigationManager", ["tuto"] = "TutoManager",
        ["UnitOnMap"] = "BtnDisplayUnitsOnMap", ["MainSource"] = "Sound", ["audioSource"] = "Sound",
        ["panel"] = "PanelOperation", ["Panel"] = "PanelOperation", ["menu"] = "PanelMenu",
        ["CeBouton"] = "DisplayCredits",
    };

    // Objects shown only once the game asks for them.
    static readonly string[] HiddenAtStart =
    {
        "PanelChoix", "PanelPBEM", "PanelOperation", "PanelAAR", "PanelSettings", "PanelWiki", "PanelWikiActions",
        "HotseatAxe", "HotseatRus", "PanelFondu", "PanelIntertour", "PanelTuto", "ToggleRes", "LoadGame", "GoOn",
        "infobulle", "PanelTooltip", "Minimap",
        "BalanceNeutral", "BalanceProAxe", "BalanceProAxeHeavy", "BalanceProSoviet", "BalanceProSovietHeavy", "ad1", "ad2", "ad3",
    };

    // Prefabs of OperationPanelConfiguration and their scripts.
    static readonly Dictionary<string, Type[]> Prefabs = new Dictionary<string, Type[]>
    {
        ["BtnBlitz"] = new[] { typeof(Blitz) }, ["BtnPercee"] = new[] { typeof(Percee) },
        ["BtnInfiltration"] = new[] { typeof(Infiltration) }, ["BtnReconnaissance"] = new[] { typeof(Reconnaissance) },
        ["BtnCoupdeMain"] = new[] { typeof(CoupDeMain) }, ["BtnRaid"] = new[] { typeof(RaidProfond) },
        ["BtnRetranchement"] = new[] { typeof(Retranchement) }, ["BtnReserve"] = new[] { typeof(Reserve) },
        ["BtnBombarder"] = new[] { typeof(Bombarder) }, ["BtnVaguesHumaines"] = new[] { typeof(VaguesHumaines) },
        ["BtnReserveSTrategique"] = new[] { typeof(reserveStrategique) },
        ["BtnReserveSTrategiqueAPatte"] = new[] { typeof(ReserveStrategiqueAPatte) },
        ["BtnBatArret"] = new[] { typeof(BataillonsArrets) }, ["BtnFusillerGeneral"] = new[] { typeof(FusillerGeneral) },
        ["BtnKomsomolets"] = new[] { typeof(Komsomols) }, ["BtnRavitailAerien"] = new[] { typeof(RavitaillementAerien) },
        ["BtnNettoyage"] = new[] { typeof(Nettoyage) }, ["BtnEpurationNationale"] = new[] { typeof(EpurationNationale) },
        ["BtnRepliDef"] = new[] { typeof(RepliDefensif) }, ["BtnRestaurerCommunication"] = new[] { typeof(RetablirCommunication) },
        ["BtnMonterFront"] = new[] { typeof(MonterAuFront) }, ["BtnRavitailCarburant"] = new[] { typeof(RavitaillementEssence) },
        ["BtnRavitailMunitions"] = new[] { typeof(RavitaillementMunitions) }, ["BtnAssaut"] = new[] { typeof(Assaut) },
        ["BtnContreAttaque"] = new[] { typeof(Assaut) }, ["BtnAerialSuperiority"] = new[] { typeof(SuperioriteAerienne) },
        ["BtnBombAerien"] = new[] { typeof(BombardementAerien) }, ["BtnRecoAerien"] = new[] { typeof(ReconnaissanceAerienne) },
        ["BtnAttaqueAerodromes"] = new[] { typeof(AttaqueAerodromes) }, ["BtnProgresser"] = new[] { typeof(Progresser) },
        ["BtnInterdiction"] = new[] { typeof(Interdiction) }, ["BtnHerisson"] = new[] { typeof(Herisson) },
        ["BtnDefenseProfondeur"] = new[] { typeof(DefenseProfondeur) }, ["BtnAmenagerKessel"] = new[] { typeof(AmenagerKessel) },
        ["BtnMonterFrontRail"] = new[] { typeof(AffecterFrontRail) }, ["BtnRefitRail"] = new[] { typeof(Refit) },
        ["BtnRefitCamion"] = new[] { typeof(RefitCamion) }, ["BtnAffecterAutreOpe"] = new[] { typeof(ChangerOperation) },
        ["BtnFerry"] = new[] { typeof(Ferry) }, ["BtnScinder"] = new[] { typeof(Scinder) },
        ["BtnJournal"] = new[] { typeof(JournalMarche) }, ["BtnDefilAAR"] = new[] { typeof(DefilementAARs) },
        ["BtnKesselOpe"] = new[] { typeof(SetOperationType) }, ["BtnAssautOpe"] = new[] { typeof(SetOperationType) },
        ["BtnPerceeOpe"] = new[] { typeof(SetOperationType) }, ["BtnWikiActions"] = new[] { typeof(OpenWiki) },
        ["BtnAAR"] = new[] { typeof(ShowAAR) }, ["PrefabArmy"] = new[] { typeof(BtnArmy) },
        ["PrefabLoadGameBtn"] = new[] { typeof(LoadPBEMsaveBtn) },
        ["BtnAARRassaut"] = new[] { typeof(AARAssautDatas) }, ["BtnAARRinfiltration"] = new[] { typeof(AARinfiltrationDatas) },
        ["BtnAARReco"] = new[] { typeof(AARRecoDatas) }, ["BtnAARRecoAerienne"] = new[] { typeof(AARRecoDatas) },
        ["BtnAARCoupDeMain"] = new[] { typeof(AARcoupMain) }, ["BtnAARRaidProfond"] = new[] { typeof(AARraidprofond) },
        ["BtnAARAffecterFrontRail"] = new[] { typeof(AARaffecterFront) }, ["BtnAARreserveStrategique"] = new[] { typeof(AARaffecterFront) },
        ["BtnAARaerialsuperiority"] = new[] { typeof(AARSuperioriteaerienne) }, ["BtnAARairsupply"] = new[] { typeof(AARravitaillementaerien) },
        ["BtnAARattaqueaerodromes"] = new[] { typeof(AARattaqueaerodromes) }, ["BtnAARbombardement"] = new[] { typeof(AARbombardement) },
        ["BtnAARbombardementaerien"] = new[] { typeof(AARbombardementaerien) }, ["BtnAARinterdiction"] = new[] { typeof(AARinterdiction) },
        ["BtnAARsplit"] = new[] { typeof(AARsplit) }, ["MoreFlag"] = new[] { typeof(SpriteRenderer) },
        ["BtnAARRetranchement"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARMonterFront"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARReserve"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARrefit"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARbatarrets"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARnettoyage"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARreplidefensif"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARretablircommunications"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARherissons"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARdefenseprofondeur"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARamenagerkessel"] = new[] { typeof(AARRetranchementDatas) },
    };

    // The report cards' prefab assets, under the names the save reads them by.
    static readonly Dictionary<string, string> PrefabAssets = new Dictionary<string, string>
    {
        ["BtnAARRetranchement"] = "AARretranchement", ["BtnAARMonterFront"] = "AARmonterFront", ["BtnAARReco"] = "AARreco",
        ["BtnAARRassaut"] = "AARassaut", ["BtnAARRinfiltration"] = "AARinfiltration", ["BtnAARAffecterFrontRail"] = "AARaffecterfront",
        ["BtnAARCoupDeMain"] = "AARcoupdemain", ["BtnAARRaidProfond"] = "AARraidprofond", ["BtnAARReserve"] = "AARreserve",
        ["BtnAARrefit"] = "AARrefit", ["BtnAARbombardement"] = "AARbombarder", ["BtnAARreserveStrategique"] = "AARreservestrategique",
        ["BtnAARbatarrets"] = "AARbataillonarret", ["BtnAARairsupply"] = "AARairsupply", ["BtnAARnettoyage"] = "AARnettoyage",
        ["BtnAARreplidefensif"] = "AARreplidefensif", ["BtnAARretablircommunications"] = "AARrestaurercommunication",
        ["BtnAARaerialsuperiority"] = "AARsuperioritearerienne", ["BtnAARbombardementaerien"] = "AARbombardementaerien",
        ["BtnAARRecoAerienne"] = "AARrecoAerienne", ["BtnAARattaqueaerodromes"] = "AARattaqueaerodromes",
        ["BtnAARinterdiction"] = "AARinterdictionaerienne", ["BtnAARherissons"] = "AARherisson",
        ["BtnAARdefenseprofondeur"] = "AARdefenseProfondeur", ["BtnAARamenagerkessel"] = "AARamenagerkessel", ["BtnAARsplit"] = "AARscinder",
    };

    /// <summary>
    /// Tags given to particular prefabs by name. Any other prefab whose name starts with BtnAAR,
    /// apart from BtnAAR itself, gets "AARToClean", and the rest get "IconesToClean".
    /// </summary>
    static readonly Dictionary<string, string> PrefabTags = new Dictionary<string, string>
    {
        ["PrefabArmy"] = "IconesArmees", ["PrefabLoadGameBtn"] = "FileToClean", ["MoreFlag"] = "UnitFlagToClean",
    };

    // Blanks that carry a script of the game.
    static readonly Dictionary<string, Type> BlankScripts = new Dictionary<string, Type>
    {
        ["iconeShowUnits"] = typeof(LocalOBSetUp), ["iconeShowUnitsB"] = typeof(LocalOBSetUp),
    };

    // Labels of a widget: the text of its own button.
    static readonly string[] OwnLabels = { "TxtBtn", "NomBtn", "nomBtn", "BtnLabel", "BtnName", "Nombutton", "armyName", "NomBouton" };

    /// <summary>
    /// Maps each canonical name to its shared object. It also caches each built prefab under
    /// "prefab:" plus its field name, so each prefab is built once.
    /// </summary>
    static Dictionary<string, GameObject> shared;
    /// <summary>
    /// Maps each type to its single manager; Make hands this instance to any field of that type and
    /// never treats it as a widget.
    /// </summary>
    static Dictionary<Type, Component> managers;
    /// <summary>
    /// Parent of every shared object and of the map widgets.
    /// </summary>
    static Transform canvas;
    /// <summary>
    /// Roots whose own object and descendants get private blanks, rather than shared ones, for
    /// their unassigned fields.
    /// </summary>
    static List<Transform> ownBlanks;

    public static void Load()
    {
        // All static state is replaced, so a second Load starts from empty maps.
        shared = new Dictionary<string, GameObject>();
        managers = new Dictionary<Type, Component>();
        ownBlanks = new List<Transform>();

        // Tagged MainCamera so that Camera.main returns it, and placed at z = -10, in front of the
        // z = 0 plane.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        // An EventSystem, plus a canvas with a GraphicRaycaster, is what Unity's UI uses to route
        // pointer events to the widgets.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        canvas = new GameObject("Canvas", typeof(RectTransform)).transform;
        canvas.gameObject.AddComponent<Canvas>();
        canvas.gameObject.AddComponent<GraphicRaycaster>();
        canvas.gameObject.AddComponent<CheckClicks>();

        // Managers, in an order in which each Start finds what it reads.
        foreach (var type in new[] { typeof(SoundManager), typeof(testCartes), typeof(Univers), typeof(OperationEventManager), typeof(ScenarioSetUp),
            typeof(SelectionsManager), typeof(NavigationManager), typeof(SaveGameSystem), typeof(PBEMManager), typeof(EventsManager),
            typeof(OperationPanelConfiguration), typeof(NextTurn), typeof(TutoManager), typeof(ShowHideCommandOnMap), typeof(MapNavigationManager),
            typeof(DisplayCredits), typeof(Ia_Axe), typeof(Ia_Russ), typeof(MenuManager), typeof(BtnDisplayUnitsOnMap) })
            managers[type] = Shared(type.Name).AddComponent(type);

        // Widgets the player reaches directly.
        foreach (var choix in new[] { "axe", "rus", "hotseat", "tutoriel", "defaultsave", "pbem" })
            Widget<LaunchGame>("Launch_" + choix, Shared("PanelMenu").transform).ChoixJoueur = choix;
        // The hand-over panels are shared objects, so any field named HotseatAxe or HotseatRus
        // resolves to these; both are also in HiddenAtStart.
        Shared("HotseatAxe").AddComponent<HotseatAxe>();
        Shared("HotseatRus").AddComponent<HotseatRus>();
        // Each hand-over panel has its own Go button.
        ownBlanks.AddRange(new[] { Shared("HotseatAxe").transform, Shared("HotseatRus").transform });
        // BtnNextturn is shared, so NextTurn's own BtnNextturn field, filled later, resolves to
        // this same button.
        Widget<NextturnClicked>(Shared("BtnNextturn"));
        // The event panel has its own title, text and picture, apart from the operation panel's; the options' tooltip its own text.
        var events = (EventsManager)managers[typeof(EventsManager)];
        // Made with Blank, not Shared, so these texts belong to the event panel alone; because
        // they are set now, the fill pass leaves them as they are.
        events.Titre = Blank("TitreEvent", Shared("PanelIntertour").transform).AddComponent<TextMeshProUGUI>();
        events.Description = Blank("DescriptionEvent", Shared("PanelIntertour").transform).AddComponent<TextMeshProUGUI>();
        events.Illustration = Blank("IllustrationEvent", Shared("PanelIntertour").transform).AddComponent<Image>();
        // One tooltip text, inside the shared infobulle, serves all three options.
        var bulle = Blank("Text", Shared("infobulle").transform).AddComponent<TextMeshProUGUI>();
        foreach (var choice in new[] { "BtnA", "BtnB", "BtnC" }) Widget<EventChoice>(Shared(choice)).Description = bulle;
        // cartoucheHQ is shared, so fields of that name elsewhere get this button.
        Widget<OperationUIBtn>(Shared("cartoucheHQ"));
        // Placed at the scene root, outside the canvas.
        new GameObject("CheatCodes").AddComponent<CheatCodes>();
        // The settings' resolutions (one size, the screen's own), its translated title; the menu's link; the credits' speed.
        var resolution = Widget<SetResolution>("Res1280x720", Shared("ToggleRes").transform);
        // The 1280 by 720 option; ResDefault instead resets the resolution to the default.
        resolution.resolWidth = 1280;
        resolution.resolHeight = 720;
        Widget<SetResolution>("ResDefault", Shared("ToggleRes").transform).setTodefault = true;
        // A translator that writes the key "settings" into a text on its own object.
        var titreSettings = Blank("TitreSettings", Shared("PanelSettings").transform).AddComponent<I18nTextTranslator>();
        titreSettings.TextId = "settings";
        titreSettings.zoneTexte = titreSettings.gameObject.AddComponent<TextMeshProUGUI>();
        Widget<InternetLink>("BtnDiscord", Shared("PanelMenu").transform).link = "https://discord.com/";
        ((DisplayCredits)managers[typeof(DisplayCredits)]).verticalMovement = 200;
        // The menu's start-up popups: an ad now and then, a popup from the third run.
        Blank("Marketing", Shared("PanelMenu").transform).AddComponent<Marketing>();
        Blank("RandomDisplayAtStart", Shared("PanelMenu").transform).AddComponent<RandomDisplayAtStart>();
        // The wiki: its button (tooltip, cursor), its ten categories and their panels, two entries; an entry of the actions wiki; a trait's tooltip.
        var btnWiki = Widget<WikiSetUp>("BtnWiki", canvas).gameObject;
        // Gives the wiki button its basic behaviour and a tooltip that shares the infobulle text.
        btnWiki.AddComponent<UIButtonsBasics>();
        var bulleWiki = btnWiki.AddComponent<UIBtnsInfobulle>();
        bulleWiki.InfobulleValue = "wiki";
        bulleWiki.Description = bulle;
        // Adding PanelWiki to ownBlanks turns the unassigned fields of WikiManager and its WikiBtn
        // children into private children, so the tagging at the end touches only wiki objects.
        var wikiManager = Shared("PanelWiki").AddComponent<WikiManager>();
        ownBlanks.Add(wikiManager.transform);
        // Two entries, kessel and isole, each reading its own description key.
        foreach (var entree in new[] { "kessel", "isole" }) Widget<WikiBtn>("WikiBtn_" + entree, wikiManager.transform).txtDescription = entree;
        // WikiActionBlitz gets a title key, a help key and its own picture.
        var aide = Widget<BtnWikiActions>("WikiActionBlitz", Shared("PanelWikiActions").transform);
        aide.txttitre = "blitz";
        aide.txtaide = "wikiblitz";
        aide.illustration = Blank("IllustrationAide", Shared("PanelWikiActions").transform).AddComponent<Image>();
        // A trait tooltip under the operation panel, with title and description keys.
        var trait = Widget<UiTooltip>("TraitIsole", Shared("PanelOperation").transform);
        trait.titre = "isole";
        trait.description = "isole_descr";
        // The PBEM game's name is the text that its input field shows.
        var pbem = (PBEMManager)managers[typeof(PBEMManager)];
        // Component adds the input field and gives it a new Text child as its textComponent.
        // GameName is that child, so the cast to TextMeshProUGUI holds.
        pbem.GameNameInputField = (TMP_InputField)Component(Shared("GameNameInputField"), typeof(TMP_InputField));
        pbem.GameName = (TextMeshProUGUI)pbem.GameNameInputField.textComponent;

        // The army roots sit at the scene root, outside the canvas.
        var armeesAxe = new GameObject("ArmeesAxe").transform;
        var armeesRusses = new GameObject("ArmeesRusses").transform;
        var nextTurn = (NextTurn)managers[typeof(NextTurn)];
        // Shared, so fields named OperationList elsewhere get the same object that Board.Build
        // fills.
        nextTurn.OperationList = Shared("OperationList");
        var oem = (OperationEventManager)managers[typeof(OperationEventManager)];
        // The board is built before the fill pass, so the references Build sets are kept and the
        // board's objects are filled along with the rest.
        Board.Build(armeesAxe, armeesRusses, nextTurn.OperationList, oem, (EventsManager)managers[typeof(EventsManager)], nextTurn);
        // The board's roots join ownBlanks, so each operation, HQ and army gets its own icons and
        // children instead of sharing one object per field name.
        ownBlanks.AddRange(new[] { armeesAxe, armeesRusses, nextTurn.OperationList.transform, nextTurn.GAList.transform, nextTurn.FrontList.transform });
        // Board objects that other scripts reach under their own names.
        shared["AxeOb"] = armeesAxe.gameObject;
        shared["RusOb"] = armeesRusses.gameObject;
        shared["GAList"] = nextTurn.GAList;
        shared["FrontList"] = nextTurn.FrontList;
        // The command points of each army group and front, shown on the map.
        var hqs = nextTurn.GAList.GetComponentsInChildren<OperationStats>(true).Concat(nextTurn.FrontList.GetComponentsInChildren<OperationStats>(true)).ToArray();
        foreach (var hq in hqs)
        {
            var command = Blank("Command", hq.transform);
            command.tag = "CommandOnMap";
            command.AddComponent<MapCommandDisplay>().GA = hq;
            // Board.Build set oem.GA_FINLANDE to GAFinland's stats, so this HQ's command display
            // becomes the shared CommandFinland.
            if (hq == oem.GA_FINLANDE) shared["CommandFinland"] = command;
            // Its cartouche: opens its panel, and on hover shows its operations.
            var cartouche = Blank("Cartouche", hq.transform);
            cartouche.tag = "HQ";
            cartouche.AddComponent<SpriteRenderer>();
            // The OperationBtn carries the HQ and its name.
            var btn = cartouche.AddComponent<OperationBtn>();
            btn.operation = hq;
            btn.nom = hq.nom;
            cartouche.AddComponent<GrowWhenHoverHQ>().HQ = hq;
        }
        // The map's widgets: zoom, the jump to Finland, the edge scrollers, the layer buttons, the towns, the barbarity counter.
        Widget<ZoomBtnManager>("BtnZoomIn", canvas).zoomfactor = -1;
        Widget<ZoomBtnManager>("BtnZoomOut", canvas).zoomfactor = 1;
        Widget<ZoomFinlande>("BtnZoomFinlande", canvas).zoomfactor = 3;
        // One scroller per edge, each named after its direction.
        foreach (var direction in new[] { "up", "down", "left", "right" }) Blank("MapScroll_" + direction, canvas).AddComponent<MapScroll>().scrolldirection = direction;
        ((ShowHideCommandOnMap)managers[typeof(ShowHideCommandOnMap)]).BtnHideShow = (Button)Component(Blank("BtnCommandOnMap", canvas), typeof(Button));
        ((BtnDisplayUnitsOnMap)managers[typeof(BtnDisplayUnitsOnMap)]).BtnHideShow = (Button)Component(Blank("BtnUnitsOnMap", canvas), typeof(Button));
        Widget<HideShowMeteo>("BtnMeteoOnMap", canvas);
        Widget<HideShowOperationsOnMap>("BtnOperationsOnMap", canvas);
        Widget<HideShowTowns>("BtnTownsOnMap", canvas);
        foreach (var town in new[] { "Leningrad", "Moscou", "Kiev" }) Blank(town, canvas).tag = "city";
        Blank("Barbarie", canvas).AddComponent<UpdateBarbarie>();
        // All operations, including inactive ones; HQs sit under the other two lists and are not
        // included.
        var operations = nextTurn.OperationList.GetComponentsInChildren<OperationStats>(true);
        foreach (var o in operations) o.gameObject.AddComponent<GrowWhenHover>();
        // Ia_Russ's HQ and operation references come from the fields that Board.Build set on the
        // OperationEventManager.
        var ia = (Ia_Russ)managers[typeof(Ia_Russ)];
        ia.HQBRIANSK = oem.FRONT_BRIANSK;
        ia.HQGASUDWEST = oem.FRONT_SW;
        ia.HQCENTRE = oem.FRONT_WEST;
        ia.ObjectOperationToula = oem.Toula.gameObject;
        ia.ObjectOperationToulaSud = oem.ToulaParSud.gameObject;
        ia.ObjectOperationMojaisk = oem.Mojaisk.gameObject;
        ia.ObjectOperationMoscouSud = oem.MoscouSud.gameObject;
        // The operation the tutorial has the player open first.
        oem.RoutedeMinsk.gameObject.AddComponent<BtnOperationTuto>();
        // The operations on the map show the clickable cursor.
        foreach (var o in operations) o.gameObject.AddComponent<WorldBtnBasics>();

        // Every reference left unassigned gets its blank object, then what starts hidden is hidden.
        for (int i = 0; i < Host.Objects.Count; i++)
            foreach (var c in Host.Objects[i].GetComponents<Component>())
                Fill(c);
        // The operations' weather icons and unit flags carry the tags the map's layer buttons look for; their front lines show testCartes's sprite.
        var cartes = (testCartes)managers[typeof(testCartes)];
        foreach (var o in operations)
        {
            foreach (var icon in new[] { o.iconeBoue, o.iconePluie, o.iconeNeige, o.iconeHot, o.iconeExtremCold }) icon.tag = "MeteoOnMap";
            foreach (var line in new[] { o.Front, o.Assaut, o.Percee, o.Kessel }) line.GetComponent<SpriteRenderer>().sprite = cartes.FrontClaire;
            // The minimap's highlight shows only while a move to the operation is hovered.
            o.operationHighlight.SetActive(false);
        }
        // The unit flags of the operations and HQs start hidden: only the layer button shows them.
        foreach (var o in operations.Concat(hqs))
            foreach (var flag in new[] { o.iconeShowUnits, o.iconeShowUnitsB })
            {
                // Tagged and hidden for every operation and every HQ alike.
                flag.tag = "UnitsOnMap";
                flag.SetActive(false);
            }
        // The wiki's panels and circles, the names of the towns and HQs on the map carry the tags their scripts look for.
        foreach (var f in typeof(WikiManager).GetFields().Where(f => f.FieldType == typeof(GameObject))) ((GameObject)f.GetValue(wikiManager)).tag = "WikiRightPanel";
        // MenuManager's TextMeshPro fields were filled with shared objects named after each field.
        foreach (var f in typeof(MenuManager).GetFields().Where(f => f.FieldType == typeof(TextMeshPro))) ((TextMeshPro)f.GetValue(managers[typeof(MenuManager)])).tag = "NomVille";
        foreach (var b in wikiManager.GetComponentsInChildren<WikiBtn>()) b.DrawnCircle.tag = "Drawncircle";
        // Hidden last, after every reference to these objects is assigned. Names are looked up as
        // written, without aliases, and a name that was never created is skipped rather than made.
        foreach (var name in HiddenAtStart) if (shared.TryGetValue(name, out var g)) g.SetActive(false);
    }

    /// <summary>
    /// Returns one object per canonical name, creating it under the canvas on first use: "ChoiceA",
    /// "ObjectBtnA" and "BtnA" all give the same object.
    /// </summary>
    static GameObject Shared(string name)
    {
        if (Aliases.TryGetValue(name, out var canonical)) name = canonical;
        if (!shared.TryGetValue(name, out var g))
        {
            g = new GameObject(name, typeof(RectTransform));
            g.transform.SetParent(canvas, false);
            shared[name] = g;
        }
        return g;
    }

    // A button carrying its script, its own image and label.
    static T Widget<T>(string name, Transform parent) where T : Component => Widget<T>(Blank(name, parent));

    /// <summary>
    /// The Button comes first, through Component, so the widget has its image and label, and so
    /// Fill later finds it as the owner's own button.
    /// </summary>
    static T Widget<T>(GameObject g) where T : Component
    {
        Component(g, typeof(Button));
        return g.AddComponent<T>();
    }

    /// <summary>
    /// Always a new object, never registered in shared; a null parent leaves it at the scene root.
    /// </summary>
    static GameObject Blank(string name, Transform parent)
    {
        var g = new GameObject(name, typeof(RectTransform));
        g.transform.SetParent(parent, false);
        return g;
    }

    /// <summary>
    /// The object takes its asset name when it has one, so BtnAARRassaut is named "AARassaut". Tags
    /// follow the rule above: BtnBlitz gets "IconesToClean", BtnAARsplit "AARToClean", PrefabArmy
    /// "IconesArmees", and BtnAAR, which the AAR rule excludes, "IconesToClean".
    /// </summary>
    static GameObject Prefab(string name, Type[] scripts)
    {
        var g = Blank(PrefabAssets.TryGetValue(name, out var asset) ? asset : name, null);
        g.tag = PrefabTags.TryGetValue(name, out var tag) ? tag : name.StartsWith("BtnAAR") && name != "BtnAAR" ? "AARToClean" : "IconesToClean";
        Component(g, typeof(Button));
        // Scripts are added in the order listed.
        foreach (var t in scripts) g.AddComponent(t);
        // The ferry prefab's own crossing, Odessa to Sebastopol (the panel sets the Leningrad one).
        if (g.GetComponent<Ferry>() is Ferry ferry) { ferry.Destination = "Sebastopol"; ferry.nom = "FerrySebastopol"; }
        // The operation type each of the three front-line prefabs launches.
        if (g.GetComponent<SetOperationType>() is SetOperationType opType) opType.newOpType = name == "BtnKesselOpe" ? "kessel" : name == "BtnAssautOpe" ? "assaut" : "percee";
        // An action button's tooltip on hover: the action's title and description.
        if (g.tag == "IconesToClean" && name != "BtnAAR" && name != "BtnDefilAAR") { var tip = g.AddComponent<UiTooltip>(); tip.titre = name; tip.description = name + "_descr"; }
        // While its components are filled, the prefab is its own blank root, so its references
        // become children of it. Removing it afterwards keeps later fills from placing blanks
        // under it.
        ownBlanks.Add(g.transform);
        foreach (var c in g.GetComponents<Component>()) Fill(c);
        ownBlanks.Remove(g.transform);
        // The object Host.MakePrefab returns is what Make caches and hands out.
        return Host.MakePrefab(g);
    }

    /// <summary>
    /// Gives each unassigned reference of one component a value, as Unity's deserializer would
    /// leave it set.
    /// </summary>
    static void Fill(Component c)
    {
        // Only the game's own scripts, those in Univers's assembly, are filled; engine and
        // TextMeshPro components are left alone.
        if (c.GetType().Assembly != typeof(Univers).Assembly) return;
        // The owner's own button if its object has one, otherwise null.
        var own = c.GetComponent<Button>();
        var fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))).ToList();
        // Counted once per component: Make returns the own button only when there is exactly one
        // Button field.
        int buttonFields = fields.Count(f => f.FieldType == typeof(Button));
        foreach (var f in fields)
        {
            // Unity's deserializer gives serialized strings and lists a value.
            if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
            // A null List<T> gets a new empty list of its own type.
            if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) && f.GetValue(c) == null) f.SetValue(c, Activator.CreateInstance(f.FieldType));
            // Unity's bool conversion treats a destroyed object as null, so such a field is
            // refilled like an empty one, while a live reference is kept.
            if (f.GetValue(c) is UnityEngine.Object o && o) continue;
            // Make returns null for non-Unity types and for game scripts with no object, which
            // leaves the field as it was.
            var value = Make(f, c, own, buttonFields);
            if (value != null) f.SetValue(c, value);
        }
    }

    /// <summary>
    /// Picks the object for one field, trying rules in order: the owner's own button, label or
    /// object; a prefab; a manager; an existing shared script; a new asset; and finally a local or
    /// shared blank.
    /// </summary>
    static UnityEngine.Object Make(FieldInfo f, Component owner, Button own, int buttonFields)
    {
        var t = f.FieldType;
        if (!typeof(UnityEngine.Object).IsAssignableFrom(t)) return null;
        // A widget here is a non-manager component on an object that has a Button.
        bool widget = own != null && !managers.ContainsValue(owner);
        // With two or more Button fields this rule does not apply, and each field falls through to
        // the later rules.
        if (widget && t == typeof(Button) && buttonFields == 1) return own;
        // GetComponentInChildren also checks the object itself, and finds the Label child that
        // Component gave the button.
        if (widget && typeof(TMP_Text).IsAssignableFrom(t) && OwnLabels.Contains(f.Name)) return own.GetComponentInChildren<TextMeshProUGUI>();
        // A field named Me on a widget gets the widget's own object.
        if (widget && t == typeof(GameObject) && f.Name == "Me") return owner.gameObject;
        // Prefabs are keyed by field name, so BtnAssaut and BtnContreAttaque carry the same script
        // but are built as two prefabs.
        if (t == typeof(GameObject) && Prefabs.TryGetValue(f.Name, out var scripts))
        {
            if (!shared.TryGetValue("prefab:" + f.Name, out var p)) shared["prefab:" + f.Name] = p = Prefab(f.Name, scripts);
            return p;
        }
        // Game scripts are recognised by their assembly.
        bool script = typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly == typeof(Univers).Assembly;
        string name = Aliases.TryGetValue(f.Name, out var a) ? a : f.Name;
        // A field of a manager type gets that manager whatever the field's name.
        if (script && managers.TryGetValue(t, out var manager)) return manager;
        // Other game scripts are filled only when a shared object of that name already exists, and
        // then the script is taken from that object or added to it; otherwise the field stays
        // unset.
        if (script && !shared.ContainsKey(name)) return null;
        if (t == typeof(Sprite) || t == typeof(Texture2D) || t == typeof(Material) || t == typeof(AudioClip) || t == typeof(TMP_FontAsset))
        {
            // A new asset for each field, named after the field; these are not shared.
            var asset = (UnityEngine.Object)Activator.CreateInstance(t);
            asset.name = f.Name;
            return asset;
        }
        // A field is local when it is not a game script or an alias and its owner lies under an
        // ownBlanks root, the root itself included, since IsChildOf counts a transform as its own
        // child.
        bool local = !script && !Aliases.ContainsKey(f.Name) && ownBlanks.Any(root => owner.transform.IsChildOf(root));
        // For example, an operation's iconeBoue becomes a child named "iconeBoue" of that
        // operation, while a manager's PanelOperation field gets the one shared PanelOperation.
        var g = local ? Blank(f.Name, owner.transform) : Shared(name);
        // The unit flags get LocalOBSetUp, added only once even if the object is reached again.
        if (BlankScripts.TryGetValue(f.Name, out var blankScript) && g.GetComponent(blankScript) == null) g.AddComponent(blankScript);
        // A blank object shows as a sprite on the map, and as an image too in the interface.
        if (t == typeof(GameObject) && g.GetComponent<SpriteRenderer>() == null) g.AddComponent<SpriteRenderer>();
        // Only shared GameObjects get an Image, plus a Label child unless they already have text.
        if (t == typeof(GameObject) && !local && g.GetComponent<Image>() == null)
        {
            g.AddComponent<Image>();
            if (g.GetComponentInChildren<TextMeshProUGUI>() == null) Blank("Label", g.transform).AddComponent<TextMeshProUGUI>();
        }
        // Returns the object, its transform, or a component of the field's type on it.
        return Component(g, t);
    }

    /// <summary>
    /// Returns the object, its transform, or its component of type t, adding the component if it is
    /// absent.
    /// </summary>
    static UnityEngine.Object Component(GameObject g, Type t)
    {
        if (t == typeof(GameObject)) return g;
        if (t == typeof(Transform) || t == typeof(RectTransform)) return g.transform;
        var c = g.GetComponent(t) ?? g.AddComponent(t);
        // A button without a target graphic gets the object's Image, added if needed, and a Label
        // child; this applies to a found button as well as a new one.
        if (c is Button b && b.targetGraphic == null)
        {
            b.targetGraphic = g.GetComponent<Image>() ?? g.AddComponent<Image>();
            Blank("Label", g.transform).AddComponent<TextMeshProUGUI>();
        }
        // An input field gets a new Text child as its text component on every call.
        if (c is TMP_InputField input) input.textComponent = Blank("Text", g.transform).AddComponent<TextMeshProUGUI>();
        return c;
    }
}
