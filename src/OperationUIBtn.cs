/*
 * Drives one operation button in a list. SetUpBtn fills it with an operation, a side and a
 * translated label. A click then stores that side's army group name as the active operation on the
 * shared OperationPanelConfiguration manager and opens the panel for that operation.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class OperationUIBtn : MonoBehaviour
{
    public Button ThisButton;
    public TextMeshProUGUI nomBtn;
    public OperationStats operation;
    public Sprite AxeSprite, RusSprite;
    public Image SideSprite;
    public string opeSide;

    // Start is called before the first frame update
    void Start()
    {
        ThisButton.onClick.AddListener(showOpe);
    }

    public void showOpe()
    {
        // Any side other than "axe" is treated as the Russian side, both here and in SetUpBtn.
        if(opeSide == "axe")
            OperationPanelConfiguration.manager.ActiveOp = operation.GAaxe.nom;
        else
            OperationPanelConfiguration.manager.ActiveOp = operation.GArus.nom;
        OperationPanelConfiguration.manager.SetOperationPanel(operation);
    }

    public void SetUpBtn(string side, OperationStats Ope, string nom)
    {
        operation = Ope;
        opeSide = side; 
        nomBtn.text = I18n.DisplayText(nom);
        if(side == "axe")
            SideSprite.sprite = AxeSprite;
        else SideSprite.sprite = RusSprite;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
