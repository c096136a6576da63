/*
 * Starts the game mode named by ChoixJoueur when its menu button is clicked. It plays a click,
 * stores the choice in Univers.univers.campJoueur, runs that mode's setup, then hides the main
 * menu and the credits text.
 */
using UnityEngine;
using UnityEngine.UI;


	public class LaunchGame : MonoBehaviour
	{
		public Button Btn;
		public GameObject PanelMenu;
		public GameObject PanelChoix;
		public GameObject PanelPBEM;
		public string ChoixJoueur;

		// Use this for initialization
		void Start()
		{
			Btn.onClick.AddListener(Launch);
		}

		public void Launch()
		{
			SoundManager.manager.playSound(SoundManager.manager.clic);
			Univers.univers.campJoueur = ChoixJoueur;

			if (ChoixJoueur == "rus")
			{
				PanelChoix.SetActive(true);
			}

			else if (ChoixJoueur == "axe")
			{
				PanelChoix.SetActive(true);
			}

			else if (ChoixJoueur == "hotseat")
			{
				PanelChoix.SetActive(true);
				SelectionsManager.setup.SetPanelBalance();

				Univers.univers.HotSeat = true;
				// Hotseat replaces the stored "hotseat" with "axe" before BarbarossaHotSeat runs.
				Univers.univers.campJoueur = "axe";
				ScenarioSetUp.setup.BarbarossaHotSeat();
			}

			
			else if (ChoixJoueur == "tutoriel")
			{
				Univers.univers.Tutoriel = true;
				// The tutorial queues "QUICKTUTO" before "BARBAROSSA" in the axe event list and
				// goes straight to the map, leaving the choice panel closed.
				EventsManager.manager.ListEventsAxe.Add("QUICKTUTO");
				EventsManager.manager.ListEventsAxe.Add("BARBAROSSA");
				PanelChoix.SetActive(false);
				TutoManager.tuto.PanelTuto.SetActive(true);
				TutoManager.tuto.SetupTuto();
				Univers.univers.campJoueur = "axe";
				NavigationManager.manager.ActiveView = "Map";
				SelectionsManager.setup.SetUpDisplayEvent();
				
				ShowHideCommandOnMap.manager.toggleOps();
				
			}

			else if (ChoixJoueur == "defaultsave")
			{
				// Loads "/Data.dat" and opens the map without the choice panel.
				SaveGameSystem.saveSystem.LoadData("/Data.dat");
				PanelChoix.SetActive(false);
				NavigationManager.manager.ActiveView = "Map";
				
				ShowHideCommandOnMap.manager.toggleOps();
			}

			else if (ChoixJoueur == "pbem")
			{
				PanelPBEM.SetActive(true);
				PanelChoix.SetActive(true);
				SelectionsManager.setup.SetPanelBalance();
				Univers.univers.HotSeat = true;
				Univers.univers.isPBEM = true;
				Univers.univers.campJoueur = "axe";
			}


			PanelMenu.SetActive(false);
			DisplayCredits.credits.TextTodefile.SetActive(false);
		}

		// Update is called once per frame
		void Update()
		{
		
		}
	}
