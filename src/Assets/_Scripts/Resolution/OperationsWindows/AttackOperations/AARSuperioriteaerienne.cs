using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class AARSuperioriteaerienne : MonoBehaviour
{
    public string operation = "";
    public TextMeshProUGUI pertesAxes;
    public TextMeshProUGUI pertesRus;
    public TextMeshProUGUI Titre;
    public TextMeshProUGUI EtatSupAerienne;
    public ArmyStats Defenseur;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
