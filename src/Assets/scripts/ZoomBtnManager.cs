/*
 * Steps the main camera's orthographic zoom by zoomfactor on click, only in the Map view, keeping
 * the size between 1.5 and 8.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomBtnManager : MonoBehaviour
{
	public Button BtnZoom;
	public int zoomfactor;
	// Start is called before the first frame update
	void Start()
	{

		BtnZoom.onClick.AddListener(Zoom);
	}

	public void Zoom()
	{

		SoundManager.manager.playSound(SoundManager.manager.clic);
		MapNavigationManager.manager.intClickCount = 0;
		if (NavigationManager.manager.ActiveView == "Map")
		{
			Camera.main.orthographicSize += zoomfactor;

			Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize, 1.5f, 8f);

			// At the widest zoom the camera recentres on the origin; for example, size 7 with
			// zoomfactor 2 gives 9, which is clamped to 8 and then recentred.
			if (Camera.main.orthographicSize >= 8)
			{
				Camera.main.transform.position = new Vector3(0, 0, Camera.main.transform.position.z);
			}
		}
	}
	public void Update()
	{

	}
}
