/*
 * Holds the game-wide state (sides, turn, victory points, flags and counters) on one component,
 * reachable through the static Univers.univers set in Start. Start also builds the localized date
 * list and applies the stored map and sound preferences.
 */
using System.Collections.Generic;
using UnityEngine;

public class Univers : MonoBehaviour
{


	public string campJoueur; //"rus"ou "axe"
	public bool Tutoriel; //true or false;
	public bool HotSeat;
	public bool isPBEM;
	public string PBEMsaveName = "";

	public bool IAPlaying;
	public bool rusDefense;
	public bool axeDefense;

	public int turnNumber;

	public int PointsVictoireRus;
	public int PointsVictoireAxe;

	//Variables Préférences Joueurs
	[Header("Variables Préférences Joueurs")][Space(10)]
	public testCartes cartesmanager;
	string cartepreferee;
	public MenuManager SetMenu;
	string sonOnOff;

	//Variables Globales variables 
	[Header("Variables Globales")][Space(10)]

	public int Barbarie;
	/// <summary>
	/// Replaced wholesale in SettingDatesListBarbarossa, after which index n holds the text for key
	/// DateBarbarosa{n}.
	/// </summary>
	public List<string> ListeDate = new List<string>();
	public int EliminatedRusArmyValue = 1;
	public int EliminatedRusCorpsValue;

	public int EliminatedRusDivisionValue;

	public int EliminatedAxeArmyValue = 8;
	public int EliminatedAxeCorpsValue = 2;
	public int EliminatedAxeDivisionValue = 1;


	public bool camionskaput;
	public bool axeequiphivers;
	public bool sabres;
	public bool cocktails;
	public bool VCOdessa;
	public bool VCSebastopol;
	public bool VCKiev;
	public bool VCKharkov;
	public bool VCRostov;
	public bool VCMoscou;
	public bool VCLeningrad;
	public bool VCOranienbourg;
	public bool VCTallin;
	public bool VCSvir;
	public bool VCEvacuationIndustrie;
	public bool VCIran;
	public bool VCMourmansk;
	public bool VCRailsMourmansk;
	public bool VCKrakow;
	public int VCOpeFiniesRus;
	public int VCOpeFiniesAxe;
	public int VCPertesInfligeesRus;
	public int VCPertesInfligeesAxe;
	public bool SiegeLeningradActiveted;
	public bool VCLeningradDegagee;


	public bool VCSmolenskLiberee;





	/// <summary>
	/// Null until Start runs; other scripts read the shared state through it.
	/// </summary>
	public static Univers univers;
	void Start()
	{

		univers = this;

		SettingDatesListBarbarossa();
		SetPlayersPrefs();

	}
	void SetPlayersPrefs()
	{
		// An unrecognised preference value matches no branch and leaves the map sprite as it is.
		cartepreferee = PlayerPrefs.GetString("Carte", "CarteA");

		if (cartepreferee == "CarteA")
		{
			cartesmanager.Carte.sprite = cartesmanager.CarteA;
		}
		else if (cartepreferee == "CarteB")
		{
			cartesmanager.Carte.sprite = cartesmanager.CarteB;
		}
		else if (cartepreferee == "CarteC")
		{
			cartesmanager.Carte.sprite = cartesmanager.CarteC;
		}
		else if (cartepreferee == "CarteD")
		{
			cartesmanager.Carte.sprite = cartesmanager.CarteD;
		}
		else if (cartepreferee == "CarteE")
		{
			cartesmanager.Carte.sprite = cartesmanager.CarteE;
		}
		sonOnOff = PlayerPrefs.GetString("Son", "on");
		// Only the exact value "off" hides the sound object; nothing here turns it back on.
		if (sonOnOff == "off")
		{
			SetMenu.Sound.SetActive(false);
		}
	}

	public void SettingDatesListBarbarossa()
	{

		// Rebuilt from scratch so repeated calls do not append. Key 0 is added first, then i is
		// incremented before each key is built (1 to 37), giving 38 entries.
		ListeDate = new List<string>() { };
		int i = 0;
		string S = "";
		ListeDate.Add(I18n.DisplayText("DateBarbarosa0"));
		while (i < 37)
		{
			i = i + 1;
			S = "DateBarbarosa" + i.ToString();
			ListeDate.Add(I18n.DisplayText(S));
		}
	}




	void Update()
	{

	}


}
