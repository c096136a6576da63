/*
 * A clickable scene object that opens the operation panel for one operation and dims that
 * operation's five condition icons while the pointer is over it. A click always plays the click
 * sound. The panel opens only if neither it, the menu nor the settings panel is showing. Opening
 * it sets the active view to "Operation", stores nom as the active operation and passes the
 * operation's stats to the panel configuration. Hovering sets the icons' alpha to opacityscore,
 * and leaving sets it back to 1.
 */
using UnityEngine;

public class OperationBtn : MonoBehaviour {
    /// <summary>
    /// Alpha given to the icons while hovered; 0.3 draws them at 30% opacity.
    /// </summary>
    public float opacityscore = 0.3f;
    public GameObject panel;
    public GameObject menu;
    public string nom;
    /// <summary>
    /// Supplies both the icons dimmed on hover and the stats sent to the panel.
    /// </summary>
    public OperationStats operation;


    // Start is called before the first frame update
    void Start() {
    }

    /// <summary>
    /// Unity only calls this for an object with a Collider, so the button needs one to react.
    /// </summary>
    void OnMouseDown() {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        // This guard keeps the panel from opening over another panel or the menu, so a click while
        // any of them is open only plays the sound.
        if (!panel.activeSelf && !menu.activeSelf && !NavigationManager.manager.PanelSettings.activeSelf) {
            panel.SetActive(true);
            NavigationManager.manager.ActiveView = "Operation";
            OperationPanelConfiguration.manager.ActiveOp = nom;
            OperationPanelConfiguration.manager.SetOperationPanel(operation);
        }
        // This check sits outside the guard, so tutorial step 0 advances even when the panel was
        // blocked.
        if (Univers.univers.Tutoriel) {
            Debug.Log(TutoManager.tuto.etapTuto);
            if (TutoManager.tuto.etapTuto == 0) {
                TutoManager.tuto.TutoNext();
            }

        }
    }

    void OnMouseOver() {
        // Each color is rebuilt from its own r, g and b, so only the alpha changes, for example
        // from 1 to 0.3.
        operation.iconeBoue.GetComponent<SpriteRenderer>().color = new Color(operation.iconeBoue.GetComponent<SpriteRenderer>().color.r, operation.iconeBoue.GetComponent<SpriteRenderer>().color.g, operation.iconeBoue.GetComponent<SpriteRenderer>().color.b, opacityscore);
        operation.iconePluie.GetComponent<SpriteRenderer>().color = new Color(operation.iconePluie.GetComponent<SpriteRenderer>().color.r, operation.iconePluie.GetComponent<SpriteRenderer>().color.g, operation.iconePluie.GetComponent<SpriteRenderer>().color.b, opacityscore);
        operation.iconeNeige.GetComponent<SpriteRenderer>().color = new Color(operation.iconeNeige.GetComponent<SpriteRenderer>().color.r, operation.iconeNeige.GetComponent<SpriteRenderer>().color.g, operation.iconeNeige.GetComponent<SpriteRenderer>().color.b, opacityscore);
        operation.iconeHot.GetComponent<SpriteRenderer>().color = new Color(operation.iconeHot.GetComponent<SpriteRenderer>().color.r, operation.iconeHot.GetComponent<SpriteRenderer>().color.g, operation.iconeHot.GetComponent<SpriteRenderer>().color.b, opacityscore);
        operation.iconeExtremCold.GetComponent<SpriteRenderer>().color = new Color(operation.iconeExtremCold.GetComponent<SpriteRenderer>().color.r, operation.iconeExtremCold.GetComponent<SpriteRenderer>().color.g, operation.iconeExtremCold.GetComponent<SpriteRenderer>().color.b, opacityscore);
    }

    /// <summary>
    /// Sets alpha to a fixed 1 rather than to what it was before the hover.
    /// </summary>
    void OnMouseExit() {
        operation.iconeBoue.GetComponent<SpriteRenderer>().color = new Color(operation.iconeBoue.GetComponent<SpriteRenderer>().color.r, operation.iconeBoue.GetComponent<SpriteRenderer>().color.g, operation.iconeBoue.GetComponent<SpriteRenderer>().color.b, 1);
        operation.iconePluie.GetComponent<SpriteRenderer>().color = new Color(operation.iconePluie.GetComponent<SpriteRenderer>().color.r, operation.iconePluie.GetComponent<SpriteRenderer>().color.g, operation.iconePluie.GetComponent<SpriteRenderer>().color.b, 1);
        operation.iconeNeige.GetComponent<SpriteRenderer>().color = new Color(operation.iconeNeige.GetComponent<SpriteRenderer>().color.r, operation.iconeNeige.GetComponent<SpriteRenderer>().color.g, operation.iconeNeige.GetComponent<SpriteRenderer>().color.b, 1);
        operation.iconeHot.GetComponent<SpriteRenderer>().color = new Color(operation.iconeHot.GetComponent<SpriteRenderer>().color.r, operation.iconeHot.GetComponent<SpriteRenderer>().color.g, operation.iconeHot.GetComponent<SpriteRenderer>().color.b, 1);
        operation.iconeExtremCold.GetComponent<SpriteRenderer>().color = new Color(operation.iconeExtremCold.GetComponent<SpriteRenderer>().color.r, operation.iconeExtremCold.GetComponent<SpriteRenderer>().color.g, operation.iconeExtremCold.GetComponent<SpriteRenderer>().color.b, 1);
    }

    // Update is called once per frame
    void Update() {

    }
}
