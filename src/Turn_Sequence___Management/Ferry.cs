/*
 * Drives the ferry action button. Start wires the button to Do and points the text and
 * illustration at the shared OperationPanelConfiguration panel. Do clears that panel and writes
 * the text returned by ActiveArmy.FerryUnit for Destination. PutName sets the button label through
 * I18n.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Ferry : MonoBehaviour
{

    public ArmyStats ActiveArmy;
    public string txtResultatAction;
    public TMPro.TextMeshProUGUI Description;
    public Button BtnFerry;
    public Sprite ImageFerry;
    public UnityEngine.UI.Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;
    public string Destination;

    // Start is called before the first frame update
    void Start()
    {
        BtnFerry.onClick.AddListener(Do);
        // These assignments replace whatever the inspector held, so Do always writes to the shared
        // panel.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // Ignored while ActionClicked is true, so extra clicks in that state do nothing.
        if (!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.horn);

            NavigationManager.manager.PreventActionSpamming();


            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();





            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageFerry;
            Description.text = ActiveArmy.FerryUnit(ActiveArmy, Destination);
        }
        
    }
    #region TEXTE

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }

    #endregion


    // Update is called once per frame
    void Update()
    {
        
    }
}
