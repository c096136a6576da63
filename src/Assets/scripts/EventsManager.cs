/*
 * Holds the scenario event state for a Unity scene and the scene references that this state works
 * with. It keeps boolean flags and counters for scripted events, sprites for event illustrations,
 * and the interface panel with its title, description, picture and three choice buttons. It also
 * holds references to the operations, armies and HQ objects that the events affect. On Start the
 * component stores itself in the static manager field, then finds the scene object named
 * ArmeesRusses and caches the ArmyStats components under it. The class is declared partial, so its
 * members may be spread over several files.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class EventsManager : MonoBehaviour

{
    #region ### VARIABLES

   
    
    
    /// <summary>
    /// Shared reference assigned in Start. It stays null until an EventsManager has started, so
    /// other scripts that read it earlier, such as in their own Awake, get null. If two instances
    /// exist, the one that starts last replaces the other.
    /// </summary>
    public static EventsManager manager;
    public GameObject OperationList;
    //ficher scénario et animations
    public bool LAF_Kaunas;
    /// <summary>
    /// These flags default to false. Start leaves them alone, so their values at launch come from
    /// the Inspector.
    /// </summary>
    public bool Evts_prisonniersRusses;
    public bool Evts_prisonniersRussesPoped;
    public bool Evts_Leviathans;
    public bool Evts_LVIV;
    public bool barbarie1;
    public bool barbarie2;
    public bool barbarie3;
    public bool OumanOuKiev;
    public bool PremiereNeige;
    public bool evtKalinine;
    public bool priseMoscouAxe;
    public bool panjewagen;
    public bool Evts_carcassesgelees;
    public bool haltbefehl;
    public bool ordurhin;
    /// <summary>
    /// Integer counter next to ordurhin. It starts at 0 unless a value is set in the Inspector.
    /// </summary>
    public int totalOrdurhin;
    public bool batailleMoscouAxe;
    public bool prioriteSmolensk;
    public bool penuriemunitions1;
    public bool penuriemunitions2;

    public bool saillantrjev;


    /// <summary>
    /// Header and Space only group and spread out fields in the Unity Inspector. They have no
    /// effect at run time.
    /// </summary>
    [Header ("Images Evenements")]
    [Space(10)]
    //-Images évènements
    public Sprite Laf_Kaunas_img;
    public Sprite Savoya_img;
    public Sprite Uman_img;
    public Sprite Terrehostile_img;
    public Sprite PaysMaudit_img;
    public Sprite Hitler41_img;
    public Sprite prisonniersRusses41_img;
    public Sprite Bialystok_img;
    public Sprite HQFinlandais_img;
    public Sprite longroad_img;
    public Sprite Barbarossa_img;
    public Sprite Aviationdetruite_img;
    public Sprite DirectiveDeux_img;
    public Sprite KV1Kaput_img;
    public Sprite Coastalarmy_img;
    public Sprite Guderian_img;
    public Sprite KV1Kaput2_img;
    public Sprite Priorites_img;
    public Sprite Azul_img;
    public Sprite BabiYar_img;
    public Sprite Lviv_img;
    public Sprite Barbarie_img;
    public Sprite Kharkov1_img;
    public Sprite Kharkov2_img;
    public Sprite logistictank_img;
    public Sprite winterequipment_img;
    public Sprite premiereneige_img;
    public Sprite Typoon_img;
    public Sprite Kalinine_img;
    public Sprite priseKiev_img;
    public Sprite priseLeningrad_img;
    public Sprite Mannerheim_img;
    public Sprite priseMoscou_img;
    public Sprite hivernage_img;
    public Sprite finvictoireaxe_img;
    public Sprite finvictoirerus_img;
    public Sprite kommissar_img;
    public Sprite panjewagen_img;
    public Sprite carcassesgelees_img;
    public Sprite katioucha_img;
    public Sprite massacres_img;
    public Sprite ordurhin_img;
    public Sprite haltebefehl_img;
    public Sprite batailleMoscouAxe_img;
    public Sprite hiverausoleil_img;
    public Sprite purge_img;
    public Sprite pavlov_img;
    public Sprite vojdparle_img;
    public Sprite detbarrage_img;
    public Sprite ordre270_img;
    public Sprite prodleningrad_img;
    public Sprite transhumance_img;
    public Sprite vorochilov_img;
    public Sprite staline_img;
    public Sprite iran_img;
    public Sprite Smolensk_img;
    public Sprite finvictoirerus2_img;
    public Sprite finvictoireaxe2_img;
    public Sprite batailleMoscouRus_img;
    public Sprite winteroffensive_img;
    public Sprite defprofond_img;
    public Sprite dietl_img;
    public Sprite litsa_img;
    public Sprite wing151_img;
    public Sprite matildaonice_img;
    public Sprite arcticconvoys_img;
    public Sprite gebirgsjaeger6_img;
    public Sprite hmstrident_img;
    public Sprite siegeleningrad_img;
    public Sprite trappedinluga_img;
    public Sprite contreoffensiveRus_img;
    public Sprite contreoffensiveAxe_img;
    public Sprite voiedelavie_img;
    public Sprite retourluftwaffe_img;
    public Sprite debarquementkertch_img;
    public Sprite vonkluge_img;
    public Sprite contreoffensivegenerale_img;
    public Sprite volkhovfront_img;
    public Sprite munitions_img;
    public Sprite rjev_img;

    /// <summary>
    /// Plain int, so it defaults to 0 when no Inspector value is set.
    /// </summary>
    public int eventnbre;
    #endregion


    [Header ("Interface Evenements")]
    [Space(10)]

    public GameObject PanelIntertour;
    //Boutons des évènements
    public Button BtnA;
    /// <summary>
    /// The A, B and C members of the Button, GameObject, TextMeshProUGUI and EventChoice fields
    /// form three parallel slots. Only the letter in each name matches the fields of a slot to each
    /// other.
    /// </summary>
    public Button BtnB;
    public Button BtnC;

    public GameObject ObjectBtnA;
    public GameObject ObjectBtnB;
    public GameObject ObjectBtnC;

    

    public Image Illustration;


    //Textes des Evenements
    public TextMeshProUGUI Titre;
    public TextMeshProUGUI Description;
    public TextMeshProUGUI TxtBtnA;
    public TextMeshProUGUI TxtBtnB;
    public TextMeshProUGUI TxtBtnC;

    public EventChoice ChoiceA;
    public EventChoice ChoiceB;
    public EventChoice ChoiceC;

    [Header("Operations")]
    [Space(10)]

    //OPERATIONS
    public OperationStats Baltique1;
    /// <summary>
    /// Some operations are held as OperationStats components and others, such as PrisedeKievPercee,
    /// KesselUman and FrontBriansk, only as GameObjects. For those, any component has to be fetched
    /// with GetComponent.
    /// </summary>
    public OperationStats PrisedeKiev;
    public GameObject PrisedeKievPercee;
    public GameObject KesselUman;
    public OperationStats operationGomel;
    public OperationStats operationDesna;
    public OperationStats operationSmolensk;
    public OperationStats operationSiegeLeningrad;
    public GameObject FrontBriansk;
    public OperationStats OSGAcentre;
    public OperationStats GANord;
    public OperationStats GASud;
    public OperationStats GARoum;
    public OperationStats FrontNW;
    public OperationStats FrontSW;
    public OperationStats FrontWest;
    public OperationStats FrontNord;
    public OperationStats FrontSud;
    public OperationStats BatailleKharkhov;
    public OperationStats Mojaisk;
    public OperationStats Kalinine;
    public OperationStats TikhvineSvir;

    [Header("Changer Image Panneau Intertour")]
    [Space(10)]

    //image de fond pour certains évènements (notamment Finlande)
    public Image imagePanel;
    public Sprite SpritePanelFin;

    [Header("Variables events spécifiques")]
    [Space(10)]

    //Armées spécifiques
    public ArmyStats LAF;
    public ArmyStats CorpsRapidItalien;
    public ArmyStats CorpsRapidItalien2;

    //pour L'Operation Polarfuchs
    public GameObject OpeCarelie;
    public GameObject OpeIsthme;
    public GameObject OpePlatinfuchs;
    public GameObject OpePolarfuchs;
    public GameObject GAFinlande;
    public GameObject GANorvege;
    public GameObject GAMourmansk;


    public bool DispersionAilesRouges;

    public ArmyStats NinethArmy;
    public ArmyStats CoastalArmy;
    public ArmyStats SecondDivcav;
    public ArmyStats QuatrevingtUnRifleDiv;
    public ArmyStats Panzer3;
    public ArmyStats Panzer39;
    public ArmyStats Panzer57;
    public ArmyStats ArmyAzul;
    public ArmyStats GOVAT;
    public GameObject CommandFinland;
    public OperationStats PanjewagenGA;
    public GameObject HQKalinine;
    public GameObject HQFrontNord;


    private void Start()

    {
        // Runs once, before this component's first Update. The static reference is set before the
        // lookup below, so it is already assigned even if the lookup throws.
        manager = this;
        // GameObject.Find only returns an active object with that exact name. If none exists it
        // returns null, and the next line then throws a NullReferenceException.
        OBRus = GameObject.Find("ArmeesRusses");
        // GetComponentsInChildren checks the object itself and all its descendants, but by default
        // only active ones. Armies whose objects are inactive at this moment are therefore left
        // out of the cache. The array is taken once here and is not refreshed later.
        FinalArmiesRus = OBRus.GetComponentsInChildren <ArmyStats>();
    }

    
    [Header("Listes utiles")]
    [Space(10)]

    private GameObject OBRus;
    /// <summary>
    /// Private and filled only by Start. It stays null until Start has run.
    /// </summary>
    private ArmyStats[] FinalArmiesRus;






    /// <summary>
    /// Typed as IEnumerator, the form that StartCoroutine and StopCoroutine accept. A stored
    /// reference lets the same coroutine instance be stopped later.
    /// </summary>
    private IEnumerator coroutine;
}
