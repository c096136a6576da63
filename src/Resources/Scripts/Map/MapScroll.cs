/*
 * Pans the main camera while the pointer rests over this UI element in the "Map" view. Pointer
 * enter and exit set or clear a flag, and Update runs one pan step at most every 0.05 s while it
 * is set. Each step moves along the axis named by scrolldirection, at orthographicSize times
 * Time.deltaTime. It moves only while orthographicSize is below 8 and the camera stays inside ±5.5
 * on y or ±8.5 on x.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class MapScroll : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
  
	public string scrolldirection;
	private float nextUpdate = 0.25f;
	private bool isScrolling = false;

	// Start is called before the first frame update
	void Start()
    {
        
    }

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (NavigationManager.manager.ActiveView == "Map")
		{
			isScrolling = true;
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		if (NavigationManager.manager.ActiveView == "Map")
		{
			isScrolling = false;
			// Resetting the timer lets the next pointer enter pan on its first frame.
			nextUpdate = 0;
		}
	}


	void UpdateEverySecond()
    {

		if (scrolldirection == "up" && Camera.main.orthographicSize < 8f && Camera.main.transform.position.y < 5.5f)
		{
			// Example: with orthographicSize 4 and a frame deltaTime of 0.02, one step raises the
			// camera by 0.08.
			Camera.main.transform.position += new Vector3(0f, Camera.main.orthographicSize, 0f) * Time.deltaTime;
		}


		if (scrolldirection == "down" && Camera.main.orthographicSize < 8f && Camera.main.transform.position.y > -5.5f)
		{
			Camera.main.transform.position += new Vector3(0f, -Camera.main.orthographicSize, 0f) * Time.deltaTime;
		}

		if (scrolldirection == "right" && Camera.main.orthographicSize < 8f && Camera.main.transform.position.x < 8.5f)
		{
			Camera.main.transform.position += new Vector3(Camera.main.orthographicSize, 0f, 0f) * Time.deltaTime;
		}

		if (scrolldirection == "left" && Camera.main.orthographicSize < 8f && Camera.main.transform.position.x > -8.5f)
		{
			Camera.main.transform.position += new Vector3(-Camera.main.orthographicSize, 0f, 0f) * Time.deltaTime;
		}
	}

	// Update is called once per frame
	void Update()
    {
		if (isScrolling && Time.time >= nextUpdate)
		{
			// Gates the pan step to one call per 0.05 s instead of one call per frame.
			nextUpdate = Time.time + 0.05f;
			UpdateEverySecond();
		}
	}
}
