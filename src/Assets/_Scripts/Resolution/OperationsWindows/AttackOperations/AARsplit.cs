using UnityEngine;
using TMPro;

public class AARsplit : MonoBehaviour
{
    public string Attaquant = "";
    public TextMeshProUGUI titre;
    public TextMeshProUGUI nomarmy;
    public UnityEngine.UI.Image ImgSplitMax;
    public UnityEngine.UI.Image ImgSplitMini;
    public UnityEngine.UI.Image ImgSplitMini2;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetupSprites(Sprite illustration)
    {
        ImgSplitMax.sprite = illustration;
        ImgSplitMini.sprite = illustration;
        ImgSplitMini2.sprite = illustration;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
