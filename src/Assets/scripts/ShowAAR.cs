/*
 * A button for one after-action report: clicking it clears the shared operation panel's traits and
 * description and shows its reload panel, then fills this component's image, title and text fields
 * with the report's inspector values.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ShowAAR : MonoBehaviour
{
    //zone des boutons pour AAR
    public int AARnumber;
    public Sprite AARImage;
    public string AARTitre;
    public string AARTexte;
    public Image SupportImage;
    public TextMeshProUGUI Titre;
    public TextMeshProUGUI Description;
    public Button DisplayBtn;
    public TextMeshProUGUI BtnLabel;
    
    void Start()
    {
        DisplayBtn.onClick.AddListener(DisplayAAR);

    }
    public void DisplayAAR()
    {

        OperationPanelConfiguration.manager.ToggleOffTraitsOperations();
        OperationPanelConfiguration.manager.Description.text = "";
        OperationPanelConfiguration.manager.ReloadinfosOpe.SetActive(true);
        SupportImage.sprite = AARImage;
        Titre.text = AARTitre;
        Description.text = AARTexte;
    }
    void Update()
    {

    }


}
