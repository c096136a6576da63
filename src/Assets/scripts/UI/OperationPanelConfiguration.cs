/*
 * Drives the Unity operation panel. SetOperationPanel rebuilds the view for one OperationStats: it
 * destroys tagged leftovers, lays out the army icons of the active operation, fills texts,
 * logistics figures and terrain cartouches, adds after-action report buttons and then opens the
 * visual reports. Clicking an army leads to ShowArmyDetails, which fills its stats (exact, banded
 * or hidden) and lets ShowArmyButtons choose the friendly, enemy or strategic-reserve builder.
 * Every builder resets the shared cursor posX, posY and nbreBtns and places each prefab through
 * AjustActionBtnsPos. Other scripts reach this component through the static manager, which Start
 * assigns.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Holds inspector references to every panel widget, prefab and sprite. The methods only fill,
/// spawn and toggle these objects, so each reference must be assigned in the scene or its first use
/// fails.
/// </summary>
public class OperationPanelConfiguration : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Start. It stays null until this component's Start has run, so any
    /// caller that runs earlier gets nothing.
    /// </summary>
    public static OperationPanelConfiguration manager;

    [Header("Active Operation")]
    [Space(10)]
    public string ActiveOp;
    /// <summary>
    /// Last operation passed to SetOperationPanel. reloadInfos, the three button builders, the AAR
    /// panel and the minimap all read it, so it must be set before any of them runs.
    /// </summary>
    public OperationStats SelectedOperation;

    [Header("UI Management")]
    [Space(10)]
    public TextMeshProUGUI Titre;
    public Image illustration;
    public TextMeshProUGUI Description;
    public TextMeshProUGUI Percentage;
    public TextMeshProUGUI ResultatActions;
    public TextMeshProUGUI ProgressionOperation;
    public TextMeshProUGUI LargeurFront;
    public TextMeshProUGUI CapFerroviaireMax;
    public TextMeshProUGUI Commandement;
    public TextMeshProUGUI AirSupStatus;
    /// <summary>
    /// Parent of every spawned icon and button. Its transform is the coordinate space for all the
    /// localPosition values set in this class.
    /// </summary>
    public GameObject Panel;

    /// <summary>
    /// The button is wired to reloadInfos in Start. ReloadinfosOpe is shown while an army view
    /// replaces the operation view, and reloadInfos hides it again.
    /// </summary>
    public Button BtnReloadinfosOpe;
    public GameObject ReloadinfosOpe;

    public Texture2D cursorClickable;

    /// <summary>
    /// Army icon prefab. InstantiateArmies reads its RectTransform, Image and BtnArmy components,
    /// so the prefab must carry all three.
    /// </summary>
    public GameObject PrefabArmy;
    /// <summary>
    /// Roots whose descendant ArmyStats components are scanned to build each side's row of icons.
    /// </summary>
    public GameObject AxeOb;
    public GameObject RusOb;

    [Header("Show Army Details")]
    [Space(10)]
    public GameObject ImageDiv;
    public GameObject Panzers;
    public GameObject Canons;
    public GameObject Camions;
    public GameObject Manpower;
    public GameObject General;
    public GameObject ImageGeneral;
    public GameObject Moral;
    public GameObject Essence;
    public GameObject Munitions;
    [Space(10)]
    public Sprite SpritePanzersAxe;
    public Sprite SpritePanzersRus;
    public Sprite SpriteCamionsAxe;
    public Sprite SpriteCamionsRus;
    public Sprite SpriteManpowerAxe;
    public Sprite SpriteManpowerRus;
    public Sprite SpriteGeneralAxe;
    public Sprite SpriteGeneralRus;
    [Space(10)]
    public TextMeshProUGUI NbrePanzers;
    public TextMeshProUGUI NbreCanons;
    public TextMeshProUGUI NbreCamions;
    public TextMeshProUGUI NbreManpower;
    public TextMeshProUGUI NbreEssence;
    public TextMeshProUGUI NbreMunitions;
    [Space(10)]
    public Sprite EtoilePleine;
    public Sprite EtoileVide;
    public Image etoile1;
    public Image etoile2;
    public Image etoile3;
    public Image etoile4;
    public Image etoile5;
    /// <summary>
    /// Shows one of three quality sprites, chosen from qualite 0, 1 or 2.
    /// </summary>
    public Image ValeurTroupe;
    public Sprite Green;
    public Sprite Aguerri;
    public Sprite Veteran;
    /// <summary>
    /// Full and empty sprites for the six cohesion hearts, filled from cohesion.
    /// </summary>
    public Sprite CoeurPlein;
    public Sprite CoeurVide;
    public Image coeur1;
    public Image coeur2;
    public Image coeur3;
    public Image coeur4;
    public Image coeur5;
    public Image coeur6;

    [Header("Affichage des traits d'Armée")]
    [Space(10)]
    public GameObject CartoucheIsole;
    public GameObject CartoucheEtire;
    public GameObject CartoucheFlancExpose;
    public GameObject CartoucheKessel;
    public GameObject CartoucheTrainards;
    public GameObject CartoucheErinte;
    public GameObject CartouchePinned;
    public GameObject CartoucheReserve;
    public GameObject CartoucheRetranche;
    public GameObject CartoucheFireBrigade;
    public GameObject CartoucheAlaTraine;

    [Header("Boutons Prefabs a instancier")]
    [Space(10)]
    public int nbreBtns;
    public float posX;
    public float posY;
    /// <summary>
    /// Action button prefabs. Each one must carry the component the builders fetch from it (Blitz,
    /// Percee, Assaut and so on), otherwise GetComponent returns null and the assignment after it
    /// fails.
    /// </summary>
    public GameObject BtnBlitz;
    public GameObject BtnPercee;
    public GameObject BtnInfiltration;
    public GameObject BtnReconnaissance;
    public GameObject BtnCoupdeMain;
    public GameObject BtnRaid;
    public GameObject BtnRetranchement;
    public GameObject BtnReserve;
    public GameObject BtnBombarder;
    public GameObject BtnVaguesHumaines;
    public GameObject BtnReserveSTrategique;
    public GameObject BtnReserveSTrategiqueAPatte;
    public GameObject BtnMaskirovka;
    public GameObject BtnBatArret;
    public GameObject BtnFusillerGeneral;
    public GameObject BtnKomsomolets;
    public GameObject BtnRavitailAerien;
    public GameObject BtnNettoyage;
    public GameObject BtnEpurationNationale;
    public GameObject BtnRepliDef;
    public GameObject BtnRestaurerCommunication;
    public GameObject BtnFirebrigade;
    public GameObject BtnMarcheForcee;
    public GameObject BtnTransfertStrategique;
    public GameObject BtnMonterFront;
    public GameObject BtnRavitailCarburant;
    public GameObject BtnRavitailMunitions;
    public GameObject BtnAssaut;
    public GameObject BtnContreAttaque;
    public GameObject BtnAerialSuperiority;
    public GameObject BtnBombAerien;
    public GameObject BtnRecoAerien;
    public GameObject BtnAttaqueAerodromes;
    public GameObject BtnProgresser;
    public GameObject BtnInterdiction;
    public GameObject BtnHerisson;
    public GameObject BtnDefenseProfondeur;
    public GameObject BtnAmenagerKessel;
    public GameObject BtnMonterFrontRail;
    public GameObject BtnRefitRail;
    public GameObject BtnRefitCamion;
    public GameObject BtnAffecterAutreOpe;
    public GameObject BtnFerry;
    public GameObject BtnScinder;
    public GameObject BtnJournal;
    public GameObject BtnDefilAAR;
    public GameObject BtnKesselOpe;
    public GameObject BtnAssautOpe;
    public GameObject BtnPerceeOpe;
    public GameObject BtnWikiActions;


    [Header("Gestion  des AAR")]
    [Space(10)]
    public GameObject BtnAAR;
    public GameObject PanelAAR;
    public GameObject AARAxeArmies;
    public GameObject AARRusArmies;

    [Space(10)]
    public GameObject BtnAARRetranchement;
    public GameObject BtnAARMonterFront;
    public GameObject BtnAARReco;
    public GameObject BtnAARRassaut;
    public GameObject BtnAARRinfiltration;
    public GameObject BtnAARAffecterFrontRail;
    public GameObject BtnAARCoupDeMain;
    public GameObject BtnAARRaidProfond;
    public GameObject BtnAARReserve;
    public GameObject BtnAARrefit;
    public GameObject BtnAARbombardement;
    public GameObject BtnAARreserveStrategique;
    public GameObject BtnAARbatarrets;
    public GameObject BtnAARairsupply;
    public GameObject BtnAARnettoyage;
    public GameObject BtnAARreplidefensif;
    public GameObject BtnAARretablircommunications;
    public GameObject BtnAARaerialsuperiority;
    public GameObject BtnAARbombardementaerien;
    public GameObject BtnAARRecoAerienne;
    public GameObject BtnAARattaqueaerodromes;
    public GameObject BtnAARinterdiction;
    public GameObject BtnAARherissons;
    public GameObject BtnAARdefenseprofondeur;
    public GameObject BtnAARamenagerkessel;
    public GameObject BtnAARsplit;
    /// <summary>
    /// Header above the right-hand column. It receives the AAR caption, a status message or the
    /// caption for available actions.
    /// </summary>
    public TextMeshProUGUI TxtTitreDroite;

    [Header("Affichage des traits du champs de bataille")]
    [Space(10)]
    public GameObject CartoucheNeige;
    public GameObject CartoucheFroidExtrem;
    public GameObject CartoucheChaleurExtrem;
    public GameObject CartouchePluie;
    public GameObject CartoucheBoue;
    public GameObject CartoucheRiviere;
    public GameObject CartoucheFleuve;
    public GameObject CartoucheFortifications;
    public GameObject CartoucheMarais;
    public GameObject CartouchePartisansBaltes;
    public GameObject CartoucheFlotteBaltique;
    public GameObject CartoucheFlotteMerNoire;
    public GameObject CartoucheCombatsUrbains;
    public GameObject CartouchePripet;
    public GameObject CartoucheLadoga;
    public GameObject CartoucheBrigands;
    public GameObject CartouchePartisans;
    public GameObject CartoucheRails;
    public GameObject CartoucheLogistiqueCamions;
    public GameObject CartoucheAvions;
    public GameObject CartoucheRenfortsPanzers;
    public GameObject CartoucheRenfortsCanons;
    public GameObject CartoucheRenfortsManpower;

    /// <summary>
    /// Counters inside the logistics cartouches. They show figures from the player's army group, or
    /// ? for operations whose figures the player's camp does not get.
    /// </summary>
    public TextMeshProUGUI TxtNbreTrains;
    public TextMeshProUGUI TxtNbreLogistiqueCamions;
    public TextMeshProUGUI TxtNbreAvions;
    public TextMeshProUGUI TxtNbreRenfortsPanzers;
    public TextMeshProUGUI TxtNbreRenfortsCanons;
    public TextMeshProUGUI TxtNbreRenfortsManpower;
    /// <summary>
    /// Cartouches that belong to the operation view only. They are hidden for army-group entries,
    /// and ShowArmyDetails hides cartoucheHQ.
    /// </summary>
    public GameObject cartoucheProgression;
    public GameObject cartoucheLargeurFront;
    public GameObject cartoucheSupAerienne;
    public GameObject cartoucheCapRailMax;
    public GameObject cartoucheHQ;

    [Header("Images pour Illustrations circonstantielles")]
    [Space(10)]
    public Sprite carcassesBlindees;

    [Header("Variables du tooltip")]
    [Space(10)]
    public GameObject PanelTooltip;
    public TextMeshProUGUI TitreTooltip;
    public TextMeshProUGUI TexteTooltip;
    public Image ImageTooltip;

    [Header("MiniMap")]
    [Space(10)]
    public GameObject Minimap;
    /// <summary>
    /// CenterMinimapCamera moves this camera; only its x and y change.
    /// </summary>
    public Camera CameraMinimap;

    [Header("Prefab Management")]
    [Space(10)]
    public float dossierPaddingOriginal = -1;
    public float dossierPadding = -1;
    public float FileSizes = 0.3f;

    // Use this for initialization
    void Start()
    {
        // Must happen before any other script uses manager. Unity calls Start once, before this
        // enabled component's first Update.
        manager = this;
        // The panel starts hidden. No method in this class turns Panel back on.
        Panel.SetActive(false);
        // Clicking the reload button rebuilds the operation view from SelectedOperation.
        BtnReloadinfosOpe.onClick.AddListener(new UnityEngine.Events.UnityAction(reloadInfos));
    }

    public void reloadInfos()
    {
        // Rebuilds the whole panel for the last operation. This also replaces the army details
        // that ShowArmyDetails left on screen.
        SetOperationPanel(SelectedOperation);
        // Hidden again because ShowArmyDetails turns it on only for the army view.
        ReloadinfosOpe.SetActive(false);
    }

    //Initialisation du panel d'opérations
    public void SetOperationPanel(OperationStats operation)
    {
        // Full rebuild of the operation view. It clears earlier spawned objects, redraws the army
        // icons, fills texts and logistics, toggles cartouches, spawns AAR buttons and finally
        // opens the visual reports. ResultatActions is emptied first so that no action result from
        // an earlier view stays on screen.
        ResultatActions.text = "";
        // Stored before anything else because SetAndDisplayOpeAARPanel and the later button
        // builders read SelectedOperation rather than a parameter.
        SelectedOperation = operation;
        // Objects tagged FileToClean or IconesToClean belong to the previous view.
        // FindGameObjectsWithTag returns only active objects, and Destroy takes effect at the end
        // of the frame, so the old objects still exist while this method runs.
        GameObject[] gos = GameObject.FindGameObjectsWithTag("FileToClean");
        GameObject[] IconesActionsToDelete = GameObject.FindGameObjectsWithTag("IconesToClean");

        foreach (GameObject go in gos)
        {
            Destroy(go);
        }
        foreach (GameObject go in IconesActionsToDelete)
        {
            Destroy(go);
        }
        // Army traits, army icons and the small division image belong to the army view, so they
        // are reset before the operation view is drawn.
        ToggleOffTraitsArmees();
        SupprimerIconesArmees();
        ImageDiv.SetActive(false);
        // Both sides are scanned, nested children included. InstantiateArmies keeps only the
        // armies whose operation string equals ActiveOp.
        ArmyStats[] ArmiesAxe = AxeOb.GetComponentsInChildren<ArmyStats>();
        ArmyStats[] ArmiesRus = RusOb.GetComponentsInChildren<ArmyStats>();
        // Axe icons form a row starting at (-100, 370) and Soviet icons a row at (-100, 160). Each
        // row wraps downward after nine icons.
        InstantiateArmies(ArmiesAxe, -100, 370);
        InstantiateArmies(ArmiesRus, -100, 160);

        // Army-group entries have no progression, so their title shows the name alone. Any other
        // entry appends its progression, e.g. the name followed by " - 45%".
        if (operation.type == "groupeArmee")
        {
            Titre.text = I18n.DisplayText(operation.nom);
        }
        else
        {
            Titre.text = I18n.DisplayText(operation.nom)+ " - " + operation.progression.ToString() + "%";
        }
        Description.text = I18n.DisplayText(operation.CurrentText);
        // Sets the illustration and the localized description for the operation's current stage.
        // The kessel line below is appended to that description.
        SetEtapOpeInfos(operation);

        // Encirclement stages 1 to 3 each append their own localized line. Any other etapKessel
        // value adds nothing.
        if (operation.etapKessel == 1)
        {
            Description.text = Description.text + "\n" + I18n.DisplayText("Encerclement1");
        }
        else if (operation.etapKessel == 2)
        {
            Description.text = Description.text + "\n" + I18n.DisplayText("Encerclement2");
        }
        else if (operation.etapKessel == 3)
        {
            Description.text = Description.text + "\n" + I18n.DisplayText("Encerclement3");
        }

        // Progression, front width and air superiority are blanked for army-group entries. Their
        // cartouches are hidden further down as well.
        if (operation.type != "groupeArmee")
        {
            ProgressionOperation.text = operation.progression.ToString() + " % ";
        }
        else
        {
            ProgressionOperation.text = "";
        }

        if (operation.type != "groupeArmee")
        {
            LargeurFront.text = operation.LargeurFront.ToString();
        }
        else
        {
            LargeurFront.text = "";
        }
        if (operation.type != "groupeArmee")
        {
            // aerialSuperiority is passed to I18n as a key. It is the same string that the
            // builders compare with axe or rus.
            AirSupStatus.text = I18n.DisplayText(operation.aerialSuperiority);
        }
        else
        {
            AirSupStatus.text = "";
        }

        CartoucheRails.SetActive(true);
        CartoucheLogistiqueCamions.SetActive(true);
        CartoucheAvions.SetActive(true);
        CartoucheRenfortsPanzers.SetActive(true);
        CartoucheRenfortsCanons.SetActive(true);
        CartoucheRenfortsManpower.SetActive(true);

        // Logistics figures come from the player's army group, GAaxe or GArus. An axe player sees
        // them unless the operation is a front; a Soviet player sees them unless it is an army
        // group.
        if (Univers.univers.campJoueur == "axe" && operation.isfront == false)
        {
            Commandement.text = operation.GAaxe.CommandAxe.ToString();
            // The shown rail capacity is the smaller of the local current capacity and the army
            // group's current rail stock, over the local maximum. Local 5, group 3 and maximum 8
            // give 3/8; local 2 with group 3 gives 2/8.
            if (operation.CurrentMaxRavitalLocalAxe > operation.GAaxe.CurrentRavitailAxe)
            {
                CapFerroviaireMax.text = operation.GAaxe.CurrentRavitailAxe.ToString() + "/" + operation.MaxRavitalLocalAxe.ToString();
            }
            else
            {
                CapFerroviaireMax.text = operation.CurrentMaxRavitalLocalAxe.ToString() + "/" + operation.MaxRavitalLocalAxe.ToString();
            }

            // Trains show the army group's current rail stock over its total.
            TxtNbreTrains.text = operation.GAaxe.CurrentRavitailAxe.ToString() + "/" + operation.GAaxe.RavitailAxe.ToString();
            TxtNbreLogistiqueCamions.text = operation.GAaxe.CamionsAxe.ToString();
            TxtNbreAvions.text = operation.GAaxe.AvionsAxeRestants.ToString();
            TxtNbreRenfortsPanzers.text = operation.GAaxe.RenfortsPanzers.ToString();
            TxtNbreRenfortsCanons.text = operation.GAaxe.RenfortsCanons.ToString();
            TxtNbreRenfortsManpower.text = operation.GAaxe.RenfortsManpower.ToString();
        }
        else if (Univers.univers.campJoueur == "rus" && operation.isGa == false)
        {
            Commandement.text = operation.GArus.CommandRus.ToString();
            if (operation.CurrentMaxRavitalLocalRus > operation.GArus.CurrentRavitailRus)
            {
                CapFerroviaireMax.text = operation.GArus.CurrentRavitailRus.ToString() + "/" + operation.MaxRavitalLocalRus.ToString();
            }
            else
            {
                CapFerroviaireMax.text = operation.CurrentMaxRavitalLocalRus.ToString() + "/" + operation.MaxRavitalLocalRus.ToString();
            }

            TxtNbreTrains.text = operation.GArus.CurrentRavitailRus.ToString() + "/" + operation.GArus.RavitailRus.ToString();
            TxtNbreLogistiqueCamions.text = operation.GArus.CamionsRus.ToString();
            TxtNbreAvions.text = operation.GArus.AvionsRusRestants.ToString();
            TxtNbreRenfortsPanzers.text = operation.GArus.RenfortsPanzers.ToString();
            TxtNbreRenfortsCanons.text = operation.GArus.RenfortsCanons.ToString();
            TxtNbreRenfortsManpower.text = operation.GArus.RenfortsManpower.ToString();
        }
        else if ((Univers.univers.campJoueur == "axe" && operation.isfront == true) || (Univers.univers.campJoueur == "rus" && operation.isGa == true))
        {
            Commandement.text = "?";
            TxtNbreTrains.text = "?";
            TxtNbreLogistiqueCamions.text = "?";
            TxtNbreAvions.text = "?";
            TxtNbreRenfortsPanzers.text = "?";
            TxtNbreRenfortsCanons.text = "?";
            TxtNbreRenfortsManpower.text = "?";
        }

        // Army stat blocks and all battlefield cartouches, logistics ones included, are hidden
        // before the operation's own flags are applied.
        ToggleOffDetailsArmees();
        ToggleOffTraitsOperations();

        // Each true terrain or weather flag shows its own cartouche. The flags are independent, so
        // several cartouches can appear at once.
        if (operation.fortifications == true)
        {
            CartoucheFortifications.SetActive(true);
        }
        if (operation.marais == true)
        {
            CartoucheMarais.SetActive(true);
        }
        if (operation.riviere == true)
        {
            CartoucheRiviere.SetActive(true);
        }
        if (operation.fleuve == true)
        {
            CartoucheFleuve.SetActive(true);
        }
        if (operation.pluie == true)
        {
            CartouchePluie.SetActive(true);
        }
        if (operation.boue == true)
        {
            CartoucheBoue.SetActive(true);
        }
        if (operation.neige == true)
        {
            CartoucheNeige.SetActive(true);
        }
        if (operation.extremcold == true)
        {
            CartoucheFroidExtrem.SetActive(true);
        }
        if (operation.extremheat == true)
        {
            CartoucheChaleurExtrem.SetActive(true);
        }
        if (operation.partisansBaltes == true)
        {
            CartouchePartisansBaltes.SetActive(true);
        }
        if (operation.flotteBaltique == true)
        {
            CartoucheFlotteBaltique.SetActive(true);
        }
        if (operation.flotteMerNoire == true)
        {
            CartoucheFlotteMerNoire.SetActive(true);
        }
        if (operation.combatsurbains == true)
        {
            CartoucheCombatsUrbains.SetActive(true);
        }
        if (operation.pripet == true)
        {
            CartouchePripet.SetActive(true);
        }
        if (operation.ladoga == true)
        {
            CartoucheLadoga.SetActive(true);
        }
        // Partisans and brigands never show together: when both flags are true, only the partisans
        // cartouche appears.
        if (operation.partisans == true)
        {
            CartouchePartisans.SetActive(true);
        }
        else 
        if (operation.brigands == true)
        {
            CartoucheBrigands.SetActive(true);
        }

        //la ligne front n'a pas de minimap, pas de HQ ethc. Masques cartouches
        if (operation.type != "groupeArmee")
        {
            // Every entry that is not an army group shows the operation cartouches, and the HQ
            // cartouche is wired to the player's army group.
            cartoucheProgression.SetActive(true);
            cartoucheLargeurFront.SetActive(true);
            cartoucheSupAerienne.SetActive(true);
            cartoucheCapRailMax.SetActive(true);
            cartoucheHQ.SetActive(true);

            // Defaults to the axe army group and switches to GArus only for a Soviet player; any
            // other campJoueur value keeps GAaxe. SHORTname is read from the chosen group, so that
            // group must not be null.
            OperationStats operationHQ = operation.GAaxe;
            if (Univers.univers.campJoueur == "rus")
            {
                operationHQ = operation.GArus;
            }
            cartoucheHQ.GetComponent<OperationUIBtn>().SetUpBtn(Univers.univers.campJoueur, operationHQ, operationHQ.SHORTname);
        }
        else
        {
            cartoucheProgression.SetActive(false);
            cartoucheLargeurFront.SetActive(false);
            cartoucheSupAerienne.SetActive(false);
            cartoucheCapRailMax.SetActive(false);
            cartoucheHQ.SetActive(false);
        }
        // ToggleOffTraitsOperations above also hid the logistics cartouches, so they are switched
        // back on here, after the operation flags.
        CartoucheRails.SetActive(true);
        CartoucheLogistiqueCamions.SetActive(true);
        CartoucheAvions.SetActive(true);
        CartoucheRenfortsPanzers.SetActive(true);
        CartoucheRenfortsCanons.SetActive(true);
        CartoucheRenfortsManpower.SetActive(true);

        // Vertical position of the next AAR button. It starts at -55 and drops by 55 on screens up
        // to 1620 pixels wide, or by 42 on wider ones, so three buttons on a 1920 screen sit at
        // -55, -97 and -139.
        int pos = -55;

        //On fait apparaitre les boutons pour lire les actions IA qui viennent de se dérouler
        int num = 0;
        // AI reports take precedence: when the operation has any, the opponent's PBEM reports are
        // not shown at all.
        if (operation.ListeTitresACtionsIa.Count > 0)
        {
            foreach (string titre in operation.ListeTitresACtionsIa)
            {
                GameObject AAR;
                // Each button is parented to Panel and receives the report's image, title and
                // text, plus the panel widgets it writes into when clicked.
                AAR = Instantiate(BtnAAR, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                AAR.transform.SetParent(Panel.transform);

                AAR.GetComponent<RectTransform>().localPosition = new Vector3(250, pos, 0);
                AAR.GetComponent<ShowAAR>().BtnLabel.text = operation.ListeTitresACtionsIa[num];
                AAR.GetComponent<ShowAAR>().AARImage = operation.ListeImagesActionsIa[num];
                AAR.GetComponent<ShowAAR>().AARTitre = operation.ListeTitresACtionsIa[num];
                AAR.GetComponent<ShowAAR>().AARTexte = operation.ListeTexteActionsIa[num];
                AAR.GetComponent<ShowAAR>().SupportImage = illustration;
                AAR.GetComponent<ShowAAR>().Titre = Titre;
                AAR.GetComponent<ShowAAR>().Description = ResultatActions;


                if (Screen.width <= 1620)
                {
                    pos = pos - 55;
                }
                else
                {
                    pos = pos - 42;
                }
                num++;
            }
        }
        else
        {
            // In PBEM the player reads the opponent's reports: an axe player gets the Soviet lists
            // and a Soviet player gets the axe lists.
            if (Univers.univers.campJoueur == "axe")
            {
                if (operation.ListeTitresPBEMRus.Count > 0)
                {
                    foreach (string titre in operation.ListeTitresPBEMRus)
                    {
                        GameObject AAR;
                        AAR = Instantiate(BtnAAR,new Vector3(0, 0, 0),Quaternion.identity) as GameObject;
                        AAR.transform.SetParent(Panel.transform);
                        AAR.GetComponent<RectTransform>().localPosition = new Vector3(250, pos, 0);
                        AAR.GetComponent<ShowAAR>().BtnLabel.text =operation.ListeTitresPBEMRus[num];
                        AAR.GetComponent<ShowAAR>().AARImage = operation.ListeImagesPBEMRus[num];
                        AAR.GetComponent<ShowAAR>().AARTitre = operation.ListeTitresPBEMRus[num];
                        AAR.GetComponent<ShowAAR>().AARTexte = operation.ListeTextePBEMRus[num];
                        AAR.GetComponent<ShowAAR>().SupportImage = illustration;

                        AAR.GetComponent<ShowAAR>().Titre = Titre;
                        AAR.GetComponent<ShowAAR>().Description = ResultatActions;
                        if (Screen.width <= 1620)
                        {
                            pos = pos - 55;
                        }
                        else
                        {
                            pos = pos - 42;
                        }
                        num++;
                    }
                }
            }
            if (Univers.univers.campJoueur == "rus")
            {
                if (operation.ListeTitresPBEMAxe.Count > 0)
                {
                    foreach (string titre in operation.ListeTitresPBEMAxe)
                    {
                        GameObject AAR;
                        AAR = Instantiate(BtnAAR, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AAR.transform.SetParent(Panel.transform);
                        AAR.GetComponent<RectTransform>().localPosition = new Vector3(250, pos, 0);
                        AAR.GetComponent<ShowAAR>().BtnLabel.text = operation.ListeTitresPBEMAxe[num];
                        AAR.GetComponent<ShowAAR>().AARImage = operation.ListeImagesPBEMAxe[num];
                        AAR.GetComponent<ShowAAR>().AARTitre = operation.ListeTitresPBEMAxe[num];
                        AAR.GetComponent<ShowAAR>().AARTexte = operation.ListeTextePBEMAxe[num];
                        AAR.GetComponent<ShowAAR>().SupportImage = illustration;

                        AAR.GetComponent<ShowAAR>().Titre = Titre;
                        AAR.GetComponent<ShowAAR>().Description = ResultatActions;
                        if (Screen.width <= 1620)
                        {
                            pos = pos - 55;
                        }
                        else
                        {
                            pos = pos - 42;
                        }
                        num++;
                    }
                }
            }
        }
        // The column header appears only when at least one report button was created.
        if (num > 0)
        {
            TxtTitreDroite.text = I18n.DisplayText("afteractionreports");
        }
        else
        {
            TxtTitreDroite.text = "";
        }
        // From nine reports on, a scroll button bound to this operation is added at (687, -84).
        if (num >=9)
        {
            GameObject DefilAAR;
            DefilAAR =Instantiate(BtnDefilAAR,new Vector3(0,0,0),Quaternion.identity) as GameObject;
            DefilAAR.transform.SetParent(Panel.transform);
            DefilAAR.GetComponent<RectTransform>().localPosition = new Vector3(687, -84);
            DefilAAR.GetComponent<DefilementAARs>().operation = operation;
        }
        
        // Runs last, once SelectedOperation and the panel are set up, because it reads
        // SelectedOperation to decide whether reports open.
        SetAndDisplayOpeAARPanel();  
    }
    public void SetEtapOpeInfos(OperationStats operation)
    {
        // CurrentEtap values 1 to 10 select the matching stage sprite and text. Any other value
        // (0, a negative number or anything above 10) falls to the default branch and shows stage
        // 0.
        switch (operation.CurrentEtap)
        {
            // Listing default first does not change matching: C# still tries every case label
            // before using default.
            default:
                illustration.sprite = operation.Image_etap0;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap0_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap0_axe);
                }
            break;
            case 1:
                illustration.sprite = operation.Image_etap1;
                if (Univers.univers.campJoueur == "axe")
                {
                    Description.text = I18n.DisplayText(operation.txtEtap1_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap1_axe);
                }
            break;
            case 2:
                illustration.sprite = operation.Image_etap2;
                if (Univers.univers.campJoueur == "axe")
                {
                    Description.text = I18n.DisplayText(operation.txtEtap2_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap2_axe);
                }
            break;
            case 3:
                illustration.sprite = operation.Image_etap3;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap3_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap3_axe);
                }
            break;
            case 4:
                illustration.sprite = operation.Image_etap4;
                if (Univers.univers.campJoueur == "axe")
                {  
                    Description.text = I18n.DisplayText(operation.txtEtap4_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap4_axe);
                }
            break;
            case 5:
                illustration.sprite = operation.Image_etap5;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap5_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap5_axe);
                }
            break;
            case 6:
                illustration.sprite = operation.Image_etap6;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap6_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap6_axe);
                }
            break;
            case 7:
                illustration.sprite = operation.Image_etap7;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap7_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap7_axe);
                }
            break;
            case 8:
                illustration.sprite = operation.Image_etap8;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap8_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap8_axe);
                }
            break;
            case 9:
                illustration.sprite = operation.Image_etap9;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap9_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap9_axe);
                }
            break;
            case 10:
                illustration.sprite = operation.Image_etap10;
                if (Univers.univers.campJoueur == "axe")
                {   
                    Description.text = I18n.DisplayText(operation.txtEtap10_axe);
                }
                else
                {
                    Description.text = I18n.DisplayText(operation.txtEtap10_axe);
                }
            break;
        }
        return;
    }
    public void RefreshArmies()
    {
        // Redraws only the army icons. Objects tagged IconesArmees are removed first, then both
        // rows are rebuilt at the same origins as in SetOperationPanel; texts and buttons stay as
        // they are.
        SupprimerIconesArmees();
        ArmyStats[] ArmiesAxe = AxeOb.GetComponentsInChildren<ArmyStats>();
        ArmyStats[] ArmiesRus = RusOb.GetComponentsInChildren<ArmyStats>();
        InstantiateArmies(ArmiesAxe, -100, 370);
        InstantiateArmies(ArmiesRus, -100, 160);
    }
    public void InstantiateArmies(ArmyStats[] Armies, int posx, int posy)
    {
        // Lays out one row of icons for the given side. ResultatActions is cleared here too, so a
        // refresh also removes the last action result.
        ResultatActions.text = "";
        int num = 0;
        // Newline keeps the starting x, so every wrapped row begins at the same left edge.
        int Newline = posx;

        foreach (ArmyStats ArmyStat in Armies)
        {
            //Si l'armée total est à 0, on la vire de l'opération
            if (ArmyStat.manpower + ArmyStat.canons + ArmyStat.panzers <= 0)
            {
                ArmyStat.operation = "";
            }

            // Only armies assigned to ActiveOp get an icon, and num counts only those, so the wrap
            // points depend on how many armies are shown.
            if (ArmyStat.operation == ActiveOp)
            {
                // The 10th shown army starts a second row 75 lower and the 19th a third row 80
                // lower. With posy 370, the 10th icon lands at (-100, 295) and the 19th at (-100,
                // 215). There is no further wrap after 27 icons.
                if (num == 9)
                {
                    posx = Newline;
                    posy = posy - 75;
                }
                else
                if (num == 18)
                {
                    posx = Newline;
                    posy = posy - 80;
                }


                GameObject army;
                army = Instantiate(PrefabArmy, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                army.transform.SetParent(Panel.transform);
                army.GetComponent<RectTransform>().localPosition = new Vector3(posx, posy, 0);
                army.GetComponent<Image>().sprite = ArmyStat.illustration;
                // Icons shrink on narrower screens: 0.6 up to 1050 pixels wide, 0.7 up to 1366,
                // 0.85 up to 1620, full size above that. The 110 spacing between icons is not
                // scaled.
                if (Screen.width <= 1620)
                {
                    float val = 0.85f;
                    if (Screen.width <= 1050)
                    {
                        val = 0.6f;
                    }
                    else
                    if (Screen.width <= 1366)
                    {
                        val = 0.7f;
                    }

                    // The Vector3 converts implicitly to Vector2, dropping its zero z.
                    Vector2 newSize = new Vector3(army.GetComponent<RectTransform>().sizeDelta.x * val, army.GetComponent<RectTransform>().sizeDelta.y * val);
                    army.GetComponent<RectTransform>().sizeDelta = newSize;
                }

                num++;
                // Each icon moves the next one 110 to the right; the button is then bound to its
                // ArmyStats.
                posx = posx + 110;
                army.GetComponent<BtnArmy>().setButton(ArmyStat);
            }
        }
    }
    public void ShowArmyDetails(string ArmyName)
    {
        // Switches the panel from the operation view to an army view. The reload button lets the
        // player return through reloadInfos. Previous action buttons tagged IconesToClean are
        // destroyed first.
        ReloadinfosOpe.SetActive(true);
        GameObject[] IconesActionsToDelete = GameObject.FindGameObjectsWithTag("IconesToClean");
        foreach (GameObject go in IconesActionsToDelete)
        {
            Destroy(go);
        }
        // The army is looked up by GameObject name. GameObject.Find sees only active objects and
        // returns the first match, so the name must identify exactly one active army.
        GameObject ArmyOb = GameObject.Find(ArmyName);
        Titre.text = I18n.DisplayText(ArmyOb.GetComponent<ArmyStats>().nom);
        Description.text = I18n.DisplayText(ArmyOb.GetComponent<ArmyStats>().description);
        illustration.sprite = ArmyOb.GetComponent<ArmyStats>().GrandeImage;
        ImageDiv.SetActive(true);
        ImageDiv.GetComponent<Image>().sprite = ArmyOb.GetComponent<ArmyStats>().illustration;
        // The HQ cartouche belongs to the operation view, so it is hidden here.
        cartoucheHQ.SetActive(false);

        // All eight stat blocks are shown; ToggleOffDetailsArmees, called from SetOperationPanel,
        // hides them again.
        Panzers.SetActive(true);
        Canons.SetActive(true);
        Camions.SetActive(true);
        Manpower.SetActive(true);
        General.SetActive(true);
        Moral.SetActive(true);
        Essence.SetActive(true);
        Munitions.SetActive(true);

        // Side sprites are set only for axe and rus. Any other side value keeps the sprites of the
        // previously shown army. Canons keeps a single sprite for both sides.
        if (ArmyOb.GetComponent<ArmyStats>().side == "axe")
        {
            Panzers.GetComponent<Image>().sprite = SpritePanzersAxe;
            Camions.GetComponent<Image>().sprite = SpriteCamionsAxe;
            Manpower.GetComponent<Image>().sprite = SpriteManpowerAxe;
            ImageGeneral.GetComponent<Image>().sprite = SpriteGeneralAxe;
        }
        else
        if (ArmyOb.GetComponent<ArmyStats>().side == "rus")
        {
            Panzers.GetComponent<Image>().sprite = SpritePanzersRus;
            Camions.GetComponent<Image>().sprite = SpriteCamionsRus;
            Manpower.GetComponent<Image>().sprite = SpriteManpowerRus;
            ImageGeneral.GetComponent<Image>().sprite = SpriteGeneralRus;
        }

        // && binds tighter than ||, so exact figures appear for the player's own army with at
        // least 1 cohesion, or for an enemy army marked reconnu. Counts are shown as current over
        // maximum, e.g. 3/5 panzers, while fuel and ammunition show the plain stock.
        if (ArmyOb.GetComponent<ArmyStats>().side == Univers.univers.campJoueur && ArmyOb.GetComponent<ArmyStats>().cohesion >= 1
            || ArmyOb.GetComponent<ArmyStats>().side != Univers.univers.campJoueur && ArmyOb.GetComponent<ArmyStats>().reconnu == true)
        {
            NbrePanzers.text = ArmyOb.GetComponent<ArmyStats>().panzers.ToString() + "/" + ArmyOb.GetComponent<ArmyStats>().panzersMax.ToString();
            NbreCanons.text = ArmyOb.GetComponent<ArmyStats>().canons.ToString()+ "/" + ArmyOb.GetComponent<ArmyStats>().canonsMax.ToString();
            NbreCamions.text = ArmyOb.GetComponent<ArmyStats>().camions.ToString()+ "/" + ArmyOb.GetComponent<ArmyStats>().camionsMax.ToString();
            NbreManpower.text = ArmyOb.GetComponent<ArmyStats>().manpower.ToString()+ "/" + ArmyOb.GetComponent<ArmyStats>().manpowerMax.ToString();
            NbreEssence.text = ArmyOb.GetComponent<ArmyStats>().ravitaillementEssence.ToString();
            NbreMunitions.text = ArmyOb.GetComponent<ArmyStats>().ravitaillementMunitions.ToString();
        }
        else
        {
            //Affichage conditionné des stats armees en fct de leur connaissance et de leur effectif
            //On distingue masque et reconnu parce que en reconnu il faut afficher les nombres
            if (ArmyOb.GetComponent<ArmyStats>().maskirovka && Univers.univers.campJoueur == "axe")
            {
                // This branch covers an own army without cohesion and any enemy army that is not
                // reconnu. A maskirovka army always reads ?: for an axe player through this first
                // test, and for anyone through the next one.
                NbrePanzers.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().panzers ==0 || ArmyOb.GetComponent<ArmyStats>().reserve || ArmyOb.GetComponent<ArmyStats>().maskirovka)
            {
                // Zero counts, reserve armies and maskirovka armies all read ?, so an empty count
                // looks the same as a concealed one.
                NbrePanzers.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().panzers <= 2)
            {
                // Panzer bands overlap: 1 or 2 show 1-3, 3 to 5 show 2-6, 6 and more show 4-?. For
                // example, 4 panzers read 2-6.
                NbrePanzers.text = "1-3";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().panzers <= 5)
            {
                NbrePanzers.text = "2-6";
            }
            else
            {
                NbrePanzers.text = "4-?";
            }

            //CANONS


            if (ArmyOb.GetComponent<ArmyStats>().maskirovka && Univers.univers.campJoueur == "axe")
            {
                NbreCanons.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().canons == 0 || ArmyOb.GetComponent<ArmyStats>().reserve || ArmyOb.GetComponent<ArmyStats>().maskirovka)
            {
                NbreCanons.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().canons <= 2)
            {
                // Canons use the same bands as panzers: up to 2 gives 1-3, up to 5 gives 2-6,
                // anything more gives 4-?.
                NbreCanons.text = "1-3";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().canons <= 5)
            {
                NbreCanons.text = "2-6";
            }
            else
            {
                NbreCanons.text = "4-?";
            }

            //CAMIONS



            if (ArmyOb.GetComponent<ArmyStats>().maskirovka && Univers.univers.campJoueur == "axe")
            {
                NbreCamions.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().camions == 0 || ArmyOb.GetComponent<ArmyStats>().reserve || ArmyOb.GetComponent<ArmyStats>().maskirovka)
            {
                NbreCamions.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().camions <= 5)
            {
                // Truck bands are wider: 1 to 5 give 1-6, 6 to 10 give 3-12, anything more gives
                // 10+.
                NbreCamions.text = "1-6";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().camions <= 10)
            {
                NbreCamions.text = "3-12";
            }
            else
            {
                NbreCamions.text = "10+";
            }

            //MANPOWER
            
            if (ArmyOb.GetComponent<ArmyStats>().maskirovka && Univers.univers.campJoueur == "axe")
            {
                NbreManpower.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().manpower == 0 || ArmyOb.GetComponent<ArmyStats>().reserve || ArmyOb.GetComponent<ArmyStats>().maskirovka)
            {
                NbreManpower.text = " ? ";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().manpower <= 3)
            {
                // Manpower has four bands: up to 3 shows 1-3, 4 to 6 shows 4-8, 7 to 10 shows
                // 6-12, above that 10+. For example, 7 manpower reads 6-12.
                NbreManpower.text = "1-3";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().manpower <= 6)
            {
                NbreManpower.text = "4-8";
            }
            else
            if (ArmyOb.GetComponent<ArmyStats>().manpower <= 10)
            {
                NbreManpower.text = "6-12";
            }
            else
            {
                NbreManpower.text = "10+";
            }
            // Fuel and ammunition stocks are never revealed in the banded view.
            NbreEssence.text = " ? ";
            NbreMunitions.text = " ? ";
        }

        //illustration des étoiles de comdants
        if (ArmyOb.GetComponent<ArmyStats>().expCommandement >= 1)
        {
            // Star n is full when expCommandement is at least n, so 3 gives three full and two
            // empty stars. Values above 5 still show five full stars.
            etoile1.sprite = EtoilePleine;
        }
        else
        {
            etoile1.sprite = EtoileVide;
        }
        if (ArmyOb.GetComponent<ArmyStats>().expCommandement >= 2)
        {
            etoile2.sprite = EtoilePleine;
        }
        else
        {
            etoile2.sprite = EtoileVide;
        }
        if (ArmyOb.GetComponent<ArmyStats>().expCommandement >= 3)
        {
            etoile3.sprite = EtoilePleine;
        }
        else
        {
            etoile3.sprite = EtoileVide;
        }
        if (ArmyOb.GetComponent<ArmyStats>().expCommandement >= 4)
        {
            etoile4.sprite = EtoilePleine;
        }
        else
        {
            etoile4.sprite = EtoileVide;
        }
        if (ArmyOb.GetComponent<ArmyStats>().expCommandement >= 5)
        {
            etoile5.sprite = EtoilePleine;
        }
        else
        {
            etoile5.sprite = EtoileVide;
        }

        //illustration des valeur de troupe
        if (ArmyOb.GetComponent<ArmyStats>().qualite == 0)
        {
            // Quality 0, 1 and 2 map to the three troop sprites. Any other value leaves the sprite
            // of the previously shown army.
            ValeurTroupe.sprite = Green;
        }
        else
        if (ArmyOb.GetComponent<ArmyStats>().qualite == 1)
        {
            ValeurTroupe.sprite = Aguerri;
        }
        else
        if (ArmyOb.GetComponent<ArmyStats>().qualite == 2)
        {
            ValeurTroupe.sprite = Veteran;
        }

        //illustration des points de cohesion
        if (ArmyOb.GetComponent<ArmyStats>().cohesion >= 1)
        {
            // Heart n is full when cohesion is at least n, up to six hearts. Cohesion of 0 or less
            // shows every heart empty; for an own army, that is also the case where the figures
            // above fall back to bands.
            coeur1.sprite = CoeurPlein;
        }
        else
        {
            coeur1.sprite = CoeurVide;
        }

        if (ArmyOb.GetComponent<ArmyStats>().cohesion >= 2)
        {
            coeur2.sprite = CoeurPlein;
        }
        else
        {
            coeur2.sprite = CoeurVide;
        }

        if (ArmyOb.GetComponent<ArmyStats>().cohesion >= 3)
        {
            coeur3.sprite = CoeurPlein;
        }
        else
        {
            coeur3.sprite = CoeurVide;
        }
        
        if (ArmyOb.GetComponent<ArmyStats>().cohesion >= 4)
        {
            coeur4.sprite = CoeurPlein;
        }
        else
        {
            coeur4.sprite = CoeurVide;
        }
        if (ArmyOb.GetComponent<ArmyStats>().cohesion >= 5)
        {
            coeur5.sprite = CoeurPlein;
        }
        else
        {
            coeur5.sprite = CoeurVide;
        }
        if (ArmyOb.GetComponent<ArmyStats>().cohesion >= 6)
        {
            coeur6.sprite = CoeurPlein;
        }
        else
        {
            coeur6.sprite = CoeurVide;
        }

        // Buttons are built before traits. ShowTraitsArmees also hides every battlefield cartouche
        // the operation view had shown.
        ShowArmyButtons(ArmyName);
        ShowTraitsArmees(ArmyOb.GetComponent<ArmyStats>());
    }
    public void ShowArmyButtons(string ArmyName)
    {
        // The army is looked up again by name, with the same active-object precondition as in
        // ShowArmyDetails.
        ArmyStats ArmyOb = GameObject.Find(ArmyName).GetComponent<ArmyStats>();
        // The player's own armies get the friendly or the strategic-reserve builder; every other
        // army gets the enemy builder.
        if (Univers.univers.campJoueur == ArmyOb.side)
        {
            
            // When the selected entry is the army's own army group (compared by reference with its
            // GAaxe or GArus), the army sits in the strategic reserve and gets the reserve buttons
            // instead.
            if ((ArmyOb.side =="axe" && SelectedOperation== SelectedOperation.GAaxe) ||(ArmyOb.side == "rus" && SelectedOperation == SelectedOperation.GArus))
            {
                ShowStrategicReservButtons(ArmyName);
            }
            else
            {
                ShowFriendlyArmyButtons(ArmyName);
            }   
        }
        else
        {
            ShowEnnemyArmyButtons(ArmyName);
        }
    }
    public void ShowFriendlyArmyButtons(string ArmyName)
    {
        // Nothing is built while the AI is playing. Otherwise previous action buttons are
        // destroyed and the layout cursor is reset, so the first button lands at (0, -75).
        if (Univers.univers.IAPlaying == false)
        {


            SupprimerIconesToClean();
            ResultatActions.text = "";
            OperationStats operation = SelectedOperation;
            ArmyStats army = GameObject.Find(ArmyName).GetComponent<ArmyStats>();
            posX = 0;
            posY = -75;

            nbreBtns = 0;

            // Cible holds the enemy armies at the front of this operation and Target the ones that
            // can be attacked. Both stay empty if the army's side is neither axe nor rus. Most
            // attack buttons need Target; reconnaissance and infiltration need Cible.
            List<ArmyStats> Cible = new List<ArmyStats>();
            List<ArmyStats> Target = new List<ArmyStats>();

            //On determine les armees du camp adverse sur l'opération.
            if (army.side == "axe")
            {
                Cible = operation.GetListArmeesAuFront("rus");
                Target = operation.GetListArmeesAttaquables("rus");
            }
            else
            if (army.side == "rus")
            {
                Cible = operation.GetListArmeesAuFront("axe");
                Target = operation.GetListArmeesAttaquables("axe");
            }

            // Actions need at least one command point in the player's army group. The test uses
            // the player's camp, which matches the army's side because only own armies reach this
            // builder.
            bool action = false;

            if (operation.GAaxe.CommandAxe > 0 && Univers.univers.campJoueur == "axe")
            {
                action = true;
            }
            else
            if (operation.GArus.CommandRus > 0 && Univers.univers.campJoueur == "rus")
            {
                action = true;
            }

            //Aucun commandement, aucune action n'est possible
            if (action == false)
            {
                // With no command left, the header says the operation is finished if the player is
                // the attacker and progression has reached 100; otherwise it says command points
                // are spent. Only the journal button can still appear.
                if (operation.progression >= 100 && Univers.univers.campJoueur == operation.AttackingSide)
                {
                    TxtTitreDroite.text = I18n.DisplayText("operationfinie");
                }
                else
                {
                    TxtTitreDroite.text = I18n.DisplayText("noMoreCommandPoints");
                }

                if (army.ListeTitresActions.Count > 0)
                {
                    //On affiche un bouton avec les rapport de marches forcees et transferts stratégiques
                    GameObject Journal;
                    Journal = Instantiate(BtnJournal, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(Journal);
                    Journal.GetComponent<JournalMarche>().ActiveArmy = army;
                    Journal.GetComponent<JournalMarche>().PutName();
                }
            }
            else if (operation.progression >= 100 && Univers.univers.campJoueur == operation.AttackingSide)
            {
                // A finished operation blocks every action for the attacking camp even when
                // command remains; only the journal stays available.
                TxtTitreDroite.text = I18n.DisplayText("operationfinie");
                if (army.ListeTitresActions.Count > 0)
                {
                    //On affiche un bouton avec les rapport de marches forcees et transferts stratégiques
                    GameObject Journal;
                    Journal = Instantiate(BtnJournal, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(Journal);
                    Journal.GetComponent<JournalMarche>().ActiveArmy = army;
                    Journal.GetComponent<JournalMarche>().PutName();
                }
            }
            //Cas particulier où l'armée est détruite
            else if (army.panzers + army.canons + army.manpower <= 0)
            {
                // An army with no manpower, canons or panzers counts as destroyed and can only
                // open its journal.
                TxtTitreDroite.text = I18n.DisplayText("unitedetruite");
                if (army.ListeTitresActions.Count > 0)
                {
                    //On affiche un bouton avec les rapport de marches forcees et transferts stratégiques
                    GameObject Journal;
                    Journal = Instantiate(BtnJournal, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(Journal);
                    Journal.GetComponent<JournalMarche>().ActiveArmy = army;
                    Journal.GetComponent<JournalMarche>().PutName();
                }
            }
            else
            {
                //On regarde d'abord si l'unité a de la cohésion. Si non, on ne peut que tenter de rétablir les communications
                if (army.cohesion <= 0)
                {
                    // Without cohesion, the only action offered is restoring communications; no
                    // wiki or journal button is added in this case.
                    GameObject RetablirComm;
                    RetablirComm = Instantiate(BtnRestaurerCommunication, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(RetablirComm);
                    RetablirComm.GetComponent<RetablirCommunication>().ActiveArmy = army;
                    RetablirComm.GetComponent<RetablirCommunication>().operation = operation;
                    RetablirComm.GetComponent<RetablirCommunication>().PutName();
                }
                else
                {
                    // From here on the army is alive, has cohesion and its camp has command. Each
                    // test below adds its own button independently and in this order, so the order
                    // of the tests fixes the on-screen layout.
                    TxtTitreDroite.text = I18n.DisplayText("actionPossiblesArmees");

                    // Front-line operations offer operation-wide manoeuvres. Their map arrows are
                    // stored on the operation, one object per camp.
                    if (operation.type == "lignefront")
                    {
                        // panzercount counts the player's mech, panzer and corpRapid armies in the
                        // operation; the encirclement manoeuvre needs at least two of them.
                        List<ArmyStats> armies = new List<ArmyStats>();
                        int panzercount = 0;
                        if (Univers.univers.campJoueur == "axe")
                        {
                            armies = operation.GetListArmeesOperation("axe");
                        }
                        else
                        {
                            armies = operation.GetListArmeesOperation("rus");
                        }

                        foreach (ArmyStats testedArmy in armies)
                        {
                            if (testedArmy.type == "mech" || testedArmy.type == "panzer" || testedArmy.type == "corpRapid")
                            {
                                panzercount++;
                            }
                        }

                        // Each manoeuvre appears only when the operation holds an arrow object for
                        // the player's camp; the button receives that object as ArrowsOnMap.
                        bool perceeActive = false;
                        if (operation.PerceeAxe != null && Univers.univers.campJoueur == "axe")
                        {
                            perceeActive = true;
                        }
                        if (operation.PerceeRus != null && Univers.univers.campJoueur == "rus")
                        {
                            perceeActive = true;
                        }
                        if (perceeActive == true)
                        {
                            GameObject perceeOpe;
                            perceeOpe = Instantiate(BtnPerceeOpe, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                            AjustActionBtnsPos(perceeOpe);
                            perceeOpe.GetComponent<SetOperationType>().operation = operation;
                            perceeOpe.GetComponent<SetOperationType>().Illustration = illustration;
                            perceeOpe.GetComponent<SetOperationType>().ResultatActions = ResultatActions;
                            perceeOpe.GetComponent<SetOperationType>().ActiveArmy = army;
                            perceeOpe.GetComponent<SetOperationType>().PutName();
                            if (Univers.univers.campJoueur == "axe")
                            {
                                perceeOpe.GetComponent<SetOperationType>().ArrowsOnMap = operation.PerceeAxe;
                            }
                            else
                            {
                                perceeOpe.GetComponent<SetOperationType>().ArrowsOnMap = operation.PerceeRus;
                            }
                        }
                        // Encirclement also needs a front at least 3 wide: width 3 with two panzer
                        // armies qualifies, width 2 does not.
                        if (operation.LargeurFront >= 3 && panzercount >= 2)
                        {
                            bool kesselActive = false;
                            if (operation.KesselAxe != null && Univers.univers.campJoueur == "axe")
                            {
                                kesselActive = true;
                            }
                            if (operation.KesselRus != null && Univers.univers.campJoueur == "rus")
                            {
                                kesselActive = true;
                            }

                            if (kesselActive == true)
                            {
                                GameObject Kesselop;
                                Kesselop = Instantiate(BtnKesselOpe, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                AjustActionBtnsPos(Kesselop);
                                Kesselop.GetComponent<SetOperationType>().operation = operation;
                                Kesselop.GetComponent<SetOperationType>().Illustration = illustration;
                                Kesselop.GetComponent<SetOperationType>().ResultatActions = ResultatActions;
                                Kesselop.GetComponent<SetOperationType>().ActiveArmy = army;
                                if (Univers.univers.campJoueur == "axe")
                                {
                                    Kesselop.GetComponent<SetOperationType>().ArrowsOnMap = operation.KesselAxe;
                                }
                                else
                                {
                                    Kesselop.GetComponent<SetOperationType>().ArrowsOnMap = operation.KesselRus;
                                }
                            }
                        }

                        // The assault manoeuvre needs a front wider than 1.
                        if (operation.LargeurFront > 1)
                        {
                            bool assautActive = false;
                            if (operation.AssautAxe != null && Univers.univers.campJoueur == "axe")
                            {
                                assautActive = true;
                            }
                            if (operation.AssautRus != null && Univers.univers.campJoueur == "rus")
                            {
                                assautActive = true;
                            }
                            if (assautActive == true)
                            {
                                GameObject assaut;
                                assaut = Instantiate(BtnAssautOpe, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                AjustActionBtnsPos(assaut);
                                assaut.GetComponent<SetOperationType>().operation = operation;
                                assaut.GetComponent<SetOperationType>().Illustration = illustration;
                                assaut.GetComponent<SetOperationType>().ResultatActions = ResultatActions;
                                assaut.GetComponent<SetOperationType>().ActiveArmy = army;
                                assaut.GetComponent<SetOperationType>().PutName();
                                if (Univers.univers.campJoueur == "axe")
                                {
                                    assaut.GetComponent<SetOperationType>().ArrowsOnMap = operation.AssautAxe;
                                }
                                else
                                {
                                    assaut.GetComponent<SetOperationType>().ArrowsOnMap = operation.AssautRus;
                                }
                            }
                        }
                    }

                    //ACTIONS DES CORPS PANZERS 1ER ROLE
                    //Blitz
                    if (army.side == "axe" && army.type == "panzer" && army.ravitaillementEssence > 0 && army.ravitaillementMunitions > 0 && operation.GAaxe.AvionsAxeRestants >= 2 && army.isole == false && Target.Count > 0 && operation.type != "lignefront" && army.reserve == false)
                    {
                        // Blitz needs an axe panzer army with fuel and ammunition, not isolated
                        // and not in reserve, outside a front line, with an attackable target and
                        // at least 2 axe planes left.
                        GameObject blitz;
                        blitz = Instantiate(BtnBlitz, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(blitz);
                        blitz.GetComponent<Blitz>().ActiveArmy = army;
                        blitz.GetComponent<Blitz>().operation = operation;
                    }

                    // percee and infiltration are decided first and their buttons are created
                    // afterwards, so several rules can enable the same button without creating it
                    // twice.
                    bool percee = false;
                    bool infiltration = false;

                    //Si l'armée est encerclée
                    if (army.kessel  && army.ravitaillementMunitions > 0 && Cible.Count > 0 && army.reserve == false)
                    {
                        // An encircled army with ammunition may break out when there is an
                        // attackable target. It may always infiltrate, because Cible is already
                        // known to be non-empty here.
                        if (Target.Count > 0)
                        {
                            percee = true;
                        }
                        if (Cible.Count > 0)
                        {
                            infiltration = true;
                        }
                    }
                    else if (army.kessel && Cible.Count > 0 && army.reserve == false)
                    {
                        // An encircled army without ammunition gets infiltration only.
                        infiltration = true;
                    }
                    else
                    //Cas des finlandais
                    if (army.side == "axe" && army.finlandais && Cible.Count > 0 && operation.type != "lignefront" && army.reserve == false && army.isole == false)
                    {
                        // Finnish and paratroop axe armies infiltrate outside front lines when not
                        // isolated and not in reserve, whatever their type or fuel.
                        infiltration = true;
                    }
                    else
                    //Cas des parachutistes
                    if (army.side == "axe" && army.parachutistes && Cible.Count > 0 && operation.type != "lignefront" && army.reserve == false && army.isole == false)
                    {
                        infiltration = true;
                    }
                    else
                    {
                        if (army.side == "axe" )
                        {
                            // Other axe panzer and corpRapid armies need fuel, enemies at the
                            // front, no reserve and an operation that is not a front line. They
                            // infiltrate if not isolated, and break through if they also have
                            // ammunition and a target, so an isolated one can still break through.
                            if (army.type == "panzer" || army.type == "corpRapid")
                            {
                                if (army.ravitaillementEssence > 0 && Cible.Count > 0 && operation.type != "lignefront" && army.reserve == false)
                                {
                                    if (army.isole == false)
                                    {
                                        infiltration = true;
                                    }
                                    if (army.ravitaillementMunitions > 0 && Target.Count > 0)
                                    {
                                        percee = true;
                                    }
                                }
                            }
                        }
                        if (army.side == "rus")
                        {
                            // Soviet mech armies need fuel, ammunition and an expCommandement of
                            // at least 2 to break through; this chain gives them no infiltration.
                            if (army.type == "mech" && army.ravitaillementEssence > 0 && army.ravitaillementMunitions > 0 && army.expCommandement >= 2 && Target.Count > 0 && operation.type != "lignefront" && army.reserve == false)
                            {
                                percee = true;
                            }
                        }
                    }
                    // Soviet cavalry infiltration is tested outside the chain above, so it also
                    // applies to encircled cavalry.
                    if (army.side == "rus")
                    {
                        if (army.type == "cav" && Cible.Count > 0 && operation.type != "lignefront" && army.reserve == false)
                        {
                            infiltration = true;
                        }
                    }

                    // Breakthrough checks Target again. An isolated panzer army gets the button
                    // relabelled frontrenverse instead of its default name.
                    if (percee == true && Target.Count > 0)
                    {
                        GameObject Percee;
                        Percee = Instantiate(BtnPercee, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;

                        AjustActionBtnsPos(Percee);
                        Percee.GetComponent<Percee>().ActiveArmy = army;
                        Percee.GetComponent<Percee>().operation = operation;
                        if (army.type == "panzer" && army.isole == true)
                        {
                            Percee.GetComponent<Percee>().NomBouton.text = I18n.DisplayText("frontrenverse");
                        }
                        else
                        {
                            Percee.GetComponent<Percee>().PutName();
                        }
                    }
                    if (infiltration == true)
                    {
                        GameObject infiltrate;
                        infiltrate = Instantiate(BtnInfiltration, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(infiltrate);
                        infiltrate.GetComponent<Infiltration>().ActiveArmy = army;
                        infiltrate.GetComponent<Infiltration>().operation = operation;
                        infiltrate.GetComponent<Infiltration>().PutName();
                    }


                    //CAS des grosses unités de HI HQ infanterie pour les actions rapides d'attaque
                    if (army.type == "inf" && army.ravitaillementMunitions > 0 && army.pinned == false && army.cohesion >0 && Target.Count > 0 && operation.type != "lignefront" && army.reserve == false)
                    {
                        // At most one assault button appears: infantry first, then corpRapid, then
                        // an axe panzer army that did not get a breakthrough. All of them need
                        // ammunition, a target, a non-front-line operation and no reserve;
                        // infantry and corpRapid also need cohesion and must not be pinned.
                        GameObject assaut;
                        assaut = Instantiate(BtnAssaut, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(assaut);
                        assaut.GetComponent<Assaut>().ActiveArmy = army;
                        assaut.GetComponent<Assaut>().operation = operation;
                        assaut.GetComponent<Assaut>().PutName();
                    }
                    else
                    if (army.type == "corpRapid" && army.ravitaillementMunitions > 0 && army.pinned == false && army.cohesion > 0 && Target.Count > 0 && operation.type != "lignefront" && army.reserve == false)
                    {
                        GameObject assaut;
                        assaut = Instantiate(BtnAssaut, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(assaut);
                        assaut.GetComponent<Assaut>().ActiveArmy = army;
                        assaut.GetComponent<Assaut>().operation = operation;
                        assaut.GetComponent<Assaut>().PutName();
                    }
                    else
                    if (army.side == "axe" && army.type == "panzer" && army.ravitaillementEssence > 0 && army.ravitaillementMunitions > 0 && army.isole == false && Target.Count > 0 && percee == false && operation.type != "lignefront" && army.reserve == false)
                    {
                        GameObject assaut;
                        assaut = Instantiate(BtnAssaut, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(assaut);
                        assaut.GetComponent<Assaut>().ActiveArmy = army;
                        assaut.GetComponent<Assaut>().operation = operation;
                        assaut.GetComponent<Assaut>().PutName();
                    }

                    //CAS de la contre attaque

                    if (army.type == "inf" && army.ravitaillementMunitions > 0 && army.pinned == false && army.cohesion > 0 && Target.Count > 0 && operation.type == "lignefront" && army.reserve == false && operation.AttackingSide != army.side)
                    {
                        // Counter-attack mirrors the assault rules, but only on front lines and
                        // only for the camp that is not attacking. It reuses the Assaut component
                        // on a different prefab.
                        GameObject assaut;
                        assaut = Instantiate(BtnContreAttaque, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(assaut);
                        assaut.GetComponent<Assaut>().ActiveArmy = army;
                        assaut.GetComponent<Assaut>().operation = operation;
                        assaut.GetComponent<Assaut>().PutName();
                    }
                    else
                    if (army.type == "corpRapid" && army.ravitaillementMunitions > 0 && army.pinned == false && army.cohesion > 0 && Target.Count > 0 && operation.type == "lignefront" && army.reserve == false && operation.AttackingSide != army.side)
                    {
                        GameObject assaut;
                        assaut = Instantiate(BtnContreAttaque, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(assaut);
                        assaut.GetComponent<Assaut>().ActiveArmy = army;
                        assaut.GetComponent<Assaut>().operation = operation;
                        assaut.GetComponent<Assaut>().PutName();
                    }
                    else 
                    if (army.side == "axe" && army.type == "panzer" && army.ravitaillementEssence > 0 && army.ravitaillementMunitions > 0 && army.isole == false && Target.Count > 0 && percee == false && operation.type == "lignefront" && army.reserve == false && operation.AttackingSide != army.side)
                    {
                        GameObject assaut;
                        assaut = Instantiate(BtnContreAttaque, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(assaut);
                        assaut.GetComponent<Assaut>().ActiveArmy = army;
                        assaut.GetComponent<Assaut>().operation = operation;
                        assaut.GetComponent<Assaut>().PutName();
                    }



                    //RECONNAISSANCE

                    bool showReco = false;

                    // Reconnaissance goes to axe panzer or corpRapid armies with fuel, axe Finns
                    // and paratroopers, Soviet panzers with fuel and at least 3 expCommandement,
                    // and cavalry of either side. All need enemies at the front and no reserve.
                    if (army.side == "axe" )
                    {
                        if (army.type == "panzer" || army.type == "corpRapid")
                        {
                            if (army.ravitaillementEssence > 0 && Cible.Count > 0 && army.reserve == false)
                            {
                                showReco = true;
                            }
                        }
                    }
                    
                    if (army.side == "axe" && army.finlandais == true && Cible.Count > 0 && army.reserve == false)
                    {
                        showReco = true;
                    }
                    else
                    if (army.side == "axe" && army.parachutistes == true && Cible.Count > 0 && army.reserve == false)
                    {
                        showReco = true;
                    }
                    else
                    if (army.side == "rus" && army.type == "panzer" && army.ravitaillementEssence > 0 && army.expCommandement >= 3 && Cible.Count > 0 && army.reserve == false)
                    {
                        showReco = true;
                    }
                    else
                    if (army.side == "rus" && army.type == "cav" && Cible.Count > 0 && army.reserve == false)
                    {
                        showReco = true;
                    }
                    else
                    if (army.side == "axe" && army.type == "cav" && Cible.Count > 0 && army.reserve == false)
                    {
                        showReco = true;
                    }

                    //On vérifie s'il y a au moins une des cibles non reconnue sinon on n'affiche pas le bouton Reco
                    int nbrecibled = 0;
                    // The button is withdrawn when every army in Cible is already reconnu, or when
                    // Cible is empty.
                    foreach (ArmyStats detailarmy in Cible)
                    {
                        if (detailarmy.reconnu == false)
                        {
                            nbrecibled++;
                        }
                    }
                    if (nbrecibled <= 0)
                    {
                        showReco = false;
                    }

                    if (showReco == true)
                    {
                        GameObject reco;
                        reco = Instantiate(BtnReconnaissance, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(reco);
                        reco.GetComponent<Reconnaissance>().ActiveArmy = army;
                        reco.GetComponent<Reconnaissance>().operation = operation;
                        reco.GetComponent<Reconnaissance>().PutName();
                    }

                    //Coup de main
                    bool showCoupsdemain = false;
                    bool showraid = false;
                    //Unité isolée, la cible est reconnue
                    if (army.side == "axe" && army.type == "panzer" && army.isole == true && Cible.Count > 0 && army.reserve == false)
                    {
                        // Coup de main is for isolated armies only: axe panzers, Finns and
                        // paratroopers, and Soviet cavalry. Each needs ammunition, enemies at the
                        // front and no reserve.
                        if (army.ravitaillementMunitions > 0)
                        {
                            showCoupsdemain = true;
                        }
                    }
                    else
                    if (army.side == "axe" && army.finlandais == true && army.ravitaillementMunitions > 0 && army.isole == true  && Cible.Count > 0 && army.reserve == false)
                    {
                        showCoupsdemain = true;
                    }
                    else
                    if (army.side == "axe" && army.parachutistes == true && army.ravitaillementMunitions > 0 && army.isole == true && Cible.Count > 0 && army.reserve == false)
                    {
                        showCoupsdemain = true;
                    }
                    else
                    if (army.side == "rus" && army.type == "cav" && army.ravitaillementMunitions > 0 && army.isole == true  && Cible.Count > 0 && army.reserve == false)
                    {
                        showCoupsdemain = true;
                    }

                    //Raids profonds
                    if (army.side == "axe" && army.type == "panzer" && army.isole == true && army.ravitaillementEssence>0 && operation.type != "lignefront" && army.reserve == false)
                    {
                        // A deep raid needs an isolated axe panzer army with fuel, outside a front
                        // line and not in reserve.
                        showraid = true;
                    }

                    // Snow, mud, either kind of river or fortifications cancel the raid whatever
                    // the army.
                    if (operation.neige == true || operation.boue == true || operation.fleuve == true || operation.riviere == true || operation.fortifications == true)
                    {
                        showraid = false;
                    }


                    //CDM
                    if (showCoupsdemain == true)
                    {
                        GameObject coup;
                        coup = Instantiate(BtnCoupdeMain, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(coup);
                        coup.GetComponent<CoupDeMain>().ActiveArmy = army;
                        coup.GetComponent<CoupDeMain>().operation = operation;
                        coup.GetComponent<CoupDeMain>().PutName();
                    }
                    if (showraid == true)
                    {
                        GameObject raid;
                        raid = Instantiate(BtnRaid, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(raid);
                        raid.GetComponent<RaidProfond>().ActiveArmy = army;
                        raid.GetComponent<RaidProfond>().operation = operation;
                        raid.GetComponent<RaidProfond>().PutName();
                    }


                    //AMORCER PROGRESSION
                    bool showProgression = false;
                    //Si aucun ennemi en mesure d'attaquer
                    if (operation.GetNbreArmeesOperation("axe") <= 0 && army.side == "rus" && operation.type != "lignefront" && army.reserve == false)
                    {

                        // Advance is offered when the other camp has no army in the operation,
                        // outside front lines and never from reserve.
                        showProgression = true;
                    }
                    if (operation.GetNbreArmeesOperation("rus") <= 0 && army.side == "axe" && operation.type != "lignefront" && army.reserve == false)
                    {
                        showProgression = true;
                    }

                    //Pas de progression pour les unités sans essence (autres que inf et cav)
                    if (army.type != "inf" && army.type != "cav" && army.ravitaillementEssence <= 0)
                    {
                        // Motorised types without fuel lose the advance; infantry and cavalry can
                        // advance without fuel.
                        showProgression = false;
                    }

                    if (showProgression == true)
                    {
                        GameObject Progresser;
                        Progresser = Instantiate(BtnProgresser, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(Progresser);
                        Progresser.GetComponent<Progresser>().ActiveArmy = army;
                        Progresser.GetComponent<Progresser>().operation = operation;
                        Progresser.GetComponent<Progresser>().PutName();
                    }

                    //RETRANCHEMENT
                    bool retranchement = false;
                    // Axe infantry can always entrench, Soviet infantry only while
                    // Univers.rusDefense is true. An army that is already entrenched gets no
                    // button.
                    if (army.side == "axe" && army.type == "inf")
                    {
                        retranchement = true;
                    }
                    else
                    if (army.side == "rus" && army.type == "inf" && Univers.univers.rusDefense == true)
                    {
                        retranchement = true;
                    }
                    if (retranchement == true && army.retranchement == false)
                    {
                        GameObject retrancher;
                        retrancher = Instantiate(BtnRetranchement, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(retrancher);
                        retrancher.GetComponent<Retranchement>().ActiveArmy = army;
                        retrancher.GetComponent<Retranchement>().operation = operation;
                        retrancher.GetComponent<Retranchement>().PutName();
                    }

                    //MONTER AU FRONT
                    int ArmeesAxeFront = operation.GetNbreArmeesAuFront("axe");
                    // Counts of armies at the front for both camps. montee needs at least two
                    // armies of its own camp at the front and is shown with the Reserve component;
                    // the axe count also feeds the hedgehog test.
                    int ArmeesRusFront = operation.GetNbreArmeesAuFront("rus");
                    bool montee = false;
                    bool monterReserve = false;
                    string essenceRequise = "";

                    if (army.side == "axe" && ArmeesAxeFront >= 2 && army.kessel == false && army.isole == false && army.pinned == false && army.reserve == false)
                    {
                        montee = true;
                    }
                    else
                    if (army.side == "rus" && ArmeesRusFront >= 2 && army.kessel == false && army.isole == false && army.pinned == false && army.reserve == false)
                    {
                        montee = true;
                    }

                    //Monter une armée en réserve, elle doit être en retrait. En rus il faut du carbu
                    if (army.reserve == true && army.pinned == false)
                    {
                        // A reserve army that is not pinned can move up. Motorised types need at
                        // least 1 fuel and show 1 as the fuel cost; other types move for free and
                        // show an empty cost.
                        if (army.type == "corpRapid" || army.type == "panzer" || army.type == "mech")
                        {
                            if (army.ravitaillementEssence >= 1)
                            {
                                monterReserve = true;
                                essenceRequise = "1";
                            }
                        }
                        else
                        {
                            monterReserve = true;
                        }
                    }

                    if (monterReserve == true)
                    {
                        GameObject monter;
                        monter = Instantiate(BtnMonterFront, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(monter);
                        monter.GetComponent<MonterAuFront>().EssenceNecessaire.text = essenceRequise;
                        monter.GetComponent<MonterAuFront>().ActiveArmy = army;
                        monter.GetComponent<MonterAuFront>().operation = operation;
                        monter.GetComponent<MonterAuFront>().PutName();
                    }

                    if (montee == true)
                    {
                        GameObject rserv;
                        rserv = Instantiate(BtnReserve, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(rserv);
                        rserv.GetComponent<Reserve>().ActiveArmy = army;
                        rserv.GetComponent<Reserve>().operation = operation;
                        rserv.GetComponent<Reserve>().PutName();
                    }

                    //HERISSON
                    bool herisson = false;
                    // Hedgehog is axe-only. The army must be neither encircled nor already a
                    // hedgehog, and must either face fewer axe armies at the front than the front
                    // width (e.g. 2 armies on width 3) or have stretched lines or exposed flanks.
                    if (ArmeesAxeFront < operation.LargeurFront && army.side == "axe" && army.herisson == false && army.kessel == false)
                    {
                        herisson = true;
                    }
                    else
                    if (army.Etire == true || army.flancsExposes == true)
                    {
                        if (army.side == "axe" && army.herisson == false && army.kessel == false)
                        {
                            herisson = true;
                        }
                    }

                    if (herisson == true)
                    {
                        GameObject her;
                        her = Instantiate(BtnHerisson, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(her);
                        her.GetComponent<Herisson>().ActiveArmy = army;
                        her.GetComponent<Herisson>().operation = operation;
                        her.GetComponent<Herisson>().PutName();
                    }

                    //Aménager kessel
                    if (army.side == "axe" && army.kessel == true && (army.Trainard == true || army.Etire == true|| army.flancsExposes ==true || army.retranchement == false))
                    {
                        // Arranging a pocket is offered to encircled axe armies that are
                        // stragglers, stretched or flank-exposed, or that are not yet entrenched.
                        GameObject kessel;
                        kessel = Instantiate(BtnAmenagerKessel, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(kessel);
                        kessel.GetComponent<AmenagerKessel>().ActiveArmy = army;
                        kessel.GetComponent<AmenagerKessel>().operation = operation;
                        kessel.GetComponent<AmenagerKessel>().PutName();
                    }
                    //Défense en profondeur
                    if (army.side == "rus" && army.retranchement == true && army.kessel == false && army.Etire == false && army.flancsExposes == false && army.isole == false && army.defenseProfondeur == false && Univers.univers.turnNumber >=19)
                    {
                        // Defence in depth needs an entrenched Soviet army free of kessel,
                        // stretching, exposed flanks and isolation, not yet using it, from turn
                        // 19.
                        GameObject p_def;
                        p_def = Instantiate(BtnDefenseProfondeur, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(p_def);
                        p_def.GetComponent<DefenseProfondeur>().ActiveArmy = army;
                        p_def.GetComponent<DefenseProfondeur>().operation = operation;
                        p_def.GetComponent<DefenseProfondeur>().PutName();
                    }

                    //SCINDER
                    if (army.splitable == true && (army.canons + army.manpower + army.panzers) > 2)
                    {
                        // Splitting needs the splitable flag and more than 2 combat points. Trucks
                        // are not counted, so 1 manpower, 1 canon and 1 panzer (total 3) qualify.
                        GameObject splitter;
                        splitter = Instantiate(BtnScinder, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(splitter);
                        splitter.GetComponent<Scinder>().ActiveArmy = army;
                        splitter.GetComponent<Scinder>().PutName();
                    }

                    //Ferry
                    if (army.side == "rus" && army.kessel == false && army.pinned == false && army.operation == "SiegeOdessa" && OperationEventManager.manager.Sebastopol.progression < 100)
                    {
                        // Soviet ferry out of SiegeOdessa, offered while the Sebastopol operation
                        // is below 100 progression; Destination and nom are not set here.
                        GameObject Ferry;
                        Ferry = Instantiate(BtnFerry, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(Ferry);
                        Ferry.GetComponent<Ferry>().ActiveArmy = army;
                        Ferry.GetComponent<Ferry>().PutName();
                    }
                    else
                    if (army.side == "rus" && army.kessel == false && army.pinned == false && army.operation == "CampagneEstonie41" && OperationEventManager.manager.SiegeLeningrad.progression < 100 && OperationEventManager.manager.CampagneEstonie41.progression >= 20)
                    {
                        // Second ferry route, from CampagneEstonie41 to SiegeLeningrad, once the
                        // campaign has reached 20 progression and while the siege is below 100.
                        // The else means at most one ferry button appears.
                        GameObject Ferry;
                        Ferry = Instantiate(BtnFerry, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(Ferry);
                        Ferry.GetComponent<Ferry>().ActiveArmy = army;
                        Ferry.GetComponent<Ferry>().Destination = "SiegeLeningrad";
                        Ferry.GetComponent<Ferry>().nom = "FerryLeningrad";
                        Ferry.GetComponent<Ferry>().PutName();
                    }

                    //ACTIONS DU STOCK DE RESERVE  
                    //monter au front le rail

                    if (army.reserve == true || operation.type == "lignefront")
                    {
                        // Refit applies to reserve armies or to any army on a front line, never to
                        // an encircled one. Strength totals include trucks, so any shortfall in
                        // any kind of unit counts as under strength.
                        if (army.kessel == false)
                        {
                            int troupescourantes = army.manpower + army.canons + army.panzers + army.camions;
                            int troupesmax = army.manpowerMax + army.canonsMax + army.panzersMax + army.camionsMax;
                            bool railmenalisable = false;
                            // Rail refit is possible when the army group still has rail stock and
                            // the operation has local capacity. Militia can always use it, and
                            // their displayed cost is 0.
                            if (army.side == "axe" && operation.GAaxe.CurrentRavitailAxe> 0 && operation.CurrentMaxRavitalLocalAxe>0)
                            {
                                railmenalisable = true;
                            }
                            if (army.side == "rus" && operation.GArus.CurrentRavitailRus > 0 && operation.CurrentMaxRavitalLocalRus > 0)
                            { 
                                railmenalisable = true;
                            }
                            if (army.milice == true )
                            { 
                                railmenalisable = true;
                            }
                            
                            // Rail refit is wanted when the army is under strength, fatigued,
                            // below 6 cohesion or below 2 ammunition.
                            if ((troupesmax > troupescourantes|| army.fatigue>0 || army.cohesion<6 || army.ravitaillementMunitions<2) && railmenalisable == true)
                            {
                                GameObject MonterRail;
                                MonterRail = Instantiate(BtnRefitRail, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                AjustActionBtnsPos(MonterRail);
                                MonterRail.GetComponent<Refit>().operation = operation;
                                MonterRail.GetComponent<Refit>().ActiveArmy = army;
                                MonterRail.GetComponent<Refit>().PutName();
                                if (army.milice == true)
                                {
                                    MonterRail.GetComponent<Refit>().RailNecessaire.text = "0";
                                }
                            }
                            else
                            {
                                //Bouton  liaison au camion depot pour Refit
                                int CamionsNecessaires = army.CostToSuply(army, operation) * 3;

                                // Otherwise a truck refit costs three times CostToSuply (2 gives 6
                                // trucks). It appears only if the camp's remaining trucks cover
                                // that cost and the army is under strength or fatigued.
                                if (CamionsNecessaires <= (army.side == "axe" ? operation.GAaxe.CamionsAxeRestants : operation.GArus.CamionsRusRestants))
                                {
                                    if (troupesmax > troupescourantes|| army.fatigue > 0)
                                    {
                                        GameObject MonterCamion;
                                        MonterCamion = Instantiate(BtnRefitCamion, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                        AjustActionBtnsPos(MonterCamion);
                                        MonterCamion.GetComponent<RefitCamion>().operation = operation;
                                        MonterCamion.GetComponent<RefitCamion>().ActiveArmy = army;
                                        MonterCamion.GetComponent<RefitCamion>().PutName();
                                        MonterCamion.GetComponent<RefitCamion>().CamionsNecessaires.text = CamionsNecessaires.ToString();
                                    }
                                }
                            }
                        }
                    }

                    // Bombardment goes to any army out of reserve that has guns, ammunition and an
                    // attackable target.
                    if (army.reserve == false && army.canons > 0 && army.ravitaillementMunitions > 0 && Target.Count > 0 && army.reserve == false)
                    {
                        GameObject Bombardement;
                        Bombardement = Instantiate(BtnBombarder, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(Bombardement);
                        Bombardement.GetComponent<Bombarder>().ActiveArmy = army;
                        Bombardement.GetComponent<Bombarder>().operation = operation;
                        Bombardement.GetComponent<Bombarder>().PutName();
                    }

                    // Axe cavalry gets the wave attack, labelled as a heroic charge.
                    if (army.side == "axe" && army.type == "cav" && Target.Count > 0 && army.reserve == false && army.pinned == false)
                    {
                        GameObject VH;
                        VH = Instantiate(BtnVaguesHumaines, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(VH);
                        VH.GetComponent<VaguesHumaines>().NomBtn.text = I18n.DisplayText("chargeheroique"); 
                        VH.GetComponent<VaguesHumaines>().ActiveArmy = army;
                        VH.GetComponent<VaguesHumaines>().operation = operation;
                    }
                    // Soviet armies that have a target and are neither pinned nor in reserve get
                    // the wave attack on any operation type, labelled by army type.
                    if (army.side == "rus" && Target.Count > 0 && army.reserve == false && army.pinned == false)
                    {
                        GameObject VH;
                        VH = Instantiate(BtnVaguesHumaines, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(VH);
                        if (army.type == "cav")
                        {
                            VH.GetComponent<VaguesHumaines>().NomBtn.text = I18n.DisplayText("chargeheroique");
                        }
                        else if (army.type == "mech")
                        {
                            VH.GetComponent<VaguesHumaines>().NomBtn.text = I18n.DisplayText("vaguesmecanisees");
                        }
                        else
                        {
                            VH.GetComponent<VaguesHumaines>().NomBtn.text = I18n.DisplayText("vagueshumaines");
                        }
                        VH.GetComponent<VaguesHumaines>().ActiveArmy = army;
                        VH.GetComponent<VaguesHumaines>().operation = operation;
                    }
                    else
                    if (army.side == "rus" && Target.Count > 0 && operation.type != "lignefront" && army.reserve == false && army.type == "mech")
                    {
                        GameObject VH;
                        VH = Instantiate(BtnVaguesHumaines, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(VH);
                        VH.GetComponent<VaguesHumaines>().NomBtn.text = I18n.DisplayText("vaguesmecanisees");
                        VH.GetComponent<VaguesHumaines>().ActiveArmy = army;
                        VH.GetComponent<VaguesHumaines>().operation = operation;
                    }

                    if (army.reserve == true)
                    {
                        // A reserve army goes to the strategic reserve by rail when the army group
                        // has rail stock and the operation has local capacity; otherwise it gets
                        // the overland variant.
                        bool reservestrategique = false;

                        if (army.side == "axe" && SelectedOperation.GAaxe.CurrentRavitailAxe > 0 && SelectedOperation.CurrentMaxRavitalLocalAxe >0)
                        {
                            reservestrategique = true;
                        }
                        if (army.side == "rus" && SelectedOperation.GArus.CurrentRavitailRus > 0 && SelectedOperation.CurrentMaxRavitalLocalRus > 0)
                        {
                            reservestrategique = true;
                        }

                        if (reservestrategique == true)
                        {
                            GameObject resstrat;
                            resstrat = Instantiate(BtnReserveSTrategique, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                            AjustActionBtnsPos(resstrat);
                            resstrat.GetComponent<reserveStrategique>().ActiveArmy = army;
                            resstrat.GetComponent<reserveStrategique>().operation = operation;
                            resstrat.GetComponent<reserveStrategique>().PutName();
                        }
                        else
                        {
                            // In the overland variant, panzer and corpRapid armies with fuel keep
                            // the prefab's truck count; those without fuel, and all other types,
                            // show 0 trucks.
                            if (army.type == "panzer" || army.type == "corpRapid")
                            {
                                if (army.ravitaillementEssence > 0)
                                {
                                    GameObject resstratapatte;
                                    resstratapatte = Instantiate(BtnReserveSTrategiqueAPatte, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                    AjustActionBtnsPos(resstratapatte);
                                    resstratapatte.GetComponent<ReserveStrategiqueAPatte>().ActiveArmy = army;
                                    resstratapatte.GetComponent<ReserveStrategiqueAPatte>().operation = operation;
                                    resstratapatte.GetComponent<ReserveStrategiqueAPatte>().PutName();
                                }
                                else
                                {
                                    GameObject resstratapatte;
                                    resstratapatte = Instantiate(BtnReserveSTrategiqueAPatte, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                    AjustActionBtnsPos(resstratapatte);
                                    resstratapatte.GetComponent<ReserveStrategiqueAPatte>().ActiveArmy = army;
                                    resstratapatte.GetComponent<ReserveStrategiqueAPatte>().operation = operation;
                                    resstratapatte.GetComponent<ReserveStrategiqueAPatte>().PutName();
                                    resstratapatte.GetComponent<ReserveStrategiqueAPatte>().TxtNbreCamions.text = "0";
                                }

                            }
                            else
                            {
                                GameObject resstratapatte;
                                resstratapatte = Instantiate(BtnReserveSTrategiqueAPatte, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                AjustActionBtnsPos(resstratapatte);
                                resstratapatte.GetComponent<ReserveStrategiqueAPatte>().ActiveArmy = army;
                                resstratapatte.GetComponent<ReserveStrategiqueAPatte>().operation = operation;
                                resstratapatte.GetComponent<ReserveStrategiqueAPatte>().PutName();
                                resstratapatte.GetComponent<ReserveStrategiqueAPatte>().TxtNbreCamions.text = "0";
                            }
                        }
                    }

                    //Bouton fusilier un général
                    if (army.side == "rus") 
                    {  
                        // Every Soviet army that reaches this point gets this button, with no
                        // further condition.
                        GameObject fusiller;
                        fusiller = Instantiate(BtnFusillerGeneral, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(fusiller);
                        fusiller.GetComponent<FusillerGeneral>().ActiveArmy = army;
                        fusiller.GetComponent<FusillerGeneral>().operation = operation;
                        fusiller.GetComponent<FusillerGeneral>().PutName();
                    }

                    // Blocking battalions need a Soviet army that is not isolated and has not yet
                    // raised them, from turn 4.
                    if (army.side == "rus" && army.brigadesArret == false && Univers.univers.turnNumber >=4 && army.isole == false)
                    {  
                        GameObject barret;
                        barret = Instantiate(BtnBatArret, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(barret);
                        barret.GetComponent<BataillonsArrets>().ActiveArmy = army;
                        barret.GetComponent<BataillonsArrets>().operation = operation;
                        barret.GetComponent<BataillonsArrets>().PutName();
                    }
                    if (army.komsomols == false && army.side == "rus" && army.kessel == false && army.isole == false)
                    {
                        // Komsomol and nationality-purge buttons are Soviet options offered while
                        // their flags are false and the army is neither encircled nor isolated.
                        // The purge also needs more than 2 manpower.
                        GameObject kom;
                        kom = Instantiate(BtnKomsomolets, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(kom);
                        kom.GetComponent<Komsomols>().ActiveArmy = army;
                        kom.GetComponent<Komsomols>().operation = operation;
                        kom.GetComponent<Komsomols>().PutName();
                    }
                    if (army.purgeNationalites == false&& army.side == "rus" && army.manpower>2 && army.kessel == false && army.isole == false)
                    {
                        GameObject epuration;
                        epuration = Instantiate(BtnEpurationNationale, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(epuration);
                        epuration.GetComponent<EpurationNationale>().ActiveArmy = army;
                        epuration.GetComponent<EpurationNationale>().operation = operation;
                        epuration.GetComponent<EpurationNationale>().PutName();
                    }

                    // Air supply needs an axe army, at least as many axe planes left as the army's
                    // size, no Soviet air superiority, and ammunition or fuel below 2. The shown
                    // cost equals size, so size 3 shows 3 planes.
                    if (army.side == "axe" && operation.GAaxe.AvionsAxeRestants >= army.size && operation.aerialSuperiority != "rus")
                    {
                        if (army.ravitaillementMunitions < 2 || army.ravitaillementEssence < 2 )
                        {
                            GameObject RavitaillementAvion;
                            RavitaillementAvion = Instantiate(BtnRavitailAerien, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                            AjustActionBtnsPos(RavitaillementAvion);
                            RavitaillementAvion.GetComponent<RavitaillementAerien>().ActiveArmy = army;
                            RavitaillementAvion.GetComponent<RavitaillementAerien>().operation = operation;
                            RavitaillementAvion.GetComponent<RavitaillementAerien>().NbreAvions.text = army.size.ToString();
                            RavitaillementAvion.GetComponent<RavitaillementAerien>().PutName();
                        }
                    }

                    //Le stockage de reserve peut effectuer une action de nettoyage
                    if (army.reserve == true && army.ravitaillementMunitions >0 && army.size <= 2)
                    {
                        // Mopping up goes to reserve armies with ammunition and a size of at most
                        // 2; otherwise Finnish armies with ammunition qualify.
                        GameObject nettoyage;
                        nettoyage = Instantiate(BtnNettoyage, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(nettoyage);
                        nettoyage.GetComponent<Nettoyage>().ActiveArmy = army;
                        nettoyage.GetComponent<Nettoyage>().operation = operation;
                        nettoyage.GetComponent<Nettoyage>().PutName();
                    }
                    else if (army.finlandais == true && army.ravitaillementMunitions > 0)
                    {
                        GameObject nettoyage;
                        nettoyage = Instantiate(BtnNettoyage, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(nettoyage);
                        nettoyage.GetComponent<Nettoyage>().ActiveArmy = army;
                        nettoyage.GetComponent<Nettoyage>().operation = operation;
                        nettoyage.GetComponent<Nettoyage>().PutName();
                    }


                    bool repli = false;

                    // Defensive withdrawal needs progression above 5, no reserve, no encirclement
                    // and an operation that is not a front line. Soviet armies also need
                    // rusDefense.
                    if (army.side == "axe" && army.reserve == false && operation.progression>5 && army.kessel == false && operation.type != "lignefront")
                    {
                        repli = true;
                    }
                    else if (army.side == "rus" && army.reserve == false && operation.progression > 5 && army.kessel == false && operation.type != "lignefront" && Univers.univers.rusDefense == true)
                    {
                        repli = true;
                    }

                    if (repli == true)
                    {
                        GameObject replid;
                        replid = Instantiate(BtnRepliDef, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(replid);
                        replid.GetComponent<RepliDefensif>().ActiveArmy = army;
                        replid.GetComponent<RepliDefensif>().operation = operation;
                        replid.GetComponent<RepliDefensif>().PutName();
                    }

                    //MARCHE FORCEE
                    if (army.type == "inf" || army.type == "corpRapid")
                    {
                        //On crée le bouton de marche forcee
                        if (army.transfertStrategique == true)
                        {
                            // Forced march and strategic transfer appear only for armies with
                            // transfertStrategique, and forced march only for infantry and
                            // corpRapid. Neither button gets an army or operation assigned here.
                            GameObject marche;
                            marche = Instantiate(BtnMarcheForcee, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                            AjustActionBtnsPos(marche);
                        }
                    }
                    //On crée le boutons de Transfert stratégique
                    if (army.transfertStrategique == true)
                    {
                        GameObject transfert;
                        transfert = Instantiate(BtnTransfertStrategique, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;

                        AjustActionBtnsPos(transfert);
                    }


                    // Resupply costs CostToSuply trucks once, not tripled as for the truck refit.
                    // Each button is offered below 2 of its stock, outside encirclement, when the
                    // camp's remaining trucks cover the cost.
                    int CamionsNecessaires2 = army.CostToSuply(army, operation);
                    //On affiche les bouton de ravitaillement (carburant et munitions) s'il n'on pas déjà le plein
                    bool reappro = false;

                    if (army.kessel == false && army.ravitaillementEssence < 2 && army.side == "axe")
                    {
                        if (CamionsNecessaires2 <= operation.GAaxe.CamionsAxeRestants)
                        {
                            reappro = true;
                        }
                    }

                    if (army.kessel == false && army.ravitaillementEssence < 2 && army.side == "rus")
                    {
                        if (CamionsNecessaires2 <= operation.GArus.CamionsRusRestants)
                        {
                            reappro = true;
                        }
                    }

                    if (reappro == true)
                    {
                        GameObject rcarbu;
                        rcarbu = Instantiate(BtnRavitailCarburant, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(rcarbu);
                        rcarbu.GetComponent<RavitaillementEssence>().NbreCamions.text = CamionsNecessaires2.ToString();
                        rcarbu.GetComponent<RavitaillementEssence>().ActiveArmy = army;
                        rcarbu.GetComponent<RavitaillementEssence>().operation = operation;
                        rcarbu.GetComponent<RavitaillementEssence>().PutName();
                    }

                    bool ravmunitions = false;
                    if (army.kessel == false && army.ravitaillementMunitions < 2 && army.side == "axe")
                    {
                        if (CamionsNecessaires2 <= operation.GAaxe.CamionsAxeRestants)
                        {
                            ravmunitions = true;
                        }
                    }

                    if (army.kessel == false && army.ravitaillementMunitions < 2 && army.side == "rus")
                    {
                        if (CamionsNecessaires2 <= operation.GArus.CamionsRusRestants)
                        {
                            ravmunitions = true;
                        }
                    }

                    // Soviet ammunition resupply is suppressed on turns 28 and 29 under the first
                    // shortage event, and on turns 28 to 30 under the second.
                    if (Univers.univers.turnNumber >= 28 && Univers.univers.turnNumber <= 29 && EventsManager.manager.penuriemunitions1 == true && army.side == "rus")
                    {
                        ravmunitions = false;
                    }
                    else
                    if (Univers.univers.turnNumber >= 28 && Univers.univers.turnNumber <= 30 && EventsManager.manager.penuriemunitions2 == true && army.side == "rus")
                    {
                        ravmunitions = false;
                    }
                    

                    if (ravmunitions == true)
                    {
                        GameObject rmun;
                        rmun = Instantiate(BtnRavitailMunitions, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(rmun);
                        rmun.GetComponent<RavitaillementMunitions>().NbreCamions.text = CamionsNecessaires2.ToString();
                        rmun.GetComponent<RavitaillementMunitions>().ActiveArmy = army;
                        rmun.GetComponent<RavitaillementMunitions>().operation = operation;
                        rmun.GetComponent<RavitaillementMunitions>().PutName();
                    }


                    //AJOUT des bouton d'actions qui permettent de changer de zone de combat a pied
                    bool changeableArmies = false;
                    // Moving to a neighbouring operation needs an army that is neither pinned nor
                    // encircled; motorised types also need fuel.
                    if (army.pinned == false && army.kessel == false)
                    {
                        if (army.type == "inf" || army.type == "cav")
                        {
                            changeableArmies = true;
                        }
                        else
                        {
                            if (army.ravitaillementEssence > 0)
                            {
                                changeableArmies = true;
                            }
                        }
                    }

                    if (changeableArmies == true)
                    {
                        foreach (OperationStats ope in operation.ListeOperationsVoisines)
                        {
                            // One button per neighbour that is active in the hierarchy and below
                            // 100 progression. Each button carries that neighbour's name as its
                            // destination.
                            if (ope.gameObject.activeInHierarchy == true && ope.progression < 100)
                            {
                                GameObject ScndOpe;
                                ScndOpe = Instantiate(BtnAffecterAutreOpe, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                AjustActionBtnsPos(ScndOpe);
                                ScndOpe.GetComponent<ChangerOperation>().NomBtn.text = I18n.DisplayText(ope.nom);
                                ScndOpe.GetComponent<ChangerOperation>().nvelleOpe = ope.nom;
                                ScndOpe.GetComponent<ChangerOperation>().ActiveArmy = army;
                                ScndOpe.GetComponent<ChangerOperation>().operation = operation;
                                ScndOpe.GetComponent<ChangerOperation>().ImageBlitz = army.GrandeImage;
                            }
                        }
                    }

                    // The journal button appears whenever the army has logged action titles.
                    if (army.ListeTitresActions.Count > 0)
                    {
                        //On affiche un bouton avec les rapport de marches forcees et transferts stratégiques
                        GameObject Journal;
                        Journal = Instantiate(BtnJournal, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(Journal);
                        Journal.GetComponent<JournalMarche>().ActiveArmy = army;
                        Journal.GetComponent<JournalMarche>().PutName();
                    }

                    //Ajout du bouton Wiki des actions
                    GameObject wiki;
                    // The wiki button is always the last button in this branch.
                    wiki = Instantiate(BtnWikiActions, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(wiki);
                    wiki.GetComponent<OpenWiki>().PutName();

                }
            }
        }
    }
    public void ShowEnnemyArmyButtons(string ArmyName)
    {
        // Enemy view: only air actions against the clicked army or its operation. It uses the same
        // AI guard and layout reset as the friendly builder.
        if (Univers.univers.IAPlaying == false)
        {
            SupprimerIconesToClean();
            ResultatActions.text = "";
            OperationStats operation = SelectedOperation;
            ArmyStats army = GameObject.Find(ArmyName).GetComponent<ArmyStats>();

            List<ArmyStats> CaptiveTargets = new List<ArmyStats>();
            List<ArmyStats> captiveCommanders = new List<ArmyStats>();

            posX = 0;
            posY = -75;
            nbreBtns = 0;

            //On determine les armees du camp adverse sur l'opération.
            if (army.side == "axe")
            {
                CaptiveTargets = operation.GetListArmeesAuFront("rus");
                captiveCommanders = operation.GetListArmeesAttaquables("rus");
            }
            else
            if (army.side == "rus")
            {
                CaptiveTargets = operation.GetListArmeesAuFront("axe");
                captiveCommanders = operation.GetListArmeesAttaquables("axe");
            }
            GameObject action;

            // This local bool hides the Commandement text field inside this method. Command is
            // read from the player's army group, as in the friendly builder.
            bool Commandement = false;

            if (operation.GAaxe.CommandAxe > 0 && Univers.univers.campJoueur == "axe")
            {
                Commandement = true;
            }
            else if (operation.GArus.CommandRus > 0 && Univers.univers.campJoueur == "rus")
            {
                Commandement = true;
            }
            //Aucun commandement, aucune action n'est possible
            if (Commandement == false)
            {
                if (operation.progression >= 100 && Univers.univers.campJoueur == operation.AttackingSide)
                {
                    TxtTitreDroite.text = I18n.DisplayText("operationfinie");
                }
                else
                {
                    TxtTitreDroite.text = I18n.DisplayText("noMoreCommandPoints");
                }
            }
            else if (army.panzers + army.canons + army.manpower <= 0)
            {
                TxtTitreDroite.text = I18n.DisplayText("unitedetruite");
            }
            else
            {
                TxtTitreDroite.text = I18n.DisplayText("actionPossiblesArmees");

                //L'adversaire a un avion dispo à cette opé + l'armée n'est pas cachée
                bool attaquable = false;
                bool surveillance = false;

                // Air bombing needs an unmasked target and at least 2 planes left in the army
                // group of the camp opposite the army's side.
                if (army.side == "rus" && operation.GAaxe.AvionsAxeRestants >= 2 && army.masque == false)
                {
                    attaquable = true;
                }
                if (army.side == "axe" && operation.GArus.AvionsRusRestants >= 2 && army.masque == false)
                {
                    attaquable = true;
                }

                //Spotting a un avion dispo à cette opé + l'armée n'est pas cachée + pas déjà reconnue + la superiorite aerienne n'est pas déjà assurée cette opé
                if (army.side == "rus" && operation.GAaxe.AvionsAxeRestants >= 1 && army.masque == false && army.reconnu == false && operation.aerialSuperiority != "rus")
                {
                    // Aerial reconnaissance needs 1 plane, an unmasked army not yet reconnu, and
                    // no air superiority over the operation for the army's camp.
                    surveillance = true;
                }
                if (army.side == "axe" && operation.GArus.AvionsRusRestants >= 1 && army.masque == false && army.reconnu == false && operation.aerialSuperiority != "axe")
                {
                    surveillance = true;
                }

                if (attaquable == true)
                {
                    action = Instantiate(BtnBombAerien, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(action);
                    action.GetComponent<BombardementAerien>().ActiveArmy = army;
                    action.GetComponent<BombardementAerien>().operation = operation;
                    action.GetComponent<BombardementAerien>().PutName();
                    // The displayed plane cost is 3 for a Soviet player and 2 for an axe player.
                    if (Univers.univers.campJoueur == "rus")
                    {
                        action.GetComponent<BombardementAerien>().NbreAVions.text = "3";
                    }
                    if (Univers.univers.campJoueur == "axe")
                    {
                        action.GetComponent<BombardementAerien>().NbreAVions.text = "2";
                    }
                }
                if (surveillance == true)
                {
                    action = Instantiate(BtnRecoAerien, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(action);
                    action.GetComponent<ReconnaissanceAerienne>().ActiveArmy = army;
                    action.GetComponent<ReconnaissanceAerienne>().operation = operation;
                    action.GetComponent<ReconnaissanceAerienne>().PutName();
                }

                bool SuperioriteAerienne = false;
                // Air superiority costs 3 axe planes or 5 Soviet planes and is offered only while
                // the player's camp does not already hold it; the label repeats that cost.
                if (Univers.univers.campJoueur == "axe")
                {
                    if (operation.aerialSuperiority != "axe" && operation.GAaxe.AvionsAxeRestants >= 3)
                    {
                        SuperioriteAerienne = true;
                    }
                }
                else
                if (Univers.univers.campJoueur == "rus")
                {
                    if (operation.aerialSuperiority != "rus" && operation.GArus.AvionsRusRestants >= 5)
                    {
                        SuperioriteAerienne = true;
                    }
                }

                if (SuperioriteAerienne == true)
                {
                    action = Instantiate(BtnAerialSuperiority, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(action);
                    action.GetComponent<SuperioriteAerienne>().operation = operation;
                    action.GetComponent<SuperioriteAerienne>().ActiveArmy = army;
                    action.GetComponent<SuperioriteAerienne>().PutName();
                    if (Univers.univers.campJoueur == "rus")
                    {
                        action.GetComponent<SuperioriteAerienne>().NbreAVions.text = "5";
                    }
                    if (Univers.univers.campJoueur == "axe")
                    {
                        action.GetComponent<SuperioriteAerienne>().NbreAVions.text = "3";
                    }
                }

                bool AttAeroSpe = false;
                // Airfield attack is axe-only. It needs 5 planes, no Soviet air superiority and a
                // turn number of 2 or less.
                if (Univers.univers.campJoueur == "axe")
                {
                    if (operation.aerialSuperiority != "rus" && operation.GAaxe.AvionsAxeRestants >= 5 && Univers.univers.turnNumber <= 2)
                    {
                        AttAeroSpe = true;
                    }
                }
                else
                if (Univers.univers.campJoueur == "rus")
                {
                    AttAeroSpe = false;
                }

                if (AttAeroSpe == true)
                {
                    action = Instantiate(BtnAttaqueAerodromes, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(action);
                    action.GetComponent<AttaqueAerodromes>().operation = operation;
                    action.GetComponent<AttaqueAerodromes>().ActiveArmy = army;
                    action.GetComponent<AttaqueAerodromes>().PutName();
                }

                bool InterdictionAerodrome = false;
                // Interdiction has no superiority condition; it needs 3 axe planes or 5 Soviet
                // planes.
                if (Univers.univers.campJoueur == "axe")
                {
                    if (operation.GAaxe.AvionsAxeRestants >= 3)
                    {
                        InterdictionAerodrome = true;
                    }
                }
                else
                if (Univers.univers.campJoueur == "rus")
                {
                    if (operation.GArus.AvionsRusRestants >= 5)
                    {
                        InterdictionAerodrome = true;
                    }
                }

                if (InterdictionAerodrome == true)
                {
                    action = Instantiate(BtnInterdiction, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(action);
                    action.GetComponent<Interdiction>().operation = operation;
                    action.GetComponent<Interdiction>().ActiveArmy = army;
                    action.GetComponent<Interdiction>().PutName();
                }

                //Ajout du bouton Wiki des actions
                action = Instantiate(BtnWikiActions, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                AjustActionBtnsPos(action);
                action.GetComponent<OpenWiki>().PutName();
            }
        }
    }
    public void ShowStrategicReservButtons(string ArmyName)
    {
        // Reserve view for an army listed under its own army group. It offers rail moves to other
        // operations, moves to neighbours, refit and communication restore. SelectedOperation is
        // the army group itself here, so its own CommandAxe/CommandRus and rail stocks are read
        // directly.
        if (Univers.univers.IAPlaying == false)
        {
            SupprimerIconesToClean();
            ResultatActions.text = "";
            OperationStats operation = SelectedOperation;
            ArmyStats army = GameObject.Find(ArmyName).GetComponent<ArmyStats>();
            posX = 0;
            posY = -75;

            nbreBtns = 0;

            //Monter au front dans une autre opération
            //Identifier le stock de ravitaillement en carburant sur la meme opé
            GameObject affecterf;
            OperationStats currentOp;
            bool AutrRailMonter = false;
            // fait makes sure the loop below adds at most one refit button, however many
            // destinations qualify.
            bool fait = false;

            // Totals include trucks, so any shortfall against the maxima counts as under strength.
            int troupescourantes = army.manpower + army.canons + army.panzers + army.camions;
            int troupesmax = army.manpowerMax + army.canonsMax + army.panzersMax + army.camionsMax;

            bool Commandement = false;

            if (operation.CommandAxe > 0 && Univers.univers.campJoueur == "axe")
            {
                Commandement = true;
            }
            else if (operation.CommandRus > 0 && Univers.univers.campJoueur == "rus")
            {
                Commandement = true;
            }

            //Aucun commandement, aucune action n'est possible
            if (Commandement == false)
            {
                TxtTitreDroite.text = I18n.DisplayText("noMoreCommandPoints");
            }
            else
            {
                
                // Walks every army group under OperationList and every operation below it, looking
                // for active operations whose army group is this one.
                foreach (Transform operationGATransform in NextTurn.nexturn.OperationList.transform)
                {
                    foreach (Transform operationTransform in operationGATransform.transform)
                    {
                        AutrRailMonter = false;
                        currentOp = operationTransform.GetComponent<OperationStats>();

                        // currentOp is null for children without OperationStats; those children
                        // and inactive operations are skipped.
                        if (currentOp != null && currentOp.gameObject.activeSelf == true)
                        {
                            //si l'unité fait partie du GA axe, que le ravitaillment axe n'est pas nul
                            if (currentOp.GAaxe == operation && army.side == "axe")
                            {
                                // A destination qualifies when the army group still has rail stock
                                // and is not isolated for the army's camp.
                                if (operation.CurrentRavitailAxe > 0 && operation.operationAxeIsole == false)
                                {
                                    AutrRailMonter = true;
                                }
                            }
                            else
                            if (currentOp.GArus == operation && army.side == "rus" && operation.CurrentRavitailRus > 0 && operation.operationRusIsole == false)
                            {
                                AutrRailMonter = true;
                            }
                        }

                        if (AutrRailMonter == true)
                        {
                            // Pinned armies and armies without cohesion get no rail move. Each
                            // qualifying destination gets its own button, labelled with that
                            // operation's name.
                            if (army.pinned == false && army.cohesion > 0)
                            {
                                affecterf = Instantiate(BtnMonterFrontRail, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                AjustActionBtnsPos(affecterf);
                                affecterf.GetComponent<AffecterFrontRail>().operation = operation;
                                affecterf.GetComponent<AffecterFrontRail>().ActiveArmy = army;
                                affecterf.GetComponent<AffecterFrontRail>().nvelleOpe = currentOp.nom;
                                affecterf.GetComponent<AffecterFrontRail>().NomOpe.text = I18n.DisplayText(currentOp.nom);
                                //Ajout du bouton refit si nécessaire
                                if (troupesmax > troupescourantes || army.fatigue > 0 || army.ravitaillementEssence == 0)
                                {
                                    if (fait == false)
                                    {
                                        GameObject MonterRail;
                                        MonterRail = Instantiate(BtnRefitRail, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                                        AjustActionBtnsPos(MonterRail);
                                        MonterRail.GetComponent<Refit>().operation = operation;
                                        MonterRail.GetComponent<Refit>().ActiveArmy = army;
                                        MonterRail.GetComponent<Refit>().PutName();
                                        fait = true;
                                    }
                                }
                            }
                        }
                    }
                }

                //Bouton monter au front dans la meme opé
                //Identifier le stock de ravitaillement en carburant sur la meme opé, s'il en reste un
                bool monterMmeRail = false;
                bool monterMmeRailPossible = false;

                // Moving to a neighbour needs an army that is not pinned; motorised types also
                // need fuel.
                if (army.pinned == false)
                {
                    if (army.type == "inf" || army.type == "cav")
                    {
                        monterMmeRail = true;
                    }
                    else
                    {
                        if (army.ravitaillementEssence > 0)
                        {
                            monterMmeRail = true;
                        }
                    }
                }

                if (monterMmeRail == true)
                {
                    foreach (OperationStats ope in operation.ListeOperationsVoisines)
                    {
                        if (ope.gameObject.activeInHierarchy == true && ope.progression < 100)
                        {
                            GameObject ScndOpe;
                            ScndOpe = Instantiate(BtnAffecterAutreOpe, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                            AjustActionBtnsPos(ScndOpe);
                            ScndOpe.GetComponent<ChangerOperation>().NomBtn.text = I18n.DisplayText(ope.nom);
                            ScndOpe.GetComponent<ChangerOperation>().nvelleOpe = ope.nom;
                            ScndOpe.GetComponent<ChangerOperation>().ActiveArmy = army;
                            ScndOpe.GetComponent<ChangerOperation>().operation = operation;
                            ScndOpe.GetComponent<ChangerOperation>().ImageBlitz = army.GrandeImage;
                        }
                    }
                }



                monterMmeRailPossible = false;

                // Same-operation rail refit uses the GAaxe/GArus rail stock and local capacity.
                // Militia again qualify, with a displayed cost of 0.
                if (army.side == "axe" && operation.GAaxe.CurrentRavitailAxe > 0 && operation.CurrentMaxRavitalLocalAxe>0)
                {
                    monterMmeRailPossible = true;
                }
                if (army.side == "rus" && operation.GArus.CurrentRavitailRus > 0 && operation.CurrentMaxRavitalLocalRus > 0)
                {
                    monterMmeRailPossible = true;
                }
                if (army.milice == true)
                {
                    monterMmeRailPossible = true;
                }

                // This refit needs the army to be under strength or fatigued; unlike the loop
                // above, lack of fuel alone does not trigger it.
                if (troupesmax > troupescourantes || army.fatigue > 0)
                {
                    if (monterMmeRailPossible == true)
                    {
                        GameObject MonterRail;
                        MonterRail = Instantiate(BtnRefitRail, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                        AjustActionBtnsPos(MonterRail);
                        MonterRail.GetComponent<Refit>().operation = operation;
                        MonterRail.GetComponent<Refit>().ActiveArmy = army;
                        MonterRail.GetComponent<Refit>().PutName();
                        if (army.milice == true)
                        {
                            MonterRail.GetComponent<Refit>().RailNecessaire.text = "0";
                        }
                    }
                }

                //On vérifie l'etat de la communication
                if (army.cohesion <= 0)
                {
                    // Armies without cohesion also get the restore-communication button.
                    GameObject RetablirComm;
                    RetablirComm = Instantiate(BtnRestaurerCommunication, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                    AjustActionBtnsPos(RetablirComm);
                    RetablirComm.GetComponent<RetablirCommunication>().ActiveArmy = army;
                    RetablirComm.GetComponent<RetablirCommunication>().operation = operation;
                }

                //Ajout du bouton Wiki des actions
                GameObject wiki;
                // The wiki button closes the reserve list.
                wiki = Instantiate(BtnWikiActions, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                AjustActionBtnsPos(wiki);
                wiki.GetComponent<OpenWiki>().PutName();
            }
        }
    }
    public void AjustActionBtnsPos(GameObject btn)
    {
        // Places btn at the layout cursor under Panel, scales it for the screen, then advances the
        // cursor. Callers must reset posX, posY and nbreBtns before starting a new batch.
        btn.transform.SetParent(Panel.transform);
        btn.GetComponent<RectTransform>().localPosition = new Vector3(posX, posY, 0);

        // Only the exact 2560x1600 resolution enlarges buttons, by 1.25. It also resizes their
        // text children, aligns them top-left and caps their font size at 50.
        if (Screen.width == 2560 && Screen.height == 1600)
        {
            float val = 1.25f;
            Vector2 newSize = new Vector3(btn.GetComponent<RectTransform>().sizeDelta.x * val, btn.GetComponent<RectTransform>().sizeDelta.y * val);
            btn.GetComponent<RectTransform>().sizeDelta = newSize;

            // Iterating a Transform yields only its direct children, so nested texts are not
            // resized.
            foreach (Transform child in btn.transform)
            {
                if (child.gameObject.GetComponent<TextMeshProUGUI>())
                {
                    child.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(child.GetComponent<RectTransform>().sizeDelta.x * val, child.GetComponent<RectTransform>().sizeDelta.y * val);
                    child.gameObject.GetComponent<TextMeshProUGUI>().alignment = TextAlignmentOptions.TopLeft;
                    child.gameObject.GetComponent<TextMeshProUGUI>().fontSizeMax = 50;
                }
            }
        }
        

        // Screens up to 1620 pixels wide shrink the button and its text children to 0.95, and
        // screens up to 1366 wide to 0.85.
        if (Screen.width <= 1620)
        {
            float val = 0.95f;

            if (Screen.width <= 1366)
            {
                val = 0.85f;
            }
            Vector2 newSize = new Vector3(btn.GetComponent<RectTransform>().sizeDelta.x * val, btn.GetComponent<RectTransform>().sizeDelta.y * val);
            btn.GetComponent<RectTransform>().sizeDelta = newSize;

            foreach (Transform child in btn.transform)
            {
                if (child.gameObject.GetComponent<TextMeshProUGUI>())
                {
                    child.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(child.GetComponent<RectTransform>().sizeDelta.x * val, child.GetComponent<RectTransform>().sizeDelta.y * val);
                }
            }
        }

        // The count is increased before the wrap test, so the test sees the number of buttons
        // placed including this one.
        nbreBtns = nbreBtns + 1;
        //En 1024x678
        if (Screen.width <= 1055)
        {
            // Up to 1055 pixels wide: buttons sit 375 apart, three per row, with rows 90 apart.
            // The fourth button starts at (0, -165).
            posX = posX + 375;
            if (nbreBtns == 3 || nbreBtns == 6 || nbreBtns == 9 || nbreBtns == 12 || nbreBtns == 15)
            {
                posX = 0;
                posY = posY - 90;
            }
        }

        else if (Screen.width <= 1366)
        {
            // Up to 1366 pixels wide: buttons sit 300 apart, three per row, with rows 85 apart.
            posX = posX + 300;
            if (nbreBtns == 3 || nbreBtns == 6 || nbreBtns == 9 || nbreBtns == 12 || nbreBtns == 15)
            {
                posX = 0;
                posY = posY - 85;
            }
        }
        else
        {
            // Wider screens: buttons sit 250 apart, four per row, with rows 85 apart up to 1620
            // pixels and 75 apart above. On 1920 pixels, buttons 1 to 4 sit at x 0, 250, 500 and
            // 750 and the fifth at (0, -150). Rows stop wrapping after 15 or 16 buttons, and later
            // buttons keep going right.
            posX = posX + 250;
            if (nbreBtns == 4 || nbreBtns == 8 || nbreBtns == 12 || nbreBtns == 16)
            {
                if (Screen.width <= 1620)
                {
                    posX = 0;
                    posY = posY - 85;
                }
                else
                {
                    posX = 0;
                    posY = posY - 75;
                }

            }
        }
    }
    public void SupprimerIconesArmees()
    {
        // Destroys every active object tagged IconesArmees; the objects disappear at the end of
        // the frame.
        GameObject[] IconesActionsToDelete = GameObject.FindGameObjectsWithTag("IconesArmees");
        foreach (GameObject go in IconesActionsToDelete)
        {
            Destroy(go);
        }
    }
    public void SupprimerIconesToClean()
    {
        // Clears every active object tagged IconesToClean, such as earlier action buttons, before
        // a builder adds new ones.
        GameObject[] IconesActionsToDelete = GameObject.FindGameObjectsWithTag("IconesToClean");
        foreach (GameObject go in IconesActionsToDelete)
        {
            Destroy(go);
        }
    }
    public void ToggleOffDetailsArmees()
    {
        // Hides the eight stat blocks that ShowArmyDetails turns on.
        Panzers.SetActive(false);
        Canons.SetActive(false);
        Camions.SetActive(false);
        Manpower.SetActive(false);
        General.SetActive(false);
        Moral.SetActive(false);
        Essence.SetActive(false);
        Munitions.SetActive(false);
    }
    public void ToggleOffTraitsOperations()
    {
        // Hides all battlefield cartouches, logistics counters included. SetOperationPanel
        // switches the logistics ones back on; ShowTraitsArmees does not.
        CartoucheNeige.SetActive(false);
        CartoucheFroidExtrem.SetActive(false);
        CartoucheChaleurExtrem.SetActive(false);
        CartouchePluie.SetActive(false);
        CartoucheBoue.SetActive(false);
        CartoucheRiviere.SetActive(false);
        CartoucheFleuve.SetActive(false);
        CartoucheFortifications.SetActive(false);
        CartoucheMarais.SetActive(false);
        CartouchePartisansBaltes.SetActive(false);
        CartoucheFlotteBaltique.SetActive(false);
        CartoucheFlotteMerNoire.SetActive(false);
        CartoucheCombatsUrbains.SetActive(false);
        CartoucheRails.SetActive(false);
        CartoucheLogistiqueCamions.SetActive(false);
        CartoucheAvions.SetActive(false);
        CartoucheRenfortsPanzers.SetActive(false);
        CartoucheRenfortsCanons.SetActive(false);
        CartoucheRenfortsManpower.SetActive(false);
        CartouchePripet.SetActive(false);
        CartoucheLadoga.SetActive(false);
        CartoucheBrigands.SetActive(false);
        CartouchePartisans.SetActive(false);
    }
    public void ToggleOffTraitsArmees()
    {
        // Hides every army trait cartouche before a new army or operation is shown.
        CartoucheIsole.SetActive(false);
        CartoucheEtire.SetActive(false);
        CartoucheFlancExpose.SetActive(false);
        CartoucheKessel.SetActive(false);
        CartoucheTrainards.SetActive(false);
        CartoucheErinte.SetActive(false);
        CartouchePinned.SetActive(false);
        CartoucheReserve.SetActive(false);
        CartoucheRetranche.SetActive(false);
        CartoucheFireBrigade.SetActive(false);
        CartoucheAlaTraine.SetActive(false);
    }
    public void ShowTraitsArmees(ArmyStats army)
    {
        // Both sets of cartouches are reset, so an army view shows only the army's own traits and
        // none of the operation's terrain.
        ToggleOffTraitsArmees();
        ToggleOffTraitsOperations();

        // Each active trait shows its cartouche and writes its localized label into the first
        // TextMeshProUGUI found under that cartouche.
        if (army.isole == true)
        {
            CartoucheIsole.SetActive(true);
            CartoucheIsole.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("isole");
        }
        if (army.Etire == true)
        {
            CartoucheEtire.SetActive(true);
            CartoucheEtire.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("lignesEtirees");
        }
        if (army.flancsExposes == true)
        {
            CartoucheFlancExpose.SetActive(true);
            CartoucheFlancExpose.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("flancsExposes");
        }
        if (army.kessel == true)
        {
            CartoucheKessel.SetActive(true);
            CartoucheKessel.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("kessel");
        }
        if (army.Trainard == true)
        {
            CartoucheTrainards.SetActive(true);
            CartoucheTrainards.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("trainards");
        }
        // The exhausted cartouche appears from fatigue 20 upward.
        if (army.fatigue >= 20)
        {
            CartoucheErinte.SetActive(true);
            CartoucheErinte.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("ereinte");
        }
        if (army.pinned == true)
        {
            CartouchePinned.SetActive(true);
            CartouchePinned.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("pinned");
        }
        if (army.reserve == true)
        {
            CartoucheReserve.SetActive(true);
            CartoucheReserve.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("reserve");
        }
        // alatraine appears only when the reserve trait does not, so the two cartouches never show
        // together.
        if (army.reserve == false && army.alatraine == true)
        {
            CartoucheAlaTraine.SetActive(true);
            CartoucheAlaTraine.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("alatraine");
        }
        if (army.retranchement == true)
        {
            CartoucheRetranche.SetActive(true);
            CartoucheRetranche.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("retranche");
        }
        if (army.firebrigade == true)
        {
            CartoucheFireBrigade.SetActive(true);
            CartoucheFireBrigade.GetComponentInChildren<TextMeshProUGUI>().text = I18n.DisplayText("fireBrigade");
        }
    }
    public void RefreshOperationRailStatDisplay(OperationStats operation)
    {
        // Writes local current over local maximum capacity for the same views that
        // SetOperationPanel fills. Unlike SetOperationPanel, it does not cap the value by the army
        // group's rail stock. Other views are left unchanged.
        if (Univers.univers.campJoueur == "axe" && operation.isfront == false)
        {
            CapFerroviaireMax.text = operation.CurrentMaxRavitalLocalAxe.ToString() + "/" + operation.MaxRavitalLocalAxe.ToString();
                
        }
        else if (Univers.univers.campJoueur == "rus" && operation.isGa == false)
        {
            CapFerroviaireMax.text = operation.CurrentMaxRavitalLocalRus.ToString() + "/" + operation.MaxRavitalLocalRus.ToString();
        }
    }
    public void SetAndDisplayOpeAARPanel()
    {
        // Shows the opponent's visual reports at most once per operation, using AARvu. On turn 0
        // they show in PBEM games; on later turns they show whenever unseen. A Soviet hot-seat
        // player on turn 0 also sees them, but AARvu stays false there, so they appear again on
        // the next call.
        bool affichage = false;
        if (Univers.univers.turnNumber == 0 && SelectedOperation.AARvu == false && Univers.univers.isPBEM == true)
        {
            affichage = true;
            SelectedOperation.AARvu = true;
        }
        else
        {
            if (Univers.univers.turnNumber > 0 && SelectedOperation.AARvu == false)
            {
                affichage = true;
                SelectedOperation.AARvu = true;
            }
            else
            {
                if (Univers.univers.turnNumber == 0 && SelectedOperation.AARvu == false && Univers.univers.campJoueur == "rus" && Univers.univers.HotSeat == true)
                {
                    affichage = true;
                }
            }
        }
        // Nothing is shown when the opponent's report list is empty, even though AARvu may already
        // have been set above.
        if (Univers.univers.campJoueur == "rus" && SelectedOperation.ListeRapportsVisuelsAxe.Count == 0)
        {
            affichage = false;
        }
        if (Univers.univers.campJoueur == "axe" && SelectedOperation.ListeRapportsVisuelsRus.Count == 0)
        {
            affichage = false;
        }


        if (affichage == true)
        {
            affichage = false;
            PanelAAR.SetActive(true);
            //On fait apparaitre à la place des dossier d'armées les rapports de combat si il y en a
            int panelX = -300;
            int panelY = 270;
            int panelYpos = 270;
            int num = 1;
            // Documents tagged AARToClean from an earlier display are not destroyed; they are
            // moved back under the opponent's AAR container and anchored at (0, 1).
            GameObject[] gos = GameObject.FindGameObjectsWithTag("AARToClean");
            List<GameObject> docs = new List<GameObject>();
            if (Univers.univers.campJoueur == "axe")
            {
                docs = SelectedOperation.ListeRapportsVisuelsRus;

                foreach (GameObject docto in gos)
                {   //Getting rid of the old visual AARs
                    docto.transform.SetParent(OperationPanelConfiguration.manager.AARRusArmies.transform);
                    docto.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 1);
                }
            }
            else
            {
                docs = SelectedOperation.ListeRapportsVisuelsAxe;
                foreach (GameObject docto in gos)
                {   //Getting rid of the old visual AARs
                    docto.transform.SetParent(OperationPanelConfiguration.manager.AARAxeArmies.transform);
                    docto.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 1);
                }
            }

            // Up to four documents form one column at x 0, starting at y 250, spaced 200 apart and
            // scaled to 0.65. With more documents they start at (-300, 270), spaced 150 apart, and
            // the sixth starts a second column at x 300.
            if (docs.Count <= 4)
            {
                panelX = 0;
                panelY = 250;
                panelYpos = 250;
            }
            //On positionne les AAR
            foreach (GameObject doc in docs)
            {

                // Null entries are skipped and do not advance num. With seven documents, the first
                // five sit at y 270, 120, -30, -180 and -330 on the left, and the sixth and
                // seventh at 270 and 120 on the right.
                if (doc != null)
                {
                    if (num == 6)
                    {
                        panelX = 300;
                        panelY = panelYpos;
                    }
                    doc.transform.SetParent(PanelAAR.transform);
                    // A RectTransform is added when the document has none, because the placement
                    // below needs one.
                    if (!doc.GetComponent<RectTransform>())
                    {
                        doc.AddComponent(typeof(RectTransform));
                    }
                    doc.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 1);
                    doc.GetComponent<RectTransform>().localPosition = new Vector3(panelX, panelY, 0);
                    if (docs.Count <= 4)
                    {
                        Vector3 newScale = doc.GetComponent<RectTransform>().localScale;
                        newScale.x = 0.65f;
                        newScale.y = 0.65f;
                        doc.GetComponent<RectTransform>().localScale = newScale;
                    }

                    //Si le doc est un rapport visuel (PBEM) on remplace le chiffre par une action
                    if (doc.GetComponent<AARActionNum>())
                    {
                        // Documents with an AARActionNum component show their position number,
                        // counted from 1.
                        doc.GetComponent<AARActionNum>().num.text = num.ToString();
                    }
                    num++;
                    //On positionne à l'armée suivante
                    if (docs.Count <= 4)
                    {
                        panelY = panelY - 200;
                    }
                    else
                    {
                        panelY = panelY - 150;
                    }
                    // Documents are activated only after they have been placed.
                    doc.SetActive(true);
                }
            }
        }



    }
    public void CenterMinimapCamera()
    {
        // Centres on the operation's Front object when it has one, and on the operation itself
        // otherwise. Only x and y move; the camera keeps its z. SelectedOperation must be set
        // before this runs.
        Vector3 posfinale = new Vector3(0, 0, CameraMinimap.transform.position.z);
        if(SelectedOperation.Front != null)
        {
            posfinale = SelectedOperation.Front.transform.position;
        }
        else
        {
            posfinale = SelectedOperation.gameObject.transform.position;
        }
        CameraMinimap.transform.position = new Vector3(posfinale.x, posfinale.y, CameraMinimap.transform.position.z);
    }
}
