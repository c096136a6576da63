/*
 * On pointer press, plays the click sound and shows the fade panel before asking NextTurn to
 * change the turn.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class NextturnClicked : MonoBehaviour, IPointerDownHandler {
    public GameObject panelfondu;

    // Start is called before the first frame update
    void Start() {

    }

    public void OnPointerDown(PointerEventData eventData) {
        SoundManager.manager.playSound(SoundManager.manager.clic);
        panelfondu.SetActive(true);
        NextTurn.nexturn.ChangeTurn();
    }
}
