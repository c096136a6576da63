/*
 * Loads a named PBEM save when its button is clicked, closes the PBEM and scenario panels, and
 * marks the game as PBEM under that save name. CreateBtn labels the button and needs SaveName set
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LoadPBEMsaveBtn: MonoBehaviour
{
    public Button ThisPBEM;
    public TextMeshProUGUI BtnName;
    public string SaveName;


    // Start is called before the first frame update
    void Start()
    {
        ThisPBEM.onClick.AddListener(LoadPBEM);
    }

    public void CreateBtn()
    {
        BtnName.text = "Load " + SaveName; 
    }

    public void LoadPBEM()
    {
        string path = "/PBEM/" + SaveName;
        SaveGameSystem.saveSystem.LoadData(path);
        PBEMManager.manager.PBEMPanel.SetActive(false);
        
        // campJoueur, as it stands after LoadData, picks which hotseat panel shows. Any value
        // other than "axe" shows the rus one.
        if (Univers.univers.campJoueur == "axe")
        {
            NextTurn.nexturn.HotseatAxe.SetActive(true);
            NextTurn.nexturn.HotseatRus.SetActive(false);
        }

        else 
        {
            NextTurn.nexturn.HotseatRus.SetActive(true);
            NextTurn.nexturn.HotseatAxe.SetActive(false);
        }

        PBEMManager.manager.PanelScenario.SetActive(false);

        Univers.univers.isPBEM = true;
        Univers.univers.PBEMsaveName = SaveName;
    }
}
