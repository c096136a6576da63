/*
 * Drives the map camera while the "Map" view is active and PanelFondu is not shown. The scroll
 * wheel zooms, and a quick double click recentres and zooms in. Start publishes the instance in
 * the static manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MapNavigationManager : MonoBehaviour
{
  
	public int intClickCount = 0;

	public static MapNavigationManager manager;

	// Start is called before the first frame update
	void Start()
    {
        manager = this;
    }

    void OnGUI()
	{
		if (NavigationManager.manager.ActiveView == "Map" && !NextTurn.nexturn.PanelFondu.activeInHierarchy)
		{

			float wheel = Input.mouseScrollDelta.y;
			if (wheel != 0)
			{
				Camera.main.orthographicSize = Camera.main.orthographicSize - wheel;
				// One wheel notch changes the size by one, and the clamp keeps it between 1.5 and
				// 10. From size 8 up, the camera snaps back to the origin.
				Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize, 1.5f, 10f);
			}
			if (Camera.main.orthographicSize >= 8)
			{
				Camera.main.transform.position = new Vector3(0, 0, Camera.main.transform.position.z);
			}

		}
	}

	private IEnumerator mCheckMouseClick()
	{
		if (intClickCount == 1)
        {
			// Clicks during this 0.4 second wait raise intClickCount. Two or more count as a
			// double click, but only while the camera is inside x -20..10 and y -7..7.
			yield return new WaitForSeconds(0.4f);

			if (intClickCount > 1 && Camera.main.transform.position.x > -20f && Camera.main.transform.position.x < 10f && Camera.main.transform.position.y < 7 && Camera.main.transform.position.y > -7) 
            {
				intClickCount = 0;
				
				Vector3 screenPos = Input.mousePosition;
				screenPos.z = 20f;
				screenPos = Camera.main.ScreenToWorldPoint(screenPos);

				Camera.main.transform.position = new Vector3(screenPos.x, screenPos.y, Camera.main.transform.position.z);
				// Zoom steps in: size 4 goes to 2, any larger size goes to 4, and smaller ones
				// stay as they are.
				if (Camera.main.orthographicSize == 4)
				{
					Camera.main.orthographicSize = 2;
				}
				else if (Camera.main.orthographicSize > 4)
                {
					Camera.main.orthographicSize = 4;
                }
			}

            else
            {
				intClickCount = 0;
            }
        }
	}

	// Update is called once per frame
	void Update()
    {
		if (Input.GetMouseButtonDown(0) && NavigationManager.manager.ActiveView == "Map" && !NextTurn.nexturn.PanelFondu.activeInHierarchy)
		{
			if (intClickCount == 0)
			{
				intClickCount++;
				StartCoroutine("mCheckMouseClick");
			}
			else
			{
				intClickCount++;
			}
		}
	}
}
