/*
 * Holds the state of one map operation (terrain and weather flags, supply, command, aircraft and
 * truck counts, stage data) and answers queries about its armies. Each query scans the ArmyStats
 * components under the ArmeesAxe or ArmeesRusses scene objects and keeps those whose operation
 * string equals nom. Start copies the base supply caps into the Current fields, shows the weather
 * icons and rebuilds the neighbour list. The Resolve methods play air missions: they spend command
 * and aircraft on the operations held in GAaxe and GArus, and spawn a report through
 * GeneratedVisualAAR. The Launch methods set type, hide the other map arrows and charge one
 * command point to the attacking side.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class OperationStats : MonoBehaviour
{

	public int ProfondeurFront = 1;

	[Header("Informations stratégiques")]
	[Space(10)]
    public string nom;
    public string SHORTname;
	public GameObject panel;
    public string type;
    public string front;
	/// <summary>
	/// These point to the operations whose aircraft, truck, sortie and command pools the Launch and
	/// Resolve methods spend. All three Resolve methods read both of them, so both must be assigned
	/// before any of those runs.
	/// </summary>
	public OperationStats GAaxe;
	public OperationStats GArus;
	/// <summary>
	/// Compared against "rus", and also against "axe" in LaunchKessel. In LaunchPercee and
	/// LaunchAssaut, any value other than "rus" charges the axe command.
	/// </summary>
	public string AttackingSide;
	/// <summary>
	/// SetMeteoOnStart skips icon handling when either flag is set, and CompteOperationsFront never
	/// counts such operations.
	/// </summary>
	public bool isfront;
	public bool isGa;
	public int LargeurFront;
    public int BaseCommandRus;
    public int BaseCommandAxe;
	/// <summary>
	/// Launch and Resolve actions spend these one point at a time, on the operation in GArus or
	/// GAaxe rather than on this one.
	/// </summary>
	public int CommandRus;
	public int CommandAxe;
	public int RavitailRus;
	public int RavitailAxe;
	public int MaxRavitalLocalRus;
	public int MaxRavitalLocalAxe;
	/// <summary>
	/// Working copies, reset from the MaxRavitalLocal values in Start. ResolveInterdiction lowers
	/// them by one per strike, clamped at zero, while the Launch methods lower the base values
	/// instead.
	/// </summary>
	public int CurrentMaxRavitalLocalRus;
	public int CurrentMaxRavitalLocalAxe;
	public int CurrentRavitailRus;
	public int CurrentRavitailAxe;
	public int AvionsAxe;
	public int AvionsRus;
	/// <summary>
	/// Remaining sorties on the operation in GAaxe or GArus. A superiority mission takes 3 from the
	/// axe pool or 5 from the Soviet pool, and the other two missions take 5 from the launching
	/// side. The result is clamped at zero.
	/// </summary>
	public int AvionsAxeRestants;
	public int AvionsRusRestants;
	/// <summary>
	/// Only ResolveInterdiction lowers these here, together with the matching Restants counts, and
	/// both are clamped at zero.
	/// </summary>
	public int CamionsAxe;
	public int CamionsRus;
	public int CamionsAxeRestants;
	public int CamionsRusRestants;
	public int RenfortsPanzers;
	public int RenfortsCanons;
	public int RenfortsManpower;
	[Header("Traits")]
	[Space(10)]
	public bool fortifications;
	public int fortificationsRank;
	public bool riviere;
	public bool fleuve;
	public bool pluie;
	public bool boue;
	public bool neige;
	public bool extremcold;
	public bool extremheat;
	public bool combatsurbains;
	public bool marais;
	public bool partisansBaltes;
	public bool flotteBaltique;
	public bool flotteMerNoire;
	public bool pripet;
	public bool ladoga;
	public bool brigands;
	public bool partisans;
	public bool ville;
	public bool operationRusIsole;
	public bool operationAxeIsole;
	public bool EmbouteillageAxe;
	public bool EmbouteillageRus;
	public int DepotAvance;
	public int DepotInterrmediaire;

	[Header("Flèches Boutons de la carte")]
	[Space(10)]
	public GameObject Front;
	public GameObject Kessel;
	public GameObject Percee;
	public GameObject Assaut;

	[Header("Etapes de progression")]
	[Space(10)]
    public int progression;
	public GameObject iconeHQ;
    public TextMeshPro TxtProgression;
    public int CurrentEtap;
    public string CurrentText;
    [Space(10)]
    public int etap1;
    public int etap2;
    public int etap3;
    public int etap4;
    public int etap5;
	public int etap6;
	public int etap7;
	public int etap8;
	public int etap9;
	public int etap10;
	public int etapKessel;

	[Space(10)]
	public Sprite Image_etap0;
	public Sprite Image_etap1;
	public Sprite Image_etap2;
	public Sprite Image_etap3;
	public Sprite Image_etap4;
	public Sprite Image_etap5;
	public Sprite Image_etap6;
	public Sprite Image_etap7;
	public Sprite Image_etap8;
	public Sprite Image_etap9;
	public Sprite Image_etap10;

	[Space(10)]
	public string txtEtap0_axe;
	public string txtEtap1_axe;
	public string txtEtap2_axe;
	public string txtEtap3_axe;
	public string txtEtap4_axe;
	public string txtEtap5_axe;
	public string txtEtap6_axe;
	public string txtEtap7_axe;
	public string txtEtap8_axe;
	public string txtEtap9_axe;
	public string txtEtap10_axe;

	[Space(10)]
	public string txtEtap0_rus;
	public string txtEtap1_rus;
	public string txtEtap2_rus;
	public string txtEtap3_rus;
	public string txtEtap4_rus;
	public string txtEtap5_rus;
	public string txtEtap6_rus;
	public string txtEtap7_rus;
	public string txtEtap8_rus;
	public string txtEtap9_rus;
	public string txtEtap10_rus;

	[Header("Calques")]
	[Space(10)]
	public GameObject CalqueProgress0_OpeRus;
	[Space(10)]
	public GameObject CalqueProgress1;
	public GameObject CalqueProgress2;
	public GameObject CalqueProgress3;
	public GameObject CalqueProgress4;
	public GameObject CalqueProgress5;
	public GameObject CalqueProgress6;
	public GameObject CalqueProgress7;
	public GameObject CalqueProgress8;
	public GameObject CalqueProgress9;
	public GameObject CalqueProgress10;

	[Header("Operations Possibles")]
	[Space(10)]
	public GameObject FrontAxeRus;
	[Space(10)]
	public GameObject PerceeAxe;
	public GameObject AssautAxe;
	public GameObject KesselAxe;
	[Space(10)]
	public GameObject PerceeRus;
	public GameObject AssautRus;
	public GameObject KesselRus;

	/// <summary>
	/// Up to five neighbour slots set in the editor. populateListOpeVoisines copies the non-null
	/// ones, in slot order, into ListeOperationsVoisines.
	/// </summary>
	public OperationStats operationVoisine1;
	public OperationStats operationVoisine2;
	public OperationStats operationVoisine3;
	public OperationStats operationVoisine4;
	public OperationStats operationVoisine5;
	[Header("OPERATIONS VOISINES")]
	[Space(10)]
	public List<OperationStats> ListeOperationsVoisines = new List<OperationStats>();

	[Header("METEO")]
	[Space(10)]
	public string zoneMeteo;
	public GameObject iconeBoue;
	public GameObject iconePluie;
	public GameObject iconeNeige;
	public GameObject iconeHot;
	public GameObject iconeExtremCold;

	[Header("Journaux et AARs")]
	[Space(10)]
	public bool AARvu;
	public GameObject cartoucheSiHQ;
	public GameObject operationHighlight;
	public GameObject iconeShowUnits;
	public GameObject iconeShowUnitsB;
	/// <summary>
	/// Holds "axe", "rus" or "contested" in the code here. Only ResolveSuperioriteArienne rewrites
	/// it, while ResolveInterdiction reads it to decide aircraft losses.
	/// </summary>
	public string aerialSuperiority = "axe";

	public List<string> ListeTitresACtionsIa = new List<string>();
	public List<string> ListeTexteActionsIa = new List<string>();
	public List<Sprite> ListeImagesActionsIa = new List<Sprite>();

	public List<string> ListeTitresPBEMAxe = new List<string>();
	public List<string> ListeTextePBEMAxe = new List<string>();
	public List<Sprite> ListeImagesPBEMAxe = new List<Sprite>();

	public List<string> ListeTitresPBEMRus = new List<string>();
	public List<string> ListeTextePBEMRus = new List<string>();
	public List<Sprite> ListeImagesPBEMRus = new List<Sprite>();

	/// <summary>
	/// Each report spawned by GeneratedVisualAAR lands in exactly one of these two lists, chosen
	/// from the player's camp, IAPlaying and loadPBEM.
	/// </summary>
	public List<GameObject> ListeRapportsVisuelsAxe = new List<GameObject>();
	public List<GameObject> ListeRapportsVisuelsRus = new List<GameObject>();


    /// <summary>
    /// The Current supply values are reset from the bases before anything else runs, because they
    /// are what ResolveInterdiction erodes during play.
    /// </summary>
    void Start()
    {
        CurrentMaxRavitalLocalRus = MaxRavitalLocalRus;
        CurrentMaxRavitalLocalAxe = MaxRavitalLocalAxe;
        CurrentRavitailRus = RavitailRus;
        CurrentRavitailAxe = RavitailAxe;
        SetMeteoOnStart();
        populateListOpeVoisines();
    }


    /// <summary>
    /// Builds a fresh list on each call rather than appending, so calling it again does not stack
    /// old entries. For example, slots 1, 3 and 5 set give a three-item list in that order.
    /// </summary>
    public void populateListOpeVoisines()
	{
		ListeOperationsVoisines = new List<OperationStats>();
		if (operationVoisine1 != null)
		{
		ListeOperationsVoisines.Add(operationVoisine1);
		}
		if (operationVoisine2 != null)
		{
		ListeOperationsVoisines.Add(operationVoisine2);
		}
		if (operationVoisine3 != null)
		{
		ListeOperationsVoisines.Add(operationVoisine3);
		}
		if (operationVoisine4 != null)
		{
		ListeOperationsVoisines.Add(operationVoisine4);
		}
		if (operationVoisine5 != null)
		{
		ListeOperationsVoisines.Add(operationVoisine5);
		}
	}


    // --------------------------- METEO - TERRAIN -------------------------------
    
    public void SetMeteoOnStart()
    {
        // on vérifie que l'opération instanciée ne soit pas la configuration de Ga ou du "front" 
        // qui sont des coquilles vides pour y assigner d'autres opérations
        if (!this.isfront && !this.isGa)
		{
		// Each icon is switched on or off to match its flag, so all five icon objects must be
		// assigned on a playable operation.
		if (pluie == true) {iconePluie.SetActive(true);} else {iconePluie.SetActive(false);}
		if (neige == true) {iconeNeige.SetActive(true);} else {iconeNeige.SetActive(false);}
		if (boue == true) {iconeBoue.SetActive(true);} else {iconeBoue.SetActive(false);}
		if (extremheat == true) {iconeHot.SetActive(true);} else {iconeHot.SetActive(false);}
		if (extremcold == true) {iconeExtremCold.SetActive(true);} else {iconeExtremCold.SetActive(false);}
		}
    }


    /// <summary>
    /// Unity calls this on a click over the object's collider. It opens the panel, records the view
    /// and the operation name in the two managers, then hands this operation to SetOperationPanel.
    /// </summary>
    void OnMouseDown()
	{
		panel.SetActive(true);
		NavigationManager.manager.ActiveView = "Operation";
		OperationPanelConfiguration.manager.ActiveOp = nom;
		OperationPanelConfiguration.manager.SetOperationPanel(this);
	}

	/// <summary>
	/// Counts the camp's armies assigned here whose cannons, panzers and manpower sum above zero.
	/// Any camp string other than "axe" searches ArmeesRusses. For example, three matching armies
	/// with totals 5, 0 and 2 give 2.
	/// </summary>
	public int GetNbreArmeesOperation(string camp)
	{
		int nbreArmees = 0;
        ArmyStats[] list;

        // GameObject.Find runs on every call and only finds active objects.
        // GetComponentsInChildren without its flag also skips inactive armies, so disabled armies
        // are never counted.
        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
            if (entry.operation == this.nom)
            {
                if (entry.canons + entry.panzers + entry.manpower > 0)
                {
                    nbreArmees++;
                }
            }
        }

        return nbreArmees;
    }


    /// <summary>
    /// Same as GetNbreArmeesOperation, but it also drops armies flagged isole, reserve or kessel,
    /// so only live armies on the line are counted.
    /// </summary>
    public int GetNbreArmeesAuFront(string camp)
    {
		int nbreArmees = 0;
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
			bool armyAlive = true;
			if (entry.canons + entry.panzers + entry.manpower <= 0) {armyAlive = false;}

			// All three flags must be false; any one of them keeps the army out of the front
			// count.
			if (!entry.isole && !entry.reserve && !entry.kessel)
            {
                if (entry.operation == this.nom && armyAlive)
                {
                    nbreArmees++;
                }
            }
        }

        return nbreArmees;
    }


	/// <summary>
	/// Counts reserve armies of the camp assigned here. Unlike the two counters above, it does not
	/// test unit totals, so a reserve army with nothing left still counts.
	/// </summary>
	public int GetNbreArmeesReserve(string camp)
    {
		int nbreArmees = 0;
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
            if (entry.reserve)
            {
                if (entry.operation == this.nom)
                {
                    nbreArmees++;
                }
            }
        }

        return nbreArmees;
    }



    /// <summary>
    /// Returns every army of the camp tied to this operation, dead or alive and in any state, in
    /// hierarchy order.
    /// </summary>
    public List<ArmyStats> GetListArmeesOperation(string camp)
    {
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
            if (entry.operation == this.nom)
            {
				Armees.Add(entry);
            }
        }

        return Armees;
    }



	/// <summary>
	/// Builds a weighted pick list. Each matching army appears once, then once more for every bonus
	/// it earns, so PickArmyInList draws heavily weighted armies more often. Bonuses depend on
	/// size, type, supply, fatigue, terrain flags, the turn number and whether live Soviet armies
	/// remain here.
	/// </summary>
	public List<ArmyStats> GetListArmeesOperationPourIaAxe(string camp)
    {
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
            if (entry.operation == this.nom)
            {
				Armees.Add(entry);


				// Armies of size 3 or more that are not axisMinor earn extra entries only while
				// some live Soviet army is in this operation. Each evaluation rescans the Soviet
				// container.
				if (entry.size >= 3 && entry.axisMinor == false && GetNbreArmeesOperation("rus") > 0)
				{
					Armees.Add(entry); // attaque à 2
					if ( entry.ravitaillementMunitions > 0 && entry.fatigue < 15 && entry.type == "inf")
					{
						Armees.Add(entry);
					}
					if (entry.type == "inf" && combatsurbains == true && entry.qualite >= 2  && entry.manpower > 4)
					{
						Armees.Add(entry);
						Armees.Add(entry);
					}
				}

				
				// Example: a supplied panzer army below size 3, in clear weather with no urban
				// combat, on turn 2 with Soviet armies present, gets 1 + 4 + 1 + 3 = 9 entries.
				if (entry.type == "panzer" && entry.ravitaillementMunitions > 0 && entry.ravitaillementEssence > 0 
				&& neige == false && boue == false && combatsurbains == false)
				{
					Armees.Add(entry);
					Armees.Add(entry);
					Armees.Add(entry);
					Armees.Add(entry);
				}

				if (entry.type == "panzer" && Univers.univers.turnNumber <= 10  && combatsurbains == false)
				{
					Armees.Add(entry);
				}

				if (entry.type == "panzer" && Univers.univers.turnNumber <= 3)
				{
					Armees.Add(entry);
					Armees.Add(entry);
					Armees.Add(entry);
				}
				
				// Once no live Soviet army remains in the operation, fuelled panzers get four more
				// entries, whatever the weather.
				if (GetNbreArmeesOperation("rus") <= 0 && entry.type == "panzer" && entry.ravitaillementEssence > 0 )
				{
					Armees.Add(entry);
					Armees.Add(entry);
					Armees.Add(entry);
					Armees.Add(entry);
				}
            }
        }

        return Armees;
    }


	/// <summary>
	/// Filters on the literal type "mech". GetListArmeesByType with that string returns the same
	/// armies in the same order.
	/// </summary>
	public List<ArmyStats> GetListMechOperation(string camp)
    {
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
            if (entry.operation == this.nom && entry.type == "mech")
            {
				Armees.Add(entry);
            }
        }

        return Armees;
    }


	/// <summary>
	/// Merges both camps with no state filter: axe armies first, then Soviet ones.
	/// </summary>
	public List<ArmyStats> GetListArmeesOperationTousCamps()
    {
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list1 = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
		ArmyStats[] list2 = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

		foreach (ArmyStats entry in list1)
        {
            if (entry.operation == this.nom)
            {
				Armees.Add(entry);
            }
        }
		foreach (ArmyStats entry in list2)
        {
            if (entry.operation == this.nom)
            {
				Armees.Add(entry);
            }
        }

        return Armees;
    }

	
	/// <summary>
	/// List form of the front filter in GetNbreArmeesAuFront, except that armies with nothing left
	/// are kept here.
	/// </summary>
	public List<ArmyStats> GetListArmeesAuFront(string camp)
	{
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
			if (!entry.isole && !entry.reserve && !entry.kessel)
            {
                if (entry.operation == this.nom)
				{
					Armees.Add(entry);
				}
            }
		}

        return Armees;
	}


	/// <summary>
	/// Prefers live armies outside the reserve. Only when there are none does it fall back to live
	/// armies including reserves, so reserves become targets once the line is empty. It returns an
	/// empty list when nothing here is alive.
	/// </summary>
	public List<ArmyStats> GetListArmeesAttaquables(string camp)
	{
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
			if (entry.operation == this.nom && !entry.reserve && entry.manpower + entry.panzers +entry.canons > 0)
            {
				Armees.Add(entry);
			}
		}

		// The fallback reuses the same list array, so no second scene search happens.
		if (Armees.Count == 0)
		{
			foreach (ArmyStats entry in list)
        	{
				if (entry.operation == this.nom && entry.manpower + entry.panzers +entry.canons > 0)
				{
					Armees.Add(entry);
				}
			}
		}


        return Armees;
	}


	/// <summary>
	/// Repeats the two-pass selection of GetListArmeesAttaquables and returns only the count, so
	/// the two must be changed together to stay in step.
	/// </summary>
	public int GetNombreArmeesAttaquables(string camp)
	{
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
			if (entry.operation == this.nom && !entry.reserve && entry.manpower + entry.panzers +entry.canons > 0)
            {
				Armees.Add(entry);
			}
		}

		if (Armees.Count == 0)
		{
			foreach (ArmyStats entry in list)
        	{
				if (entry.operation == this.nom && entry.manpower + entry.panzers +entry.canons > 0)
				{
					Armees.Add(entry);
				}
			}
		}


        return Armees.Count;
	}



	/// <summary>
	/// Keeps front armies (not isole, reserve or kessel) whose reconnu is still false.
	/// </summary>
	public List<ArmyStats> GetListArmeesNonReconnuesAuFront(string camp)
	{
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
			if (!entry.isole && !entry.reserve && !entry.kessel)
            {
                if (entry.operation == this.nom && entry.reconnu == false)
				{
					Armees.Add(entry);
				}
            }
		}

        return Armees;
    }


	public List<ArmyStats> GetListArmeesByType(string camp, string typeArmee)
    {
		List<ArmyStats> Armees = new List<ArmyStats>();
        ArmyStats[] list;

        if (camp == "axe") { list = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>(); }
        else { list = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>(); }

        foreach (ArmyStats entry in list)
        {
            if (entry.type == typeArmee && entry.operation == this.nom)
            {
				Armees.Add(entry);
            }
        }

        return Armees;
    }



	/// <summary>
	/// Returns null for an empty list. Otherwise, int Random.Range excludes its upper bound, so
	/// indices 0 to Count-1 are equally likely. Repeated entries from a weighted list therefore
	/// raise an army's odds.
	/// </summary>
	public ArmyStats PickArmyInList(List<ArmyStats> FinalArmies)
	{
		ArmyStats Btn = null;
		int NbreArmees = FinalArmies.Count;
		if (NbreArmees > 0)
		{
		int RandArmee = Random.Range(0,NbreArmees);
		Btn = FinalArmies[RandArmee];
		}
		return Btn;
	}


	/// <summary>
	/// Walks exactly two levels under NextTurn.nexturn.OperationList and counts active playable
	/// operations whose GAaxe or GArus is the operation passed in. Deeper children are not visited.
	/// </summary>
	public int CompteOperationsFront(OperationStats GA)
	{
		int valeurRetour = 0;
        foreach (Transform campsOperation in NextTurn.nexturn.OperationList.transform)
        {
            foreach (Transform operation in campsOperation.transform)
            {
                OperationStats Ope = operation.GetComponent<OperationStats>();
                if (Ope != null)
                {
                    if (Ope.gameObject.activeInHierarchy && Ope.isGa == false && Ope.isfront == false)
                    {
                        if (Ope.GAaxe == GA || Ope.GArus == GA)
                        {
                            valeurRetour++;
                        }
                    }
                }
            }
        }

		return valeurRetour;
	}


    /// <summary>
    /// Spends one command point of the launching side and changes aerialSuperiority. Taking the air
    /// from the enemy only reaches "contested"; otherwise the side gets it outright. An axe mission
    /// against Soviet-held air costs the axe 1 plane and the Soviets 2, and otherwise 1 against 3.
    /// A Soviet mission against axe-held air costs the Soviets 4 and the axe 1, and otherwise 3
    /// against 1.
    /// </summary>
    public string ResolveSuperioriteArienne(string side, ArmyStats Defenseur)
	{
		OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("superioriteaerienne") + "</color>";
		// Both spellings are folded into "rus". A side that is neither "axe" nor "rus" changes no
		// counters, but the report and panel are still built.
		if (side == "urss" || side == "ussr")
		{
			side = "rus";
		}
		string rapport = "";
		GameObject GO = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARaerialsuperiority, Defenseur);
		GO.GetComponent<AARSuperioriteaerienne>().Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("superioriteaerienne") + "</color>";
		int pertesAxes = 0;
		int pertesRus = 0;
		if (side == "axe")
		{
			if (aerialSuperiority == "rus")
			{
				aerialSuperiority = "contested";
				GAaxe.AvionsAxe --;
				GArus.AvionsRus -= 2;
				rapport = rapport + I18n.DisplayText("txtsuperioriteaerienneAxe1");
				// Losses are kept as negative numbers, so the report shows them as -1 or -3 with
				// no sign added later.
				pertesAxes --;
				pertesRus -= 2;
			}
			else
			{
				aerialSuperiority = "axe";
				GAaxe.AvionsAxe --;
				GArus.AvionsRus -= 3;
            	rapport = rapport + I18n.DisplayText("txtsuperioriteaerienneAxe2");
				pertesAxes --;
				pertesRus -= 3;
			}
			if (pluie == true || neige == true)
			{
				// In rain or snow, the axe loses one more plane when Random.Range(1, 100), which
				// yields 1 to 99, plus the turn number reaches 100. For example, on turn 10 rolls
				// of 90 to 99 trigger it, 10 chances in 99.
				if (Random.Range(1, 100) + Univers.univers.turnNumber >= 100 && GAaxe.AvionsAxe > 0)
				{
					GAaxe.AvionsAxe --;
					rapport = rapport + I18n.DisplayText("txtravitaillementAerienTempsPourri");
				pertesAxes --;
				}
			}
			GAaxe.AvionsAxeRestants -= 3;
			GAaxe.CommandAxe--;
			OperationPanelConfiguration.manager.Commandement.text = GAaxe.CommandAxe.ToString();
		}
		else if (side == "rus")
		{
			if (aerialSuperiority == "axe")
			{
				aerialSuperiority = "contested";
				GAaxe.AvionsAxe --;
				GArus.AvionsRus -= 4;
				rapport = rapport + I18n.DisplayText("txtsuperioriteaerienneRus1");
				pertesAxes --;
				pertesRus -= 4;
			}
			else
			{
				aerialSuperiority = "rus";
				GAaxe.AvionsAxe --;
				GArus.AvionsRus -= 3;
				rapport = rapport + I18n.DisplayText("txtsuperioriteaerienneRus2");
				pertesAxes --;
				pertesRus -= 3;
			}

			if (pluie == true || neige == true)
			{
				// In rain or snow, the Soviet side loses a plane whenever it still has one, with
				// no roll.
				if (GArus.AvionsRus > 0)
				{
					GArus.AvionsRus --;
					rapport = rapport + I18n.DisplayText("txtravitaillementAerienTempsPourri");
					pertesRus --;
				}
			}
			GArus.AvionsRusRestants-=5;
			GArus.CommandRus--;
            OperationPanelConfiguration.manager.Commandement.text = GArus.CommandRus.ToString();
        }
        // The subtractions above run before any check, so counts can fall below zero; they are
        // clamped here before being shown.
        if (GAaxe.AvionsAxe < 0) {GAaxe.AvionsAxe = 0;}
        if (GArus.AvionsRus < 0) {GArus.AvionsRus = 0;}
        if (GArus.AvionsRusRestants < 0 ) {GArus.AvionsRusRestants = 0;}
		if (GAaxe.AvionsAxeRestants < 0 ) {GAaxe.AvionsAxeRestants = 0;}
		OperationPanelConfiguration.manager.AirSupStatus.text = I18n.DisplayText(aerialSuperiority);
		OperationPanelConfiguration.manager.ShowEnnemyArmyButtons(Defenseur.nom);
		GO.GetComponent<AARSuperioriteaerienne>().operation = nom;
		GO.GetComponent<AARSuperioriteaerienne>().pertesAxes.text = pertesAxes.ToString();
		GO.GetComponent<AARSuperioriteaerienne>().pertesRus.text = pertesRus.ToString();
		GO.GetComponent<AARSuperioriteaerienne>().EtatSupAerienne.text = I18n.DisplayText(aerialSuperiority);
		GO.GetComponent<AARSuperioriteaerienne>().Defenseur = Defenseur;
		return rapport;
    }

	/// <summary>
	/// Always charged to the axe: it removes half the Soviet aircraft, rounded up, then takes 5 axe
	/// sorties and one axe command point. For example, 7 planes lose CeilToInt(3.5) = 4, leaving 3.
	/// </summary>
	public string ResolveAttaqueAerodromes(ArmyStats Defenseur)
	{
		string rapport = "";
		OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("attaqueAerodromes") + "</color>";
		GameObject GO = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARattaqueaerodromes, Defenseur);
		GO.GetComponent<AARattaqueaerodromes>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("attaqueAerodromes") + "</color>";
		int pertes = Mathf.CeilToInt(GArus.AvionsRus * 0.5f);
		GArus.AvionsRus -= pertes;
		if (GArus.AvionsRus <0) {GArus.AvionsRus = 0;}
		GAaxe.AvionsAxeRestants-=5;
		GAaxe.CommandAxe--;
		rapport = rapport + I18n.DisplayText("txtattaquesaerodromes") + " " + pertes.ToString();
        OperationPanelConfiguration.manager.Commandement.text = GAaxe.CommandAxe.ToString();
        OperationPanelConfiguration.manager.ShowEnnemyArmyButtons(Defenseur.nom);

        if (GAaxe.AvionsAxe < 0) {GAaxe.AvionsAxe = 0;}
        if (GArus.AvionsRus < 0) {GArus.AvionsRus = 0;}
        if (GArus.AvionsRusRestants < 0 ) {GArus.AvionsRusRestants = 0;}
		if (GAaxe.AvionsAxeRestants < 0 ) {GAaxe.AvionsAxeRestants = 0;}
		GO.GetComponent<AARattaqueaerodromes>().sturmoviks.text = "-" + pertes.ToString();
		GO.GetComponent<AARattaqueaerodromes>().operation = nom;
		GO.GetComponent<AARattaqueaerodromes>().defenseur = Defenseur.nom;
		return rapport;
    }

	/// <summary>
	/// The defender's side decides who pays. Against a Soviet defender, the axe spends command and
	/// sorties while Soviet trucks and the Soviet Current supply cap drop; otherwise the roles
	/// swap. Trucks hit are 0 or 1 in rain or snow and 1 to 4 otherwise, since int Random.Range
	/// excludes its upper bound.
	/// </summary>
	public string ResolveInterdiction(ArmyStats Defenseur)
	{
		string rapport = "";
		OperationPanelConfiguration.manager.Titre.text = "<color=#CEE3FF>" + I18n.DisplayText("interdiction") + "</color>";
		GameObject GO = GeneratedVisualAAR(OperationPanelConfiguration.manager.BtnAARinterdiction, Defenseur);
		GO.GetComponent<AARinterdiction>().titre.text = "<color=#CEE3FF>" + I18n.DisplayText("interdiction") + "</color>";

		int camionsTouches = 0;
		int avionsTouches = 0;

		string coulContre = "<color=#FFFFFF>"; // en blanc pour réduire la place visuelle dans le temps que le joueur découvre ce qu'il doit savoir
		string coulFav = "<color=#FFFFFF>";

		if (pluie == true || neige == true)
		{
			camionsTouches = Random.Range(0,2);
		}
		else
		{
			camionsTouches = Random.Range(1,5);
		}

		if (Defenseur.side == "rus")
		{
			GAaxe.CommandAxe--;
			GAaxe.AvionsAxeRestants-=5;

			GArus.CamionsRus -= camionsTouches;
			GArus.CamionsRusRestants -= camionsTouches;
			if (GArus.CamionsRus < 0) {GArus.CamionsRus = 0;}
			if (GArus.CamionsRusRestants < 0) {GArus.CamionsRusRestants = 0;}
			CurrentMaxRavitalLocalRus --;
			if (CurrentMaxRavitalLocalRus < 0) {CurrentMaxRavitalLocalRus = 0;}

			// Under axe-held air, the axe loses nothing here; under Soviet-held air, the increment
			// adds one plane lost.
			if (aerialSuperiority != "axe")
			{
				avionsTouches = Random.Range(0,1);
				if (aerialSuperiority == "rus") {avionsTouches ++;}
				GAaxe.AvionsAxe -= avionsTouches;
				if (GAaxe.AvionsAxe < 0) {GAaxe.AvionsAxe = 0;}
			}

			if (pluie == true || neige == true)
			{
				if (Random.Range(1, 100) + Univers.univers.turnNumber >= 100 && GAaxe.AvionsAxe > 0)
				{
					GAaxe.AvionsAxe --;
					rapport = rapport + I18n.DisplayText("txtravitaillementAerienTempsPourri");
				}
			}

			coulContre = "<color=#CEE3FF>";
		}
		else
		{
			GArus.CommandRus--;
			GArus.AvionsRusRestants-=5;

			GAaxe.CamionsAxe -= camionsTouches;
			GAaxe.CamionsAxeRestants -= camionsTouches;
			if (GAaxe.CamionsAxe < 0) {GAaxe.CamionsAxe = 0;}
			if (GAaxe.CamionsAxeRestants < 0) {GAaxe.CamionsAxeRestants = 0;}
			CurrentMaxRavitalLocalAxe --;
			if (CurrentMaxRavitalLocalAxe < 0) {CurrentMaxRavitalLocalAxe = 0;}

			if (aerialSuperiority != "rus")
			{
				// Soviet losses are 0 or 1, plus 2 when the axe holds the air; nothing is lost
				// when the Soviets hold it.
				avionsTouches = Random.Range(0,2);
				if (aerialSuperiority == "axe") {avionsTouches += 2;}
				GArus.AvionsRus -= avionsTouches;
				if (GArus.AvionsRus < 0) {GArus.AvionsRus = 0;}
			}

			if (pluie == true || neige == true)
			{
				if (GArus.AvionsRus > 0)
				{
					GArus.AvionsRus --;
					rapport = rapport + I18n.DisplayText("txtravitaillementAerienTempsPourri");
				}
			}

			coulFav = "<color=#CEE3FF>";
		}

		rapport = rapport + I18n.DisplayText("txtinterdiction") + coulContre + I18n.DisplayText("txtinterdiction1") + camionsTouches.ToString();

		// The defender also loses 0 or 1 of its own trucks, capped at what it holds.
		int camionduDefenseur = Random.Range(0,2);
		if (camionduDefenseur > Defenseur.camions) {camionduDefenseur = Defenseur.camions;}
		Defenseur.camions -= camionduDefenseur;
		rapport = rapport + I18n.DisplayText("txtinterdiction2") + " " + camionduDefenseur.ToString() + "</color>";
        // The panel shows the attacker's command pool, meaning the side opposite the defender.
        OperationPanelConfiguration.manager.Commandement.text = (Defenseur.side == "rus") ? GAaxe.CommandAxe.ToString() : GArus.CommandRus.ToString();
        OperationPanelConfiguration.manager.ShowEnnemyArmyButtons(Defenseur.nom);
		rapport = rapport + coulFav + I18n.DisplayText("txtinterdiction3") + " " + avionsTouches.ToString() + "</color>";
        if (GAaxe.AvionsAxe < 0) {GAaxe.AvionsAxe = 0;}
        if (GArus.AvionsRus < 0) {GArus.AvionsRus = 0;}
        if (GArus.AvionsRusRestants < 0 ) {GArus.AvionsRusRestants = 0;}
		if (GAaxe.AvionsAxeRestants < 0 ) {GAaxe.AvionsAxeRestants = 0;}

		// The displayed aircraft loss is avionsTouches plus one in rain or snow.
		int nombreAvionsTouches = avionsTouches;
		if (pluie == true || neige == true)
		{
			nombreAvionsTouches ++;
		}


		GO.GetComponent<AARinterdiction>().pertesavions.text = "-" + nombreAvionsTouches.ToString();
		GO.GetComponent<AARinterdiction>().pertescamions.text = "-" + camionsTouches.ToString();
		GO.GetComponent<AARinterdiction>().Defenseur = Defenseur;
		// The report takes its operation from the defender rather than from nom.
		GO.GetComponent<AARinterdiction>().operation = Defenseur.operation;
		GO.GetComponent<AARinterdiction>().Setup();
		return rapport;
    }



    /// <summary>
    /// Hides the Front, Kessel and Assaut arrows and sets type. It charges one command point from
    /// GArus when AttackingSide is "rus" and from GAaxe otherwise, then returns the display text
    /// for the action.
    /// </summary>
    public string LaunchPercee()
    {
        Front.SetActive(false);
        Kessel.SetActive(false);
		Assaut.SetActive(false);
        string action = I18n.DisplayText("opePercee");

        type = "percee";
        if (AttackingSide == "rus")
        {
            GArus.CommandRus -= 1;
        }
        else
        {
            GAaxe.CommandAxe -= 1;
        }
        return action;
    }

    /// <summary>
    /// Widens the front by 1 and lowers the attacker's base local supply cap by 1, clamped at 0. An
    /// AttackingSide other than "rus" or "axe" cuts no cap but still charges the axe command.
    /// </summary>
    public string LaunchKessel()
    {
        Front.SetActive(false);
        Percee.SetActive(false);
		Assaut.SetActive(false);
        string action = I18n.DisplayText("opeKessel");

        this.type = "kessel";
		LargeurFront += 1;
		if (AttackingSide == "rus")
        {
            this.MaxRavitalLocalRus -= 1;
        }
		if (AttackingSide == "axe")
        {
            this.MaxRavitalLocalAxe -= 1;
        }
		if (MaxRavitalLocalRus < 0) {MaxRavitalLocalRus = 0;}
        if (MaxRavitalLocalAxe < 0) {MaxRavitalLocalAxe = 0;}
        if (AttackingSide == "rus")
        {
            GArus.CommandRus -= 1;
        }
        else
        {
            GAaxe.CommandAxe -= 1;
        }
        return action;
    }

    /// <summary>
    /// Widens the front by 2 and lowers both sides' base caps. For example, caps of 3 and 0 become
    /// 2 and 0 after clamping. The Current copies set in Start are not touched here.
    /// </summary>
    public string LaunchAssaut()
    {
        Front.SetActive(false);
        Percee.SetActive(false);
        Kessel.SetActive(false);
        string action = I18n.DisplayText("opeAssaut");

        this.LargeurFront += 2;
        this.MaxRavitalLocalRus -= 1;
        this.MaxRavitalLocalAxe -= 1;
        type = "assaut";

        if (MaxRavitalLocalRus < 0) {MaxRavitalLocalRus = 0;}
        if (MaxRavitalLocalAxe < 0) {MaxRavitalLocalAxe = 0;}

        if (AttackingSide == "rus")
        {
            GArus.CommandRus -= 1;
        }
        else
        {
            GAaxe.CommandAxe -= 1;
        }
        return action;
    }


    /// <summary>
    /// Spawns a copy of the report prefab off-screen at x = -1000, parents it under the axe or
    /// Soviet report container by the army's side, and adds it to the army's own list. It is then
    /// filed in one operation list. With loadPBEM set, it goes to the camp opposite the player.
    /// Otherwise it goes to the player's camp when IAPlaying is false and to the opposite camp when
    /// it is true. A campJoueur that is neither "axe" nor "rus" falls to the axe list.
    /// </summary>
    public GameObject GeneratedVisualAAR( GameObject BtnGO, ArmyStats army, bool loadPBEM = false)
    {
        GameObject GO = Instantiate(BtnGO, new Vector3(-1000, 0, 0), Quaternion.identity);
        if (army.side == "axe") { GO.transform.SetParent(OperationPanelConfiguration.manager.AARAxeArmies.transform); }
        else { GO.transform.SetParent(OperationPanelConfiguration.manager.AARRusArmies.transform); }
        army.ListeRapportsVisuels.Add(GO);

		if (Univers.univers.campJoueur == "axe" && loadPBEM != false) {ListeRapportsVisuelsRus.Add(GO);}
		else if (Univers.univers.campJoueur == "rus" && loadPBEM != false) {ListeRapportsVisuelsAxe.Add(GO);}
		else if (Univers.univers.campJoueur == "axe" && Univers.univers.IAPlaying == false) {ListeRapportsVisuelsAxe.Add(GO);}
		else if (Univers.univers.campJoueur == "axe" && Univers.univers.IAPlaying == true) {ListeRapportsVisuelsRus.Add(GO);}
		else if (Univers.univers.campJoueur == "rus" && Univers.univers.IAPlaying == false) {ListeRapportsVisuelsRus.Add(GO);}
		else {ListeRapportsVisuelsAxe.Add(GO);}

        return GO;
    }
    // --------------------

    // Update is called once per frame
    void Update()
    {

    }
}
