using UnityEngine;
using TMPro;

public class AARattaqueaerodromes : MonoBehaviour
{
    public TextMeshProUGUI titre;

    public TextMeshProUGUI stukas;
    public TextMeshProUGUI sturmoviks;

    public string operation;
    public string defenseur;

    // Start is called before the first frame update
    void Start()
    {
        
    }
}
