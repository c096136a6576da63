/*
 * Runs the play-by-email menu. Start makes sure a PBEM folder exists under persistentDataPath; the
 * buttons then switch on and off as the player either types a name for a new game or lists the
 * saved games as buttons. The chosen name is stored on Univers.univers.PBEMsaveName, bare while
 * typing and with ".dat" added once the player goes on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using System.IO;
using TMPro;


public class PBEMManager: MonoBehaviour
{
    /// <summary>
    /// Start sets this to the instance that last ran it, so other scripts reach this object through
    /// the static field.
    /// </summary>
    public static PBEMManager manager;
    public GameObject PBEMPanel;
    public GameObject PanelScenario;
    public GameObject PrefabLoadGameBtn;
    
    public Button CreatePBEM;
    public Button LoadPBEM;
    public Button BackMenu;
    public Button GoOn;
    public Button OpenFolder;
    public TMP_InputField GameNameInputField;
    public TextMeshProUGUI GameName;
    public TextMeshProUGUI PBEMtext;
    public TMP_InputField lInputField;


    // Start is called before the first frame update
    void Start()
    {
        manager = this;
        if (false == Directory.Exists(Application.persistentDataPath + "/PBEM"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/PBEM");
        }

        GameNameInputField.onValueChanged.AddListener(delegate {
            ValueChangeCheck();
            });
        CreatePBEM.onClick.AddListener(SetPBEM);
        GoOn.onClick.AddListener(GoToScenarioSelection);
        LoadPBEM.onClick.AddListener(DisplaySavedPBEM);
        BackMenu.onClick.AddListener(EscapeToMenu);
        OpenFolder.onClick.AddListener(OpenPBEMFolder);
    }

        public void ValueChangeCheck()
    {
        Univers.univers.PBEMsaveName = GameName.text;
        // An empty name leaves the continue button as it is; the first non-empty text reveals it.
        if(GameName.text != "")
        {
            GoOn.gameObject.SetActive(true);
        }
    }

    public void SetPBEM()
    {
        BackMenu.gameObject.SetActive(false);
        GameNameInputField.gameObject.SetActive(true);
        GoOn.gameObject.SetActive(false);
        CreatePBEM.gameObject.SetActive(false);
        LoadPBEM.gameObject.SetActive(false);

        // Objects tagged FileToClean are destroyed when a new game starts, and focus moves to
        // lInputField so typing can begin at once.
        GameObject[] FilesToClean = GameObject.FindGameObjectsWithTag("FileToClean");
        lInputField.Select();
        lInputField.ActivateInputField();
        foreach (GameObject g in FilesToClean)
        {
            Destroy(g);
        }
    }

    public void GoToScenarioSelection()
    {
        BackMenu.gameObject.SetActive(false);
        // The ".dat" suffix is added only here; while the player types, ValueChangeCheck stores
        // the bare name.
        Univers.univers.PBEMsaveName = GameName.text + ".dat";
        PBEMPanel.SetActive(false);
    }

    public void DisplaySavedPBEM()
    {
        BackMenu.gameObject.SetActive(false);
        PBEMtext.text = "";
        string filePath = Application.persistentDataPath + "/PBEM";
        // Buttons go top down, 70 units apart from y 285. File 1 sits at (0,285) and file 10 at
        // (0,-345). File 11 starts a second column at (500,285) and file 21 a third at (-600,285).
        // From file 31 on, the third column keeps going down.
        int hauteurYPos = 285;
        int PosImgX = 0;
        int count = 0;
        string[] fileArray = Directory.GetFiles(filePath);
        foreach(string oFile in fileArray)
        {
            count++;
            GameObject CreatedSaveBtn = Instantiate(PrefabLoadGameBtn, new Vector3(0, 0, 0), Quaternion.identity);
            CreatedSaveBtn.transform.SetParent(PBEMPanel.transform);
            CreatedSaveBtn.GetComponent<RectTransform>().localPosition = new Vector3(PosImgX, hauteurYPos, 0);
            CreatedSaveBtn.GetComponent<LoadPBEMsaveBtn>().SaveName = Path.GetFileName(oFile);
            CreatedSaveBtn.GetComponent<LoadPBEMsaveBtn>().CreateBtn();
            hauteurYPos -= 70;
            if(count == 10)
            {
                PosImgX = 500;
                hauteurYPos = 285;
            }
            if(count == 20)
            {
                PosImgX = -600;
                hauteurYPos = 285;
            }
        }
        // With no saves, the message is followed by the folder path, the folder is opened through
        // the shell, and the back button comes back.
        if(count == 0)
        {
            PBEMtext.text = I18n.DisplayText("PBEMnoSAVE") + filePath;
            Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
            BackMenu.gameObject.SetActive(true);
        }
        CreatePBEM.gameObject.SetActive(false);
        LoadPBEM.gameObject.SetActive(false);
    }

    public void OpenPBEMFolder()
    {
        string folder = Application.persistentDataPath + "/PBEM/";
        folder.Replace(@"/", @"\");
        Process.Start(new ProcessStartInfo(folder) { UseShellExecute = true });
    }

    public void EscapeToMenu()
    {
        // Reloading the active scene returns the menu's panels and buttons to their starting
        // state.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
