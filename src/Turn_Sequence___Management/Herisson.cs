/*
 * Drives the Herisson action button. Start wires the button to Do and points the text and
 * illustration at the shared OperationPanelConfiguration panel. Do plays the shovel sound, clears
 * the panel, shows ImageHerisson and writes the text returned by ActiveArmy.ResolveHerisson for
 * operation.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Herisson : MonoBehaviour
{

    public ArmyStats ActiveArmy;
    public OperationStats operation;
    public string txtResultatAction;
    public TMPro.TextMeshProUGUI Description;
    public Button BtnHerisson;
    public Sprite ImageHerisson;
    public UnityEngine.UI.Image ImageAction;
    public TextMeshProUGUI TxtBtn;

    public string nom;
    // Start is called before the first frame update
    void Start()
    {
        BtnHerisson.onClick.AddListener(Do);
        // Overrides the inspector references so results always appear on the shared panel.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        // Ignored while ActionClicked is true, so repeated clicks in that state do nothing.
        if (!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.showel);

            NavigationManager.manager.PreventActionSpamming();


            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();





            OperationPanelConfiguration.manager.Description.text = "";
            ImageAction.sprite = ImageHerisson;
            Description.text = ActiveArmy.ResolveHerisson(ActiveArmy, operation);
        }
       
    }
    #region TEXTE

    public void PutName()
    {
        TxtBtn.text = I18n.DisplayText(nom);
    }

    #endregion
}
