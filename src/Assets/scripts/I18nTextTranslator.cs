using UnityEngine;

public class I18nTextTranslator : MonoBehaviour
{
    public string TextId;
    public TMPro.TextMeshProUGUI zoneTexte = null;
    public TMPro.TextMeshPro zoneTexteMonde = null;
    public bool isUI = true;

    // Start is called before the first frame update
    void Start()
    {
        AfficheTexte();
    }

    void Awake()
    {
        
    }


    void AfficheTexte()
    {
        if (isUI)
        {
            zoneTexte.text = I18n.Fields[TextId];
        }
        else
        {
            zoneTexteMonde.text = I18n.Fields[TextId];
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
