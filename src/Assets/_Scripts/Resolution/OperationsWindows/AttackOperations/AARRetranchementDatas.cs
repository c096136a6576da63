using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARRetranchementDatas : MonoBehaviour
{
    public string Attaquant = "";
    public TextMeshProUGUI armyName;
    public TextMeshProUGUI title;
    public Image ImageBtn;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
