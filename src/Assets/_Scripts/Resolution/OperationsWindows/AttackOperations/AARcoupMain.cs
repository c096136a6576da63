/*
 * Holds UI references for a coup-de-main result panel. SetupSprites needs Attaquant assigned, and
 * swaps the truck image to CamionRusskof only when the attacker's side is "axe", leaving it
 * unchanged otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class AARcoupMain : MonoBehaviour
{
    public TextMeshProUGUI attaquantName;
    public TextMeshProUGUI defenseurName;
    public TextMeshProUGUI title;

    public Image ImageBtnAttaquant;
    public Image ImageBtnDefenseur;

    public ArmyStats Attaquant;
    public ArmyStats Defenseur;

    public Sprite CamionRusskof;

    public Image ImgCamion;

    public TextMeshProUGUI txtCamions;
    public TextMeshProUGUI txtCohesion;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void SetupSprites()
    {
        if(Attaquant.side == "axe")
        {
            ImgCamion.sprite = CamionRusskof;
            
        }
    }
}
