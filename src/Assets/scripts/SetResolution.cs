/*
 * A button that plays a click and switches to fullscreen at its inspector width and height, or,
 * when setTodefault is set, at the size saved under ScreenDefaultX and ScreenDefaultY, falling
 * back to the current screen size when none is saved.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SetResolution : MonoBehaviour
{
   public int resolWidth;
    public int resolHeight;
    public bool setTodefault = false;
    public Button BtnRes;
    void Start() {
BtnRes.onClick.AddListener(ChangeRes);
    }
   void ChangeRes(){
                        SoundManager.manager.playSound(SoundManager.manager.clic);
		if(!setTodefault){
			Screen.SetResolution(resolWidth, resolHeight, true);
			print(Screen.currentResolution);
		}else{
			Screen.SetResolution(PlayerPrefs.GetInt("ScreenDefaultX", Screen.width), PlayerPrefs.GetInt("ScreenDefaultY", Screen.height), true);
		}
	}
}
