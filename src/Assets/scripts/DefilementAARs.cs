/*
 * Scrolls a list of report buttons built from the operation's matching title, image and text
 * lists. The up and down buttons move a start index, kept within the list bounds, and each move
 * rebuilds the list. The rebuild destroys objects tagged IconesToClean, then makes a button for
 * every entry from the start index on. Each button is given the shared illustration, title and
 * result text.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
public class DefilementAARs : MonoBehaviour {
    /// <summary>
    /// Index of the first entry shown; 0 shows the whole list.
    /// </summary>
    private int increment;
    public Button BtnUp;
    public Button BtnDown;
    public OperationStats operation;
    void Start () {
        BtnUp.onClick.AddListener(() => AARup());
        BtnDown.onClick.AddListener(() => AARdown());
    }
    public void AARup () {
        increment -= 1;
        if (increment < 0) {
            increment = 0;
        }
        Generate();
    }
    public void AARdown () {
        increment += 1;
        // With an empty list the bound is -1, so increment becomes -1, and Generate shows nothing
        // because its count check skips the loop.
        if (increment > (operation.ListeTitresACtionsIa.Count - 1)) {
            increment = operation.ListeTitresACtionsIa.Count - 1;
        }
        Generate();
    }
    public void Generate () {
        // Removes the buttons from the last rebuild; this object is spared even if it carries the
        // same tag.
        foreach (GameObject _go in GameObject.FindGameObjectsWithTag("IconesToClean")) {
            if (_go != this.gameObject) {
                Destroy(_go);
            }
        }
        int _number = 0;
        // Written as =-, this sets -55, the y of the first button. Each later button sits 42
        // lower. Example: with increment 2 and five entries, entries 2, 3 and 4 go at -55, -97 and
        // -139.
        int _height =- 55;
        if (operation.ListeTitresACtionsIa.Count > 0) {
            foreach (string _s in operation.ListeTitresACtionsIa) {
                if (_number >= increment) {
                    GameObject _obj = (GameObject)Instantiate(OperationPanelConfiguration.manager.BtnAAR, new Vector3(0, 0, 0), Quaternion.identity);
                    _obj.transform.SetParent(OperationPanelConfiguration.manager.Panel.transform);
                    _obj.GetComponent<RectTransform>().localPosition = new Vector3(250, _height, 0);
                    // The three lists are read at the same index, so they must have the same
                    // length and order.
                    _obj.GetComponent<ShowAAR>().BtnLabel.text = operation.ListeTitresACtionsIa[_number];
                    _obj.GetComponent<ShowAAR>().AARImage = operation.ListeImagesActionsIa[_number];
                    _obj.GetComponent<ShowAAR>().AARTitre = operation.ListeTitresACtionsIa[_number];
                    _obj.GetComponent<ShowAAR>().AARTexte = operation.ListeTexteActionsIa[_number];
                    _obj.GetComponent<ShowAAR>().SupportImage = OperationPanelConfiguration.manager.illustration;
                    _obj.GetComponent<ShowAAR>().Titre = OperationPanelConfiguration.manager.Titre;
                    _obj.GetComponent<ShowAAR>().Description = OperationPanelConfiguration.manager.ResultatActions;
                    _height -= 42;
                }
                _number += 1;
            }
        }
    }
    void Update () {
    }
}
