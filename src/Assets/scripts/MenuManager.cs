/*
 * Runs the menu and settings screen and keeps every on-screen text in the chosen language. Start
 * stores this instance in a static field and binds each button to a handler. If the saved language
 * is ZH it swaps fonts, then it fills all localized labels. Each language handler writes the
 * choice to PlayerPrefs under "langue", reloads I18n, marks only that language's button with the
 * selected sprite and calls MajLanguagesInGame, which hands off to six methods that copy
 * I18n.DisplayText results into the serialized text fields. The other handlers toggle sound and
 * the resolution panel, save, reload the active scene or quit the application.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using TMPro;

public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Static handle to the running instance. It is set in Start, not Awake, so it stays null until
    /// this component's first frame, and each scene load overwrites it with that scene's instance.
    /// </summary>
    public static MenuManager menuManager;
    /// <summary>
    /// Scene selection panel whose texts MajTxtMenu refreshes, including the scenario title and
    /// description chosen by ScenarioSetUp.setup.selectedScenario.
    /// </summary>
    public SelectionsManager selmanager;

    [Header("Menu")]
    [Space (10f)]
    public Button BtnSoundOnOff;
    public Button BtnQuit;
    public Button BacktoMainMenu;
    public Button QuitToMenu;
    public Button SetLanguageEn;
    public Button SetLanguageFr;
    public Button SetLanguageRu;
    public Button SetLanguageDe;
    public Button SetLanguageCn;
    public Button SaveGame;
    public Button SetResolution;
    public Button SetWindowed;
    /// <summary>
    /// Resolution choice panel; DisplayResolutionChoices flips its active state on each click.
    /// </summary>
    public GameObject ToggleRes;
    /// <summary>
    /// Sprite for the language button currently in use; each language handler gives it to exactly
    /// one of the five buttons and UnSelectedBtn to the other four.
    /// </summary>
    public Sprite SelectedBtn;
    public Sprite UnSelectedBtn;
    /// <summary>
    /// Sprite given to the save button once a save has run; nothing in this class sets it back.
    /// </summary>
    public Sprite ColoredBtn;
    /// <summary>
    /// Its active state is the sound on/off flag. SoundOnOff reads activeInHierarchy, so an
    /// inactive parent makes it read as off and the next click turns it on.
    /// </summary>
    public GameObject Sound;
    /// <summary>
    /// Mode passed to Cursor.SetCursor when MainMenu restores the default cursor.
    /// </summary>
    private CursorMode cursorMode = CursorMode.Auto;

    [Header("Maj textes menu")]
    [Space(10f)]
    public TextMeshProUGUI PlayGermanTmp;
    public TextMeshProUGUI PlayRusTmp;
    public TextMeshProUGUI PlayHotSeatTmp;
    public TextMeshProUGUI SubtitleTmp;
    [Space(10f)]
    public TextMeshProUGUI BackTmp;
    public TextMeshProUGUI QuitTmp;
    public TextMeshProUGUI QuitMenuTmp;
    public TextMeshProUGUI SoundTmp;
    public TextMeshProUGUI SaveTmp;
    public TextMeshProUGUI LoadTmp;
    public TextMeshProUGUI TutoTmp;
    public TextMeshProUGUI SettingsTmp;
    [Space(10f)]
    public TextMeshProUGUI DateTmp;
    /// <summary>
    /// Receives the same date string as DateTmp in MajTxtInterface.
    /// </summary>
    public TextMeshProUGUI DateIntertourTmp;
    public TextMeshProUGUI BarbaryTmp;
    public TextMeshProUGUI NextTurnTmp;
    [Header("Maj textes villes")]
    [Space(10f)]
    public TextMeshPro MoscouTmp; 
    public TextMeshPro MourmanskTmp;
    public TextMeshPro OdessaTmp;
    [Space(5f)]
    public TextMeshPro SebastopolTmp;
    public TextMeshPro KievTmp;
    public TextMeshPro BrestTmp;
    [Space(5f)]
    public TextMeshPro TallinTmp;
    public TextMeshPro LeningradTmp;
    public TextMeshPro MinskTmp;
    [Space(5f)]
    public TextMeshPro VitebskTmp;
    public TextMeshPro SmolenskTmp;
    public TextMeshPro MoghilevTmp;
    [Space(5f)]
    public TextMeshPro DniepropetrovskTmp;
    public TextMeshPro RostovTmp;
    public TextMeshPro BakouTmp;
    [Space(5f)]
    public TextMeshPro StalingradTmp;
    public TextMeshPro KharkovTmp;
    public TextMeshPro KourskTmp;
    [Space(5f)]
    public TextMeshPro OrelTmp; 
    
    [Header("Maj textes groupes armées et fronts")]
    [Space(10f)]
    public TextMeshPro GAFINLANDTmp;
    public TextMeshPro GANORDTmp;
    public TextMeshPro GACENTRETmp;
    public TextMeshPro GASUDTmp;
    public TextMeshPro GAROUMTmp;
    [Space(10f)]
    public TextMeshPro FRONTNORDTmp;
    public TextMeshPro FRONTNORDOUESTTmp;
    public TextMeshPro FRONTOUESTTmp;
    public TextMeshPro FRONTSUDOUESTTmp;
    public TextMeshPro FRONTSUDTmp;
    public TextMeshPro FRONTBRIANSKTmp;
    public TextMeshPro FRONTKALININETmp;
    public TextMeshPro FRONTVOLKHOVTmp;
    [Header("Maj textes boutons traits")]
    [Space (10f)]
    public TextMeshProUGUI IsoleTmp;
    public TextMeshProUGUI EtireTmp;
    public TextMeshProUGUI FlancsTmp;
    [Space(5f)]
    public TextMeshProUGUI KesselTmp;
    public TextMeshProUGUI TrainardsTmp;
    public TextMeshProUGUI EreinteTmp;
    [Space(5f)]
    public TextMeshProUGUI PinnedTmp;
    public TextMeshProUGUI ReserveTmp;
    public TextMeshProUGUI AlatraineTmp;
    public TextMeshProUGUI NeigeTmp;
    [Space(8f)]
    public TextMeshProUGUI RetrancheTmp;
    public TextMeshProUGUI FroidXtremTmp;
    public TextMeshProUGUI ChaleurXtremTmp;
    [Space(5f)]
    public TextMeshProUGUI FortifTmp;
    public TextMeshProUGUI PluieTmp;
    public TextMeshProUGUI BoueTmp;
    [Space(5f)]
    public TextMeshProUGUI FleuveTmp;
    public TextMeshProUGUI RiviereTmp;
    public TextMeshProUGUI MaraisTmp;
    [Space(5f)]
    public TextMeshProUGUI PartisBaltesTmp;
    public TextMeshProUGUI FlotteBaltiqueTmp;
    public TextMeshProUGUI FlotteMerNoireTmp;
    [Space(5f)]
    public TextMeshProUGUI PripetTmp;
    public TextMeshProUGUI LadogaTmp;
    public TextMeshProUGUI CombatsurbainsTmp;
    [Space(5f)]
    public TextMeshProUGUI BrigandsTmp;
    public TextMeshProUGUI PartisansTmp;
    [Space(5f)]
    public TextMeshProUGUI AARPanelTitreTmp;

    [Header("Maj textes wiki Actions")]
    [Space(10f)]
    public TextMeshProUGUI defaultwikiactionmaintitleTmp;
    public TextMeshProUGUI defaultwikiactiontitleTmp;
    public TextMeshProUGUI defaultwikiactiondescriptionTmp;
    public TextMeshProUGUI subtitlePanzerActionsTmp;
    public TextMeshProUGUI subtitleOffensiveActionsTmp;
    public TextMeshProUGUI subtitleDefensiveActionsTmp;
    public TextMeshProUGUI subtitleLogisticActionsTmp;
    public TextMeshProUGUI subtitleStrategicActionsTmp;
    public TextMeshProUGUI subtitleAirPowerActionsTmp;
    public TextMeshProUGUI subtitlePoliticalActionsTmp;
    public TextMeshProUGUI subtitleAutresActionsTmp;
    [Space(5f)]
    public TextMeshProUGUI BlitzTmp;
    public TextMeshProUGUI PerceeTmp;
    public TextMeshProUGUI RaidprofondTmp;
    public TextMeshProUGUI CoupdeMainTmp;
    public TextMeshProUGUI InfiltrationTmp;
    public TextMeshProUGUI FrontrenverseTmp;
    [Space(5f)]
    public TextMeshProUGUI AssautTmp;
    public TextMeshProUGUI BombarderTmp;
    public TextMeshProUGUI VagueshumainesTmp;
    public TextMeshProUGUI VaguesmecaniseesTmp;
    public TextMeshProUGUI ChargeheroicTmp;
    [Space(5f)]
    public TextMeshProUGUI RetranchementTmp;
    public TextMeshProUGUI RepliTmp;
    public TextMeshProUGUI HerissonTmp;
    public TextMeshProUGUI DefProfondeurTmp;
    public TextMeshProUGUI AmenagerkesselTmp;
    [Space(5f)]
    public TextMeshProUGUI RefitTmp;
    public TextMeshProUGUI AmmosupplyTmp;
    public TextMeshProUGUI FuelsupplyTmp;
    public TextMeshProUGUI AirbridgeTmp;
    [Space(5f)]
    public TextMeshProUGUI GoReserveTmp;
    public TextMeshProUGUI MonterFrontTmp;
    public TextMeshProUGUI AffecterautreopeTmp;
    public TextMeshProUGUI RservestrategiqueTmp;
    [Space(5f)]
    public TextMeshProUGUI BombaerienTmp;
    public TextMeshProUGUI SupaerienneTmp;
    public TextMeshProUGUI InterdictionTmp;
    public TextMeshProUGUI BombairfieldTmp;
    public TextMeshProUGUI aerialrecoTmp;
    [Space(5f)]
    public TextMeshProUGUI komsomolTmp;
    public TextMeshProUGUI purgenationalitesTmp;
    public TextMeshProUGUI fusillergeneralTmp;
    public TextMeshProUGUI BatArretTmp;
    [Space(5f)]
    public TextMeshProUGUI recoTmp;
    /// <summary>
    /// Uses the same "infiltration" key as InfiltrationTmp, so both labels always match.
    /// </summary>
    public TextMeshProUGUI infiltration2Tmp;
    public TextMeshProUGUI retablircomTmp;
    public TextMeshProUGUI nettoyageTmp;

    [Header("Maj textes PBEM")]
    [Space(10f)]
    public  TextMeshProUGUI maintxtpbem;
    public TextMeshProUGUI creerpartietxtpbem;
    public TextMeshProUGUI chargerpartietxtpbem;
    public TextMeshProUGUI quittertxtpbem;
    public TextMeshProUGUI placeholdertxtpbem;
    public TextMeshProUGUI discordtxtpbem;
    public TextMeshProUGUI goontxtpbem;

    /// <summary>
    /// Map manager whose four cartouche textures GoChinese replaces with TextureCartoucheChinois.
    /// </summary>
    public testCartes CartesManager;

    /// <summary>
    /// Used only by GoChinese: the material for all four map cartouches and the font given to every
    /// TMP text.
    /// </summary>
    public Material TextureCartoucheChinois;
    public TMP_FontAsset FontAssetA;

    /// <summary>
    /// Runs once per scene load. It binds the handlers, applies the Chinese font if needed and
    /// fills every label, so all referenced fields and the singletons it reaches (I18n, Univers,
    /// ScenarioSetUp, SoundManager) must already be usable when it runs.
    /// </summary>
    void Start()
    {
        menuManager = this;
        BtnSoundOnOff.onClick.AddListener(SoundOnOff);
        BtnQuit.onClick.AddListener(ExitGame);
        BacktoMainMenu.onClick.AddListener(MainMenu);
        QuitToMenu.onClick.AddListener(QuitTowardMenu);
        SetLanguageEn.onClick.AddListener(LangEN);
        SetLanguageFr.onClick.AddListener(LangFR);
        SetLanguageRu.onClick.AddListener(LangRU);
        SetLanguageDe.onClick.AddListener(LangDE);
        SetLanguageCn.onClick.AddListener(LangCN);
        SaveGame.onClick.AddListener(Save);
        SetResolution.onClick.AddListener(DisplayResolutionChoices);
        SetWindowed.onClick.AddListener(Windowing);

        // "EN" is the default when no language has been stored. Only ZH needs extra work at
        // startup, because it is the only language that swaps fonts and map textures; the others
        // keep the fonts already on the components.
        if (PlayerPrefs.GetString("langue", "EN") == "ZH")
        {
            GoChinese();
        }

        //INITIALISATION LANGUE
        MajLanguagesInGame();
    }
    void MainMenu()
    {
        // Goes back one screen through the navigation manager, then resets the cursor to the
        // system default (null texture, zero hotspot).
        NavigationManager.manager.NavigateBack();
        Cursor.SetCursor(null, Vector2.zero, cursorMode);
    }

    void QuitTowardMenu()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        // Reloading the active scene by name restarts it from scratch. All in-scene state is
        // dropped, while PlayerPrefs values such as "langue" and "Son" survive and are read again
        // by the new instance's Start.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    void ExitGame()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        // Application.Quit has no effect when running in the Unity Editor; it only closes built
        // players.
        Application.Quit();
    }

    void SoundOnOff()
    {
        // Both branches play the click before changing state, and each stores "on" or "off" under
        // "Son" so the choice persists between sessions.
        if (!Sound.activeInHierarchy)
        {
            SoundManager.manager.playSound(SoundManager.manager.clic);
            Sound.SetActive(true);
            PlayerPrefs.SetString("Son", "on");
        }
        else
        {
            SoundManager.manager.playSound(SoundManager.manager.clic);
            Sound.SetActive(false);
            PlayerPrefs.SetString("Son", "off");
        }
    }

    /// <summary>
    /// Each language handler follows the same order: store the code, reload I18n, update the button
    /// sprites, then refresh texts. Refreshing before LoadLanguage would fill the labels from the
    /// previously loaded language.
    /// </summary>
    void LangEN()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        PlayerPrefs.SetString("langue", "EN");
        I18n.LoadLanguage();
        SetLanguageEn.image.sprite = SelectedBtn;
        SetLanguageFr.image.sprite = UnSelectedBtn;
        SetLanguageRu.image.sprite = UnSelectedBtn;
        SetLanguageDe.image.sprite = UnSelectedBtn;
        SetLanguageCn.image.sprite = UnSelectedBtn;
        MajLanguagesInGame();
    }

    void LangFR()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        PlayerPrefs.SetString("langue", "FR");
        I18n.LoadLanguage();
        SetLanguageFr.image.sprite = SelectedBtn;
        SetLanguageEn.image.sprite = UnSelectedBtn;
        SetLanguageRu.image.sprite = UnSelectedBtn;
        SetLanguageDe.image.sprite = UnSelectedBtn;
        SetLanguageCn.image.sprite = UnSelectedBtn;
        MajLanguagesInGame();
    }

    void LangRU()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        PlayerPrefs.SetString("langue", "RU");
        I18n.LoadLanguage();
        SetLanguageRu.image.sprite = SelectedBtn;
        SetLanguageEn.image.sprite = UnSelectedBtn;
        SetLanguageFr.image.sprite = UnSelectedBtn;
        SetLanguageDe.image.sprite = UnSelectedBtn;
        SetLanguageCn.image.sprite = UnSelectedBtn;
        MajLanguagesInGame();
    }
    void LangDE()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        PlayerPrefs.SetString("langue", "DE");
        I18n.LoadLanguage();
        SetLanguageRu.image.sprite = UnSelectedBtn;
        SetLanguageEn.image.sprite = UnSelectedBtn;
        SetLanguageFr.image.sprite = UnSelectedBtn;
        SetLanguageDe.image.sprite = SelectedBtn;
        SetLanguageCn.image.sprite = UnSelectedBtn;
        MajLanguagesInGame();
    }

    /// <summary>
    /// Stores "ZH", not "CN", which is the value Start checks. GoChinese runs before the refresh so
    /// the font is in place when the Chinese strings are assigned.
    /// </summary>
    void LangCN()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        PlayerPrefs.SetString("langue", "ZH");
        I18n.LoadLanguage();
        SetLanguageRu.image.sprite = UnSelectedBtn;
        SetLanguageEn.image.sprite = UnSelectedBtn;
        SetLanguageFr.image.sprite = UnSelectedBtn;
        SetLanguageCn.image.sprite = SelectedBtn;
        SetLanguageDe.image.sprite = UnSelectedBtn;
        GoChinese();
        MajLanguagesInGame();
    }

    /// <summary>
    /// Single refresh entry used by Start and every language handler. MajTxtInterface indexes
    /// Univers.univers.ListeDate with the current turn, so this call throws if that data is not
    /// ready.
    /// </summary>
    void MajLanguagesInGame()
    {
        MajTxtMenu();
        MajTxtInterface();
        MajTxtVilles();
        MajTxtTraits();
        MajTxtWikiActions();
        MajTextPBEM();
    }

    /// <summary>
    /// Resources.FindObjectsOfTypeAll returns GameObjects in memory, including inactive ones, so
    /// hidden panels get the new font too. Each object is checked only for a TMP_Text on itself,
    /// but because every object is visited, child texts are reached on their own.
    /// </summary>
    void GoChinese()
    {
        List<GameObject> rootGameObjects = new List<GameObject>();

        // Fill root list with game objects using Resources.
        foreach (GameObject gameObject in Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[])
        {
            // Copies the result into a list first; the second loop then only reads that list.
            rootGameObjects.Add(gameObject);
        }

        // Handle root objects. 
        foreach (GameObject rootGameObject in rootGameObjects)
        {
            // Objects without a TMP_Text return null here and are skipped.
            TMPro.TMP_Text currentGameObject = rootGameObject.GetComponent<TMPro.TMP_Text>();
            if (currentGameObject != null)
            {
                currentGameObject.font = FontAssetA;
            }
        }

        //Carte
        CartesManager.TextureCartoucheAxeThemeClair = TextureCartoucheChinois;
        CartesManager.TextureCartoucheAxeThemeSombre = TextureCartoucheChinois;
        CartesManager.TextureCartoucheRusThemeClair = TextureCartoucheChinois;
        CartesManager.TextureCartoucheRusThemeSombre = TextureCartoucheChinois;
    }
    /// <summary>
    /// Refreshes the main menu and scenario selection texts. The scenario title is then overwritten
    /// only for "barbarossa" or "typhon"; for any other value the title and description keep
    /// whatever Settexts left in them.
    /// </summary>
    void MajTxtMenu()
    {
        PlayGermanTmp.text = I18n.DisplayText("PlayGerman");
        PlayRusTmp.text = I18n.DisplayText("PlayRus");
        PlayHotSeatTmp.text = I18n.DisplayText("PlayHotSeat");
        SubtitleTmp.text = I18n.DisplayText("SubtitleMainPage");
        BackTmp.text = I18n.DisplayText("Back");
        QuitTmp.text = I18n.DisplayText("QuitGame");
        QuitMenuTmp.text = I18n.DisplayText("QuitMenu");
        SoundTmp.text = I18n.DisplayText("Sound");
        // Also overwrites the "Game saved!" text that Save puts on this label, so a language
        // change after saving shows the normal save caption again.
        SaveTmp.text = I18n.DisplayText("sauvegarde");
        LoadTmp.text = I18n.DisplayText("charger");
        TutoTmp.text = I18n.DisplayText("tutoriel");
        SettingsTmp.text = I18n.DisplayText("settings");

        //ScenarioSelection
        selmanager.Settexts();
        if(ScenarioSetUp.setup.selectedScenario == "barbarossa")
        {
            selmanager.titrescenario.text = I18n.DisplayText("scenario1title");
            selmanager.descriptionscenario.text = I18n.DisplayText("scenario1text");
        }
        if (ScenarioSetUp.setup.selectedScenario == "typhon")
        {
            selmanager.titrescenario.text = I18n.DisplayText("scenario2title");
            selmanager.descriptionscenario.text = I18n.DisplayText("scenario2text");
        }
    }
    /// <summary>
    /// Rebuilds the Barbarossa date list before indexing it. turnNumber must be a valid index into
    /// ListeDate; with 10 dates, turn 10 or above throws.
    /// </summary>
    void MajTxtInterface()
    {
        Univers.univers.SettingDatesListBarbarossa();

        DateTmp.text = Univers.univers.ListeDate[Univers.univers.turnNumber];
        DateIntertourTmp.text = Univers.univers.ListeDate[Univers.univers.turnNumber];
        // Joins the translated word and the current value with ": ". For example, if the key
        // translates to "Barbarity" and Barbarie is 12, the label reads "Barbarity: 12".
        BarbaryTmp.text = I18n.DisplayText("Barbarie") + ": " + Univers.univers.Barbarie;
        NextTurnTmp.text = I18n.DisplayText("NextTurn");
        AARPanelTitreTmp.text = I18n.DisplayText("TitreAARPanel");
    }
    /// <summary>
    /// Public so other scripts can refresh only the map labels (cities, army groups and fronts)
    /// without touching the rest of the interface.
    /// </summary>
    public void MajTxtVilles()
    {
        MoscouTmp.text = I18n.DisplayText("Moscou");
        MourmanskTmp.text = I18n.DisplayText("Mourmansk");
        OdessaTmp.text = I18n.DisplayText("Odessa");
        SebastopolTmp.text = I18n.DisplayText("Sevastopol");
        KievTmp.text = I18n.DisplayText("Kiev");
        BrestTmp.text = I18n.DisplayText("Brest");
        TallinTmp.text = I18n.DisplayText("Tallin");
        LeningradTmp.text = I18n.DisplayText("Leningrad");
        MinskTmp.text = I18n.DisplayText("Minsk");
        VitebskTmp.text = I18n.DisplayText("Vitebsk");
        SmolenskTmp.text = I18n.DisplayText("Smolensk");
        MoghilevTmp.text = I18n.DisplayText("Moghilev");
        DniepropetrovskTmp.text = I18n.DisplayText("Dniepropetrovsk");
        RostovTmp.text = I18n.DisplayText("RostovDon");
        BakouTmp.text = I18n.DisplayText("Bakou");
        StalingradTmp.text = I18n.DisplayText("Stalingrad");
        KharkovTmp.text = I18n.DisplayText("Kharkov");
        KourskTmp.text = I18n.DisplayText("Koursk");
        OrelTmp.text = I18n.DisplayText("Orel");

        GAFINLANDTmp.text = I18n.DisplayText("FINLANDE");
        GANORDTmp.text = I18n.DisplayText("NORD");
        GACENTRETmp.text = I18n.DisplayText("CENTRE");
        GASUDTmp.text = I18n.DisplayText("SUD");
        GAROUMTmp.text = I18n.DisplayText("ROUM");

        // Front labels reuse the army group keys "NORD" and "SUD"; the remaining fronts have their
        // own keys.
        FRONTNORDTmp.text = I18n.DisplayText("NORD");
        FRONTNORDOUESTTmp.text = I18n.DisplayText("NORDOUEST");
        FRONTOUESTTmp.text = I18n.DisplayText("OUEST");
        FRONTSUDOUESTTmp.text = I18n.DisplayText("SUDOUEST");
        FRONTSUDTmp.text = I18n.DisplayText("SUD");
        FRONTBRIANSKTmp.text = I18n.DisplayText("BRIANSK");
        FRONTKALININETmp.text = I18n.DisplayText("KALININ");
        FRONTVOLKHOVTmp.text = I18n.DisplayText("VOLKHOV");
    }
    /// <summary>
    /// Fills the trait button labels. Each field receives exactly one key, and fields cannot be
    /// renamed without matching keys in the I18n data.
    /// </summary>
    void MajTxtTraits()
    {
        IsoleTmp.text = I18n.DisplayText("isole");
        EtireTmp.text = I18n.DisplayText("lignesEtirees");
        FlancsTmp.text = I18n.DisplayText("flancsExposes");
        KesselTmp.text = I18n.DisplayText("kessel");
        TrainardsTmp.text = I18n.DisplayText("trainards");
        EreinteTmp.text = I18n.DisplayText("ereinte");
        PinnedTmp.text = I18n.DisplayText("pinned");
        ReserveTmp.text = I18n.DisplayText("reserve");
        AlatraineTmp.text = I18n.DisplayText("alatraine");
        NeigeTmp.text = I18n.DisplayText("neige");
        RetrancheTmp.text = I18n.DisplayText("retranche");
        FroidXtremTmp.text = I18n.DisplayText("foidextrem");
        ChaleurXtremTmp.text = I18n.DisplayText("chaleurextreme");
        FortifTmp.text = I18n.DisplayText("fortifications");
        PluieTmp.text = I18n.DisplayText("pluie");
        BoueTmp.text = I18n.DisplayText("boue");
        FleuveTmp.text = I18n.DisplayText("fleuve");
        RiviereTmp.text = I18n.DisplayText("riviere");
        MaraisTmp.text = I18n.DisplayText("marais");
        PartisBaltesTmp.text = I18n.DisplayText("partisansbaltes");
        FlotteBaltiqueTmp.text = I18n.DisplayText("flotteBaltique");
        FlotteMerNoireTmp.text = I18n.DisplayText("FlotteMerNoire");
        PripetTmp.text = I18n.DisplayText("Pripet");
        LadogaTmp.text = I18n.DisplayText("Ladoga");
        CombatsurbainsTmp.text = I18n.DisplayText("Combatsurbains");
        BrigandsTmp.text = I18n.DisplayText("brigands");
        PartisansTmp.text = I18n.DisplayText("partisans");
    }
    /// <summary>
    /// Fills the action encyclopedia: first the page title, default entry and eight category
    /// subtitles, then one label per action.
    /// </summary>
    void MajTxtWikiActions()
    {
        //textes généraux
        defaultwikiactionmaintitleTmp.text = I18n.DisplayText("wikiactiontitle");
        defaultwikiactiontitleTmp.text = I18n.DisplayText("wikiactionshort");
        defaultwikiactiondescriptionTmp.text = I18n.DisplayText("wikidescriptionactionsdefault");
        subtitlePanzerActionsTmp.text = I18n.DisplayText("wikisstitrePanzerActions");
        subtitleOffensiveActionsTmp.text = I18n.DisplayText("wikisstitreOffensiveActions");
        subtitleDefensiveActionsTmp.text = I18n.DisplayText("wikisstitreDefensiveACtions");
        subtitleLogisticActionsTmp.text = I18n.DisplayText("wikisstitreLogisticActions");
        subtitleStrategicActionsTmp.text = I18n.DisplayText("wikisstitreStrategicActions");
        subtitleAirPowerActionsTmp.text = I18n.DisplayText("wikisstitreAirPower");
        subtitlePoliticalActionsTmp.text = I18n.DisplayText("wikisstitrePoliticalActions");
        subtitleAutresActionsTmp.text = I18n.DisplayText("wikisstitreAutresActions");

        //Actions
        BlitzTmp.text = I18n.DisplayText("blitz");
        PerceeTmp.text = I18n.DisplayText("percee");
        RaidprofondTmp.text = I18n.DisplayText("raidprofond");
        CoupdeMainTmp.text = I18n.DisplayText("coupdemain");
        InfiltrationTmp.text = I18n.DisplayText("infiltration");
        FrontrenverseTmp.text = I18n.DisplayText("frontrenverse");
        AssautTmp.text = I18n.DisplayText("assaut");
        BombarderTmp.text = I18n.DisplayText("bombarder");
        VagueshumainesTmp.text = I18n.DisplayText("vagueshumaines");
        VaguesmecaniseesTmp.text = I18n.DisplayText("vaguesmecanisees");
        ChargeheroicTmp.text = I18n.DisplayText("chargeheroique");
        RetranchementTmp.text = I18n.DisplayText("retranchement");
        RepliTmp.text = I18n.DisplayText("repliDefensif");
        HerissonTmp.text = I18n.DisplayText("herisson");
        DefProfondeurTmp.text = I18n.DisplayText("defenseprofondeur");
        AmenagerkesselTmp.text = I18n.DisplayText("Amenagerkessel");
        RefitTmp.text = I18n.DisplayText("restauration");
        AmmosupplyTmp.text = I18n.DisplayText("ravitaillementMunitions");
        FuelsupplyTmp.text = I18n.DisplayText("ravitaillementEscence");
        AirbridgeTmp.text = I18n.DisplayText("ravitaillementAerien");
        // Shares the "reserve" key with ReserveTmp in MajTxtTraits.
        GoReserveTmp.text = I18n.DisplayText("reserve");
        MonterFrontTmp.text = I18n.DisplayText("wikimonteraufront");
        AffecterautreopeTmp.text = I18n.DisplayText("affecterAutreOpe");
        RservestrategiqueTmp.text = I18n.DisplayText("reservestrategique");
        BombaerienTmp.text = I18n.DisplayText("bombardementaerien");
        SupaerienneTmp.text = I18n.DisplayText("superioriteaerienne");
        InterdictionTmp.text = I18n.DisplayText("interdiction");
        BombairfieldTmp.text = I18n.DisplayText("attaqueAerodromes");
        aerialrecoTmp.text = I18n.DisplayText("reconnaissanceaerienne");
        komsomolTmp.text = I18n.DisplayText("komsomols");
        purgenationalitesTmp.text = I18n.DisplayText("PurgesNationalistes");
        fusillergeneralTmp.text = I18n.DisplayText("GeneralFusille");
        BatArretTmp.text = I18n.DisplayText("BataillonsArret");
        recoTmp.text = I18n.DisplayText("reconnaissance");
        infiltration2Tmp.text = I18n.DisplayText("infiltration");
        retablircomTmp.text = I18n.DisplayText("retablircommunications");
        nettoyageTmp.text = I18n.DisplayText("nettoyage");
    }

    /// <summary>
    /// Fills the play-by-email panel texts, including its input placeholder.
    /// </summary>
    void MajTextPBEM()
    {
        maintxtpbem.text = I18n.DisplayText("defaultPBEM");
        creerpartietxtpbem.text = I18n.DisplayText("pbemCrerPartie");
        chargerpartietxtpbem.text = I18n.DisplayText("pbemChargerPartie");
        quittertxtpbem.text = I18n.DisplayText("pbemRetourMenu");
        placeholdertxtpbem.text = I18n.DisplayText("pbemplaceholder");
        discordtxtpbem.text = I18n.DisplayText("pbemdiscord");
        goontxtpbem.text = I18n.DisplayText("pbemGoOn");
    }
    /// <summary>
    /// Writes the game through SaveGameSystem to "/Data.dat". It then replaces the save label with
    /// fixed English text, which MajTxtMenu overwrites on the next language change, and gives the
    /// button the colored sprite, which stays until the scene reloads.
    /// </summary>
    public void Save()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        SaveGameSystem.saveSystem.SaveData("/Data.dat");
        SaveTmp.text = "Game saved!";
        SaveGame.image.sprite = ColoredBtn;
    }

    /// <summary>
    /// Records the default resolution before showing or hiding the panel, so the stored value is
    /// the screen size at the first time the panel was opened.
    /// </summary>
    public void DisplayResolutionChoices()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        SetDefaultResolution();
        if (!ToggleRes.activeInHierarchy)
        {
            ToggleRes.SetActive(true);

        }
        else
        {
            ToggleRes.SetActive(false);
        }
    }

    public void SetDefaultResolution()
    {
        // Writes only when no value exists yet, so the first recorded size is kept. If the panel
        // is first opened at 1920x1080, those values stay stored even after the player switches to
        // 1280x720 and opens it again.
        if (!PlayerPrefs.HasKey("ScreenDefaultX"))
        {
            PlayerPrefs.SetInt("ScreenDefaultX", Screen.width);
            PlayerPrefs.SetInt("ScreenDefaultY", Screen.height);
        }
    }

    public void Windowing()
    {
        // Toggles between full screen and windowed on each click; this choice is not written to
        // PlayerPrefs.
        Screen.fullScreen = !Screen.fullScreen;
    }
}
