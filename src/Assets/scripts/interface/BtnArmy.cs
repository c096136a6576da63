/*
 * Builds the map button for one army. setButton copies the army's name and stats into the button
 * and fades its background by how much of its equipment remains. It also switches each status icon
 * on or off from the army's flags, shrinks the icons once on narrow screens and scales the button
 * by army size. Clicking the button calls the panel manager's ShowArmyDetails with the stored
 * name, so setButton has to run before a click for the details to match this army.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;

public class BtnArmy : MonoBehaviour
{
    public GameObject Army;
    public ArmyStats statsArmee;

    [Space(10)]
    public Sprite infGer;
    public Sprite infRoum;
    public Sprite infIt;
    public Sprite infRus;
    public Sprite infFin;

    [Space(10)]
    public Sprite mechaIt;
    public Sprite mechaGer;
    public Sprite mechaHun;
    public Sprite mechaRus;
    public Sprite mechait;

    [Space(10)]
    public Sprite panzerGer;
    public Sprite panzerRus;

    [Space(10)]
    public Sprite cavRus;

    [Header("Aspect du Bouton")]
    [Space(10)]
    public TextMeshProUGUI armyName;
    public string nom;
    public Button ThisButton;
    public Image ImageBtn;

    [Header("Affichages de combat")]
    [Space(10)]
    public GameObject Flash;
    public GameObject Coeur;
    public GameObject Scooted;
    public GameObject Reserve;
    public GameObject Destroyed;
    public GameObject Kessel;
    public GameObject Pinned;
    public GameObject Entrenched;
    public GameObject LostCommunication;
    public GameObject Exhausted;
    public GameObject Herisson;
    public GameObject DefenseProfonde;
    public GameObject NoMun;
    public GameObject NoOil;

    public bool resizedYetIcones=false;

    // Start is called before the first frame update
    void Start()
    {
        // The click handler is attached once here; the name it passes on is filled in by
        // setButton.
        ThisButton.onClick.AddListener(showUnit);
    }

    public void showUnit()
    {
        // Details are looked up by nom, which holds army.nom once setButton has run.
        OperationPanelConfiguration.manager.ShowArmyDetails(nom);
        UpdateTuto();
    }

    public void setButton(ArmyStats army)
    {
        nom = army.nom;
        // The label shows nomCourtCartouche, while nom is kept for the details lookup.
        armyName.text = army.nomCourtCartouche;
        statsArmee = army;
        // Totals are summed as ints, then divided as floats. For example, manpower 300 of 600,
        // canons 50 of 200 and panzers 0 of 200 give 350/1000 = 0.35, so alpha lands at 0.25. A
        // zero maximum yields NaN or Infinity, which fails every comparison and leaves full
        // opacity.
        int maxMatos = ((((army.manpowerMax + army.canonsMax) + army.panzersMax)));
        int currentMat = (((army.manpower + army.canons) + army.panzers));
        float pourcentageMatos = (float)currentMat/(float)maxMatos;
        Color newColor = ThisButton.image.color;

        if(pourcentageMatos<0.25)
        {
            newColor.a=0.15f;
        }
        else if(pourcentageMatos<0.5)
        {
            newColor.a=0.25f;
        }
        else if(pourcentageMatos<0.75)
        {
            newColor.a=0.5f;
        }
        else
        {
            newColor.a=1f;
        }

        // Only the alpha changes; the button's RGB colour is kept.
        ThisButton.image.color=newColor;
        if (army.reconnu == true)
        {
            Scooted.SetActive(true);
        }
        else
        {
            Scooted.SetActive(false);
        }
        if (army.reserve == true)
        {
            Reserve.SetActive(true);
        }
        else
        {
            Reserve.SetActive(false);
        }
        // Destroyed shows when the three current totals sum to zero or less, independent of the
        // opacity band.
        if ((((army.panzers + army.canons) + army.manpower) <= 0))
        {
            Destroyed.SetActive(true);
        }
        else
        {
            Destroyed.SetActive(false);
        }
        if (army.kessel == true)
        {
            Kessel.SetActive(true);
        }
        else
        {
            Kessel.SetActive(false);
        }
        if (army.pinned == true)
        {
            Pinned.SetActive(true);
        }
        else
        {
            Pinned.SetActive(false);
        }
        // Hérisson has priority: when both it and retranchement are set, only the Herisson icon
        // shows.
        if (army.herisson == true)
        {
            Herisson.SetActive(true);
            Entrenched.SetActive(false);
        }
        else if (army.retranchement == true)
        {
            Entrenched.SetActive(true);
            Herisson.SetActive(false);
        }
        else
        {
            Entrenched.SetActive(false);
            Herisson.SetActive(false);
        }
        if (army.defenseProfondeur == true)
        {
            DefenseProfonde.SetActive(true);
        }
        else
        {
            DefenseProfonde.SetActive(false);
        }
        
        // Lost communication is flagged only for armies of the player's camp, as given by
        // Univers.univers.campJoueur.
        if (army.cohesion <= 0 && army.side == Univers.univers.campJoueur)
        {
            LostCommunication.SetActive(true);
        }
        else
        {
            LostCommunication.SetActive(false);
        }
        // The exhausted icon appears from fatigue 20 upward.
        if(army.fatigue >= 20)
        {
            Exhausted.SetActive(true);
        }
        else
        {
            Exhausted.SetActive(false);
        }

        // Fuel only matters for panzer and mech types. For those, the warning appears when fuel is
        // zero or below and the army belongs to the player's camp.
        if(army.type=="panzer" || army.type=="mech")
        {
            if(army.ravitaillementEssence<=0)
            {
                if(army.side != Univers.univers.campJoueur)
                {
                    NoOil.SetActive(false);
                }
                else
                {
                    NoOil.SetActive(true);
                }
            }
            else
            {
                NoOil.SetActive(false);
            }
        }
        else
        {
            NoOil.SetActive(false);
        }
        // Ammunition uses an exact zero test, so only a value of 0 lights NoMun, and again only
        // for the player's camp.
        if(army.ravitaillementMunitions==0)
        {
            if(army.side != Univers.univers.campJoueur)
            {
                NoMun.SetActive(false);
            }
            else
            {
                NoMun.SetActive(true);
            }
        }
        else
        {
            NoMun.SetActive(false);
        }



        // Icon sizes are multiplied from their current sizeDelta, so repeated calls would keep
        // shrinking them; resizedYetIcones limits this to the first setButton call per button. A
        // width of 1000 gives 0.6, 1300 gives 0.7 and 1600 gives 0.85; above 1620 nothing changes.
        if(Screen.width<=1620 && !resizedYetIcones)
        {
            resizedYetIcones=true;
            float scaleFact=0.85f;
            if(Screen.width<=1050)
            {
                scaleFact=0.6f;
            }
            else if(Screen.width<=1366)
            {
                scaleFact = 0.7f;
            }
            // Each two-argument Vector3 is converted to the Vector2 sizeDelta, dropping its zero
            // z.
            Flash.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Flash.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Flash.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Coeur.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Coeur.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Coeur.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Scooted.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Scooted.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Scooted.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Reserve.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Reserve.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Reserve.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Destroyed.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Destroyed.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Destroyed.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Kessel.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Kessel.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Kessel.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Pinned.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Pinned.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Pinned.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Entrenched.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Entrenched.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Entrenched.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            LostCommunication.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(LostCommunication.GetComponent<RectTransform>().sizeDelta.x*scaleFact,LostCommunication.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Exhausted.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Exhausted.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Exhausted.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            Herisson.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(Herisson.GetComponent<RectTransform>().sizeDelta.x*scaleFact,Herisson.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
            DefenseProfonde.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector3(DefenseProfonde.GetComponent<RectTransform>().sizeDelta.x*scaleFact,DefenseProfonde.GetComponent<RectTransform>().sizeDelta.y*scaleFact);
        }

       

        // Scale follows army size: 1 or less gives 0.65, 2 gives 0.8 and anything larger gives
        // 0.9, with z set to 0.
        if(army.size<=1)
        {
            ThisButton.transform.localScale = new Vector3(0.65f,0.65f,0);
        }
        else if(army.size<=2)
        {
            ThisButton.transform.localScale = new Vector3(0.8f,0.8f,0);
        }
        else
        {
            ThisButton.transform.localScale = new Vector3(0.9f,0.9f,0);
        }
    }

    private void UpdateTuto()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
