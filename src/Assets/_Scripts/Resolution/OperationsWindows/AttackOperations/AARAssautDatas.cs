/*
 * Holds the UI references and the two ArmyStats for an assault result panel. The caller fills
 * Attaquant and Defenseur, then calls setSprites, which puts German unit sprites in one column and
 * shows or hides each side's kessel and skull markers from those stats. The loss and progression
 * text fields are public targets that setSprites never writes.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARAssautDatas : MonoBehaviour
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
    public Image ImageCanonDroite;
    public Image ImagePanzerDroite;
    [Space(10)]
    public Image ImageManpowerGauche;
    public Image ImageCanonGauche;
    public Image ImagePanzerGauche;

    [Space(10)]
    public Sprite ManpowerGerman;
    public Sprite PanzerGerman;

    [Space(10)]
    public GameObject AttaquantSkull;
    public GameObject DefenseurSkull;
    public GameObject AttaquantKessel;
    public GameObject DefenseurKessel;

    [Space(10), Header("Mettre les bons scores de perte")]
    public TextMeshProUGUI attaquantPertesManpower;
    public TextMeshProUGUI attaquantPertesCanons;
    public TextMeshProUGUI attaquantPertesPanzers;
    public TextMeshProUGUI attaquantPertesCohesion;

    [Space(10)]
    public TextMeshProUGUI defenseurPertesManpower;
    public TextMeshProUGUI defenseurPertesCanons;
    public TextMeshProUGUI defenseurPertesPanzers;
    public TextMeshProUGUI defenseurPertesCohesion;
    [Space(10)]
    public TextMeshProUGUI progression;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Expects Attaquant, Defenseur and every referenced Image and GameObject to be assigned before
    /// it runs.
    /// </summary>
    public void setSprites()
    {
        // Only the manpower and panzer images change here, and the canon images keep their
        // Inspector sprites. When the attacker is "axe" the left column gets the German sprites,
        // otherwise the right one does, and the other column is left unchanged.
        if(Attaquant.side == "axe")
        {
            ImageManpowerGauche.sprite = ManpowerGerman;
            ImagePanzerGauche.sprite = PanzerGerman;
        }
        else
        {
            ImageManpowerDroite.sprite = ManpowerGerman;
            ImagePanzerDroite.sprite = PanzerGerman;
        }

        // Each marker is set both ways, so a reused panel never keeps a marker from an earlier
        // army.
        if(Attaquant.kessel)
        {
            AttaquantKessel.SetActive(true);
        }
        else
        {
            AttaquantKessel.SetActive(false);
        }

        // A side counts as wiped out when its canons, panzers and manpower sum to zero or less:
        // 0+0+0 shows the skull, 0+0+1 hides it.
        if (Attaquant.canons + Attaquant.panzers + Attaquant.manpower <= 0)
        {
            AttaquantSkull.SetActive(true);
        }
        else
        {
            AttaquantSkull.SetActive(false);
        }

        if (Defenseur.kessel)
        {
            DefenseurKessel.SetActive(true);
        }
        else
        {
            DefenseurKessel.SetActive(false);
        }

        if (Defenseur.canons + Defenseur.panzers + Defenseur.manpower <= 0)
        {
            DefenseurSkull.SetActive(true);
        }
        else
        {
            DefenseurSkull.SetActive(false);
        }


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
