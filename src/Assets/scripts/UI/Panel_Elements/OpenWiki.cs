/*
 * Button that opens the wiki actions panel when clicked, with a label that PutName fills from
 * nom's translated text.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class OpenWiki : MonoBehaviour {
    public Button BtnWiki;
    public TextMeshProUGUI TxtBtn;
    public string nom;

    // Start is called before the first frame update
    void Start()
    {
        // The listener is added in Start, so the button does nothing before Start runs.
        BtnWiki.onClick.AddListener(DisplayWiki);
    }

    private void DisplayWiki(){
        NavigationManager.manager.PanelWikiActions.SetActive(true);
    }

    public void PutName(){
        TxtBtn.text = I18n.DisplayText(nom);
    }
}
