/*
 * Lets a player pick one answer to an event and shows a tooltip for it. Clicking hides the
 * tooltip, plays a click and passes ChoiceValue to EventsManager. Hovering shows the tooltip
 * beside the mouse, shifted by the adjust fields, with InfobulleValue translated through I18n.
 * Moving the pointer away hides the tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
public class EventChoice: MonoBehaviour, IPointerExitHandler,IPointerEnterHandler
{
    public string ChoiceValue = "";
    public string InfobulleValue = "";
    public Button ChoiceBtn;
    public GameObject infobulle;
    public TextMeshProUGUI Description;
    public float ajustInfobulleX;
    public float ajustInfobulleY = 500;

    void Start()
    {
        ChoiceBtn.onClick.AddListener(() => ResolveEvent());

    }

    public void ResolveEvent()
    {
        infobulle.SetActive(false);
        SoundManager.manager.playSound(SoundManager.manager.clic);
        EventsManager.manager.ResolveEvent(ChoiceValue);
        
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // An empty InfobulleValue means this choice has no tooltip, so it is hidden rather than
        // shown blank.
        if (InfobulleValue != "") {
            infobulle.SetActive(true);
            infobulle.transform.position = new Vector2(Input.mousePosition.x+ajustInfobulleX,Input.mousePosition.y+ajustInfobulleY);
            Description.text = I18n.DisplayText(InfobulleValue);
        } else {
            infobulle.SetActive(false);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        infobulle.SetActive(false);
    }

    void Update() {

    }
}
