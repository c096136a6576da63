/*
 * Runs a human-wave or mechanized-wave attack when its button is clicked. It plays a sound and
 * sets the action illustration. It then gathers the enemy armies the operation lists as
 * attackable, adds extra entries by their flags and type, and picks one through the operation.
 * ResolveCombat's result text goes to the shared results label.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Linq;


public class VaguesHumaines : MonoBehaviour
{
	public ArmyStats ActiveArmy;
	public OperationStats operation;
	public string txtResultatAction;

	public TextMeshProUGUI Description;
	public TextMeshProUGUI NomBtn;

	public Button BtnBlitz;
	public Sprite ImageBlitz;
	public Sprite ImageActionCav;
	public Sprite ImageActionMech;

	public Image ImageAction;
	public TextMeshProUGUI TxtBtn;
	public string nom;
	// Start is called before the first frame update
	void Start()
	{

		BtnBlitz.onClick.AddListener(Do);

		// Both UI targets are replaced in Start with the shared ones from
		// OperationPanelConfiguration.manager, so Inspector values for them are overwritten.
		Description = OperationPanelConfiguration.manager.ResultatActions;

		ImageAction = OperationPanelConfiguration.manager.illustration;

	}

	public void Do()
	{
		// Does nothing while an action is already marked as clicked.
		if (NavigationManager.manager.ActionClicked == false)

		{
			if (ActiveArmy.type != "mech")
			{
				SoundManager.manager.playSound(SoundManager.manager.ura);
			}
			else
			{
				SoundManager.manager.playSound(SoundManager.manager.blitz);
			}


			NavigationManager.manager.PreventActionSpamming();

			OperationPanelConfiguration.manager.ToggleOffDetailsArmees();
			OperationPanelConfiguration.manager.Description.text = "";

			if (ActiveArmy.side == "rus" && ActiveArmy.type == "cav")
			{
				ImageAction.sprite = ImageActionCav;
			}
			else if (ActiveArmy.type == "mech")
			{

				ImageAction.sprite = ImageActionMech;
			}
			else
			{

				ImageAction.sprite = ImageBlitz;
			}


			List<ArmyStats> ListePlaques = new List<ArmyStats>();

			// If the side is neither "axe" nor "rus", the list stays empty when passed to
			// PickArmyInList.
			if (ActiveArmy.side == "axe")
			{
				ListePlaques = operation.GetListArmeesAttaquables("rus");

			}
			else if (ActiveArmy.side == "rus")
			{
				ListePlaques = operation.GetListArmeesAttaquables("axe");

			}



			// Iterates over a ToList copy because entries are appended to ListePlaques inside the
			// loop. Each matching flag appends extra copies of the same army; for example, a
			// stretched infantry army facing a non-mech attacker ends up with 1+3+2 = 6 entries.
			foreach (ArmyStats E in ListePlaques.ToList())
			{


				if (E.Etire)
				{
					ListePlaques.Add(E);
					ListePlaques.Add(E);
					ListePlaques.Add(E);

				}

				if (E.reconnu)
				{
					ListePlaques.Add(E);
					ListePlaques.Add(E);
					ListePlaques.Add(E);
					ListePlaques.Add(E);
					ListePlaques.Add(E);


				}

				if (E.flancsExposes)
				{
					ListePlaques.Add(E);
					ListePlaques.Add(E);

				}
				if (E.isole)
				{
					ListePlaques.Add(E);
					ListePlaques.Add(E);
					ListePlaques.Add(E);
				}

				if (E.type == "inf" && ActiveArmy.type != "mech")
				{
					ListePlaques.Add(E);
					ListePlaques.Add(E);

				}
				if (E.type == "panzer" && ActiveArmy.type == "mech")
				{
					ListePlaques.Add(E);
					ListePlaques.Add(E);
					ListePlaques.Add(E);
					ListePlaques.Add(E);
				}





			}

			ArmyStats CibleDefenseur;
			CibleDefenseur = operation.PickArmyInList(ListePlaques);


			// Mechanized armies resolve with the "vaguesmecanisees" mode, all others with
			// "vagueshumaines".
			if (ActiveArmy.type == "mech")
			{
				Description.text = ActiveArmy.ResolveCombat(ActiveArmy, CibleDefenseur, operation, "vaguesmecanisees");
			}
			else
			{

				Description.text = ActiveArmy.ResolveCombat(ActiveArmy, CibleDefenseur, operation, "vagueshumaines");
			}


		}


	}

	public void PutName()
	{

		TxtBtn.text = I18n.DisplayText(nom);


	}

}
