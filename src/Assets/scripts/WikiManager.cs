/*
 * Drives the wiki's category menu. On Start and on every OnEnable it binds each category button to
 * its Display method and writes localized button labels. Each Display method follows the same
 * steps: it hides every active object tagged WikiRightPanel, shows its own panel and hides every
 * active Drawncircle marker. It then fills the panel's title and description from I18n keys. The
 * title keys are the ones used for the button labels, so a panel heading always matches the button
 * that opened it.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class WikiManager : MonoBehaviour
{

    //OPERATIONS
    [Header("WIKI OPERATIONS")]
    [Space(10)]
    public GameObject PanelWikiOpe;
    /// <summary>
    /// Each category below has the same four references: a right-hand panel, the button that opens
    /// it, and that panel's title and description labels.
    /// </summary>
    public Button BtnWikiOpe;
    public TextMeshProUGUI WikiopeMainTitle;
    public TextMeshProUGUI WikiopeDescription;

    //UNITES
    [Header("WIKI UNITS")]
    [Space(10)]
    public GameObject PanelWikiUnits;
    public Button BtnWikiUnits;
    public TextMeshProUGUI WikiUnitsMainTitle;
    public TextMeshProUGUI WikiUnitsDescription;


    //ACTIONS
    [Header("WIKI ACTIONS")]
    [Space(10)]
    public GameObject PanelWikiActions;
    public Button BtnWikiActions;
    public TextMeshProUGUI WikiActionsMainTitle;
    public TextMeshProUGUI WikiActionsDescription;


    //Ravitaillement
    [Header("WIKI RAVITAILLEMENT")]
    [Space(10)]
    public GameObject PanelWikiRavitaillement;
    public Button BtnWikiRavitaillement;
    public TextMeshProUGUI WikiRavitaillementMainTitle;
    public TextMeshProUGUI WikiRavitaillementDescription;

    //Aviation
    [Header("WIKI AVIATION")]
    [Space(10)]
    public GameObject PanelWikiAviation;
    public Button BtnWikiAviation;
    public TextMeshProUGUI WikiAviationMainTitle;
    public TextMeshProUGUI WikiAviationDescription;


    //Traits d'unités
    [Header("WIKI TRAITS UNITES")]
    [Space(10)]
    public GameObject PanelWikiTraits;
    public Button BtnWikiTraits;
    public TextMeshProUGUI WikiTraitsMainTitle;
    public TextMeshProUGUI WikiTraitsDescription;


    // UnitesStats    
    [Header("WIKI STATS DES ARMEES")]
    [Space(10)]
    public GameObject PanelWikiArmyStats;
    public Button BtnWikiArmyStats;
    public TextMeshProUGUI WikiArmyStatsMainTitle;
    public TextMeshProUGUI WikiArmyStatsDescription;


    //Barbarie
    [Header("WIKI BARBARIE")]
    [Space(10)]

    public GameObject PanelWikiBarbarie;
    public Button BtnWikiBarbarie;
    public TextMeshProUGUI WikiBarbarieMainTitle;
    public TextMeshProUGUI WikiBarbarieDescription;

    //MapNav
    [Header("WIKI MAP NAVIGATION")]
    [Space(10)]

    public GameObject PanelWikiMapNav;
    public Button BtnWikiMapNav;
    public TextMeshProUGUI WikiMapNavMainTitle;
    public TextMeshProUGUI WikiMapNavDescription;

    [Header("FAQ")]
    [Space(10)]

    public GameObject PanelWikiFAQ;
    public Button BtnWikiFAQ;
    public TextMeshProUGUI WikiFAQMainTitle;
    public TextMeshProUGUI WikiFAQDescription;



    /// <summary>
    /// Labels on the category buttons themselves, filled by SetBtnsNames.
    /// </summary>
    [Header("NOM DES BOUTONS")]
    [Space(10)]

    public TextMeshProUGUI WikiOpe;
    public TextMeshProUGUI WikiUnits;
    public TextMeshProUGUI WikiActions;
    public TextMeshProUGUI WikiRavitaillement;
    public TextMeshProUGUI WikiAviation;
    public TextMeshProUGUI WikiTraits;
    public TextMeshProUGUI WikiArmyStats;
    public TextMeshProUGUI WikiBarbarie;
    public TextMeshProUGUI WikiMapNav;
    public TextMeshProUGUI WikiFAQ;


    void Start()
    {

        AssignBtns();
        SetBtnsNames();

    }
    /// <summary>
    /// Re-reads the button labels from I18n each time the wiki object is activated.
    /// </summary>
    void OnEnable()
    {
        AssignBtns();
        SetBtnsNames();

    }





    /// <summary>
    /// The ten buttons map one-to-one to the ten Display methods.
    /// </summary>
    void AssignBtns()
    {
        BtnWikiOpe.onClick.AddListener(DisplayWikiOpe);
        BtnWikiUnits.onClick.AddListener(DisplayWikiUnits);
        BtnWikiActions.onClick.AddListener(DisplayWikiActions);
        BtnWikiRavitaillement.onClick.AddListener(DisplayWikiRavitaillement);
        BtnWikiAviation.onClick.AddListener(DisplayWikiAviation);
        BtnWikiTraits.onClick.AddListener(DisplayWikiTraits);
        BtnWikiArmyStats.onClick.AddListener(DisplayWikiArmyStats);
        BtnWikiBarbarie.onClick.AddListener(DisplayWikiBarbarie);
        BtnWikiMapNav.onClick.AddListener(DisplayWikiMapNav);
        BtnWikiFAQ.onClick.AddListener(DisplayWikiFAQ);

    }

    /// <summary>
    /// FindGameObjectsWithTag returns only active objects, so this hides whichever right panel is
    /// currently open and skips those already hidden.
    /// </summary>
    void TurnOffWikiRightPanels()
    {
        foreach (GameObject PanelW in GameObject.FindGameObjectsWithTag("WikiRightPanel"))
        {

            PanelW.SetActive(false);
        }
    }

    /// <summary>
    /// Clears any circle marker shown by a WikiBtn, so a newly opened category starts with no
    /// highlight.
    /// </summary>
    void TurnOffCircles()
    {

        foreach (GameObject BtnRouge in GameObject.FindGameObjectsWithTag("Drawncircle"))
        {

            BtnRouge.SetActive(false);
        }
    }
    /// <summary>
    /// Each label is set in turn, so an unassigned reference stops the labels after it from being
    /// written.
    /// </summary>
    void SetBtnsNames()
    {

        WikiOpe.text = I18n.DisplayText("wikiTypeOpe");
        WikiUnits.text = I18n.DisplayText("wikiTypeUnits");
        WikiActions.text = I18n.DisplayText("wikiTypeActions");
        WikiRavitaillement.text = I18n.DisplayText("wikiSupply");
        WikiAviation.text = I18n.DisplayText("wikiAviation");
        WikiTraits.text = I18n.DisplayText("wikitraits");
        WikiArmyStats.text = I18n.DisplayText("wikiarmystats");
        WikiBarbarie.text = I18n.DisplayText("Barbarie");
        WikiMapNav.text = I18n.DisplayText("wikimapnavigation");
        WikiFAQ.text = I18n.DisplayText("wikifaq");



    }

    void DisplayWikiOpe()
    {
        // Hiding comes first so that, if this panel carries the WikiRightPanel tag, the call
        // cannot switch it straight back off.
        TurnOffWikiRightPanels();
        PanelWikiOpe.SetActive(true);
        TurnOffCircles();
        WikiopeMainTitle.text = I18n.DisplayText("wikiTypeOpe");
        // Title and description are fetched again on every open rather than kept from a previous
        // one.
        WikiopeDescription.text = I18n.DisplayText("wikiTypeOpe_default");
    }

    void DisplayWikiUnits()
    {
        TurnOffWikiRightPanels();
        PanelWikiUnits.SetActive(true);
        TurnOffCircles();
        WikiUnitsMainTitle.text = I18n.DisplayText("wikiTypeUnits");
        WikiUnitsDescription.text = I18n.DisplayText("wikiTypeUnits_default");
    }

    void DisplayWikiActions()
    {
        TurnOffWikiRightPanels();
        PanelWikiActions.SetActive(true);
        TurnOffCircles();
        WikiActionsMainTitle.text = I18n.DisplayText("wikiTypeActions");
        WikiActionsDescription.text = I18n.DisplayText("wikiTypeActions_default");
    }

    void DisplayWikiRavitaillement()
    {
        TurnOffWikiRightPanels();
        PanelWikiRavitaillement.SetActive(true);
        TurnOffCircles();
        WikiRavitaillementMainTitle.text = I18n.DisplayText("wikiSupply");
        // The supply description comes from the Tuto20 key, not a wiki-specific key.
        WikiRavitaillementDescription.text = I18n.DisplayText("Tuto20");
    }

    void DisplayWikiAviation()
    {
        TurnOffWikiRightPanels();
        PanelWikiAviation.SetActive(true);
        TurnOffCircles();
        WikiAviationMainTitle.text = I18n.DisplayText("wikiAviation");
        WikiAviationDescription.text = I18n.DisplayText("wikiAviation_descr");
    }
    void DisplayWikiTraits()
    {
        TurnOffWikiRightPanels();
        PanelWikiTraits.SetActive(true);
        TurnOffCircles();
        WikiTraitsMainTitle.text = I18n.DisplayText("wikitraits");
        WikiTraitsDescription.text = I18n.DisplayText("wikitraits_descr");
    }

    void DisplayWikiArmyStats()
    {
        TurnOffWikiRightPanels();
        PanelWikiArmyStats.SetActive(true);
        TurnOffCircles();
        WikiArmyStatsMainTitle.text = I18n.DisplayText("wikiarmystats");
        WikiArmyStatsDescription.text = I18n.DisplayText("wikiarmystats_descr");
    }

    void DisplayWikiBarbarie()
    {
        TurnOffWikiRightPanels();
        PanelWikiBarbarie.SetActive(true);
        TurnOffCircles();
        WikiBarbarieMainTitle.text = I18n.DisplayText("Barbarie");
        // The description uses the CHAUDRONSBARBARESA key, and the title reuses the Barbarie key
        // shown by the in-game counter label.
        WikiBarbarieDescription.text = I18n.DisplayText("CHAUDRONSBARBARESA");
    }

    void DisplayWikiMapNav()
    {
        TurnOffWikiRightPanels();
        PanelWikiMapNav.SetActive(true);
        TurnOffCircles();
        WikiMapNavMainTitle.text = I18n.DisplayText("wikimapnavigation");
        WikiMapNavDescription.text = I18n.DisplayText("wikimapnavigation_descr");
    }

    /// <summary>
    /// Same sequence as the other categories; the Display methods differ only in their panel and
    /// I18n keys.
    /// </summary>
    void DisplayWikiFAQ()
    {

        TurnOffWikiRightPanels();
        PanelWikiFAQ.SetActive(true);
        TurnOffCircles();
        WikiFAQMainTitle.text = I18n.DisplayText("wikifaq");
        WikiFAQDescription.text = I18n.DisplayText("wikifaq_descr");
    }

    void Update()
    {

    }
}
