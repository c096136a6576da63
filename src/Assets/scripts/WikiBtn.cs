/*
 * Localized wiki entry button: clicking writes its description into the Description label and, if
 * it owns a DrawnCircle, makes that the only visible circle.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class WikiBtn : MonoBehaviour
{
    public Button BtnWiki;
    public TextMeshProUGUI Description;
    public string txtDescription;
    public GameObject DrawnCircle;
    [Header("WIKI BOUTONS AVEC TEXTES (Facultatif)")]
    [Space(10)]
    public TextMeshProUGUI NomBtn;
    public string txtNomBtn;
    // Start is called before the first frame update
    void Start()
    {
        BtnWiki.onClick.AddListener(DisplayWiki);
        // NomBtn is optional; without it no label is set.
        if (NomBtn != null)
        {
            NomBtn.text = I18n.DisplayText(txtNomBtn);
        }
    }

    void DisplayWiki()
    {

        Description.text = I18n.DisplayText(txtDescription);
        if (DrawnCircle != null)
        {

            // All circles are hidden before this one is shown; reversing the order would hide it
            // again if it carries the Drawncircle tag.
            foreach (GameObject BtnRouge in GameObject.FindGameObjectsWithTag("Drawncircle"))
            {

                BtnRouge.SetActive(false);
            }
            DrawnCircle.SetActive(true);




        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
