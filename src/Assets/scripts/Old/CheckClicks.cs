using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using System.Collections.Generic;

public class CheckClicks : MonoBehaviour
{
    GraphicRaycaster raycaster;

    void Awake() {
        raycaster = GetComponent<GraphicRaycaster>();
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Mouse0)) {
            //Set up the new Pointer Event
            PointerEventData m_PointerEventData = new PointerEventData(EventSystem.current);
            //Create a list of Raycast Results
            List<RaycastResult> results = new List<RaycastResult>();

            //Set the Pointer Event Position to that of the mouse position
            m_PointerEventData.position = Input.mousePosition;

            //Raycast using the Graphics Raycaster and mouse click position
            raycaster.Raycast(m_PointerEventData, results);

            //For every result returned, output the name of the GameObject on the Canvas hit by the Ray
            foreach (RaycastResult result in results) {
                Debug.Log("Hit " + result.gameObject.name);
            }
        }
    }
}
