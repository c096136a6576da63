using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class AARRecoDatas : MonoBehaviour
{
    public string Attaquant = "";
    public string Defenseur = "";
    public TextMeshProUGUI scoutName;
    public TextMeshProUGUI reconnedName;
    public TextMeshProUGUI title;

    public Image ImageBtnScout;
    public Image ImageBtnReconned;
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
