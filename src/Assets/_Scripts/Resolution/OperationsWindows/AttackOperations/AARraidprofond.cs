using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARraidprofond : MonoBehaviour
{
    public string Attaquant = "";
    public TextMeshProUGUI attaquantName;
    public TextMeshProUGUI title;

    public Image ImageBtnAttaquant;

    public TextMeshProUGUI progression;

    // Start is called before the first frame update
    void Start()
    {
        
    }
}
