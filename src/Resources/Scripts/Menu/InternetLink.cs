using UnityEngine;
using UnityEngine.UI;

public class InternetLink : MonoBehaviour
{
    public Button Btn;
    public string link;
    // Start is called before the first frame update
    void Start()
    {
        Btn.onClick.AddListener(OpenLink);
    }

    void OpenLink()
    {
        Application.OpenURL(link);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
