/*
 * Fills a bombardment result panel from two ArmyStats. setSprites copies each army's illustration
 * and short name into the buttons, and for an "axe" defender puts German manpower, panzer and
 * truck sprites in the right column.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARbombardement: MonoBehaviour
{

    public TextMeshProUGUI attaquantName;
    public TextMeshProUGUI defenseurName;
    public TextMeshProUGUI title;

    public Image ImageBtnAttaquant;
    public Image ImageBtnDefenseur;

    public ArmyStats Attaquant;
    public ArmyStats Defenseur;

    [Space(10), Header("Mettre les bons sprites")]
    public Image ImageManpowerDroite;
    public Image ImagePanzerDroite;
    public Image ImageCamionDroite;


    [Space(10)]
    public Sprite ManpowerGerman;
    public Sprite PanzerGerman;
    public Sprite CamionGerman;

    [Space(10)]
    public GameObject DefenseurSkull;

    public TextMeshProUGUI pertesmanpower;
    public TextMeshProUGUI pertespanzers;
    public TextMeshProUGUI pertescanons;
    public TextMeshProUGUI pertescamions;
    public TextMeshProUGUI pertecohesion;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void setSprites()
    {

        ImageBtnAttaquant.sprite = Attaquant.illustration;
        ImageBtnDefenseur.sprite = Defenseur.illustration;
        attaquantName.text = Attaquant.nomCourtCartouche; 
        defenseurName.text = Defenseur.nomCourtCartouche;

        // Only an "axe" defender changes these sprites; any other side keeps the Inspector ones.
        if (Defenseur.side == "axe")
        {
            ImageManpowerDroite.sprite = ManpowerGerman;
            ImagePanzerDroite.sprite = PanzerGerman;
            ImageCamionDroite.sprite = CamionGerman;
        }

        // Shown when canons, panzers and manpower sum to zero or less, as with 0+0+0; otherwise
        // the skull's active state is left as it was.
        if (Defenseur.canons + Defenseur.panzers + Defenseur.manpower <= 0)
        {
            DefenseurSkull.SetActive(true);
        }

    }
}
