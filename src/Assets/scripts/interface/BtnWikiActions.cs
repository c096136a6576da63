/*
 * Clicking the help button fills the shared help panel with the translated title and text for this
 * action and shows its illustration. The panel's components and the help content are both set in
 * the Inspector.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;

public class BtnWikiActions : MonoBehaviour
{
    [Header("WIKI Actions")]
    [Space(10)]
    public Button BtnWiki;
    public TextMeshProUGUI Nombutton;
    public TextMeshProUGUI TitreAide;
    public TextMeshProUGUI TexteAide;
    public Image illustration;

    [Header("Help Content")]
    [Space(10)]
    public string txttitre;
    public string txtaide;
    public string txtbtn;
    public Sprite imageAction;

    // Start is called before the first frame update
    void Start()
    {
        BtnWiki.onClick.AddListener(DisplayHelp);
    }

    void DisplayHelp()
    {
        // txttitre and txtaide are I18n keys, not display text.
        TitreAide.text=I18n.DisplayText(txttitre);
        TexteAide.text=I18n.DisplayText(txtaide);
        illustration.sprite = imageAction;
    }
}
