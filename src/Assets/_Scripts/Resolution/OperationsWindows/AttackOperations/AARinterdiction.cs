/*
 * Holds an interdiction result panel's loss texts and attacking aircraft image. Setup replaces
 * that image with the avion sprite only when the defender's side is "rus".
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARinterdiction : MonoBehaviour
{
    public string operation = "";

    public TextMeshProUGUI titre;

    public TextMeshProUGUI pertesavions;
    public TextMeshProUGUI pertescamions;

    public Image avionAttaquant;
    public Sprite avion;
    public ArmyStats Defenseur;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void Setup()
    {
        if(Defenseur.side == "rus")
        {
            avionAttaquant.sprite = avion;
        }
    }
}
