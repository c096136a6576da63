/*
 * Fills an air-resupply result panel. SetUp copies the attacker's nom into AttaquantFullName and
 * uses the avionRus sprite for the aircraft image whenever the attacker's side is not "axe".
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARravitaillementaerien : MonoBehaviour
{
    public string AttaquantFullName = "";
    public TextMeshProUGUI armyName;
    public TextMeshProUGUI title;
    public Image ImageBtn;

    public ArmyStats Attaquant;

    public TextMeshProUGUI pertesavions;

    public Image imgAvion;
    public Sprite avionRus;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetUp()
    {
        AttaquantFullName = Attaquant.nom;

        if(Attaquant.side != "axe")
        {   
            imgAvion.sprite = avionRus;
        }
    }
}
