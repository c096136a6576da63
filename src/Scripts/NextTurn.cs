/*
 * Advances the campaign by one turn or, in hot-seat play, by one side's half-turn, and then runs
 * the end-of-turn bookkeeping for both sides. ChangeTurn picks the single-player or hot-seat path.
 * That path updates the turn number and dates, clears per-turn report lists, rolls weather and
 * starts a fade coroutine. Only when the fade reaches full opacity does IAetGestion run the AI,
 * supply, encirclement, reinforcement and trait cleanup steps. Most steps walk OperationList two
 * levels deep, first group and then operation, through the shared Ia_operation field and
 * singletons such as Univers, EventsManager and OperationEventManager. Scripted arrivals and
 * weather are keyed on Univers.univers.turnNumber, so when it is incremented matters.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class NextTurn : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so other scripts can reach the instance through it only after this component's
	/// Start has run.
	/// </summary>
	public static NextTurn nexturn;

	public Button BtnNextturn;

	public GameObject PanelFondu;
	public Image PanelFonduImage;

	public TextMeshProUGUI DatePanel;
	public TextMeshProUGUI DateMap;

	/// <summary>
	/// Holds the most recently started fade coroutine; each new fade overwrites it without stopping
	/// the previous one.
	/// </summary>
	private IEnumerator coroutine;

	/// <summary>
	/// Roots under which the Axe (AxeOb) and Russian (RusOb) ArmyStats live.
	/// GetComponentsInChildren on them returns only active armies, so inactive ones are skipped by
	/// kessel, trait and journal cleanup.
	/// </summary>
	public GameObject AxeOb;
	public GameObject RusOb;
	
	/// <summary>
	/// Scratch reference reused by nearly every loop below. Each method reassigns it before use, so
	/// its value must not be relied on across calls.
	/// </summary>
	private OperationStats Ia_operation;
	/// <summary>
	/// Children are groups whose own children carry OperationStats; the nested loops below assume
	/// this two-level shape.
	/// </summary>
	public GameObject OperationList;
	public GameObject MeteoList;
	/// <summary>
	/// GAList holds Axe army-group OperationStats and FrontList holds Russian front OperationStats.
	/// resetMoyensGA and the two reinforcement methods each read only their own side's list.
	/// </summary>
	public GameObject GAList;
	public GameObject FrontList;
	public GameObject OperationPanel;
	public GameObject AARPanel;
	/// <summary>
	/// Hot-seat handover screens, hidden in Start and shown by ChangeTurnHotSeat when control
	/// passes to the named side.
	/// </summary>
	public GameObject HotseatAxe;
	public GameObject HotseatRus;
	
	/// <summary>
	/// Surrender report images that GestionDesKessels uses for Axe and Russian armies respectively.
	/// </summary>
	public Sprite ImgPowAxe;
	public Sprite ImgPowRus;
	
	/// <summary>
	/// In RenfortsRus, its active state decides whether some scripted Russian arrivals go to the
	/// Briansk front or elsewhere.
	/// </summary>
	public GameObject FrontBriansk;

	public BtnDisplayUnitsOnMap UnitOnMap;

	void Start()
	{
		nexturn = this;
		
		HotseatAxe.SetActive(false);
		HotseatRus.SetActive(false);
	}
	


	/// <summary>
	/// Entry point for ending a turn: shows the fade panel at once, resets the map's click counter,
	/// then branches on game mode.
	/// </summary>
	public void ChangeTurn()
	{
		PanelFondu.SetActive(true);
		MapNavigationManager.manager.intClickCount = 0;
		followupChangeTurn();
	}

	/// <summary>
	/// The mode-specific method only starts the fade coroutine, and that coroutine's first yield
	/// returns control here. Map styles are therefore refreshed before IAetGestion has run the
	/// turn's AI and bookkeeping.
	/// </summary>
	void followupChangeTurn()
	{

		if (!Univers.univers.HotSeat)
		{
			ChangeTurnSinglePlayer();
		}
		else
		{
			ChangeTurnHotSeat();
		}
		testCartes.manager.CheckAndSetMapStyles();
	}

	/// <summary>
	/// Single-player turn: the turn counter advances on every call, because the AI plays the other
	/// side within the same turn.
	/// </summary>
	void ChangeTurnSinglePlayer()
	{
		Univers.univers.turnNumber++;

		// ListeDate is indexed by the new turn number, so it needs an entry for every reachable
		// turn; on turn 5, ListeDate[5] is shown on both the panel and the map.
		DatePanel.text = Univers.univers.ListeDate[Univers.univers.turnNumber];
		DateMap.text = Univers.univers.ListeDate[Univers.univers.turnNumber];

		//RAZ rapports visuels sur opérations
		
		foreach (Transform GA in OperationList.transform)
		{
			foreach (Transform ope in GA.transform)
			{
				Ia_operation = ope.GetComponent<OperationStats>();
				if (Ia_operation != null)
				{
					if (Ia_operation.gameObject.activeSelf)
					{
						Ia_operation.ListeRapportsVisuelsAxe = new List<GameObject>();
						Ia_operation.ListeRapportsVisuelsRus = new List<GameObject>();
					
					}
				}
			}
		}
		
		EventsManager.manager.SetEvents();

		// At 0.001 seconds per step, the fade takes about ten short waits before IAetGestion runs.
		coroutine = FonduNextTurnAppear(0.001f);
		StartCoroutine(coroutine);
		// SetMeteo runs synchronously while the coroutine is suspended, so this turn's weather is
		// in place before the AI resolves its operations.
		SetMeteo();
		EventsManager.manager.eventnbre = 0;

		// Events for the player's side are checked and shown now, while the fade is still running;
		// the AI turn and supply happen only once the fade completes. Any other campJoueur value
		// shows no events.
		if (Univers.univers.campJoueur == "axe")
		{
			EventsManager.manager.checkEtDisplayEvents("axe");
		} 
		else if (Univers.univers.campJoueur == "rus")
		{
			EventsManager.manager.checkEtDisplayEvents("rus");
		}
		
	}

	/// <summary>
	/// Hot-seat handover: a round is Axe then Russian, and the turn counter advances only when the
	/// Russian player ends, so Axe always opens a new turn.
	/// </summary>
	void ChangeTurnHotSeat()
	{
		if (Univers.univers.campJoueur == "rus")
		{
			// Date labels are updated only on this branch, because the Axe-to-Russian handover
			// stays within the same turn.
			Univers.univers.turnNumber++;
			DatePanel.text = Univers.univers.ListeDate[Univers.univers.turnNumber];
			DateMap.text = Univers.univers.ListeDate[Univers.univers.turnNumber];

			//Change turn
			Univers.univers.campJoueur = "axe";
			HotseatAxe.SetActive(true);
			
			// Axe PBEM report lists are replaced for every operation. Visual reports and the Axe
			// AAR entries are cleared only for active operations.
			foreach (Transform GA in OperationList.transform)
			{
				foreach (Transform ope in GA.transform)
				{
					Ia_operation = ope.GetComponent<OperationStats>();
					Ia_operation.ListeTitresPBEMAxe = new List<string>();
					Ia_operation.ListeTextePBEMAxe = new List<string>();
					Ia_operation.ListeImagesPBEMAxe = new List<Sprite>();
					if (Ia_operation != null)
					{
						if (Ia_operation.gameObject.activeSelf)
						{
							Ia_operation.ListeRapportsVisuelsAxe = new List<GameObject>();
							
							foreach (Transform child in OperationPanelConfiguration.manager.AARAxeArmies.transform)
							{
								Destroy(child.gameObject);
							}
						}
					}
				}
			}
		}
		else
		{
			// Axe has ended: control passes to the Russian side under the same turn number.
			Univers.univers.campJoueur = "rus";
			HotseatRus.SetActive(true);
			
			foreach (Transform GA in OperationList.transform)
			{
				foreach (Transform ope in GA.transform)
				{
					Ia_operation = ope.GetComponent<OperationStats>();
					Ia_operation.ListeTitresPBEMRus = new List<string>();
					Ia_operation.ListeTextePBEMRus = new List<string>();
					Ia_operation.ListeImagesPBEMRus = new List<Sprite>();
					if (Ia_operation != null)
					{
						if (Ia_operation.gameObject.activeSelf)
						{
							Ia_operation.ListeRapportsVisuelsRus = new List<GameObject>();
						
							foreach (Transform child in OperationPanelConfiguration.manager.AARRusArmies.transform)
							{
								Destroy(child.gameObject);
							}
						}
					}
				}
			}
		}

		// In play-by-email mode, every handover in either direction writes a save right away.
		if (Univers.univers.isPBEM)
		{
			SetPBEMSave();
		}
	}
	
	/// <summary>
	/// Writes the save under the PBEM subfolder using the game's PBEM name. It then turns the PBEM
	/// panel into a saved-game notice: it opens the folder, hides the continue button and the name
	/// field, and shows only the back-to-menu button.
	/// </summary>
	public void SetPBEMSave()
	{
		string savefilename = "/PBEM/" + Univers.univers.PBEMsaveName;
		SaveGameSystem.saveSystem.SaveData(savefilename);     
		PBEMManager.manager.PBEMPanel.SetActive(true);
		PBEMManager.manager.OpenPBEMFolder();
		PBEMManager.manager.PBEMtext.text = I18n.DisplayText("PBEMsaved");
		PBEMManager.manager.GoOn.gameObject.SetActive(false);
		PBEMManager.manager.GameNameInputField.gameObject.SetActive(false);
		PBEMManager.manager.BackMenu.gameObject.SetActive(true);
		// Objects tagged FileToClean are still present when the save is written and are destroyed
		// only afterward.
		GameObject[] tokills = GameObject.FindGameObjectsWithTag("FileToClean");
		foreach (GameObject tokill in tokills)
		{
			Destroy(tokill);
		}
	}

	/// <summary>
	/// Starts the Axe half of a hot-seat turn: events, fade, weather and Axe events. Weather is
	/// rolled only here, so each round gets a single roll, on the Axe half.
	/// </summary>
	public void HotSeatAxeManagement()
	{
		HotseatAxe.SetActive(false);
		EventsManager.manager.SetEvents();
		// 0.005 seconds per step, five times slower than the single-player fade.
		coroutine = FonduNextTurnAppear(0.005f);
		StartCoroutine(coroutine);
		SetMeteo();
		EventsManager.manager.eventnbre = 0;
		EventsManager.manager.checkEtDisplayEvents("axe");
	}
	/// <summary>
	/// Russian counterpart of HotSeatAxeManagement. It does not call SetMeteo, so the Russian
	/// player keeps the weather rolled for the Axe half of the same turn.
	/// </summary>
	public void HotSeatRusManagement()
	{
		HotseatRus.SetActive(false);
		EventsManager.manager.SetEvents();
		coroutine = FonduNextTurnAppear(0.005f);
		StartCoroutine(coroutine);

		EventsManager.manager.eventnbre = 0;
		EventsManager.manager.checkEtDisplayEvents("rus");

	}
	
	/// <summary>
	/// Fades PanelFondu in from transparent to opaque, one 0.1 alpha step per waitTime, then hands
	/// off to IAetGestion. The rest of the turn is therefore delayed until the screen is fully
	/// covered.
	/// </summary>
	public IEnumerator FonduNextTurnAppear(float waitTime)
	{
		// Alpha is applied before it is increased, so the first visible step is 0 and the loop
		// ends once the float reaches or passes 1; the assignment after the loop forces exactly 1.
		float opacityscore = 0.0f;
		
		PanelFonduImage.color = new Color( PanelFonduImage.color.r, PanelFonduImage.color.g, PanelFonduImage.color.b, opacityscore);
		
		PanelFondu.SetActive(true);
		
        while (opacityscore < 1f)
        {
	        yield return new WaitForSeconds(waitTime); 
	        PanelFonduImage.color = new Color( PanelFonduImage.color.r, PanelFonduImage.color.g, PanelFonduImage.color.b, opacityscore);
	        opacityscore+= 0.1f;
        }
        
        PanelFonduImage.color = new Color( PanelFonduImage.color.r, PanelFonduImage.color.g, PanelFonduImage.color.b, 1);
		IAetGestion();
	}

	/// <summary>
	/// Resolves the turn after the fade. In single player, the AI plays the side opposite
	/// campJoueur, and then both sides get a command reset, supply, encirclement checks and
	/// army-group resets. In hot seat, the shared bookkeeping runs only when campJoueur is axe,
	/// that is, once per round at the start of a new turn; the Russian half only clears Axe
	/// journals.
	/// </summary>
	public void IAetGestion()
	{
		if (!Univers.univers.HotSeat)
		{
			if (Univers.univers.campJoueur == "axe"  && !Univers.univers.HotSeat)
			{
				RusTurn();
			}
			if (Univers.univers.campJoueur == "rus" && !Univers.univers.HotSeat)
			{
				AxeTurn();
				LeVojdIntervient();
			}

			// Order matters here. Ravitaillement spends from each group's current supply pool
			// before resetMoyensGA refills that pool. Kessel surrenders also add to reinforcement
			// pools before resetMoyensGA rolls reinforcements, whose caps read those pools.
			ResetCommandPoints();
			Ravitaillement("axe");
			Ravitaillement("rus");
			GestionDesKessels("axe");
			GestionDesKessels("rus");

			resetMoyensGA("axe");
			resetMoyensGA("rus");
			// Trait cleanup runs last in both modes, after supply and kessel handling have read
			// the armies' state.
			ToilettageDesTraits();
		}
		else
		{
			if (Univers.univers.campJoueur == "axe")
			{
				// The side taking over starts with its opponent's journals cleared: Russian
				// journals when Axe takes over, Axe journals when the Russians take over.
				ViderJournauxMarche("rus");
				ResetCommandPoints();
				Ravitaillement("axe");
				Ravitaillement("rus");
				GestionDesKessels("axe");
				GestionDesKessels("rus");
				resetMoyensGA("axe");
				resetMoyensGA("rus");
			}
			else
			{
				ViderJournauxMarche("axe");
				LeVojdIntervient();
			}
			ToilettageDesTraits();
			ShowHideCommandOnMap.manager.RefreshDisplay();
		}
		
		//Minorirer
		
		HideShowMinorGA(EventsManager.manager.GARoum);
		HideShowMinorFront(EventsManager.manager.FrontBriansk.GetComponent<OperationStats>());
		HideShowMinorFront(EventsManager.manager.HQKalinine.GetComponent<OperationStats>());
		HideShowMinorFront(EventsManager.manager.FrontNW);
		HideShowMinorFront(EventsManager.manager.FrontNord);
		UnitOnMap.RefreshDisplay();
	}

	/// <summary>
	/// Reverse of the fade-in: hides the event widgets, waits twice waitTime, closes the AAR and
	/// operation panels, fades alpha from 1 down to 0 and deactivates the panel.
	/// </summary>
	public IEnumerator FonduNextTurnDisappear(float waitTime)
	{
		EventsManager.manager.BtnA.gameObject.SetActive(false);
		EventsManager.manager.BtnB.gameObject.SetActive(false);
		EventsManager.manager.BtnC.gameObject.SetActive(false);
		EventsManager.manager.Illustration.gameObject.SetActive(false);
		EventsManager.manager.Titre.gameObject.SetActive(false);
		EventsManager.manager.Description.gameObject.SetActive(false);
		
		yield return new WaitForSeconds(waitTime * 2f); 
		
		AARPanel.SetActive(false);
		OperationPanel.SetActive(false);
		
		float opacityscore = 1.0f;
		PanelFonduImage.color = new Color( PanelFonduImage.color.r, PanelFonduImage.color.g, PanelFonduImage.color.b, opacityscore);
        while (opacityscore > 0f)
        {
	        yield return new WaitForSeconds(waitTime); 
	        PanelFonduImage.color = new Color( PanelFonduImage.color.r, PanelFonduImage.color.g, PanelFonduImage.color.b, opacityscore);
	        opacityscore-= 0.1f;
        }
        PanelFonduImage.color = new Color( PanelFonduImage.color.r, PanelFonduImage.color.g, PanelFonduImage.color.b, 0);
        
		PanelFondu.SetActive(false);

		// In hot seat, only the current player's event list is emptied, keeping the other side's
		// pending events for their half; in single player, both lists are emptied.
		if (Univers.univers.HotSeat)
		{
			if (Univers.univers.campJoueur == "rus")
			{
				EventsManager.manager.ListEventsRus = new List<string>();
			}
			else
			{
				EventsManager.manager.ListEventsAxe = new List<string>();
			}
		}
		else
		{
			EventsManager.manager.ListEventsAxe = new List<string>();
			EventsManager.manager.ListEventsRus = new List<string>();
		}
		
		 

	}

	/// <summary>
	/// Runs the Axe AI over the operations when the player is Russian. IAPlaying is true only while
	/// the loop runs, so code that checks it can tell AI actions from player ones.
	/// </summary>
	void AxeTurn()
	{
		Univers.univers.IAPlaying = true;
		// Both sides' journals are cleared so that reports shown afterward come only from this AI
		// pass.
		ViderJournauxMarche("rus");
		ViderJournauxMarche("axe");
		
		OperationPanel.SetActive(true);
		
		
		//reset AAR
		foreach (Transform child in OperationPanelConfiguration.manager.AARAxeArmies.transform)
		{
			Destroy(child.gameObject);
		}
		
		// Called once, before any operation is resolved.
		Ia_Axe.ia.SpecialPointsOfAttention();

		
		
		foreach (Transform GA in OperationList.transform)
		{
			foreach (Transform ope in GA.transform)
			{
				Ia_operation = ope.GetComponent<OperationStats>();
				if (Ia_operation != null)
				{
					// This checks activeSelf, so an operation whose own object is active is
					// resolved even if its parent group is inactive; RusTurn checks
					// activeInHierarchy instead.
					if (Ia_operation.gameObject.activeSelf)
					{
						Ia_Axe.ia.resolveTour(Ia_operation);
					}
				}
			}
		}
		Univers.univers.IAPlaying = false;
	}
	
	/// <summary>
	/// Russian AI counterpart of AxeTurn, used when the player is Axe. It clears the Russian AAR
	/// entries and resolves only operations that are active in the hierarchy.
	/// </summary>
	void RusTurn()
	{
		Univers.univers.IAPlaying = true;
		ViderJournauxMarche("axe");
		ViderJournauxMarche("rus");
		OperationPanel.SetActive(true);
		
		//reset AAR
		foreach (Transform child in OperationPanelConfiguration.manager.AARRusArmies.transform)
		{
			Destroy(child.gameObject);
		}
		
		foreach (Transform GA in OperationList.transform)
		{
			foreach (Transform ope in GA.transform)
			{
				Ia_operation = ope.GetComponent<OperationStats>();
				if (Ia_operation != null)
				{
					if (Ia_operation.gameObject.activeInHierarchy)
					{
						Ia_Russ.ia.resolveTour(Ia_operation);
					}
				}
			}
		}
		Univers.univers.IAPlaying = false;
	}

	/// <summary>
	/// Restores both sides' command points on every operation, active or not, from their base
	/// values.
	/// </summary>
	void ResetCommandPoints()
	{
		foreach (Transform GA in OperationList.transform)
		{
			foreach (Transform ope in GA.transform)
			{
				Ia_operation = ope.GetComponent<OperationStats>();
				if (Ia_operation != null)
				{
					Ia_operation.CommandRus = Ia_operation.BaseCommandRus;
					Ia_operation.CommandAxe = Ia_operation.BaseCommandAxe;
				}
			}
		}
	}
	

	/// <summary>
	/// Spends each operation's share of its army group's supply on that side's armies. Pass one
	/// clears the group action lists and AARvu on every operation. Pass two takes the group's
	/// current supply, subtracts one for partisans, caps the result at the operation's local limit
	/// and hands out single points in priority order. Spent points come off the group pool, so
	/// operations later in hierarchy order that share a group get what is left.
	/// </summary>
	void Ravitaillement(string side)
	{
		int pointsravail;
		int pointrestant;
		string texteravail = "";


		foreach (Transform GA in OperationList.transform)
		{
			foreach (Transform ope in GA.transform)
			{
				Ia_operation = ope.GetComponent<OperationStats>();
				// Pass one finishes before pass two, so each group's lists are emptied before any
				// supply report is appended to them.
				if (side == "axe")
				{
					Ia_operation.GAaxe.ListeTexteActionsIa = new List<string>();
					Ia_operation.GAaxe.ListeTitresACtionsIa = new List<string>();
					Ia_operation.GAaxe.ListeImagesActionsIa = new List<Sprite>();
				}
				else
				{
					Ia_operation.GArus.ListeTexteActionsIa = new List<string>();
					Ia_operation.GArus.ListeTitresACtionsIa = new List<string>();
					Ia_operation.GArus.ListeImagesActionsIa = new List<Sprite>();
				}

				Ia_operation.AARvu = false;
			}
		}
			
		
		foreach (Transform GA in OperationList.transform)
		{
			foreach (Transform ope in GA.transform)
			{
				Ia_operation = ope.GetComponent<OperationStats>();

				// Points stay at 0 for an inactive operation or an unrecognised side, and the
				// distribution block below also skips inactive operations.
				pointsravail = 0;
				Ia_operation.EmbouteillageAxe = false;
				Ia_operation.EmbouteillageRus = false;


				if (side == "axe" && Ia_operation.gameObject.activeInHierarchy)
				{
					pointsravail = Ia_operation.GAaxe.CurrentRavitailAxe;
					// Partisan activity costs one point, never going below 0. Its report goes to
					// the operation's own action lists, while supply reports go to the group's
					// lists. Example: 4 group points with partisans and a local limit of 2 become
					// 3, then are capped to 2.
					if (Ia_operation.partisans)
					{
						pointsravail--;
						if (pointsravail < 0)
						{
							pointsravail = 0;
						}

						Ia_operation.ListeTexteActionsIa.Add(I18n.DisplayText("textAttaquesDePartisans"));
						Ia_operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("AttaquesDePartisans"));
						Ia_operation.ListeImagesActionsIa.Add(Ia_Russ.ia.ImgPartisans);
					}
					if (pointsravail > Ia_operation.CurrentMaxRavitalLocalAxe)
					{
						pointsravail = Ia_operation.CurrentMaxRavitalLocalAxe;
					}
				}

				//Contenu ravitaillement russe
				else if (side == "rus" && Ia_operation.gameObject.activeInHierarchy)
				{
					pointsravail = Ia_operation.GArus.CurrentRavitailRus;

					if (Ia_operation.partisansBaltes)
					{
						pointsravail--;
						if (pointsravail < 0)
						{
							pointsravail = 0;
						}

						Ia_operation.ListeTexteActionsIa.Add(I18n.DisplayText("textAttaquesDePartisansbaltes"));
						Ia_operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText("AttaquesDePartisans"));
						Ia_operation.ListeImagesActionsIa.Add(Ia_Russ.ia.ImgPartisans);
					}
					if (pointsravail > Ia_operation.CurrentMaxRavitalLocalRus)
					{
						pointsravail = Ia_operation.CurrentMaxRavitalLocalRus;
					}
				}

				if (Ia_operation != null && Ia_operation.gameObject.activeInHierarchy)
				{
					// pointrestant counts down as points are given out. An army that is isolated
					// or in a kessel receives nothing, and every pass stops once the count reaches
					// 0.
					pointrestant = pointsravail;
					texteravail = "";
					var ListofArmeesOperation = Ia_operation.GetListArmeesAuFront(side);
					// Priority 1: panzer and mech armies with empty fuel get one point, then empty
					// ammunition gets one more if testPenurieMunitions allows it.
					foreach (var Armeeentested in ListofArmeesOperation)
					{
						if ((Armeeentested.type == "panzer" || Armeeentested.type == "mech") &&
							(Armeeentested.ravitaillementEssence == 0) && (!Armeeentested.isole) &&
							(!Armeeentested.kessel) && pointrestant > 0)
						{
							Armeeentested.ravitaillementEssence++;
							pointrestant--;
							texteravail += "\n" + I18n.DisplayText(Armeeentested.nom) + " - " +
										   I18n.DisplayText("essenceplusun");
						}
						if ((Armeeentested.type == "panzer" || Armeeentested.type == "mech") &&
							(Armeeentested.ravitaillementMunitions == 0) && (!Armeeentested.isole) &&
							(!Armeeentested.kessel) && pointrestant > 0 && testPenurieMunitions(Armeeentested))
						{
							Armeeentested.ravitaillementMunitions++;
							pointrestant--;
							texteravail += "\n" + I18n.DisplayText(Armeeentested.nom) + " - " +
										   I18n.DisplayText("munitionsplusun");
						}
					}
					// Priority 2: infantry with empty ammunition.
					foreach (var Armeeentested in ListofArmeesOperation)
					{
						if ((Armeeentested.type == "inf") && (Armeeentested.ravitaillementMunitions == 0) &&
							(!Armeeentested.isole) && (!Armeeentested.kessel) && pointrestant > 0 &&
							testPenurieMunitions(Armeeentested))
						{
							Armeeentested.ravitaillementMunitions++;
							pointrestant--;
							texteravail += "\n" + I18n.DisplayText(Armeeentested.nom) + " - " +
										   I18n.DisplayText("munitionsplusun");
						}
					}

					// Priority 3: cavalry and rapid corps with empty ammunition.
					foreach (var Armeeentested in ListofArmeesOperation)
					{
						if ((Armeeentested.type == "cav" || Armeeentested.type == "corpRapid") &&
							(Armeeentested.ravitaillementMunitions == 0) && (!Armeeentested.isole) &&
							(!Armeeentested.kessel) && pointrestant > 0 && testPenurieMunitions(Armeeentested))
						{
							Armeeentested.ravitaillementMunitions++;
							pointrestant--;
							texteravail += "\n" + I18n.DisplayText(Armeeentested.nom) + " - " +
										   I18n.DisplayText("munitionsplusun");
						}
					}

					// The last pass tops up any army, one point per check, toward 2 fuel and 2
					// ammunition; cavalry skips the first fuel check. Example with 3 points: a
					// panzer at 0/0 takes fuel then ammunition, an infantry at ammunition 0 takes
					// the third, and nothing reaches this pass.
					foreach (var Armeeentested in ListofArmeesOperation)
					{
						if (Armeeentested.type != "cav" && (Armeeentested.ravitaillementEssence == 0) &&
							(!Armeeentested.isole) && (!Armeeentested.kessel) && pointrestant > 0)
						{
							Armeeentested.ravitaillementEssence++;
							pointrestant--;
							texteravail += "\n" + I18n.DisplayText(Armeeentested.nom) + " - " +
										   I18n.DisplayText("essenceplusun");
						}

						if ((Armeeentested.ravitaillementMunitions < 2) && (!Armeeentested.isole) &&
							(!Armeeentested.kessel) && pointrestant > 0 && testPenurieMunitions(Armeeentested))
						{
							Armeeentested.ravitaillementMunitions++;
							pointrestant--;
							texteravail += "\n" + I18n.DisplayText(Armeeentested.nom) + " - " +
										   I18n.DisplayText("munitionsplusun");
						}

						if ((Armeeentested.ravitaillementEssence < 2) && (!Armeeentested.isole) &&
							(!Armeeentested.kessel) && pointrestant > 0)
						{
							Armeeentested.ravitaillementEssence++;
							pointrestant--;
							texteravail += "\n" + I18n.DisplayText(Armeeentested.nom) + " - " +
										   I18n.DisplayText("essenceplusun");
						}
					}

					if (side == "axe")
					{
						// Spent points are pointsravail minus pointrestant, and the result is
						// clamped between 0 and the pool's old value; a pool of 5 with 3 spent
						// becomes 2. The local limit is then restored from its base, so a lowered
						// limit lasts one supply pass.
						Ia_operation.GAaxe.CurrentRavitailAxe = Mathf.Clamp(
							Ia_operation.GAaxe.CurrentRavitailAxe - (pointsravail - pointrestant), 0,
							Ia_operation.GAaxe.CurrentRavitailAxe);
						Ia_operation.CurrentMaxRavitalLocalAxe = Ia_operation.MaxRavitalLocalAxe;
						// A report is added only when at least one point was given; its title
						// names the operation.
						if (texteravail != "")
						{
							Ia_operation.GAaxe.ListeTexteActionsIa.Add(texteravail);
							Ia_operation.GAaxe.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapportravitaillement") + " " +
																  I18n.DisplayText(Ia_operation.nom));
							Ia_operation.GAaxe.ListeImagesActionsIa.Add(Ia_Russ.ia.ImgRavitaill);
						}
					}
					else if (side == "rus")
					{
						Ia_operation.GArus.CurrentRavitailRus = Mathf.Clamp(
							Ia_operation.GArus.CurrentRavitailRus - (pointsravail - pointrestant), 0,
							Ia_operation.GArus.CurrentRavitailRus);
						Ia_operation.CurrentMaxRavitalLocalRus = Ia_operation.MaxRavitalLocalRus;
						if (texteravail != "")
						{
							Ia_operation.GArus.ListeTexteActionsIa.Add(texteravail);
							Ia_operation.GArus.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapportravitaillement") + " " +
																  I18n.DisplayText(Ia_operation.nom));
							Ia_operation.GArus.ListeImagesActionsIa.Add(Ia_Russ.ia.ImgRavitaill);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// For the given side, refills each group's supply, command, aircraft and trucks from their
	/// base values, then rolls that side's reinforcements. Axe groups come from GAList and Russian
	/// fronts from FrontList.
	/// </summary>
	void resetMoyensGA(string side)
	{
		if (side == "axe")
		{
			foreach (Transform child in GAList.transform)
			{
				if (child.GetComponent<OperationStats>() != null)
				{
					child.GetComponent<OperationStats>().CurrentRavitailAxe = child.GetComponent<OperationStats>().RavitailAxe;
					child.GetComponent<OperationStats>().CommandAxe = child.GetComponent<OperationStats>().BaseCommandAxe;
					child.GetComponent<OperationStats>().AvionsAxeRestants = child.GetComponent<OperationStats>().AvionsAxe;
					child.GetComponent<OperationStats>().CamionsAxeRestants =  child.GetComponent<OperationStats>().CamionsAxe;
				}

			}
			RenfortsAxe();

		}

		if (side == "rus")
		{
			foreach (Transform child in FrontList.transform)
			{
				if (child.GetComponent<OperationStats>() != null)
				{
					child.GetComponent<OperationStats>().CurrentRavitailRus = child.GetComponent<OperationStats>().RavitailRus;
					child.GetComponent<OperationStats>().CommandRus = child.GetComponent<OperationStats>().BaseCommandRus;
					child.GetComponent<OperationStats>().AvionsRusRestants = child.GetComponent<OperationStats>().AvionsRus;
					child.GetComponent<OperationStats>().CamionsRusRestants = child.GetComponent<OperationStats>().CamionsRus;
				}

			}
			RenfortsRus();
			
		}
		

	}

	/// <summary>
	/// Applies encirclement to one side's armies in each operation. If the enemy has no armies at
	/// the front there, the side's armies lose isolated and kessel status. Otherwise each army in a
	/// kessel loses one cohesion per call, floored at 0, and surrenders on reaching 0. Separately,
	/// if the side has no front-line armies in the operation but has reserves there, those reserves
	/// are released.
	/// </summary>
	void GestionDesKessels(string side)
	{
		ArmyStats[] ListofArmies = AxeOb.GetComponentsInChildren<ArmyStats>();
		ArmyStats[] ListofArmiesRus = RusOb.GetComponentsInChildren<ArmyStats>();

		if (side == "axe")
		{
			foreach (Transform GA in OperationList.transform)
			{
				foreach (Transform ope in GA.transform)
				{
					Ia_operation = ope.GetComponent<OperationStats>();
					if (Ia_operation != null)
					{
						// With no Russian armies at this operation's front, Axe armies assigned to
						// it are freed from isolation and kessel.
						if (Ia_operation.GetNbreArmeesAuFront("rus") <= 0)
						{
							foreach (ArmyStats twi in ListofArmies)
							{
								if (twi.operation == Ia_operation.nom)
								{
									twi.isole = false;
									twi.kessel = false;
								}
							}
						}
						else
						{
							foreach (ArmyStats twi in ListofArmies)
							{
								if (twi.operation == Ia_operation.nom && twi.kessel)
								{
									twi.cohesion -= 1;
									if (twi.cohesion < 0)
									{
										twi.cohesion = 0;
									}

									// Surrender hands the army's panzers, guns and trucks to the
									// opposing Russian group's reinforcement and truck pools and
									// empties the army. It also clears operation so the army is no
									// longer assigned anywhere; RenfortsRus reads an empty
									// operation as a removed army.
									if (twi.cohesion == 0)
									{
										twi.operation = "";
										Ia_operation.GArus.RenfortsPanzers += twi.panzers;
										Ia_operation.GArus.RenfortsCanons += twi.canons;
										Ia_operation.GArus.CamionsRus += twi.camions;
										twi.manpower = 0;
										twi.camions = 0;
										twi.canons = 0;
										twi.panzers = 0;
										twi.kessel = false;
										
										Ia_operation.ListeTexteActionsIa.Add(I18n.DisplayText("ReditionArmee"));
										Ia_operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(twi.nom) + " " + I18n.DisplayText("redition"));
										Ia_operation.ListeImagesActionsIa.Add(ImgPowAxe);
										// Surrender adds reports both to the operation's action
										// lists and to the Axe PBEM lists.
										twi.ScoreUniteEliminee(twi);
										
										Ia_operation.ListeTextePBEMAxe.Add(I18n.DisplayText("ReditionArmee"));
										Ia_operation.ListeTitresPBEMAxe.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(twi.nom) + " " + I18n.DisplayText("redition"));
										Ia_operation.ListeImagesPBEMAxe.Add(twi.GrandeImage);
										
									}

								}
							}

						}
					}

					// With no Axe army left at the front but some in reserve, every Axe reserve in
					// this operation is released at once.
					if (Ia_operation.GetNbreArmeesAuFront("axe") <= 0 &&
					    Ia_operation.GetNbreArmeesReserve("axe") > 0)
					{
						foreach (ArmyStats twi in ListofArmies)
						{
							if (twi.reserve == true && twi.operation == Ia_operation.nom)
							{
								twi.reserve = false;
							}
						}
					}
				}
			}
		}

		if (side == "rus")
		{
			foreach (Transform GA in OperationList.transform)
			{
				foreach (Transform ope in GA.transform)
				{
					Ia_operation = ope.GetComponent<OperationStats>();
					if (Ia_operation != null)
					{
						if (Ia_operation.GetNbreArmeesAuFront("axe") <= 0)
						{
							foreach (ArmyStats twi in ListofArmiesRus)
							{
								if (twi.operation == Ia_operation.nom)
								{
									twi.isole = false;
									twi.kessel = false;
								}
							}
						}
						else
						{
							foreach (ArmyStats twi in ListofArmiesRus)
							{
								if (twi.operation == Ia_operation.nom && twi.kessel)
								{
									twi.cohesion -= 1;
									if (twi.cohesion < 0)
									{
										twi.cohesion = 0;
									}

									// Russian surrender mirrors the Axe case but gives the assets
									// to the Axe group.
									if (twi.cohesion == 0)
									{
										Ia_operation.GAaxe.RenfortsPanzers += twi.panzers;
										Ia_operation.GAaxe.RenfortsCanons += twi.canons;
										Ia_operation.GAaxe.CamionsAxe += twi.camions;
										twi.operation = "";
										twi.manpower = 0;
										twi.camions = 0;
										twi.canons = 0;
										twi.panzers = 0;
										twi.kessel = false;
										
										Ia_operation.ListeTexteActionsIa.Add(I18n.DisplayText("ReditionArmee"));
										Ia_operation.ListeTitresACtionsIa.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(twi.nom) + " " + I18n.DisplayText("redition"));
										Ia_operation.ListeImagesActionsIa.Add(ImgPowRus);
										
										
										Ia_operation.ListeTextePBEMRus.Add(I18n.DisplayText("ReditionArmee"));
										Ia_operation.ListeTitresPBEMRus.Add(I18n.DisplayText("Rapport") + ": " + I18n.DisplayText(twi.nom) + " " + I18n.DisplayText("redition"));
										Ia_operation.ListeImagesPBEMRus.Add(twi.GrandeImage);

										// Russian surrenders also set the prisoners event flag,
										// and the first surrender in an operation marks it for
										// brigands.
										if (!EventsManager.manager.Evts_prisonniersRusses)
										{
											EventsManager.manager.Evts_prisonniersRusses = true;
										}

										if (!Ia_operation.brigands)
										{
											Ia_operation.brigands = true;
										}else if (!Ia_operation.partisans && Random.Range(1, 500) <= Univers.univers.Barbarie && Univers.univers.turnNumber > 14)
										{
											Ia_operation.partisans = true;
										}
									}

								}
							}

						}
					}

					if (Ia_operation.GetNbreArmeesAuFront("rus") <= 0 &&
					    Ia_operation.GetNbreArmeesReserve("rus") > 0)
					{
						foreach (ArmyStats twi in ListofArmiesRus)
						{
							if (twi.reserve == true && twi.operation == Ia_operation.nom)
							{
								twi.reserve = false;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears short-lived combat traits on every active army of both sides.
	/// </summary>
	void ToilettageDesTraits()
	{
		ArmyStats[] ListofArmies = AxeOb.GetComponentsInChildren<ArmyStats>();
		ArmyStats[] ListofArmiesRus = RusOb.GetComponentsInChildren<ArmyStats>();
		UnsetTraits(ListofArmies);
		UnsetTraits(ListofArmiesRus);
	}

	/// <summary>
	/// pinned and reconnu are cleared on every army, but the flank, straggler and stretched traits
	/// only on armies in reserve, so front-line armies keep them.
	/// </summary>
	void UnsetTraits(ArmyStats[] armies)
	{
		foreach (ArmyStats twi in armies)
		{
			twi.pinned = false;
			twi.reconnu = false;
			if (twi.reserve == true)
			{
				twi.flancsExposes = false;
				twi.Trainard = false;
				twi.Etire = false;
			}
		}
	}

	/// <summary>
	/// Replaces each army's report and visual lists with new empty ones for one side; any side
	/// other than "axe" selects the Russian armies.
	/// </summary>
	void ViderJournauxMarche(string side)
	{
		ArmyStats[] ListofArmies = RusOb.GetComponentsInChildren<ArmyStats>();
		if (side == "axe")
		{
			ListofArmies = AxeOb.GetComponentsInChildren<ArmyStats>();
		}

		foreach (ArmyStats twi in ListofArmies)
		{
			twi.ListeTitresActions = new List<string>();
			twi.ListeTexteActions = new List<string>();
			twi.ListeImagesActions = new List<Sprite>();
			twi.ListeRapportsVisuels = new List<GameObject>();
		}
	}

	/// <summary>
	/// Rolls random Russian reinforcements for each front, then applies scripted arrivals keyed on
	/// the current turn. Unity's integer Random.Range excludes its maximum, so Range(-2, 2) yields
	/// -2 to 1. Only a roll of 1 adds a gun or a manpower point, a 1 in 4 chance each.
	/// </summary>
	void RenfortsRus()
	{
		foreach (Transform FrontGA in FrontList.transform)
		{
			Ia_operation = FrontGA.GetComponent<OperationStats>();

			if (Ia_operation != null)
			{
				
				int renfortcanons = UnityEngine.Random.Range(-2, 2);
				// Range(-1, 1) yields -1 or 0, so a front gains aircraft only when it has none,
				// from turn 8 on, where the +1 gives a 1 in 2 chance of one plane.
				int renfortavions = UnityEngine.Random.Range(-1, 1);
				int renfortmanpower = UnityEngine.Random.Range(-2, 2);

				if (Ia_operation.AvionsRus == 0 && Univers.univers.turnNumber>=8)
				{
					renfortavions += 1;
				}

				// Above 10 pending guns, the roll tops out at 0, which stops gun reinforcements.
				if (Ia_operation.RenfortsCanons > 10)
				{
					renfortcanons += -1;
				}

				// Negative rolls are ignored, so pools never decrease here.
				if (renfortcanons > 0)
				{
					Ia_operation.RenfortsCanons += renfortcanons;
				}

				if (renfortavions > 0)
				{
					Ia_operation.AvionsRus += renfortavions;
					Ia_operation.AvionsRusRestants += renfortavions;
				}

				if (renfortmanpower > 0)
				{
					Ia_operation.RenfortsManpower += renfortmanpower;
				}
			}
		}

		// Scripted arrivals: setting an army's operation field assigns it to a front by object
		// name. GameObject.Find returns only active objects, so each named army and front must be
		// active on its turn. Several turns, such as 10, 15, 16 and 27, also appear in the
		// separate checks below, and both apply.
		if (Univers.univers.turnNumber == 3)
		{
			GameObject.Find("Gol").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			GameObject.Find("ru20").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru21").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("mech25").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("mech7").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("LANO1").GetComponent<ArmyStats>().operation = "FRONTNord";
			GameObject.Find("LANO2").GetComponent<ArmyStats>().operation = "FRONTNord";
			GameObject.Find("LANO3").GetComponent<ArmyStats>().operation = "FRONTNord";
		} 
		else if (Univers.univers.turnNumber == 4)
		{
			GameObject.Find("ru34").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			GameObject.Find("ru16").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru19").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("mech5").GetComponent<ArmyStats>().operation = "FRONTOuest";
			if (EventsManager.manager.DispersionAilesRouges)
			{
				GameObject.Find("FRONTNordOuest").GetComponent<OperationStats>().AvionsRus += 4;
				GameObject.Find("FRONTNordOuest").GetComponent<OperationStats>().AvionsRusRestants += 4;
				GameObject.Find("FRONTOuest").GetComponent<OperationStats>().AvionsRus += 4;
				GameObject.Find("FRONTOuest").GetComponent<OperationStats>().AvionsRusRestants += 4;
				GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().AvionsRus += 8;
				GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().AvionsRusRestants += 8;
			}

		}
		else if (Univers.univers.turnNumber == 5)
		{
			GameObject.Find("ru29").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru30").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru31").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru24").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru32").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru28").GetComponent<ArmyStats>().operation = "FRONTOuest";
		}
		else if (Univers.univers.turnNumber == 6)
		{
			GameObject.Find("ru48").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			if (FrontBriansk.activeInHierarchy)
			{
				GameObject.Find("ru43").GetComponent<ArmyStats>().operation = "FRONTBriansk";
			}
			else
			{
				GameObject.Find("ru43").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			}
		}
		else if (Univers.univers.turnNumber == 7)
		{
			GameObject.Find("ru37").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			GameObject.Find("ru38").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			
			// The Leningrad outcome steers this army: a completed encirclement with no relief
			// progress sends it northwest, otherwise it goes north.
			if (OperationEventManager.manager.EncerclementLeningrad.progression >= 100 && OperationEventManager.manager.DegagementLeningrad.progression <= 0)
			{
				GameObject.Find("ru55").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			}
			else
			{
				GameObject.Find("ru55").GetComponent<ArmyStats>().operation = "FRONTNord";
			}

		}
		else if (Univers.univers.turnNumber == 8)
		{
			if (FrontBriansk.activeInHierarchy)
			{
				GameObject.Find("ru50").GetComponent<ArmyStats>().operation = "FRONTBriansk";
			}
			else
			{
				GameObject.Find("ru50").GetComponent<ArmyStats>().operation = "FRONTOuest";
			}

		}
		else if (Univers.univers.turnNumber == 9)
		{
			if (FrontBriansk.activeInHierarchy)
			{
				GameObject.Find("ru40").GetComponent<ArmyStats>().operation = "FRONTBriansk";
			}
			else
			{
				GameObject.Find("ru40").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			}
			if (OperationEventManager.manager.EncerclementLeningrad.progression >= 100 && OperationEventManager.manager.DegagementLeningrad.progression <= 0)
			{
				GameObject.Find("ru54").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
				GameObject.Find("ru42").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			}
			else
			{
				GameObject.Find("ru54").GetComponent<ArmyStats>().operation = "FRONTNord";
				GameObject.Find("ru42").GetComponent<ArmyStats>().operation = "FRONTNord";
			}
		}
		else if (Univers.univers.turnNumber == 10)
		{
			GameObject.Find("ru1polar").GetComponent<ArmyStats>().operation = "FRONTMourmansk";
		}
		else if (Univers.univers.turnNumber == 11)
		{
			GameObject.Find("ru49").GetComponent<ArmyStats>().operation = "FRONTOuest";

		}
		else if (Univers.univers.turnNumber == 14)
		{
			GameObject.Find("ru52").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
		}
		else if (Univers.univers.turnNumber == 15)
		{
			GameObject.Find("ru56").GetComponent<ArmyStats>().operation = "FRONTSouth";
			GameObject.Find("cav56").GetComponent<ArmyStats>().operation = "FRONTSouth";
			
		}
		else if (Univers.univers.turnNumber == 16)
		{
			GameObject.Find("ru289div").GetComponent<ArmyStats>().operation = "FRONTMourmansk";
		}
		else if (Univers.univers.turnNumber == 23)
		{
			GameObject.Find("ru1S").GetComponent<ArmyStats>().operation = "FRONTOuest";
			GameObject.Find("ru3S").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			GameObject.Find("ru61").GetComponent<ArmyStats>().operation = "FRONTBriansk";
			GameObject.Find("ru39").GetComponent<ArmyStats>().operation = "FRONTNordOuest";

		}
		else if (Univers.univers.turnNumber == 27)
		{
			GameObject.Find("ru4S").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
		}

		// Replacement armies: if the original army's operation is empty, for example after
		// surrender, the replacement army joins the front. Otherwise its troops are only added to
		// that front's reinforcement pools.
		if (Univers.univers.turnNumber == 10)
		{
			if (GameObject.Find("ru6").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru6R").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			}
			else
			{
				verserTroupesDansReserve("FRONTSouthWest", "ru6R");
			}
			
		}

		if (Univers.univers.turnNumber == 16)
		{
			if (GameObject.Find("ru5").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru5R").GetComponent<ArmyStats>().operation = "FRONTOuest";
			}
			else
			{
				verserTroupesDansReserve("FRONTOuest", "ru5R");
			}
			
		}

		if (Univers.univers.turnNumber == 13)
		{
			if (GameObject.Find("ru4").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru4R").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			}
			else
			{
				verserTroupesDansReserve("FRONTNordOuest", "ru4R");
			}
		}

		if (Univers.univers.turnNumber == 16)
		{
			if (GameObject.Find("ru10").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru10R").GetComponent<ArmyStats>().operation = "FRONTSouth";
			}
			else
			{
				verserTroupesDansReserve("FRONTSouth", "ru10R");
			}
			
		}

		// Third-wave armies arrive only if both the original army and its first replacement are
		// gone.
		if (Univers.univers.turnNumber == 21)
		{
			if (GameObject.Find("ru10").GetComponent<ArmyStats>().operation == "" && GameObject.Find("ru10R").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru10T").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
				GameObject.Find("cav10T").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			}
			else
			{
				verserTroupesDansReserve("FRONTSouthWest", "ru10T");
			}
			
		}

		if (Univers.univers.turnNumber == 21)
		{
			if (GameObject.Find("ru28").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru28R").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			}
			else
			{
				verserTroupesDansReserve("FRONTSouthWest", "ru28R");
			}
		}
		
		
		if (Univers.univers.turnNumber == 17)
		{
			if (GameObject.Find("ru16").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru16R").GetComponent<ArmyStats>().operation = "FRONTOuest";
			}
			else
			{
				verserTroupesDansReserve("FRONTOuest", "ru16R");
			}
		}

		
		if (Univers.univers.turnNumber == 24)
		{
			if (GameObject.Find("ru20").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru20R").GetComponent<ArmyStats>().operation = "FRONTOuest";
			}
			else
			{
				verserTroupesDansReserve("FRONTOuest", "ru20R");
			}
		}

		if (Univers.univers.turnNumber == 15)
		{
			if (GameObject.Find("ru26").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru26R").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
			}
			else
			{
				verserTroupesDansReserve("FRONTSouthWest", "ru26R");
			}
		}
		
		if (Univers.univers.turnNumber == 20)
		{
			if (GameObject.Find("ru26").GetComponent<ArmyStats>().operation == "" && GameObject.Find("ru26R").GetComponent<ArmyStats>().operation == "")
			{
				GameObject.Find("ru26T").GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			}
			else
			{
				verserTroupesDansReserve("FRONTNordOuest", "ru26T");
			}
		}
		
		if (Univers.univers.turnNumber == 25)
		{
			GameObject.Find("ru44").GetComponent<ArmyStats>().operation = "FRONTSouth";
		}
		
		if (Univers.univers.turnNumber == 26)
		{
			GameObject qq = GameObject.Find("ru2S");
			// The Volkhov front receives these armies only while it is active in the hierarchy;
			// otherwise they go northwest.
			if (OperationEventManager.manager.FRONT_VOLKHOV.gameObject.activeInHierarchy)
			{
				qq.GetComponent<ArmyStats>().operation = "FRONTVolkhov";
			}
			else
			{
				qq.GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			}
		}

		if (Univers.univers.turnNumber == 27)
		{
			GameObject.Find("cav3G").GetComponent<ArmyStats>().operation = "FRONTBriansk";
		}

		if (Univers.univers.turnNumber == 28)
		{
			GameObject q = GameObject.Find("ru59");
			if (OperationEventManager.manager.FRONT_VOLKHOV.gameObject.activeInHierarchy)
			{
				q.GetComponent<ArmyStats>().operation = "FRONTVolkhov";
			}
			else
			{
				q.GetComponent<ArmyStats>().operation = "FRONTNordOuest";
			}
			GameObject.Find("ru57").GetComponent<ArmyStats>().operation = "FRONTSouthWest";
		}
		
		
	}

	/// <summary>
	/// Adds a named army's panzers, guns and manpower to a named operation's reinforcement pools;
	/// the army itself stays unassigned and keeps its values.
	/// </summary>
	void verserTroupesDansReserve(string ope, string armyname)
	{
		OperationStats qq = GameObject.Find(ope).GetComponent<OperationStats>();
		ArmyStats ww = GameObject.Find(armyname).GetComponent<ArmyStats>();
		qq.RenfortsPanzers += ww.panzers;
		qq.RenfortsCanons += ww.canons;
		qq.RenfortsManpower += ww.manpower;
	}

	/// <summary>
	/// Rolls random Axe reinforcements per group, then applies event- and turn-driven changes.
	/// Range(-4, 2) yields -4 to 1, so each pool gains one point with a 1 in 6 chance. That gain
	/// only happens while the pool is below its cap: under 4 pending guns, under 6 aircraft, under
	/// 2 pending manpower.
	/// </summary>
	void RenfortsAxe()
	{
		foreach (Transform AxeGA in GAList.transform)
		{
			Ia_operation = AxeGA.GetComponent<OperationStats>();

			if (Ia_operation != null)
			{
				int renfortcanons = UnityEngine.Random.Range(-4, 2);
				int renfortavions = UnityEngine.Random.Range(-4, 2);
				int renfortmanpower = UnityEngine.Random.Range(-4, 2);

				if (renfortcanons > 0 && Ia_operation.RenfortsCanons < 4)
				{
					Ia_operation.RenfortsCanons += renfortcanons;
				}

				if (renfortavions > 0 && Ia_operation.AvionsAxe < 6)
				{
					Ia_operation.AvionsAxe += renfortavions;
					Ia_operation.AvionsAxeRestants += renfortavions;
				}

				if (renfortmanpower > 0 && Ia_operation.RenfortsManpower < 2)
				{
					Ia_operation.RenfortsManpower += renfortmanpower;
				}
			}
		}


		// While this event is active, manpower is added until the running total passes 20; the
		// check comes before adding, so the total can end at most 4 above 20. ordu clamps -3..2 to
		// 1 or 2, with 2 only on a roll of 2. reste1 is 1 with a 1 in 4 chance and reste2 is 1
		// with a 1 in 3 chance.
		if (EventsManager.manager.ordurhin && EventsManager.manager.totalOrdurhin <= 20)
		{
			int ordu = Mathf.Clamp(UnityEngine.Random.Range(-3, 3), 1, 3);
			int reste1 = Mathf.Clamp(UnityEngine.Random.Range(-2, 2), 0, 1);
			int reste2 = Mathf.Clamp(UnityEngine.Random.Range(-1, 2), 0, 1);
			EventsManager.manager.totalOrdurhin += ordu + reste1 + reste2;
			OperationEventManager.manager.GACentre.RenfortsManpower += ordu;
			OperationEventManager.manager.GANord.RenfortsManpower += reste1;
			OperationEventManager.manager.GASud.RenfortsManpower += reste2;
			
		}
		
		// On turns 22 to 25, the central group loses one aircraft per call, both total and
		// remaining, floored at 0.
		if (Univers.univers.turnNumber >= 22 && Univers.univers.turnNumber <= 25)
		{
			OperationEventManager.manager.GACentre.AvionsAxe--;
			OperationEventManager.manager.GACentre.AvionsAxeRestants--;
			if (OperationEventManager.manager.GACentre.AvionsAxe < 0)
			{
				OperationEventManager.manager.GACentre.AvionsAxe = 0;
			}
			if (OperationEventManager.manager.GACentre.AvionsAxeRestants < 0)
			{
				OperationEventManager.manager.GACentre.AvionsAxeRestants = 0;
			}
		}
		

		if (Univers.univers.turnNumber == 3)
		{
			GameObject.Find("2e").GetComponent<ArmyStats>().operation = "GACentre";

		}else if (Univers.univers.turnNumber == 11)
		{
			GameObject.Find("FJ1").GetComponent<ArmyStats>().operation = "GANord";
		}

		// These Axe arrivals happen only when the AI plays Axe.
		if (!Univers.univers.HotSeat && Univers.univers.campJoueur == "rus")
		{
			if (Univers.univers.turnNumber == 6)
			{
				GameObject.Find("IEC").GetComponent<ArmyStats>().operation = "GASud";
				GameObject.Find("IEC2").GetComponent<ArmyStats>().operation = "GASud";
			}

			if (Univers.univers.turnNumber == 10)
			{
				GameObject.Find("AZUL").GetComponent<ArmyStats>().operation = "GANord";
			}
		}

	}

	/// <summary>
	/// Rolls this turn's weather for every operation and then applies it, after first hiding all
	/// weather icons under MeteoList. A flag not touched by the branch for the current turn and
	/// zone keeps its previous value. Turn 1, and zones not listed in a range, change nothing.
	/// </summary>
	void SetMeteo()
	{
		int test = 1;
		bool neige = false;
		
		foreach (Transform meteoform in MeteoList.transform)
		{
			foreach (Transform meteo in meteoform)
			{
				meteo.gameObject.SetActive(false);
			}
		}
		
		foreach (Transform GA in OperationList.transform)
		{
			foreach (Transform ope in GA.transform)
			{
				Ia_operation = ope.GetComponent<OperationStats>();
			
				// One roll per operation; Random.Range(1, 10) yields 1 to 9.
				test = UnityEngine.Random.Range(1, 10);
				
				// Turns 2 to 6 are scripted rather than random. Turn 6 is caught by its own
				// branch, so the random branch below applies only to turns 7 to 10.
				if (Univers.univers.turnNumber == 2)
				{
					if (Ia_operation.zoneMeteo == "nord" || Ia_operation.zoneMeteo == "centre" || Ia_operation.zoneMeteo == "sud")
					{
						Ia_operation.extremheat = true;
					}
				}
				else if (Univers.univers.turnNumber == 3)
				{
					if (Ia_operation.zoneMeteo == "nord")
					{
						Ia_operation.pluie = true;
					}
				}
				else if (Univers.univers.turnNumber == 4)
				{
					if (Ia_operation.zoneMeteo == "nord")
					{
						Ia_operation.boue = true;
						Ia_operation.extremheat = false;
					}
				}
				else if (Univers.univers.turnNumber == 5)
				{
					if (Ia_operation.zoneMeteo == "nord")
					{
						Ia_operation.boue = false;
						Ia_operation.extremheat = true;
						Ia_operation.pluie = false;
					}
				}
				else if (Univers.univers.turnNumber == 6)
				{
					if (Ia_operation.zoneMeteo == "nord")
					{
						Ia_operation.boue = false;
						Ia_operation.extremheat = false;
					}
				}
				else if (Univers.univers.turnNumber >= 6 && Univers.univers.turnNumber <= 10)
				{
					// Heat is cleared first. Example for nord: a roll of 1 gives heat, 2 to 5
					// clear rain and mud, and 6 to 9 set rain, with 9 also setting mud. Centre and
					// sud widen the heat range to 1-2 and 1-3.
					Ia_operation.extremheat = false;
					if (Ia_operation.zoneMeteo == "nord")
					{
						if (test == 1)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
							Ia_operation.extremheat = true;
						}
						else if (test <= 5)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}
						else
						{
							Ia_operation.pluie = true;
						}
						if (test >= 9)
						{
							Ia_operation.boue = true;
						}
						
					}
					
					if (Ia_operation.zoneMeteo == "centre")
					{
						if (test <= 2 )
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
							Ia_operation.extremheat = true;
						}
						else if (test <= 5)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}
						else
						{
							Ia_operation.pluie = true;
						}
						if (test >= 9)
						{
							Ia_operation.boue = true;
						}
						
					}
					
					if (Ia_operation.zoneMeteo == "sud")
					{
						if (test <= 3 )
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
							Ia_operation.extremheat = true;
						}
						else if (test <= 5)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}
						else
						{
							Ia_operation.pluie = true;
						}
						if (test >= 9)
						{
							Ia_operation.boue = true;
						}
						
					}
				}
				else if (Univers.univers.turnNumber >= 11 && Univers.univers.turnNumber <= 14)
				{
					// Heat is cleared for all zones and returns only in sud, on turns 11 and 12,
					// on a roll of 1.
					Ia_operation.extremheat = false;
					if (Ia_operation.zoneMeteo == "carelie")
					{
						if (test <= 2)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}
						else
						{
							Ia_operation.pluie = true;
						}

					}
					if (Ia_operation.zoneMeteo == "nord")
					{
						if (test <= 5)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}
						else
						{
							Ia_operation.pluie = true;
						}
						if (test >= 9)
						{
							Ia_operation.boue = true;
						}
						
					}
					
					if (Ia_operation.zoneMeteo == "centre")
					{
						if (test <= 5)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}
						else
						{
							Ia_operation.pluie = true;
						}
						if (test >= 9)
						{
							Ia_operation.boue = true;
						}
						
					}
					
					if (Ia_operation.zoneMeteo == "sud")
					{
						if (test <= 1 && Univers.univers.turnNumber <= 12)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
							Ia_operation.extremheat =  true;
						}
						else if (test <= 5)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}
						else
						{
							Ia_operation.pluie = true;
						}
						if (test >= 9)
						{
							Ia_operation.boue = true;
						}
						
					}
				}
				else if (Univers.univers.turnNumber >= 15 && Univers.univers.turnNumber <= 18)
				{
					Ia_operation.extremheat = false;
					// Carelie: a roll of 1 gives snow and extreme cold with no rain. A roll of 2
					// gives extreme cold without snow, because the first else clears snow and the
					// second check then sets cold and clears rain. Rolls of 3 to 9 give rain.
					if (Ia_operation.zoneMeteo == "carelie")
					{
						if (test <= 1)
						{
							Ia_operation.neige = true;
							Ia_operation.boue = false;
							Ia_operation.pluie = false;
						}
						else
						{
							Ia_operation.pluie = true;
							Ia_operation.neige = false;
							Ia_operation.extremcold = false;
						}
						
						if (test <= 2)
						{
							Ia_operation.extremcold = true;
							Ia_operation.pluie = false;
						}
						
					}
					// From turn 17, nord and centre rolls of 7 to 9 bring snow, while sud needs 8
					// or 9; lower rolls are dry up to 4 (5 in sud) and otherwise bring rain and
					// mud. Snow cannot occur on turns 15 and 16. Setting the local neige flag
					// drives the first-snow event below.
					if (Ia_operation.zoneMeteo == "nord")
					{
						if (test <= 4)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}else if (Univers.univers.turnNumber >= 17 && test > 6 ) {
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
							Ia_operation.neige = true;
							neige = true;
						}
						else
						{
							Ia_operation.pluie = true;
							Ia_operation.boue = true;
							Ia_operation.neige = false;
						}
						
					}
					
					if (Ia_operation.zoneMeteo == "centre")
					{
						if (test <= 4)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}else if (Univers.univers.turnNumber >= 17 && test > 6 ) {
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
							Ia_operation.neige = true;
							neige = true;
						}
						else
						{
							Ia_operation.pluie = true;
							Ia_operation.boue = true;
							Ia_operation.neige = false;
						}
						
					}
					
					if (Ia_operation.zoneMeteo == "sud")
					{
						if (test <= 5)
						{
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
						}else if (Univers.univers.turnNumber >= 17 && test > 7 ) {
							Ia_operation.pluie = false;
							Ia_operation.boue = false;
							Ia_operation.neige = true;
							neige = true;
						}
						else
						{
							Ia_operation.pluie = true;
							Ia_operation.boue = true;
							Ia_operation.neige = false;
						}
						
					}
				}else if (Univers.univers.turnNumber >= 19  && Univers.univers.turnNumber <= 24)
					{
						if (Ia_operation.zoneMeteo == "carelie")
						{
							Ia_operation.neige = true;
							Ia_operation.extremcold = true;
							Ia_operation.pluie = false;
						}
						// For rolls 1 and 2, the first check's clearing is always overridden,
						// because the second check covers them too. Nord ends as 1-3 rain and mud,
						// 4-5 snow, and 6-9 snow with extreme cold. Centre moves the cold
						// threshold to 7, and sud uses 1-5 rain, 6-8 snow and 9 cold snow.
						if (Ia_operation.zoneMeteo == "nord")
						{
							if (test <= 2)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.extremcold = false;
							}

							if (test <= 3)
							{
								Ia_operation.pluie = true;
								Ia_operation.boue = true;
								Ia_operation.extremcold = false;
								Ia_operation.neige = false;
							}
							else if (test > 5)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								neige = true;
								Ia_operation.extremcold = true;
							}
							
							else
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								Ia_operation.extremcold = false;
								neige = true;
							}
						
						}
					
						if (Ia_operation.zoneMeteo == "centre")
						{
							if (test <= 2)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.extremcold = false;
							}

							if (test <= 3)
							{
								Ia_operation.pluie = true;
								Ia_operation.boue = true;
								Ia_operation.extremcold = false;
								Ia_operation.neige = false;
							}
							else if (test > 6)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								neige = true;
								Ia_operation.extremcold = true;
							}
							
							else
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								Ia_operation.extremcold = false;
								neige = true;
							}
						
						}
						
						if (Ia_operation.zoneMeteo == "sud")
						{
							if (test <= 3)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.extremcold = false;
							}

							if (test <= 5)
							{
								Ia_operation.pluie = true;
								Ia_operation.boue = true;
								Ia_operation.extremcold = false;
								Ia_operation.neige = false;
							}
							else if (test > 8)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								neige = true;
								Ia_operation.extremcold = true;
							}
							
							else
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								Ia_operation.extremcold = false;
								neige = true;
							}
						}
					}
					else if (Univers.univers.turnNumber >= 19 && Univers.univers.turnNumber >= 25)
					{
						if (Ia_operation.zoneMeteo == "carelie")
						{
							Ia_operation.neige = true;
							Ia_operation.extremcold = true;
						}
						if (Ia_operation.zoneMeteo == "nord")
						{
							if (test < 2)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								neige = true;
								Ia_operation.extremcold = true;
							}
							
							else
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								Ia_operation.extremcold = false;
								neige = true;
							}
						
						}
					
						if (Ia_operation.zoneMeteo == "centre")
						{
							if (test < 3)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								neige = true;
								Ia_operation.extremcold = true;
							}
							
							else
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								Ia_operation.extremcold = false;
								neige = true;
							}
						
						}
						
						if (Ia_operation.zoneMeteo == "sud")
						{
							if (test <= 2)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = true;
								Ia_operation.extremcold = false;
							}
							else if (test > 8)
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								neige = true;
								Ia_operation.extremcold = true;
							}
							
							else
							{
								Ia_operation.pluie = false;
								Ia_operation.boue = false;
								Ia_operation.neige = true;
								Ia_operation.extremcold = false;
								neige = true;
							}
						}
					}
				
				// Only operations active in the hierarchy apply the rolled flags, though inactive
				// ones still have their flags updated.
				if (ope != null && Ia_operation.gameObject.activeInHierarchy)
				{
					Ia_operation.SetMeteoOnStart();
				}

				// Once any zone snows, neige stays true for the rest of the loop. PremiereNeige
				// limits the event to a single time per game, and it is queued only for the Axe
				// side.
				if (neige && !EventsManager.manager.PremiereNeige)
				{
					EventsManager.manager.PremiereNeige = true;
					EventsManager.manager.ListEventsAxe.Add("PREMIERENEIGE");
				}
			}
		}
	}
	

	void LeVojdIntervient()
	{
	}

	/// <summary>
	/// Hides an active Axe group that has no front operations and no Axe armies; this method never
	/// reactivates an inactive group.
	/// </summary>
	public void HideShowMinorGA(OperationStats GA)
	{
		if (GA.gameObject.activeInHierarchy)
		{
			if (GA.CompteOperationsFront(GA) <= 0 && GA.GetNbreArmeesOperation("axe") <= 0)
			{
				GA.gameObject.SetActive(false);
			}
			else
			{
				GA.gameObject.SetActive(true);
			}
		}

	}
	
	/// <summary>
	/// Like HideShowMinorGA, but it counts Russian armies and reactivates an inactive front when it
	/// has front operations again.
	/// </summary>
	public void HideShowMinorFront(OperationStats GA)
	{
		if (GA.gameObject.activeInHierarchy)
		{
			if (GA.CompteOperationsFront(GA) <= 0 && GA.GetNbreArmeesOperation("rus") <= 0)
			{
				GA.gameObject.SetActive(false);
			}
			else
			{
				GA.gameObject.SetActive(true);
			}
		}
		else
		{
			if (GA.CompteOperationsFront(GA) >0)
			{
				GA.gameObject.SetActive(true);
			}
		}

	}

	/// <summary>
	/// Returns false to block ammunition resupply for Russian armies on turns 28 and 29 when the
	/// first shortage flag is set, or on turns 28 to 30 when the second is set. Axe armies, and all
	/// other turns, always get true. Ravitaillement checks it before every ammunition point.
	/// </summary>
	public bool testPenurieMunitions(ArmyStats Attaquant)
	{
		bool setMunition = true;
		
		if (Univers.univers.turnNumber >= 28 && Univers.univers.turnNumber <= 29 && EventsManager.manager.penuriemunitions1 && Attaquant.side == "rus")
		{
			setMunition = false;
		}else if (Univers.univers.turnNumber >= 28 && Univers.univers.turnNumber <= 30 && EventsManager.manager.penuriemunitions2 && Attaquant.side == "rus")
		{
			setMunition = false;
		}
		
		
		return setMunition;
	}


}
