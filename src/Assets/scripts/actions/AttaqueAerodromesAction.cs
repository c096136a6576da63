/*
 * Resolves an airfield attack for the active army. It uses the same guarded click sequence as the
 * other action buttons: sound, PreventActionSpamming, clearing the details, and setting the
 * illustration.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AttaqueAerodromes : MonoBehaviour
{
    public OperationStats operation;
    public ArmyStats ActiveArmy;
    public string txtResultatAction;
    public TextMeshProUGUI Description;
    public Button BtnBlitz;
    public Sprite ImageBlitz;
    public Image ImageAction;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        BtnBlitz.onClick.AddListener(Do);
        // These shared panel components overwrite the Inspector values when Start runs.
        Description = OperationPanelConfiguration.manager.ResultatActions;
        ImageAction = OperationPanelConfiguration.manager.illustration;
    }

    public void Do()
    {
        if(!NavigationManager.manager.ActionClicked)
        {
            SoundManager.manager.playSound(SoundManager.manager.plane);
            NavigationManager.manager.PreventActionSpamming();
            OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
            OperationPanelConfiguration.manager.Description.text="";
            ImageAction.sprite = ImageBlitz;
            // OperationStats does all the resolving, and its returned text replaces the result
            // panel.
            Description.text=operation.ResolveAttaqueAerodromes(ActiveArmy);

        }
    }

    public void PutName()
    {
        TxtBtn.text=I18n.DisplayText(nom);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
