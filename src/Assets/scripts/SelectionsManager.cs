/*
 * Drives the pre-game selection panel: difficulty or balance, scenario, and launch. Each button
 * handler plays a click, writes a string key into ScenarioSetUp.setup and repaints its group so
 * only the chosen button shows SelectedBtn. LaunchSetUp reads those keys back, runs the matching
 * scenario setup, then applies difficulty in single-player or balance in hot seat, switches to the
 * map and shows the starting events. The keys written by the handlers must match the strings
 * compared in LaunchSetUp exactly. SetPanelBalance and SetPanelDifficulty swap which button group
 * is visible.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SelectionsManager : MonoBehaviour
{

        


    /// <summary>
    /// Static handle to the live instance, assigned in Start; it is null until that Start runs, so
    /// other scripts must not reach it earlier.
    /// </summary>
    public static SelectionsManager setup;
    /// <summary>
    /// Hidden when the game is launched.
    /// </summary>
    public GameObject SelectionPanel;
    public GameObject EcranIntertour;
    /// <summary>
    /// Paired sprites: each handler gives SelectedBtn to its own button and UnSelectedBtn to the
    /// others in its group.
    /// </summary>
    public Sprite SelectedBtn;
    public Sprite UnSelectedBtn;
    //boutons de choix de difficulte
    public Button SetNormal;
    public Button SetHard;
    public Button SetHarder;
    public Button BalanceNeutral;
    public Button BalanceProAxe;
    public Button BalanceProAxeHeavy;
    public Button BalanceProSoviet;
    public Button BalanceProSovietHeavy;
    //boutons de choix de scenario
    public Button Scenario1;
    public Button Scenario2;
    public Button Scenario3;
    public Button Scenario4;
    public Button Scenario5;
    /// <summary>
    /// Placeholder shown instead of Scenario5 while the campaign is locked; Start adds no listener
    /// to it, so clicking it does nothing here.
    /// </summary>
    public Button Scenario5locked;
    //bouton de lancement de jeu
    public Button Launch;
    public GameObject PanelCredit;
    //TEXTES -----------------------------------
    [Header("Textes")]
    [Space(10)]
    public TextMeshProUGUI txtselectdifficulte;
    public TextMeshProUGUI txthard;
    public TextMeshProUGUI txtharder;
    public TextMeshProUGUI txtnormal;
    public TextMeshProUGUI txtneutral;
    public TextMeshProUGUI txtproAxe;
    public TextMeshProUGUI txtproAxeHeavy;
    public TextMeshProUGUI txtproSoviet;
    public TextMeshProUGUI txtproSovietHeavy;

    public TextMeshProUGUI txtselectscenario;
    public TextMeshProUGUI titrescenario;
    public TextMeshProUGUI descriptionscenario;
    public TextMeshProUGUI txtscenario1;
    public TextMeshProUGUI txtscenario2;
    public TextMeshProUGUI txtscenario3;
    public TextMeshProUGUI txtscenario4;
    public TextMeshProUGUI txtscenario5;
    public TextMeshProUGUI txtscenario5locked;
    public TextMeshProUGUI txtlaunch;
    [Header("images scénarios")]
    [Space(10)]
    public Image IllustrationScenario;
    public Sprite imageSenario1;
    public Sprite imageSenario2;
    public Sprite imageSenario3;
    public Sprite imageSenario4;
    public Sprite imageSenario5;

    void Start()
    {
        setup = this;

        Settexts();
        // Title and description start on scenario 1, but no scenario key is written here, so
        // ScenarioSetUp keeps its own value until a scenario button is clicked.
        titrescenario.text = I18n.DisplayText("scenario1title");
        descriptionscenario.text = I18n.DisplayText("scenario1text");
        SetHard.onClick.AddListener(TurnOnHard);
        SetHarder.onClick.AddListener(TurnOnHarder);
        SetNormal.onClick.AddListener(TurnOnNormal);

        BalanceNeutral.onClick.AddListener(TurnOnBalanceNeutral);
        BalanceProAxe.onClick.AddListener(TurnOnBalanceProAxe);
        BalanceProAxeHeavy.onClick.AddListener(TurnOnBalanceProAxeHeavy);
        BalanceProSoviet.onClick.AddListener(TurnOnBalanceProSoviet);
        BalanceProSovietHeavy.onClick.AddListener(TurnOnBalanceProSovietHeavy);

        //SCENARIOS choix
        Scenario1.onClick.AddListener(SetScenarioOne);
        Scenario2.onClick.AddListener(SetScenarioTwo);
        Scenario3.onClick.AddListener(SetScenarioThree);
        Scenario4.onClick.AddListener(SetScenarioFour);
        Scenario5.onClick.AddListener(SetScenarioFive);
        Launch.onClick.AddListener(LaunchSetUp);
        // Runs once per Start, after the listeners are added, so a score saved later only unlocks
        // the campaign when this component starts again.
        UnlockGreatCampaign();//debloquer la campagne longue durée
    }

    void UnlockGreatCampaign()
    {
        // Reads the saved best score for this key, 0 when none is saved; the key string must match
        // exactly the one used when the score is stored.
        int UnlockGreatCampaign = PlayerPrefs.GetInt("MaxScoreBrbarossa",0);

        // Threshold 11: a saved score of 10 leaves the locked placeholder showing, while 11 or
        // above shows the playable button.
        if (UnlockGreatCampaign >= 11) {  
            Scenario5.gameObject.SetActive(true);
            Scenario5locked.gameObject.SetActive(false);
        }
        else { 
            Scenario5.gameObject.SetActive(false);
            Scenario5locked.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// The three difficulty handlers each write one key into ScenarioSetUp and repaint all three
    /// buttons, so exactly one looks selected; "hard" and "harder" are the only keys LaunchSetUp
    /// acts on.
    /// </summary>
    void TurnOnHard()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedDifficulty = "hard";
        SetHard.image.sprite = SelectedBtn;
        SetHarder.image.sprite = UnSelectedBtn;
        SetNormal.image.sprite = UnSelectedBtn;
    }
    void TurnOnHarder()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedDifficulty = "harder";
        SetHard.image.sprite = UnSelectedBtn;
        SetHarder.image.sprite = SelectedBtn;
        SetNormal.image.sprite = UnSelectedBtn;
    }
    /// <summary>
    /// Stores "normal", which matches no branch in LaunchSetUp, so no difficulty method runs for
    /// it.
    /// </summary>
    void TurnOnNormal()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedDifficulty = "normal";
        SetHard.image.sprite = UnSelectedBtn;
        SetHarder.image.sprite = UnSelectedBtn;
        SetNormal.image.sprite = SelectedBtn;
    }
    /// <summary>
    /// Resets all five balance buttons; callers must run it before marking their own button, or
    /// their selection would be painted over.
    /// </summary>
    void UnselectAllBalanceButtons()
    {
        BalanceNeutral.image.sprite = UnSelectedBtn;
        BalanceProAxe.image.sprite = UnSelectedBtn;
        BalanceProAxeHeavy.image.sprite = UnSelectedBtn;
        BalanceProSoviet.image.sprite = UnSelectedBtn;
        BalanceProSovietHeavy.image.sprite = UnSelectedBtn;
    }

    /// <summary>
    /// Each balance handler stores its key in selectedBalance; LaunchSetUp applies balance only in
    /// hot-seat games.
    /// </summary>
    void TurnOnBalanceNeutral()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedBalance = "neutral";
        UnselectAllBalanceButtons();
        BalanceNeutral.image.sprite = SelectedBtn;
    }
    void TurnOnBalanceProAxe()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedBalance = "proAxe";
        UnselectAllBalanceButtons();
        BalanceProAxe.image.sprite = SelectedBtn;
    }

    void TurnOnBalanceProAxeHeavy()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedBalance = "proAxeHeavy";
        UnselectAllBalanceButtons();
        BalanceProAxeHeavy.image.sprite = SelectedBtn;
    }
    void TurnOnBalanceProSoviet()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedBalance = "proSoviet";
        UnselectAllBalanceButtons();
        BalanceProSoviet.image.sprite = SelectedBtn;
    }
    void TurnOnBalanceProSovietHeavy()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        ScenarioSetUp.setup.selectedBalance = "proSovietHeavy";
        UnselectAllBalanceButtons();
        BalanceProSovietHeavy.image.sprite = SelectedBtn;
    }

    /// <summary>
    /// Each scenario handler repaints all five scenario buttons, sets the illustration, title and
    /// description, and stores the key that LaunchSetUp matches; Scenario5locked is never
    /// repainted.
    /// </summary>
    void SetScenarioOne()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        Scenario2.image.sprite = UnSelectedBtn;
        Scenario1.image.sprite = SelectedBtn;
        Scenario3.image.sprite = UnSelectedBtn;
        Scenario4.image.sprite = UnSelectedBtn;
        Scenario5.image.sprite = UnSelectedBtn;
        IllustrationScenario.sprite = imageSenario1;
        titrescenario.text = I18n.DisplayText("scenario1title");
        descriptionscenario.text = I18n.DisplayText("scenario1text");
        // This key must stay equal to the string compared in LaunchSetUp, or launching runs no
        // scenario setup.
        ScenarioSetUp.setup.selectedScenario = "barbarossa";
    }
    void SetScenarioTwo()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        Scenario1.image.sprite = UnSelectedBtn;
        Scenario2.image.sprite = SelectedBtn;
        Scenario3.image.sprite = UnSelectedBtn;
        Scenario4.image.sprite = UnSelectedBtn;
        Scenario5.image.sprite = UnSelectedBtn;
        IllustrationScenario.sprite = imageSenario2;
        titrescenario.text = I18n.DisplayText("scenario2title");
        descriptionscenario.text = I18n.DisplayText("scenario2text");
        ScenarioSetUp.setup.selectedScenario = "typhon";
    }
    void SetScenarioThree()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        Scenario1.image.sprite = UnSelectedBtn;
        Scenario3.image.sprite = SelectedBtn;
        Scenario2.image.sprite = UnSelectedBtn;
        Scenario4.image.sprite = UnSelectedBtn;
        Scenario5.image.sprite = UnSelectedBtn;
        IllustrationScenario.sprite = imageSenario3;
        titrescenario.text = I18n.DisplayText("scenario3title");
        descriptionscenario.text = I18n.DisplayText("scenario3text");
        ScenarioSetUp.setup.selectedScenario = "contreOffensiveMoscou";
    }
    void SetScenarioFour()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        Scenario1.image.sprite = UnSelectedBtn;
        Scenario3.image.sprite = UnSelectedBtn;
        Scenario2.image.sprite = UnSelectedBtn;
        Scenario4.image.sprite = SelectedBtn;
        Scenario5.image.sprite = UnSelectedBtn;
        IllustrationScenario.sprite = imageSenario4;
        titrescenario.text = I18n.DisplayText("scenario4title");
        descriptionscenario.text = I18n.DisplayText("scenario4text");
        ScenarioSetUp.setup.selectedScenario = "winteroffensive";
    }
  
    /// <summary>
    /// Only reachable once UnlockGreatCampaign has activated Scenario5.
    /// </summary>
    void SetScenarioFive() {
                SoundManager.manager.playSound(SoundManager.manager.clic);
        Scenario1.image.sprite = UnSelectedBtn;
        Scenario3.image.sprite = UnSelectedBtn;
        Scenario2.image.sprite = UnSelectedBtn;
        Scenario4.image.sprite = UnSelectedBtn;
        Scenario5.image.sprite = SelectedBtn;
        IllustrationScenario.sprite = imageSenario5;
        titrescenario.text = I18n.DisplayText("scenario5title");
        descriptionscenario.text = I18n.DisplayText("scenario1text");

        ScenarioSetUp.setup.selectedScenario = "longuecampagne";
    }
    /// <summary>
    /// Hides the panel, then sets up the game from the stored keys: the scenario first, then
    /// difficulty or balance. A key that matches no branch skips that step without any message.
    /// </summary>
    void LaunchSetUp()
    {
        SelectionPanel.SetActive(false);
        if (ScenarioSetUp.setup.selectedScenario == "barbarossa")
        {
            ScenarioSetUp.setup.SetScenarioBarbarossa();
        }
        else if (ScenarioSetUp.setup.selectedScenario == "typhon")
        {
            ScenarioSetUp.setup.SetScenarioTyphoon();
        }
        else if (ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou")
        {
            ScenarioSetUp.setup.SetScenarioMoscowCounterOffensive();
        }
        else if (ScenarioSetUp.setup.selectedScenario == "winteroffensive") {
            ScenarioSetUp.setup.SetScenarioWinterOffensive();
        }
      else if (ScenarioSetUp.setup.selectedScenario == "longuecampagne") {
            ScenarioSetUp.setup.SetLongueCampagne();
        }

        // Single-player games apply difficulty and ignore balance; hot-seat games apply balance
        // and ignore difficulty.
        if (Univers.univers.HotSeat == false)
        {
            if (ScenarioSetUp.setup.selectedDifficulty == "hard")
            {
                ScenarioSetUp.setup.SetDifficultyToHard();
            }
            if (ScenarioSetUp.setup.selectedDifficulty == "harder")
            {
                ScenarioSetUp.setup.SetDifficultyToHarder();
            }
        }
        else {
            ScenarioSetUp.setup.SetBalance();
        }
        
        // Switches the active view before the icons are toggled and the events are shown.
        NavigationManager.manager.ActiveView = "Map";

        SetUpDisplayEvent();
        // toggleOps flips the icons' current Show state rather than setting it; LaunchSetUp plays
        // no click itself, and this call does.
        ShowHideCommandOnMap.manager.toggleOps();
        PanelCredit.SetActive(false);
    }
    /// <summary>
    /// Passes the player's side to the event check; a campJoueur other than "rus" or "axe" shows no
    /// events.
    /// </summary>
    public void SetUpDisplayEvent()
    {
        if (Univers.univers.campJoueur == "rus") { 
        EventsManager.manager.checkEtDisplayEvents("rus");
        }
        else if (Univers.univers.campJoueur == "axe") { 
        EventsManager.manager.checkEtDisplayEvents("axe");
        }
    }
    //textes
    public void Settexts() {


        txtlaunch.text = I18n.DisplayText("launch");

        txtselectdifficulte.text = I18n.DisplayText("selectdifficulty");
        txthard.text = I18n.DisplayText("hard");
        txtharder.text = I18n.DisplayText("harder");
        txtnormal.text = I18n.DisplayText("normal");
        txtneutral.text = I18n.DisplayText("equilibre");
        txtproAxe.text = I18n.DisplayText("proaxe");
        txtproAxeHeavy.text = I18n.DisplayText("proaxeheavy");
        txtproSoviet.text = I18n.DisplayText("prosoviet");
        txtproSovietHeavy.text = I18n.DisplayText("prosovietheavy");

        txtselectscenario.text = I18n.DisplayText("selectscenario");
        txtscenario1.text = I18n.DisplayText("scenario1");
        txtscenario2.text = I18n.DisplayText("scenario2");
        txtscenario3.text = I18n.DisplayText("scenario3");
        txtscenario4.text = I18n.DisplayText("scenario4");
        txtscenario5.text = I18n.DisplayText("scenario5");
        txtscenario5locked.text = I18n.DisplayText("scenario5");
    }
    /// <summary>
    /// Turns the selector into the balance picker: relabels the heading, hides the three difficulty
    /// buttons and shows the five balance ones; stored selections are left as they are.
    /// </summary>
    public void SetPanelBalance() {
        txtselectdifficulte.text = I18n.DisplayText("selectbalance");


        SetNormal.gameObject.SetActive(false);
        SetHard.gameObject.SetActive(false);
        SetHarder.gameObject.SetActive(false);

        BalanceNeutral.gameObject.SetActive(true);
        BalanceProAxe.gameObject.SetActive(true);
                BalanceProAxeHeavy.gameObject.SetActive(true);
        BalanceProSoviet.gameObject.SetActive(true);
        BalanceProSovietHeavy.gameObject.SetActive(true);
    }
     /// <summary>
     /// Reverse of SetPanelBalance; LaunchSetUp decides by HotSeat, not by which panel is visible,
     /// so the caller must keep the two in step.
     /// </summary>
     public void SetPanelDifficulty()
    {
        txtselectdifficulte.text = I18n.DisplayText("selectdifficulty");


        SetNormal.gameObject.SetActive(true);
        SetHard.gameObject.SetActive(true);
        SetHarder.gameObject.SetActive(true);

        BalanceNeutral.gameObject.SetActive(false);
        BalanceProAxe.gameObject.SetActive(false);
          BalanceProAxeHeavy.gameObject.SetActive(false);
        BalanceProSoviet.gameObject.SetActive(false);
        BalanceProSovietHeavy.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
