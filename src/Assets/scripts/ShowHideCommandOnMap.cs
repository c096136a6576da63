/*
 * Shows or hides command icons on the map. Both methods find every object tagged CommandOnMap at
 * call time; showing reveals army-group icons only to the axe player and front icons only to the
 * rus player. toggleOps flips Show, applies it and resets the map click counter; RefreshDisplay
 * reapplies the current Show, for example to icons created since, without flipping it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ShowHideCommandOnMap : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Start; callers such as the launch code need that Start to have run.
    /// </summary>
    public static ShowHideCommandOnMap manager;
    public Button BtnHideShow;
    public bool Show;
    public GameObject[] CommandIcons;
    // Start is called before the first frame update
    void Start()
{
        manager= this;
        BtnHideShow.onClick.AddListener(toggleOps);
	}
	
    //permet de rafraichir l'affichage des icones par exemple apres une pincee
    public void RefreshDisplay() { 
        
        // Searched on each call so that icons added or removed since are counted; every tagged
        // object must carry MapCommandDisplay, or GetComponent returns null and the call throws.
        CommandIcons = GameObject.FindGameObjectsWithTag("CommandOnMap");
        if (Show == false) { 
		foreach (GameObject GA in CommandIcons)
		{
			GA.GetComponent<MapCommandDisplay>().Hide();
				
		}
        }
        else if (Show == true) { 
        foreach (GameObject GA in CommandIcons)
		{
				if (GA.GetComponent<MapCommandDisplay>().GA.isGa == true && Univers.univers.campJoueur=="axe") { 
				GA.GetComponent<MapCommandDisplay>().Display();
				} else 
				if (GA.GetComponent<MapCommandDisplay>().GA.isfront == true && Univers.univers.campJoueur=="rus") { 
				GA.GetComponent<MapCommandDisplay>().Display();
				}else{
					GA.GetComponent<MapCommandDisplay>().Hide();
				}
		}//fin du foreach
        }//fin du bouton qui est sur show
    }//fin du refresh

    public void toggleOps() {
        SoundManager.manager.playSound(SoundManager.manager.clic);
		MapNavigationManager.manager.intClickCount = 0;
        CommandIcons = GameObject.FindGameObjectsWithTag("CommandOnMap");
        if (Show == true){
			Show = false;
			foreach (GameObject GA in CommandIcons)
			{
				GA.GetComponent<MapCommandDisplay>().Hide();
				
			}
		}else if(Show==false){
			Show = true;
			foreach (GameObject GA in CommandIcons)
			{
				if (GA.GetComponent<MapCommandDisplay>().GA.isGa == true && Univers.univers.campJoueur=="axe") { 
				GA.GetComponent<MapCommandDisplay>().Display();
				} else 
				if (GA.GetComponent<MapCommandDisplay>().GA.isfront == true && Univers.univers.campJoueur=="rus") { 
				GA.GetComponent<MapCommandDisplay>().Display();
				}
			}
		}
	}
    // Update is called once per frame
    void Update()
    {
        
    }
}
