/*
 * Switches the mouse cursor to a clickable texture while it is over this object's collider, but
 * only when panel, menu and the settings panel are all hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class WorldBtnBasics : MonoBehaviour
{

    private CursorMode cursorMode;
    public Texture2D cursorClickable;


    public GameObject panel;
    public GameObject menu;

    void Start()
    {

    }

    void OnMouseOver()
    {
        if (panel.activeSelf == false && menu.activeSelf == false && NavigationManager.manager.PanelSettings.activeSelf == false)
        {
            // OnMouseOver runs every frame while hovered, so the cursor is reapplied once the
            // panels close; cursorMode keeps its default value.
            Cursor.SetCursor(cursorClickable, Vector2.zero, cursorMode);

        }
    }
    void OnMouseExit()
    {
        if (panel.activeSelf == false && menu.activeSelf == false && NavigationManager.manager.PanelSettings.activeSelf == false)
        {
            Cursor.SetCursor(null, Vector2.zero, cursorMode);
        }
    }
    void OnMouseDown()
    {

    }

    void Update()
    {

    }
}
