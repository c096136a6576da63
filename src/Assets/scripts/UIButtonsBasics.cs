/*
 * Switches the mouse cursor to a clickable texture while the pointer is over an interactable
 * button and back to the default on exit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIButtonsBasics : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    private CursorMode cursorMode = CursorMode.Auto;
    public Texture2D cursorClickable;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Requires a Button on this GameObject; the cursor hotspot is the texture's top-left
        // corner.
        if (this.gameObject.GetComponent<UnityEngine.UI.Button>().interactable == true)
        {
            Cursor.SetCursor(cursorClickable, Vector2.zero, cursorMode);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Cursor.SetCursor(null, Vector2.zero, cursorMode);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
