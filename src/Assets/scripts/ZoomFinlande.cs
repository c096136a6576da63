/*
 * Toggles the main camera, in the Map view only, between a fixed close-up at (-2.7, 5.8) with size
 * zoomfactor and the default view at the origin with size 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomFinlande : MonoBehaviour
{
	public Button BtnZoom;
	public int zoomfactor;
	// Start is called before the first frame update
	void Start()
	{

		BtnZoom.onClick.AddListener(ZoomFin);
	}

	public void ZoomFin()
	{

		SoundManager.manager.playSound(SoundManager.manager.clic);
		MapNavigationManager.manager.intClickCount = 0;
		if (NavigationManager.manager.ActiveView == "Map")
		{
			// The default view is restored only when the camera is exactly at the close-up spot
			// and size. Any other state, including after panning or zooming, jumps to the
			// close-up.
			if (Camera.main.orthographicSize == zoomfactor && Camera.main.transform.position.x == -2.7f && Camera.main.transform.position.y == 5.8f)
			{
				Camera.main.orthographicSize = 6;
				Camera.main.transform.position = new Vector3(0, 0, Camera.main.transform.position.z);

			}
			else
			{

				Camera.main.orthographicSize = zoomfactor;
				Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize, 1.5f, 8f);
				Camera.main.transform.position = new Vector3(-2.7f, 5.8f, Camera.main.transform.position.z);
			}
		}
	}
	public void Update()
	{

	}
}
