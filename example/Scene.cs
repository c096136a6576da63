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
    };

    // Objects shown only once the game asks for them.
    static readonly string[] HiddenAtStart =
    {
        "PanelChoix", "PanelPBEM", "PanelOperation", "PanelAAR", "PanelSettings", "PanelWiki", "PanelWikiActions",
        "HotseatAxe", "HotseatRus", "PanelFondu", "PanelIntertour", "PanelTuto", "ToggleRes", "LoadGame", "GoOn",
        "infobulle", "PanelTooltip",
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
        ["BtnAARsplit"] = new[] { typeof(AARsplit) }, ["MoreFlag"] = new Type[0],
        ["BtnAARRetranchement"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARMonterFront"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARReserve"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARrefit"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARbatarrets"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARnettoyage"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARreplidefensif"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARretablircommunications"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARherissons"] = new[] { typeof(AARRetranchementDatas) }, ["BtnAARdefenseprofondeur"] = new[] { typeof(AARRetranchementDatas) },
        ["BtnAARamenagerkessel"] = new[] { typeof(AARRetranchementDatas) },
    };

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

    static Dictionary<string, GameObject> shared;
    static Dictionary<Type, Component> managers;
    static Transform canvas;
    static List<Transform> ownBlanks;

    public static void Load()
    {
        shared = new Dictionary<string, GameObject>();
        managers = new Dictionary<Type, Component>();
        ownBlanks = new List<Transform>();

        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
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
        Shared("HotseatAxe").AddComponent<HotseatAxe>();
        Shared("HotseatRus").AddComponent<HotseatRus>();
        Widget<NextturnClicked>(Shared("BtnNextturn"));
        foreach (var choice in new[] { "BtnA", "BtnB", "BtnC" }) Widget<EventChoice>(Shared(choice));
        Widget<OperationUIBtn>(Shared("cartoucheHQ"));
        new GameObject("CheatCodes").AddComponent<CheatCodes>();

        var armeesAxe = new GameObject("ArmeesAxe").transform;
        var armeesRusses = new GameObject("ArmeesRusses").transform;
        var nextTurn = (NextTurn)managers[typeof(NextTurn)];
        nextTurn.OperationList = Shared("OperationList");
        var oem = (OperationEventManager)managers[typeof(OperationEventManager)];
        Board.Build(armeesAxe, armeesRusses, nextTurn.OperationList, oem, (EventsManager)managers[typeof(EventsManager)], nextTurn);
        ownBlanks.AddRange(new[] { armeesAxe, armeesRusses, nextTurn.OperationList.transform, nextTurn.GAList.transform, nextTurn.FrontList.transform });
        // Board objects that other scripts reach under their own names.
        shared["AxeOb"] = armeesAxe.gameObject;
        shared["RusOb"] = armeesRusses.gameObject;
        shared["GAList"] = nextTurn.GAList;
        shared["FrontList"] = nextTurn.FrontList;
        // The command points of each army group and front, shown on the map.
        foreach (var hq in nextTurn.GAList.GetComponentsInChildren<OperationStats>(true).Concat(nextTurn.FrontList.GetComponentsInChildren<OperationStats>(true)))
        {
            var command = Blank("Command", hq.transform);
            command.tag = "CommandOnMap";
            command.AddComponent<MapCommandDisplay>().GA = hq;
            if (hq == oem.GA_FINLANDE) shared["CommandFinland"] = command;
        }
        var ia = (Ia_Russ)managers[typeof(Ia_Russ)];
        ia.HQBRIANSK = oem.FRONT_BRIANSK;
        ia.HQGASUDWEST = oem.FRONT_SW;
        ia.HQCENTRE = oem.FRONT_WEST;
        ia.ObjectOperationToula = oem.Toula.gameObject;
        ia.ObjectOperationToulaSud = oem.ToulaParSud.gameObject;
        ia.ObjectOperationMojaisk = oem.Mojaisk.gameObject;
        ia.ObjectOperationMoscouSud = oem.MoscouSud.gameObject;

        // Every reference left unassigned gets its blank object, then what starts hidden is hidden.
        for (int i = 0; i < Host.Objects.Count; i++)
            foreach (var c in Host.Objects[i].GetComponents<Component>())
                Fill(c);
        foreach (var name in HiddenAtStart) if (shared.TryGetValue(name, out var g)) g.SetActive(false);
    }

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

    static T Widget<T>(GameObject g) where T : Component
    {
        Component(g, typeof(Button));
        return g.AddComponent<T>();
    }

    static GameObject Blank(string name, Transform parent)
    {
        var g = new GameObject(name, typeof(RectTransform));
        g.transform.SetParent(parent, false);
        return g;
    }

    static GameObject Prefab(string name, Type[] scripts)
    {
        var g = Blank(name, null);
        g.tag = PrefabTags.TryGetValue(name, out var tag) ? tag : name.StartsWith("BtnAAR") && name != "BtnAAR" ? "AARToClean" : "IconesToClean";
        Component(g, typeof(Button));
        foreach (var t in scripts) g.AddComponent(t);
        ownBlanks.Add(g.transform);
        foreach (var c in g.GetComponents<Component>()) Fill(c);
        ownBlanks.Remove(g.transform);
        return Host.MakePrefab(g);
    }

    static void Fill(Component c)
    {
        if (c.GetType().Assembly != typeof(Univers).Assembly) return;
        var own = c.GetComponent<Button>();
        var fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))).ToList();
        int buttonFields = fields.Count(f => f.FieldType == typeof(Button));
        foreach (var f in fields)
        {
            // Unity's deserializer gives serialized strings and lists a value.
            if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
            if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) && f.GetValue(c) == null) f.SetValue(c, Activator.CreateInstance(f.FieldType));
            if (f.GetValue(c) is UnityEngine.Object o && o) continue;
            var value = Make(f, c, own, buttonFields);
            if (value != null) f.SetValue(c, value);
        }
    }

    static UnityEngine.Object Make(FieldInfo f, Component owner, Button own, int buttonFields)
    {
        var t = f.FieldType;
        if (!typeof(UnityEngine.Object).IsAssignableFrom(t)) return null;
        bool widget = own != null && !managers.ContainsValue(owner);
        if (widget && t == typeof(Button) && buttonFields == 1) return own;
        if (widget && typeof(TMP_Text).IsAssignableFrom(t) && OwnLabels.Contains(f.Name)) return own.GetComponentInChildren<TextMeshProUGUI>();
        if (widget && t == typeof(GameObject) && Prefabs.ContainsKey(f.Name) == false && f.Name == "Me") return owner.gameObject;
        if (t == typeof(GameObject) && Prefabs.TryGetValue(f.Name, out var scripts))
        {
            if (!shared.TryGetValue("prefab:" + f.Name, out var p)) shared["prefab:" + f.Name] = p = Prefab(f.Name, scripts);
            return p;
        }
        bool script = typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly == typeof(Univers).Assembly;
        string name = Aliases.TryGetValue(f.Name, out var a) ? a : f.Name;
        if (script && managers.TryGetValue(t, out var manager)) return manager;
        if (script && !shared.ContainsKey(name)) return null;
        if (t == typeof(Sprite) || t == typeof(Texture2D) || t == typeof(Material) || t == typeof(AudioClip) || t == typeof(TMP_FontAsset))
        {
            var asset = (UnityEngine.Object)Activator.CreateInstance(t);
            asset.name = f.Name;
            return asset;
        }
        bool local = !script && !Aliases.ContainsKey(f.Name) && ownBlanks.Any(root => owner.transform.IsChildOf(root));
        var g = local ? Blank(f.Name, owner.transform) : Shared(name);
        if (BlankScripts.TryGetValue(f.Name, out var blankScript) && g.GetComponent(blankScript) == null) g.AddComponent(blankScript);
        // A blank object shows as a sprite on the map, and as an image too in the interface.
        if (t == typeof(GameObject) && g.GetComponent<SpriteRenderer>() == null) g.AddComponent<SpriteRenderer>();
        if (t == typeof(GameObject) && !local && g.GetComponent<Image>() == null)
        {
            g.AddComponent<Image>();
            if (g.GetComponentInChildren<TextMeshProUGUI>() == null) Blank("Label", g.transform).AddComponent<TextMeshProUGUI>();
        }
        return Component(g, t);
    }

    static UnityEngine.Object Component(GameObject g, Type t)
    {
        if (t == typeof(GameObject)) return g;
        if (t == typeof(Transform) || t == typeof(RectTransform)) return g.transform;
        var c = g.GetComponent(t) ?? g.AddComponent(t);
        if (c is Button b && b.targetGraphic == null)
        {
            b.targetGraphic = g.GetComponent<Image>() ?? g.AddComponent<Image>();
            Blank("Label", g.transform).AddComponent<TextMeshProUGUI>();
        }
        if (c is TMP_InputField input) input.textComponent = Blank("Text", g.transform).AddComponent<TextMeshProUGUI>();
        return c;
    }
}
