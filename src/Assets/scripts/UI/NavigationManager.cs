/*
 * Keeps the current view as a string ("Operation", "Settings" or "Map") and handles going back one
 * step. The Cancel button and the backspace, return and escape keys all call NavigateBack, which
 * closes the topmost open panel for that view in a fixed order. DisplaySettings toggles the
 * settings panel and works out which view follows. The class also offers the short click lock that
 * action buttons check through ActionClicked. It shows the load button when a save file exists. It
 * is a singleton whose manager field is only valid after its Start has run.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NavigationManager: MonoBehaviour
{
    public static NavigationManager manager;
    bool ReturnPressed;
    public string ActiveView;
    public Button Cancel;
    public Button SaveGame;
    public Button LoadGame;
    public Button BtnMenuSettings;
    public GameObject PanelOperation;
    public GameObject PanelAAR;
    public GameObject PanelSettings;
    public GameObject PanelMenu;
    public GameObject PanelWiki;
    public GameObject PanelPBEM;
    public GameObject PanelWikiActions;
    public GameObject Accueil;
    public bool SettingsIsOn; // variable pour suivre si le panneau Settings est ouvert ou non
    public bool ActionClicked;
    public BtnDisplayUnitsOnMap UnitOnMap;
    
    void Start()
    {
        manager = this;
        Cancel.onClick.AddListener(NavigateBack);
        BtnMenuSettings.onClick.AddListener(DisplaySettings);
    }
    public void NavigateBack()
    {
        SoundManager.manager.playSound(SoundManager.manager.page);
        UpdateTuto();
        // Any ActiveView value other than these three strings only plays the page sound.
        switch (ActiveView)
        {
            case "Operation":
                // In the Operation view only the first open overlay is closed, in the order wiki,
                // wiki actions, AAR, PBEM. The operation panel itself closes, and the view returns
                // to Map, only when none of them is open.
                if (PanelWiki.activeInHierarchy == true)
                {
                    PanelWiki.SetActive(false);
                }
                else
                if (PanelWikiActions.activeInHierarchy == true)
                {
                    PanelWikiActions.SetActive(false);
                }
                else
                if (PanelAAR.activeInHierarchy == true)
                {
                    PanelAAR.SetActive(false);
                }
                else
                if (PanelPBEM.activeInHierarchy == true)
                {                    
                    if (PanelPBEM.activeInHierarchy==true)
                    {
                        // If the PBEM GoOn button is visible, back leads to scenario selection;
                        // otherwise the active scene is reloaded from scratch.
                        if (PBEMManager.manager.GoOn.gameObject.activeInHierarchy)
                        {
                            PBEMManager.manager.GoToScenarioSelection();
                        }
                        else
                        {
                            SoundManager.manager.playSound(SoundManager.manager.clic);
                            SceneManager.LoadScene(SceneManager.GetActiveScene().name);                
                        }

                    }
                }
                else
                {
                    PanelOperation.SetActive(false);// on referme le panneau active quand on clique sur le bouton
                    ActiveView = "Map";
                    // Closing the operation panel during the tutorial resets steps 1 to 28 to step
                    // 0 and rebuilds it. For example, step 12 becomes 0, while step 0 or step 29
                    // and later stay as they are.
                    if (Univers.univers.Tutoriel==true && TutoManager.tuto.etapTuto!=0 && TutoManager.tuto.etapTuto<29)
                    {
                        TutoManager.tuto.etapTuto=0;
                        TutoManager.tuto.SetupTuto();
                    }
                    UnitOnMap.RefreshDisplay();
                }
                break;

            case "Settings":
                // Leaving Settings returns to Operation if the operation panel is still open
                // underneath, otherwise to Map.
                if (PanelOperation.activeInHierarchy==true)
                {
                    PanelSettings.SetActive(false);// on referme le panneau active quand on clique sur le bouton
                    SettingsIsOn=false;
                    ActiveView = "Operation";
                }
                else
                {
                    PanelSettings.SetActive(false);// on referme le panneau active quand on clique sur le bouton
                    SettingsIsOn=false;
                    ActiveView = "Map";
                }
                break;
            
            case "Map":
                // On the map, back first closes the wiki or the PBEM panel. If neither is open it
                // toggles settings, so escape on the map opens and closes the settings panel.
                if (PanelWiki.activeInHierarchy == true || PanelPBEM.activeInHierarchy == true)
                {
                    PanelWiki.SetActive(false);
                    if (PanelPBEM.activeInHierarchy==true)
                    {
                        if (PBEMManager.manager.GoOn.gameObject.activeInHierarchy)
                        {
                            PBEMManager.manager.GoToScenarioSelection();
                        }
                        else
                        {
                            SoundManager.manager.playSound(SoundManager.manager.clic);
                            SceneManager.LoadScene(SceneManager.GetActiveScene().name);                
                        }

                    }

                }
                else
                {
                    DisplaySettings();
                }
                
                break;
        }
    }
    public void DisplaySettings()
    {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        // SettingsIsOn is flipped first; the branches below then open or close the panel to match.
        if (SettingsIsOn==false)
        {
            SettingsIsOn=true;
        }
        else
        if (SettingsIsOn==true)
        {
            SettingsIsOn=false;
        }

        if(SettingsIsOn==true)
        {
            PanelSettings.SetActive(true);
            ActiveView="Settings";
            // The save button is shown only outside the Accueil screen. It is reset to its
            // unselected sprite and relabelled each time settings open.
            if (Accueil.activeInHierarchy==false)
            {
                SaveGame.gameObject.SetActive(true);
                SaveGame.image.sprite=MenuManager.menuManager.UnSelectedBtn;
                MenuManager.menuManager.SaveTmp.text = I18n.DisplayText("sauvegarde");
            }
            else
            {
                SaveGame.gameObject.SetActive(false); 
            }
        }
        else
        if(SettingsIsOn==false)
        {
            PanelSettings.SetActive(false);// on référme le panneau actuellement affiché
            if (PanelOperation.activeInHierarchy==true)
            {
                ActiveView="Operation";
            }
            else
            {
                ActiveView="Map";
            }
        }
        // In PBEM games the save button is hidden whatever the branch above decided.
        if (Univers.univers.isPBEM==true)
        {
            SaveGame.gameObject.SetActive(false);
        }
    }
    public void SetLoadBtn()
    {
        // This only ever shows the load button; it never hides it when the file is missing.
        if (System.IO.File.Exists(Application.persistentDataPath + "/Data.dat")) 
        {
            LoadGame.gameObject.SetActive(true);
        }
    }
    void UpdateTuto()
    {
    }

    IEnumerator PreventFranticActionClic()
    {
        // Each call starts its own coroutine, so overlapping clicks each clear the flag 0.4 s
        // after their own start.
        ActionClicked = true;
        yield return new WaitForSeconds (0.4f);
        ActionClicked=false;
    }
    public void PreventActionSpamming()
    {
        StartCoroutine("PreventFranticActionClic");
    }

    private void Update()
    {
        // Any of the three keys calls NavigateBack. ReturnPressed is cleared on every frame in
        // which none of them goes down.
        if (Input.GetKeyDown("backspace") || Input.GetKeyDown("return")|| Input.GetKeyDown("escape"))
        {
            if (ReturnPressed==false)
            {
                ReturnPressed=true;
                NavigateBack();
                
            }
        }
        else
        {
            ReturnPressed=false;
        }
        if (Input.GetKeyDown("w"))
        {
            // The w key is passed straight to MenuManager.Windowing.
            MenuManager.menuManager.Windowing();
        }
    }

}
