/*
 * Shows a localized tooltip near the pointer while it hovers this UI element and hides it on exit.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class UIBtnsInfobulle : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
    public GameObject infobulle;
    public TextMeshProUGUI Description;
    /// <summary>
    /// An empty key means no tooltip: entering then hides the shared tooltip object instead of
    /// showing it.
    /// </summary>
    public string InfobulleValue = "";
    public float ajustInfobulleX;
    public float ajustInfobulleY = 500;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if(InfobulleValue != "")
        {
            infobulle.SetActive(true);
            // Placed at the pointer's screen position shifted by the two adjustments, 0 on X and
            // 500 on Y unless set in the inspector.
            infobulle.transform.position = new Vector2(Input.mousePosition.x + ajustInfobulleX, Input.mousePosition.y + ajustInfobulleY);
            Description.text = I18n.DisplayText(InfobulleValue);
        }
        else
        {
            infobulle.SetActive(false);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        infobulle.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
