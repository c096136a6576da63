using UnityEngine;
using UnityEngine.UI;

public class WikiSetUp : MonoBehaviour
{
    public Button Btnwiki;
    public GameObject PanelWiki;
    // Start is called before the first frame update
    void Start()
    {
        Btnwiki.onClick.AddListener(openWiki);
    }

    void openWiki()
    {

        SoundManager.manager.playSound(SoundManager.manager.clic);
        PanelWiki.SetActive(true);

    }
    // Update is called once per frame
    void Update()
    {

    }
}
