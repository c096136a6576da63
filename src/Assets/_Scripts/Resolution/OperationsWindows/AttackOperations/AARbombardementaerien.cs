/*
 * Fills an air-bombardment result panel for a single defender. setSprites copies the defender's
 * illustration and short name, swaps in German manpower, panzer and truck sprites plus the
 * Sturmovik aircraft sprite when the defender is "axe", and sets the skull and pin markers from
 * the defender's stats.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARbombardementaerien : MonoBehaviour
{

    public string NomDefenseur = "";
    public TextMeshProUGUI defenseurName;
    public TextMeshProUGUI title;

    public Image ImageBtnDefenseur;

    public ArmyStats Defenseur;

    [Space(10), Header("Mettre les bons sprites")]
    public Image ImageManpowerDroite;
    public Image ImagePanzerDroite;
    public Image ImageCamionDroite;
    public Image ImageAvion;


    [Space(10)]
    public Sprite ManpowerGerman;
    public Sprite PanzerGerman;
    public Sprite CamionGerman;

    public Sprite Sturmovik;

    [Space(10)]
    public GameObject DefenseurSkull;
    public GameObject Pin;

    public TextMeshProUGUI pertesmanpower;
    public TextMeshProUGUI pertespanzers;
    public TextMeshProUGUI pertescanons;
    public TextMeshProUGUI pertescamions;
    public TextMeshProUGUI pertecohesion;
    public TextMeshProUGUI perteavion;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    
    /// <summary>
    /// Defenseur and every referenced image and marker must be assigned before this is called.
    /// </summary>
    public void setSprites()
    {

        ImageBtnDefenseur.sprite = Defenseur.illustration;
        defenseurName.text = Defenseur.nomCourtCartouche;

        // Other sides keep the sprites set in the Inspector.
        if (Defenseur.side == "axe")
        {
            ImageManpowerDroite.sprite = ManpowerGerman;
            ImagePanzerDroite.sprite = PanzerGerman;
            ImageCamionDroite.sprite = CamionGerman;
            ImageAvion.sprite = Sturmovik;
        }

        // The skull appears when canons, panzers and manpower sum to zero or less, as with 0+0+0,
        // and is hidden otherwise.
        if (Defenseur.canons + Defenseur.panzers + Defenseur.manpower <= 0)
        {
            DefenseurSkull.SetActive(true);
        }
        else
        {
            DefenseurSkull.SetActive(false);
        }

        // The pin marker mirrors Defenseur.pinned.
        if (Defenseur.pinned)
        {
            Pin.SetActive(true);
        }
        else
        {
            Pin.SetActive(false);
        }
    }
}
