/*
 * Fills the shared operations info panel when its button is clicked. It sets a tinted, translated
 * title, translated body text and an illustration, and clears the action result line.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class InfoPannelOperations : MonoBehaviour
{
    public Button ThisButton;

    public TextMeshProUGUI titre;
    public TextMeshProUGUI info;
    public TextMeshProUGUI txtresaction;

    public string txttitre, txtinfo;

    public Image Illustration;

    public Sprite IllsutrationSprite;

    // Start is called before the first frame update
    void Start()
    {
        ThisButton.onClick.AddListener(showInfo);
    }

    void showInfo()
    {
        // The title is wrapped in a TextMeshPro color tag; only the title is tinted.
        titre.text = "<color=#CEE3FF>" + I18n.DisplayText(txttitre)  + "</color>";
        info.text = I18n.DisplayText(txtinfo);
        txtresaction.text = "";

        Illustration.sprite = IllsutrationSprite;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
