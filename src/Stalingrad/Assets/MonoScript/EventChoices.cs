/*
 * Turns an event key into the content of the event panel through one long if/else-if chain on
 * nomEvent. Each branch fills the title, description, illustration, button labels, the choice
 * value each button reports and the tooltip keys, with every visible string looked up through
 * I18n.DisplayText. The three tooltip keys are cleared before any branch runs. A non-empty name
 * switches the panel elements on, while an empty name starts the next-turn fade instead and
 * matches no branch. Most branches only set UI, but DEFENSEPROFONDEUR and TRAPPEDINLUGA change
 * game state as soon as they are shown, and FINPARTIEAXE stores a best score. The FINPARTIE
 * branches add end-of-game flags and counters from Univers.univers and
 * OperationEventManager.manager into a score, then pick a verdict title, sprite and button text
 * from fixed thresholds, and their single button reports MAINMENU.
 */
using UnityEngine;

public partial class EventsManager : MonoBehaviour
{
	//le script qui contient toutes les infos 
	public void DisplayEvent(string nomEvent)
	{
		//on réinitialise les boutons des infobulles
		ChoiceA.InfobulleValue = "";
		// One- and two-button branches below never write the tooltip keys of the buttons they
		// leave out, and several never write any. Without this reset, a tooltip key from the
		// previously shown event would stay attached to those buttons.
		ChoiceB.InfobulleValue = "";
		ChoiceC.InfobulleValue = "";
		//on affiche ou non les images et textes d'un évent
		if (nomEvent != "")
		{
			//On affiche les textes de l'EventPanel
			Titre.gameObject.SetActive(true);
			// This method only ever switches these elements on, never off. A non-empty name that
			// matches no branch below still shows the panel, but with the title, description,
			// sprite, labels and choice values of the last event shown; only the tooltip keys are
			// blank.
			Description.gameObject.SetActive(true);
			Illustration.gameObject.SetActive(true);
			// on affiche éventuellement le gros panel d'intertour
			PanelIntertour.SetActive(true);
		}
		else
		{
			// On lance la ctour suivant
			coroutine = NextTurn.nexturn.FonduNextTurnDisappear(0.25f);
			// The enumerator is kept in the coroutine field before it is started. No branch below
			// compares equal to an empty string, so for an empty name this fade is the only thing
			// the call does.
			StartCoroutine(coroutine);
		}
		// Most branches follow one key scheme. The title key is the event name, the description
		// key adds "_descr", button labels add "BtnA"/"BtnB"/"BtnC", the choice value adds the
		// letter, and the tooltip key is "Infobulle_" plus that choice value.
		if (nomEvent == "LAF_Kaunas") // si l'évent est le nom qu'on l'appelle !
		{
			// On affiche les boutons qui corresondent au nombre d'actions que cet event requiert
			SetChoiceBtns(3);
			// dans ce cas on a besoin de 3
			Titre.text = I18n.DisplayText("LFA_Kaunas");
			Description.text = I18n.DisplayText("LFA_Kaunas_descr");
			//On charge l'image de l'event
			Illustration.sprite = Laf_Kaunas_img;

			//Apparition des boutons           
			// Dans cet exemple, on fera 3 boutons, à chaque fois : 
			// Bouton 1 (celui du centre)
			TxtBtnA.text = I18n.DisplayText("LFA_KaunasBtnA");//On appelle l'objet texte de bouton, et on y met le texte (ici en FR) "LFA_KaunasBtnA" de l'event "LAF_Kaunas"
			// The text keys of this event start with LFA_, while the event name, choice values and
			// tooltip keys start with LAF_. Renaming either set means updating the matching
			// localisation or choice handling separately.
			ChoiceA.ChoiceValue = "LAF_KaunasA"; //On indique à quelle event et à quelle action ce bouton correspond 
			//bouton 2, le suivant
			TxtBtnB.text = I18n.DisplayText("LFA_KaunasBtnB");
			ChoiceB.ChoiceValue = "LAF_KaunasB";
			//bouton 3
			TxtBtnC.text = I18n.DisplayText("LFA_KaunasBtnC");
			ChoiceC.ChoiceValue = "LAF_KaunasC";
			//infobulle et info-texte, voici comment leur indiquer les informations
			//Pour faire apparaître les petites bulles informatives quand on clique sur le "i" des Evnet.
			//On indique que le bouton A a comme événement bulle le texte
			ChoiceA.InfobulleValue = "Infobulle_LAF_KaunasA";
			ChoiceB.InfobulleValue = "Infobulle_LAF_KaunasB";
			ChoiceC.InfobulleValue = "Infobulle_LAF_KaunasC";
		}
		else if (nomEvent == "SAVOYA")
		{
			// A typical two-button event. SetChoiceBtns receives the number of buttons to use, and
			// then exactly that many labels, choice values and tooltip keys are written, A and B
			// here.
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("SAVOYA");
			Description.text = I18n.DisplayText("SAVOYA_descr");
			Illustration.sprite = Savoya_img;
			TxtBtnA.text = I18n.DisplayText("SAVOYABtnA");
			TxtBtnB.text = I18n.DisplayText("SAVOYABtnB");
			ChoiceA.ChoiceValue = "SAVOYAA";
			ChoiceB.ChoiceValue = "SAVOYAB";
			ChoiceA.InfobulleValue = "Infobulle_SAVOYAA";
			ChoiceB.InfobulleValue = "Infobulle_SAVOYAB";
		}
		else if (nomEvent == "UMAN")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("UMAN");
			Description.text = I18n.DisplayText("UMAN_descr");
			Illustration.sprite = Uman_img;
			TxtBtnA.text = I18n.DisplayText("UMANBtnA");
			TxtBtnB.text = I18n.DisplayText("UMANBtnB");
			ChoiceA.ChoiceValue = "UMANA";
			ChoiceB.ChoiceValue = "UMANB";
			ChoiceA.InfobulleValue = "Infobulle_UMANA";
			ChoiceB.InfobulleValue = "Infobulle_UMANB";
		}
		else if (nomEvent == "PAYSMAUDIT")
		{
			// A single-button event writes no tooltip key, so all three keys stay empty from the
			// reset at the top of the method.
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("PAYSMAUDIT");
			Description.text = I18n.DisplayText("PAYSMAUDIT_descr");
			Illustration.sprite = PaysMaudit_img;
			TxtBtnA.text = I18n.DisplayText("PAYSMAUITBtnA");
			ChoiceA.ChoiceValue = "PAYSMAUDITA";
		}
		else if (nomEvent == "TERREHOSTILE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("TERREHOSTILE");
			Description.text = I18n.DisplayText("TERREHOSTILE_descr");
			Illustration.sprite = Terrehostile_img;
			TxtBtnA.text = I18n.DisplayText("TERREHOSTILEBtnA");
			ChoiceA.ChoiceValue = "TERREHOSTILEA";
		}
		else if (nomEvent == "PETITCAPORAL")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("PETITCAPORAL");
			Description.text = I18n.DisplayText("PETITCAPORAL_descr");
			// Sprites are chosen per branch and some are shared between events, so replacing one
			// sprite field changes every event that points to it.
			Illustration.sprite = Hitler41_img;
			TxtBtnA.text = I18n.DisplayText("PETITCAPORALBtnA");
			ChoiceA.ChoiceValue = "PETITCAPORALA";
		}
		else if (nomEvent == "PRISONNIERS")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("PRISONNIERS");
			Description.text = I18n.DisplayText("PRISONNIERS_descr");
			// Each branch replaces Titre, Description and Illustration completely with plain
			// assignment, so nothing from a previous event's text survives once a branch matches.
			Illustration.sprite = prisonniersRusses41_img;
			TxtBtnA.text = I18n.DisplayText("PRISONNIERSBtnA");
			TxtBtnB.text = I18n.DisplayText("PRISONNIERSBtnB");
			ChoiceA.ChoiceValue = "PRISONNIERSA";
			ChoiceB.ChoiceValue = "PRISONNIERSB";
			ChoiceA.InfobulleValue = "Infobulle_PRISONNIERSA";
			ChoiceB.InfobulleValue = "Infobulle_PRISONNIERSB";
		}
		else if (nomEvent == "309")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("309");
			Description.text = I18n.DisplayText("309_descr");
			Illustration.sprite = Bialystok_img;
			TxtBtnA.text = I18n.DisplayText("309BtnA");
			TxtBtnB.text = I18n.DisplayText("309BtnB");
			ChoiceA.ChoiceValue = "309A";
			ChoiceB.ChoiceValue = "309B";
			ChoiceA.InfobulleValue = "Infobulle_309A";
			ChoiceB.InfobulleValue = "Infobulle_309B";
		}
		else if (nomEvent == "FINLANDEENGUERRE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("FINLANDEENGUERRE");
			Description.text = I18n.DisplayText("FINLANDEENGUERRE_descr");
			// FINLANDEENGUERRE and FINLANDEENGUERRERUS are separate keys that share this
			// illustration but carry their own texts and choice values.
			Illustration.sprite = HQFinlandais_img;
			TxtBtnA.text = I18n.DisplayText("FINLANDEENGUERREBtnA");
			ChoiceA.ChoiceValue = "FINLANDEENGUERREA";
		}
		else if (nomEvent == "LONGUEROAD")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("LONGUEROAD");
			Description.text = I18n.DisplayText("LONGUEROAD_descr");
			Illustration.sprite = longroad_img;
			TxtBtnA.text = I18n.DisplayText("LONGUEROADBtnA");
			ChoiceA.ChoiceValue = "LONGUEROADA";
		}
		else if (nomEvent == "CESTLAGUERRE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("CESTLAGUERRE");
			Description.text = I18n.DisplayText("CESTLAGUERRE_descr");
			Illustration.sprite = Barbarossa_img;
			TxtBtnA.text = I18n.DisplayText("CESTLAGUERREBtnA");
			ChoiceA.ChoiceValue = "CESTLAGUERREA";
		}
		else if (nomEvent == "AVIATIONDETRUITE")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("AVIATIONDETRUITE");
			Description.text = I18n.DisplayText("AVIATIONDETRUITE_descr");
			Illustration.sprite = Aviationdetruite_img;
			TxtBtnA.text = I18n.DisplayText("AVIATIONDETRUITEBtnA");
			TxtBtnB.text = I18n.DisplayText("AVIATIONDETRUITEBtnB");
			ChoiceA.ChoiceValue = "AVIATIONDETRUITEA";
			ChoiceB.ChoiceValue = "AVIATIONDETRUITEB";
			ChoiceA.InfobulleValue = "Infobulle_AVIATIONDETRUITEA";
			ChoiceB.InfobulleValue = "Infobulle_AVIATIONDETRUITEB";
		}
		else if (nomEvent == "DIRECTVENUMERO2")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("DIRECTVENUMERO2");
			Description.text = I18n.DisplayText("DIRECTVENUMERO2_descr");
			Illustration.sprite = DirectiveDeux_img;
			TxtBtnA.text = I18n.DisplayText("DIRECTVENUMERO2BtnA");
			TxtBtnB.text = I18n.DisplayText("DIRECTVENUMERO2BtnB");
			ChoiceA.ChoiceValue = "DIRECTVENUMERO2A";
			ChoiceB.ChoiceValue = "DIRECTVENUMERO2B";
			ChoiceA.InfobulleValue = "Infobulle_DIRECTVENUMERO2A";
			ChoiceB.InfobulleValue = "Infobulle_DIRECTVENUMERO2B";
		}
		else if (nomEvent == "GEANTSPIEDARGILE")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("GEANTSPIEDARGILE");
			Description.text = I18n.DisplayText("GEANTSPIEDARGILE_descr");
			Illustration.sprite = KV1Kaput_img;
			TxtBtnA.text = I18n.DisplayText("GEANTSPIEDARGILEBtnA");
			TxtBtnB.text = I18n.DisplayText("GEANTSPIEDARGILEBtnB");
			ChoiceA.ChoiceValue = "GEANTSPIEDARGILEA";
			ChoiceB.ChoiceValue = "GEANTSPIEDARGILEB";
			ChoiceA.InfobulleValue = "Infobulle_GEANTSPIEDARGILEA";
			ChoiceB.InfobulleValue = "Infobulle_GEANTSPIEDARGILEB";
		}
		else if (nomEvent == "ACOASTALARMY")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("ACOASTALARMY");
			Description.text = I18n.DisplayText("ACOASTALARMY_descr");
			Illustration.sprite = Coastalarmy_img;
			TxtBtnA.text = I18n.DisplayText("ACOASTALARMYBtnA");
			TxtBtnB.text = I18n.DisplayText("ACOASTALARMYBtnB");
			ChoiceA.ChoiceValue = "ACOASTALARMYA";
			ChoiceB.ChoiceValue = "ACOASTALARMYB";
			ChoiceA.InfobulleValue = "Infobulle_ACOASTALARMYA";
			ChoiceB.InfobulleValue = "Infobulle_ACOASTALARMYB";
		}
		else if (nomEvent == "TETEDURE")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("TETEDURE");
			Description.text = I18n.DisplayText("TETEDURE_descr");
			Illustration.sprite = Guderian_img;
			TxtBtnA.text = I18n.DisplayText("TETEDUREBtnA");
			TxtBtnB.text = I18n.DisplayText("TETEDUREBtnB");
			ChoiceA.ChoiceValue = "TETEDUREA";
			ChoiceB.ChoiceValue = "TETEDUREB";
			ChoiceA.InfobulleValue = "Infobulle_TETEDUREA";
			ChoiceB.InfobulleValue = "Infobulle_TETEDUREB";
		}
		else if (nomEvent == "OGRESDEMETAL")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("OGRESDEMETAL");
			Description.text = I18n.DisplayText("OGRESDEMETAL_descr");
			Illustration.sprite = KV1Kaput2_img;
			TxtBtnA.text = I18n.DisplayText("OGRESDEMETALBtnA");
			ChoiceA.ChoiceValue = "OGRESDEMETALA";
		}
		else if (nomEvent == "PRIORITES")
		{
			// A three-button event writes all three choice values and all three tooltip keys,
			// because every button SetChoiceBtns is asked to use needs its own value.
			SetChoiceBtns(3);
			Titre.text = I18n.DisplayText("PRIORITES");
			Description.text = I18n.DisplayText("PRIORITES_descr");
			Illustration.sprite = Priorites_img;
			TxtBtnA.text = I18n.DisplayText("PRIORITESBtnA");
			// ChoiceValue, unlike InfobulleValue, is not cleared at the top of this method. Each
			// branch must therefore assign the value of every button it asks SetChoiceBtns to use.
			ChoiceA.ChoiceValue = "PRIORITESA";
			ChoiceB.ChoiceValue = "PRIORITESB";
			ChoiceC.ChoiceValue = "PRIORITESC";
			TxtBtnB.text = I18n.DisplayText("PRIORITESBtnB");
			TxtBtnC.text = I18n.DisplayText("PRIORITESBtnC");
			ChoiceA.InfobulleValue = "Infobulle_PRIORITESA";
			ChoiceB.InfobulleValue = "Infobulle_PRIORITESB";
			ChoiceC.InfobulleValue = "Infobulle_PRIORITESC";
		}
		else if (nomEvent == "AZULDIV")
		{
			SetChoiceBtns(3);
			Titre.text = I18n.DisplayText("AZULDIV");
			Description.text = I18n.DisplayText("AZULDIV_descr");
			Illustration.sprite = Azul_img;
			TxtBtnA.text = I18n.DisplayText("AZULDIVBtnA");
			ChoiceA.ChoiceValue = "AZULDIVA";
			ChoiceB.ChoiceValue = "AZULDIVB";
			ChoiceC.ChoiceValue = "AZULDIVC";
			TxtBtnB.text = I18n.DisplayText("AZULDIVBtnB");
			TxtBtnC.text = I18n.DisplayText("AZULDIVBtnC");
			ChoiceA.InfobulleValue = "Infobulle_AZULDIVA";
			ChoiceB.InfobulleValue = "Infobulle_AZULDIVB";
			ChoiceC.InfobulleValue = "Infobulle_AZULDIVC";
		}
		else if (nomEvent == "BABYYAR")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("BABYYAR");
			Description.text = I18n.DisplayText("BABYYAR_descr");
			Illustration.sprite = BabiYar_img;
			TxtBtnA.text = I18n.DisplayText("BABYYARBtnA");
			ChoiceA.ChoiceValue = "BABYYARA";
		}
		else if (nomEvent == "POGROMLVIV")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("POGROMLVIV");
			Description.text = I18n.DisplayText("POGROMLVIV_descr");
			Illustration.sprite = Lviv_img;
			TxtBtnA.text = I18n.DisplayText("POGROMLVIVBtnA");
			ChoiceA.ChoiceValue = "POGROMLVIVA";
		}
		else if (nomEvent == "CHAUDRONSBARBARES")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("CHAUDRONSBARBARES");
			Description.text = I18n.DisplayText("CHAUDRONSBARBARES_descr");
			Illustration.sprite = Barbarie_img;
			TxtBtnA.text = I18n.DisplayText("CHAUDRONSBARBARESBtnA");
			ChoiceA.ChoiceValue = "CHAUDRONSBARBARESA";
		}
		else if (nomEvent == "EVACKHARKOV")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("EVACKHARKOV");
			Description.text = I18n.DisplayText("EVACKHARKOV_descr");
			Illustration.sprite = Kharkov1_img;
			TxtBtnA.text = I18n.DisplayText("EVACKHARKOVBtnA");
			ChoiceA.ChoiceValue = "EVACKHARKOVA";
		}
		else if (nomEvent == "PRISEKHARKOV")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("PRISEKHARKOV");
			Description.text = I18n.DisplayText("PRISEKHARKOV_descr");
			Illustration.sprite = Kharkov2_img;
			TxtBtnA.text = I18n.DisplayText("PRISEKHARKOVBtnA");
			ChoiceA.ChoiceValue = "PRISEKHARKOVA";
		}
		else if (nomEvent == "ACOASTALARMY_AXE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("ACOASTALARMY_AXE");
			Description.text = I18n.DisplayText("ACOASTALARMY_AXE_descr");
			// This Axis-side variant shares the sprite of ACOASTALARMY but has one button and no
			// tooltip, where the other has two buttons and two tooltip keys.
			Illustration.sprite = Coastalarmy_img;
			TxtBtnA.text = I18n.DisplayText("ACOASTALARMY_AXEBtnA");
			ChoiceA.ChoiceValue = "ACOASTALARMY_AXEA";
		}
		else if (nomEvent == "COUPAPRES")
		{
			SetChoiceBtns(3);
			Titre.text = I18n.DisplayText("COUPAPRES");
			Description.text = I18n.DisplayText("COUPAPRES_descr");
			Illustration.sprite = logistictank_img;
			TxtBtnA.text = I18n.DisplayText("COUPAPRESBtnA");
			ChoiceA.ChoiceValue = "COUPAPRESA";
			ChoiceB.ChoiceValue = "COUPAPRESB";
			ChoiceC.ChoiceValue = "COUPAPRESC";
			TxtBtnB.text = I18n.DisplayText("COUPAPRESBtnB");
			TxtBtnC.text = I18n.DisplayText("COUPAPRESBtnC");
			ChoiceA.InfobulleValue = "Infobulle_COUPAPRESA";
			ChoiceB.InfobulleValue = "Infobulle_COUPAPRESB";
			ChoiceC.InfobulleValue = "Infobulle_COUPAPRESC";
		}
		else if (nomEvent == "FOURNITURESHIVERS")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("FOURNITURESHIVERS");
			Description.text = I18n.DisplayText("FOURNITURESHIVERS_descr");
			Illustration.sprite = winterequipment_img;
			TxtBtnA.text = I18n.DisplayText("FOURNITURESHIVERSBtnA");
			TxtBtnB.text = I18n.DisplayText("FOURNITURESHIVERSBtnB");
			ChoiceA.ChoiceValue = "FOURNITURESHIVERSA";
			ChoiceB.ChoiceValue = "FOURNITURESHIVERSB";
			ChoiceA.InfobulleValue = "Infobulle_FOURNITURESHIVERSA";
			ChoiceB.InfobulleValue = "Infobulle_FOURNITURESHIVERSB";
		}
		else if (nomEvent == "PREMIERENEIGE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("PREMIERENEIGE");
			Description.text = I18n.DisplayText("PREMIERENEIGE_descr");
			Illustration.sprite = premiereneige_img;
			TxtBtnA.text = I18n.DisplayText("PREMIERENEIGEBtnA");
			ChoiceA.ChoiceValue = "PREMIERENEIGEA";
		}
		else if (nomEvent == "TYPHON")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("TYPHON");
			Description.text = I18n.DisplayText("TYPHON_descr");
			Illustration.sprite = Typoon_img;
			TxtBtnA.text = I18n.DisplayText("TYPHONBtnA");
			TxtBtnB.text = I18n.DisplayText("TYPHONBtnB");
			ChoiceA.ChoiceValue = "TYPHONA";
			ChoiceB.ChoiceValue = "TYPHONB";
			ChoiceA.InfobulleValue = "Infobulle_TYPHONA";
			ChoiceB.InfobulleValue = "Infobulle_TYPHONB";
		}
		else if (nomEvent == "PETITDETOUR")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("PETITDETOUR");
			Description.text = I18n.DisplayText("PETITDETOUR_descr");
			Illustration.sprite = Kalinine_img;
			TxtBtnA.text = I18n.DisplayText("PETITDETOURBtnA");
			TxtBtnB.text = I18n.DisplayText("PETITDETOURBtnB");
			ChoiceA.ChoiceValue = "PETITDETOURA";
			ChoiceB.ChoiceValue = "PETITDETOURB";
			ChoiceA.InfobulleValue = "Infobulle_PETITDETOURA";
			ChoiceB.InfobulleValue = "Infobulle_PETITDETOURB";
		}
		else if (nomEvent == "PRISEKIEV")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("PRISEKIEV");
			Description.text = I18n.DisplayText("PRISEKIEV_descr");
			Illustration.sprite = priseKiev_img;
			TxtBtnA.text = I18n.DisplayText("PRISEKIEVBtnA");
			ChoiceA.ChoiceValue = "PRISEKIEVA";
		}
		else if (nomEvent == "PRISELENINGRAD")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("PRISELENINGRAD");
			Description.text = I18n.DisplayText("PRISELENINGRAD_descr");
			Illustration.sprite = priseLeningrad_img;
			TxtBtnA.text = I18n.DisplayText("PRISELENINGRADBtnA");
			ChoiceA.ChoiceValue = "PRISELENINGRADA";
		}
		else if (nomEvent == "QUEFONTFINLANDAIS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("QUEFONTFINLANDAIS");
			Description.text = I18n.DisplayText("QUEFONTFINLANDAIS_descr");
			Illustration.sprite = Mannerheim_img;
			TxtBtnA.text = I18n.DisplayText("QUEFONTFINLANDAISBtnA");
			ChoiceA.ChoiceValue = "QUEFONTFINLANDAISA";
		}
		else if (nomEvent == "PRISEMOSCOU")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("PRISEMOSCOU");
			Description.text = I18n.DisplayText("PRISEMOSCOU_descr");
			Illustration.sprite = priseMoscou_img;
			TxtBtnA.text = I18n.DisplayText("PRISEMOSCOUBtnA");
			ChoiceA.ChoiceValue = "PRISEMOSCOUA";
		}
		else if (nomEvent == "HIVERNAGE")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("HIVERNAGE");
			Description.text = I18n.DisplayText("HIVERNAGE_descr");
			Illustration.sprite = hivernage_img;
			TxtBtnA.text = I18n.DisplayText("HIVERNAGEBtnA");
			TxtBtnB.text = I18n.DisplayText("HIVERNAGEBtnB");
			ChoiceA.ChoiceValue = "HIVERNAGEA";
			ChoiceB.ChoiceValue = "HIVERNAGEB";
			ChoiceA.InfobulleValue = "Infobulle_HIVERNAGEA";
			ChoiceB.InfobulleValue = "Infobulle_HIVERNAGEB";
		}
		else if (nomEvent == "KOMISSAR")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("KOMISSAR");
			Description.text = I18n.DisplayText("KOMISSAR_descr");
			Illustration.sprite = kommissar_img;
			TxtBtnA.text = I18n.DisplayText("KOMISSARBtnA");
			TxtBtnB.text = I18n.DisplayText("KOMISSARBtnB");
			ChoiceA.ChoiceValue = "KOMISSARA";
			ChoiceB.ChoiceValue = "KOMISSARB";
			ChoiceA.InfobulleValue = "Infobulle_KOMISSARA";
			ChoiceB.InfobulleValue = "Infobulle_KOMISSARB";
		}
		else if (nomEvent == "FINPARTIEAXE")
		{
			SetChoiceBtns(1);
			// Axis end-of-campaign score. Each met condition adds points to pointsaxe and appends
			// its localised line to st, and st later becomes the body of the description after the
			// SUCCES header.
			string st = "";
			int pointsaxe = 0;
			// When SiegeLeningradActiveted is true, the Moscow, Ukraine and Rostov rewards rise
			// from 3, 2 and 1 to 5, 3 and 2, while the Baltic reward just below becomes
			// unreachable.
			if (Univers.univers.VCMoscou == true)
			{
				if (Univers.univers.SiegeLeningradActiveted == false)
				{
					pointsaxe += 3;
					st += I18n.DisplayText("MOSCOUBRULE");
				}
				else
				{
					pointsaxe += 5;
					st += I18n.DisplayText("MOSCOUBRULE_v2");
				}
			}
			// The Baltic bonus of 3 needs all three of VCLeningrad, VCOranienbourg and VCTallin
			// set, and the siege flag cleared.
			if (Univers.univers.VCLeningrad == true && Univers.univers.VCOranienbourg == true && Univers.univers.VCTallin == true && Univers.univers.SiegeLeningradActiveted == false)
			{
				pointsaxe += 3;
				st += I18n.DisplayText("BALTIQUESECURISEE");
			}
			// Both VCKiev and VCKharkov are required. Holding only one of them gives nothing.
			if (Univers.univers.VCKiev == true && Univers.univers.VCKharkov == true)
			{
				if (Univers.univers.SiegeLeningradActiveted == false)
				{
					pointsaxe += 2;
					st += I18n.DisplayText("RICHESSESUKRAINE");
				}
				else
				{
					pointsaxe += 3;
					st += I18n.DisplayText("RICHESSESUKRAINE_v2");
				}
			}
			if (Univers.univers.VCOdessa == true && Univers.univers.VCSebastopol == true)
			{
				pointsaxe += 2;
				st += I18n.DisplayText("RIVIERATEUTONE");
			}
			// The Rostov bonus is 1 point without the siege and 2 points with it.
			if (Univers.univers.VCRostov == true)
			{
				if (Univers.univers.SiegeLeningradActiveted == false)
				{
					pointsaxe += 1;
					st += I18n.DisplayText("TREMPLINCAUCASE");
				}
				else
				{
					pointsaxe += 2;
					st += I18n.DisplayText("TREMPLINCAUCASE_v2");
				}
			}
			if (Univers.univers.VCSvir == true)
			{
				pointsaxe += 1;
				st += I18n.DisplayText("JONCTIONFINLANDE");
			}
			// Either Murmansk flag alone earns this point. Having both still gives only 1 point
			// here.
			if (Univers.univers.VCMourmansk == true || Univers.univers.VCRailsMourmansk == true)
			{
				pointsaxe += 1;
				st += I18n.DisplayText("MOURMANSKCOUPEE");
			}
			// This bonus needs all six northern flags and, unlike the Baltic bonus, does not check
			// the siege flag. Before the penalties below, the maximum is 3+3+2+2+1+1+1+1+1 = 15
			// without the siege, or 5+3+2+2+1+1+1+1 = 16 with it.
			if (Univers.univers.VCLeningrad == true && Univers.univers.VCOranienbourg == true && Univers.univers.VCTallin == true && Univers.univers.VCSvir == true && Univers.univers.VCMourmansk == true && Univers.univers.VCRailsMourmansk == true)
			{
				pointsaxe += 1;
				st += I18n.DisplayText("MENACEAUNORD");
			}
			ArmyStats[] armeesRusses = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
			int armeesRussesex = 0;
			int armeesRussesnonex = 0;
			foreach (ArmyStats Rusec in armeesRusses)
			{
				armeesRussesnonex += 1;
				if (Rusec.operation == null || Rusec.operation == "")
				{
					armeesRussesex += 1;
				}
			}
			// Reaching 30 inflicted Soviet losses adds 1 point. Below 30, the else branch appends
			// the current count against the target of 30 instead, so a line is always added here.
			if (Univers.univers.VCPertesInfligeesRus >= 30)
			{
				pointsaxe += 1;
				st += I18n.DisplayText("BOUCHERIE");
			}
			else
			{
				st += I18n.DisplayText("BOUCHERIErate") + " " + Univers.univers.VCPertesInfligeesRus + "/30)";
			}
			// The three penalties below each subtract 1 point. With Barbarie at 30 or more, a
			// score of 9 drops to 8, which is still in the same verdict band (8 to 9).
			if (Univers.univers.Barbarie >= 30)
			{
				pointsaxe -= 1;
				st += I18n.DisplayText("CRIMINELGUERRE");
			}
			// A true VCEvacuationIndustrie or VCIran flag counts against the Axis here but in
			// favour of the Soviets in FINPARTIERUS. The flags are read only and not changed by
			// this method.
			if (Univers.univers.VCEvacuationIndustrie == true)
			{
				pointsaxe -= 1;
				st += I18n.DisplayText("INDUSTRIEOURALETXTAXE");
			}
			if (Univers.univers.VCIran == true)
			{
				pointsaxe -= 1;
				st += I18n.DisplayText("ROUTEPRETBAILTXTAXE");
			}
			if (st == "")
			{
				st += I18n.DisplayText("STALEMATE");
			}
			// Verdict bands for this score: up to 1 is a major defeat, 2 a minor defeat, 3 to 5 a
			// draw, 6 to 7 marginal, 8 to 9 minor, 10 to 11 major, and 12 or more total victory.
			// For example, Moscow 3 + Ukraine 2 + Riviera 2 + Rostov 1 + losses 1 = 9 gives a
			// minor victory.
			if (pointsaxe <= 1)
				Titre.text = I18n.DisplayText("DEFAITEMAJEUR") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 2)
				Titre.text = I18n.DisplayText("DEFAITEMINEURE") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 5)
				Titre.text = I18n.DisplayText("MATCHNUL") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 7)
				Titre.text = I18n.DisplayText("VICTOIREMARGINALE") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 9)
				Titre.text = I18n.DisplayText("VICTOIREMINEURE") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 11)
				Titre.text = I18n.DisplayText("VICTOIREMAJEURE") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");
			else
				Titre.text = I18n.DisplayText("VICTOIRETOTALE") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");

			Description.text = I18n.DisplayText("SUCCES") + st;
			// The sprite and button text use their own cut at 4, not the title bands. A score of 5
			// is therefore titled a draw yet shows the Axis-victory sprite and the PASMAL text.
			if (pointsaxe <= 4)
			{
				Illustration.sprite = finvictoirerus_img;
				TxtBtnA.text = I18n.DisplayText("FEREZMIEUX");
			}
			else
			{
				Illustration.sprite = finvictoireaxe_img;
				TxtBtnA.text = I18n.DisplayText("PASMAL");
			}

			// The end screens also swap the background sprite of the panel to SpritePanelFin. No
			// other branch shown here sets imagePanel.sprite.
			imagePanel.sprite = SpritePanelFin;
			// The best score is stored only when strictly greater than the saved one, and a
			// missing key reads as 0. A score of 0 or below is therefore never written to
			// PlayerPrefs.
			if (PlayerPrefs.GetInt("MaxScoreBrbarossa", 0) < pointsaxe)
			{
				PlayerPrefs.SetInt("MaxScoreBrbarossa", pointsaxe);
			}
			// MAINMENU replaces the usual event-plus-letter value, so the only button on this end
			// screen reports a return to the main menu.
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "BARBAROSSA")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("BARBAROSSA");
			Description.text = I18n.DisplayText("BARBAROSSA_descr");
			Illustration.sprite = Barbarossa_img;
			TxtBtnA.text = I18n.DisplayText("BARBAROSSABtnA");
			ChoiceA.ChoiceValue = "BARBAROSSAA";
		}
		else if (nomEvent == "PANJEWAGEN")
		{
			SetChoiceBtns(3);
			Titre.text = I18n.DisplayText("PANJEWAGEN");
			Description.text = I18n.DisplayText("PANJEWAGEN_descr") + I18n.DisplayText("PANJEWAGENstock");
			// After the two localised description parts, one line is appended per army group
			// showing its localised name and its CamionsAxe count, in the order GANord,
			// OSGAcentre, GASud.
			Description.text += "\n" + I18n.DisplayText(GANord.nom) + ": " + GANord.CamionsAxe;
			Description.text += "\n" + I18n.DisplayText(OSGAcentre.nom) + ": " + OSGAcentre.CamionsAxe;
			Description.text += "\n" + I18n.DisplayText(GASud.nom) + ": " + GASud.CamionsAxe;
			Illustration.sprite = panjewagen_img;
			TxtBtnA.text = I18n.DisplayText("PANJEWAGENBtnA");
			ChoiceA.ChoiceValue = "PANJEWAGENA";
			ChoiceB.ChoiceValue = "PANJEWAGENB";
			ChoiceC.ChoiceValue = "PANJEWAGENC";
			TxtBtnB.text = I18n.DisplayText("PANJEWAGENBtnB");
			// The third button label is built at display time from the localised name of
			// PanjewagenGA. This branch writes no tooltip keys, so all three stay empty.
			TxtBtnC.text = I18n.DisplayText("PANJEWAGENBtnC") + " " + I18n.DisplayText(PanjewagenGA.nom);
		}
		else if (nomEvent == "CARCASSESGELEES")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("CARCASSESGELEES");
			Description.text = I18n.DisplayText("CARCASSESGELEES_descr");
			Illustration.sprite = carcassesgelees_img;
			TxtBtnA.text = I18n.DisplayText("CARCASSESGELEESBtnA");
			ChoiceA.ChoiceValue = "CARCASSESGELEESA";
		}
		else if (nomEvent == "KATIOUCHA")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("KATIOUCHA");
			Description.text = I18n.DisplayText("KATIOUCHA_descr");
			Illustration.sprite = katioucha_img;
			TxtBtnA.text = I18n.DisplayText("KATIOUCHABtnA");
			ChoiceA.ChoiceValue = "KATIOUCHAA";
		}
		else if (nomEvent == "MASSACRESROVNO")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("MASSACRESROVNO");
			Description.text = I18n.DisplayText("MASSACRESROVNO_descr");
			Illustration.sprite = massacres_img;
			TxtBtnA.text = I18n.DisplayText("MASSACRESROVNOBtnA");
			ChoiceA.ChoiceValue = "MASSACRESROVNOA";
		}
		else if (nomEvent == "ORDURHINWALKIRIE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("ORDURHINWALKIRIE");
			Description.text = I18n.DisplayText("ORDURHINWALKIRIE_descr");
			Illustration.sprite = ordurhin_img;
			TxtBtnA.text = I18n.DisplayText("ORDURHINWALKIRIEBtnA");
			ChoiceA.ChoiceValue = "ORDURHINWALKIRIEA";
		}
		else if (nomEvent == "HALTEBEFEHL")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("HALTEBEFEHL");
			Description.text = I18n.DisplayText("HALTEBEFEHL_descr");
			Illustration.sprite = haltebefehl_img;
			TxtBtnA.text = I18n.DisplayText("HALTEBEFEHLBtnA");
			TxtBtnB.text = I18n.DisplayText("HALTEBEFEHLBtnB");
			ChoiceA.ChoiceValue = "HALTEBEFEHLA";
			ChoiceB.ChoiceValue = "HALTEBEFEHLB";
			ChoiceA.InfobulleValue = "Infobulle_HALTEBEFEHLA";
			ChoiceB.InfobulleValue = "Infobulle_HALTEBEFEHLB";
		}
		else if (nomEvent == "BATAILLEMOSCOUAXE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("BATAILLEMOSCOUAXE");
			Description.text = I18n.DisplayText("BATAILLEMOSCOUAXE_descr");
			Illustration.sprite = batailleMoscouAxe_img;
			TxtBtnA.text = I18n.DisplayText("BATAILLEMOSCOUAXEBtnA");
			ChoiceA.ChoiceValue = "BATAILLEMOSCOUAXEA";
		}
		else if (nomEvent == "HIVERSAUSOLEIL")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("HIVERSAUSOLEIL");
			Description.text = I18n.DisplayText("HIVERSAUSOLEIL_descr");
			Illustration.sprite = hiverausoleil_img;
			TxtBtnA.text = I18n.DisplayText("HIVERSAUSOLEILBtnA");
			ChoiceA.ChoiceValue = "HIVERSAUSOLEILA";
		}
		else if (nomEvent == "PURGE")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("PURGE");
			Description.text = I18n.DisplayText("PURGE_descr");
			Illustration.sprite = purge_img;
			TxtBtnA.text = I18n.DisplayText("PURGEBtnA");
			TxtBtnB.text = I18n.DisplayText("PURGEBtnB");
			ChoiceA.ChoiceValue = "PURGEA";
			ChoiceB.ChoiceValue = "PURGEB";
			ChoiceA.InfobulleValue = "Infobulle_PURGEA";
			ChoiceB.InfobulleValue = "Infobulle_PURGEB";
		}
		else if (nomEvent == "PAVLOV")
		{
			SetChoiceBtns(3);
			Titre.text = I18n.DisplayText("PAVLOV");
			Description.text = I18n.DisplayText("PAVLOV_descr");
			Illustration.sprite = pavlov_img;
			TxtBtnA.text = I18n.DisplayText("PAVLOVBtnA");
			ChoiceA.ChoiceValue = "PAVLOVA";
			ChoiceB.ChoiceValue = "PAVLOVB";
			ChoiceC.ChoiceValue = "PAVLOVC";
			TxtBtnB.text = I18n.DisplayText("PAVLOVBtnB");
			TxtBtnC.text = I18n.DisplayText("PAVLOVBtnC");
			ChoiceA.InfobulleValue = "Infobulle_PAVLOVA";
			ChoiceB.InfobulleValue = "Infobulle_PAVLOVB";
			ChoiceC.InfobulleValue = "Infobulle_PAVLOVC";
		}
		else if (nomEvent == "VOJDPARLE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("VOJDPARLE");
			Description.text = I18n.DisplayText("VOJDPARLE_descr");
			Illustration.sprite = vojdparle_img;
			TxtBtnA.text = I18n.DisplayText("VOJDPARLEBtnA");
			ChoiceA.ChoiceValue = "VOJDPARLEA";
		}
		else if (nomEvent == "OSOBYOTDEL")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("OSOBYOTDEL");
			Description.text = I18n.DisplayText("OSOBYOTDEL_descr");
			Illustration.sprite = detbarrage_img;
			TxtBtnA.text = I18n.DisplayText("OSOBYOTDELBtnA");
			ChoiceA.ChoiceValue = "OSOBYOTDELA";
		}
		else if (nomEvent == "ORDRE270")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("ORDRE270");
			Description.text = I18n.DisplayText("ORDRE270_descr");
			Illustration.sprite = ordre270_img;
			TxtBtnA.text = I18n.DisplayText("ORDRE270BtnA");
			TxtBtnB.text = I18n.DisplayText("ORDRE270BtnB");
			ChoiceA.ChoiceValue = "ORDRE270A";
			ChoiceB.ChoiceValue = "ORDRE270B";
			ChoiceA.InfobulleValue = "Infobulle_ORDRE270A";
			ChoiceB.InfobulleValue = "Infobulle_ORDRE270B";
		}
		else if (nomEvent == "DOUBLECOMMANDEMENT")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("DOUBLECOMMANDEMENT");
			Description.text = I18n.DisplayText("DOUBLECOMMANDEMENT_descr");
			Illustration.sprite = kommissar_img;
			TxtBtnA.text = I18n.DisplayText("DOUBLECOMMANDEMENTBtnA");
			TxtBtnB.text = I18n.DisplayText("DOUBLECOMMANDEMENTBtnB");
			ChoiceA.ChoiceValue = "DOUBLECOMMANDEMENTA";
			ChoiceB.ChoiceValue = "DOUBLECOMMANDEMENTB";
			ChoiceA.InfobulleValue = "Infobulle_DOUBLECOMMANDEMENTA";
			ChoiceB.InfobulleValue = "Infobulle_DOUBLECOMMANDEMENTB";
		}
		else if (nomEvent == "PRODUCTIONSIEGE")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("PRODUCTIONSIEGE");
			Description.text = I18n.DisplayText("PRODUCTIONSIEGE_descr");
			Illustration.sprite = prodleningrad_img;
			TxtBtnA.text = I18n.DisplayText("PRODUCTIONSIEGEBtnA");
			TxtBtnB.text = I18n.DisplayText("PRODUCTIONSIEGEBtnB");
			ChoiceA.ChoiceValue = "PRODUCTIONSIEGEA";
			ChoiceB.ChoiceValue = "PRODUCTIONSIEGEB";
			ChoiceA.InfobulleValue = "Infobulle_PRODUCTIONSIEGEA";
			ChoiceB.InfobulleValue = "Infobulle_PRODUCTIONSIEGEB";
		}
		else if (nomEvent == "TRANSHUMANCE")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("TRANSHUMANCE");
			Description.text = I18n.DisplayText("TRANSHUMANCE_descr");
			Illustration.sprite = transhumance_img;
			TxtBtnA.text = I18n.DisplayText("TRANSHUMANCEBtnA");
			TxtBtnB.text = I18n.DisplayText("TRANSHUMANCEBtnB");
			ChoiceA.ChoiceValue = "TRANSHUMANCEA";
			ChoiceB.ChoiceValue = "TRANSHUMANCEB";
			ChoiceA.InfobulleValue = "Infobulle_TRANSHUMANCEA";
			ChoiceB.InfobulleValue = "Infobulle_TRANSHUMANCEB";
		}
		else if (nomEvent == "VRAIBOLCHEVIK")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("VRAIBOLCHEVIK");
			Description.text = I18n.DisplayText("VRAIBOLCHEVIK_descr");
			Illustration.sprite = vorochilov_img;
			TxtBtnA.text = I18n.DisplayText("VRAIBOLCHEVIKBtnA");
			TxtBtnB.text = I18n.DisplayText("VRAIBOLCHEVIKBtnB");
			ChoiceA.ChoiceValue = "VRAIBOLCHEVIKA";
			ChoiceB.ChoiceValue = "VRAIBOLCHEVIKB";
			ChoiceA.InfobulleValue = "Infobulle_VRAIBOLCHEVIKA";
			ChoiceB.InfobulleValue = "Infobulle_VRAIBOLCHEVIKB";
		}
		else if (nomEvent == "LEVOJD")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("LEVOJD");
			Description.text = I18n.DisplayText("LEVOJD_descr");
			Illustration.sprite = staline_img;
			TxtBtnA.text = I18n.DisplayText("LEVOJDBtnA");
			ChoiceA.ChoiceValue = "LEVOJDA";
		}
		else if (nomEvent == "IRAN")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("IRAN");
			Description.text = I18n.DisplayText("IRAN_descr");
			Illustration.sprite = iran_img;
			TxtBtnA.text = I18n.DisplayText("IRANBtnA");
			TxtBtnB.text = I18n.DisplayText("IRANBtnB");
			ChoiceA.ChoiceValue = "IRANA";
			ChoiceB.ChoiceValue = "IRANB";
			ChoiceA.InfobulleValue = "Infobulle_IRANA";
			ChoiceB.InfobulleValue = "Infobulle_IRANB";
		}
		else if (nomEvent == "FRONTBRIANSK")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("FRONTBRIANSK");
			Description.text = I18n.DisplayText("FRONTBRIANSK_descr");
			Illustration.sprite = Guderian_img;
			TxtBtnA.text = I18n.DisplayText("FRONTBRIANSKBtnA");
			ChoiceA.ChoiceValue = "FRONTBRIANSKA";
		}
		else if (nomEvent == "BATAILLESMOLENSK")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("BATAILLESMOLENSK");
			Description.text = I18n.DisplayText("BATAILLESMOLENSK_descr");
			Illustration.sprite = Smolensk_img;
			TxtBtnA.text = I18n.DisplayText("BATAILLESMOLENSKBtnA");
			ChoiceA.ChoiceValue = "BATAILLESMOLENSKA";
			TxtBtnB.text = I18n.DisplayText("BATAILLESMOLENSKBtnB");
			ChoiceB.ChoiceValue = "BATAILLESMOLENSKB";
			ChoiceA.InfobulleValue = "Infobulle_BATAILLESMOLENSKA";
			ChoiceB.InfobulleValue = "Infobulle_BATAILLESMOLENSKB";
		}
		else if (nomEvent == "FINPARTIERUS")
		{
			SetChoiceBtns(1);
			// Soviet end-of-campaign score. Each met condition appends a localised line to st and
			// changes pointsrus, and penalties can take the total below zero.
			string st = "";
			int pointsrus = 0;
			// Here a false VC flag earns points. For example, the +3 below needs both VCMoscou and
			// VCLeningrad false, and the Ukraine +2 needs all three of VCKiev, VCKharkov and
			// VCRostov false.
			if (Univers.univers.VCKrakow == true)
			{
				pointsrus += 3;
				st += I18n.DisplayText("CHUTEKRAKOW");
			}
			if (Univers.univers.VCMoscou == false && Univers.univers.VCLeningrad == false)
			{
				pointsrus += 3;
				st += I18n.DisplayText("CAPITALESROUGES");
			}
			if (Univers.univers.VCKiev == false && Univers.univers.VCKharkov == false && Univers.univers.VCRostov == false)
			{
				pointsrus += 2;
				st += I18n.DisplayText("UKRAINETENUE");
			}
			if (Univers.univers.VCOdessa == false && Univers.univers.VCSebastopol == false)
			{
				pointsrus += 1;
				st += I18n.DisplayText("MERNOIRETENUE");
			}
			// The Murmansk check and the lend-lease penalty are exclusive. Both Murmansk flags
			// false gives +1; otherwise, VCIran false gives −1. With VCIran true there is no
			// penalty here, and the check further down adds +1 instead.
			if (Univers.univers.VCMourmansk == false && Univers.univers.VCRailsMourmansk == false)
			{
				pointsrus += 1;
				st += I18n.DisplayText("HEROSDEMOURMANSK");
			}
			else if (Univers.univers.VCIran == false)
			{
				pointsrus -= 1;
				st += I18n.DisplayText("LENDLEASECOUPE");
			}
			// GameObject.Find returns only an active object with this exact name, and null
			// otherwise. Every ArmyStats under it is counted in armeesRussesnonex, while
			// armeesRussesex counts only those whose operation is null or empty.
			ArmyStats[] armeesRusses = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
			int armeesRussesex = 0;
			int armeesRussesnonex = 0;
			foreach (ArmyStats Rusec in armeesRusses)
			{
				armeesRussesnonex += 1;
				if (Rusec.operation == null || Rusec.operation == "")
				{
					armeesRussesex += 1;
				}
			}
			// The penalty applies when at least 80 percent of the counted armies have no
			// operation. With 10 armies, 8 such armies give 8 ≥ 8.0 and cost 2 points. With no
			// armies at all, 0 ≥ 0 also holds and the penalty applies.
			if (armeesRussesex >= armeesRussesnonex * 0.8)
			{
				pointsrus -= 2;
				st += I18n.DisplayText("DESTRUCTIONARMEEROUGE");
			}
			if (Univers.univers.VCEvacuationIndustrie == true)
			{
				pointsrus += 1;
				st += I18n.DisplayText("INDUSTRIEOURALE");
			}
			// The best total possible here is 3+3+2+1+1+1+1 = 12, which is a total victory. The
			// worst is −1 −2 = −3.
			if (Univers.univers.VCIran == true)
			{
				pointsrus += 1;
				st += I18n.DisplayText("ROUTEPRETBAIL");
			}
			if (st == "")
			{
				st += I18n.DisplayText("STALEMATERUSS");
			}
			// These Soviet bands differ from the Axis ones: 3 to 4 is a draw, 5 to 6 marginal, 7
			// to 8 minor, 9 to 10 major, and 11 or more total. The sprite cut at 4 below matches
			// the draw band here.
			if (pointsrus <= 1)
				Titre.text = I18n.DisplayText("DEFAITEMAJEUR") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 2)
				Titre.text = I18n.DisplayText("DEFAITEMINEURE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 4)
				Titre.text = I18n.DisplayText("MATCHNUL") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 6)
				Titre.text = I18n.DisplayText("VICTOIREMARGINALE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 8)
				Titre.text = I18n.DisplayText("VICTOIREMINEURE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 10)
				Titre.text = I18n.DisplayText("VICTOIREMAJEURE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else
				Titre.text = I18n.DisplayText("VICTOIRETOTALE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");

			Description.text = I18n.DisplayText("SUCCES") + st;
			if (pointsrus <= 4)
			{
				Illustration.sprite = finvictoireaxe2_img;
				TxtBtnA.text = I18n.DisplayText("FEREZMIEUXRUS");
			}
			else
			{
				Illustration.sprite = finvictoirerus2_img;
				TxtBtnA.text = I18n.DisplayText("PASMAL");
			}

			// This end screen does not touch PlayerPrefs, so only the Axis campaign ending above
			// records a best score.
			imagePanel.sprite = SpritePanelFin;
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "FINPARTIERUSTYPHOON")
		{
			SetChoiceBtns(1);
			string st = "";
			int pointsrus = 0;
			// In the Typhoon campaign variant, Moscow is worth 5 and Leningrad 3 on their own,
			// with no need to hold both. The full sum before penalties is 5+3+2+2 = 12.
			if (Univers.univers.VCMoscou == false)
			{
				pointsrus += 5;
				st += I18n.DisplayText("MOSCOUTENUE");
			}
			if (Univers.univers.VCLeningrad == false)
			{
				pointsrus += 3;
				st += I18n.DisplayText("LENINGRADTENUE");
			}
			if (Univers.univers.VCKiev == false && Univers.univers.VCKharkov == false && Univers.univers.VCRostov == false)
			{
				pointsrus += 2;
				st += I18n.DisplayText("UKRAINETENUE");
			}
			if (Univers.univers.VCOdessa == false && Univers.univers.VCSebastopol == false)
			{
				pointsrus += 2;
				st += I18n.DisplayText("MERNOIRETENUETYPHOON");
			}
			// Same army count as in FINPARTIERUS: total children of ArmeesRusses against those
			// with an empty or null operation.
			ArmyStats[] armeesRusses = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
			int armeesRussesex = 0;
			int armeesRussesnonex = 0;
			foreach (ArmyStats Rusec in armeesRusses)
			{
				armeesRussesnonex += 1;
				if (Rusec.operation == null || Rusec.operation == "")
				{
					armeesRussesex += 1;
				}
			}
			// Same 80 percent rule, a 2-point penalty. For example, 12 − 2 = 10 still falls in the
			// major-victory band.
			if (armeesRussesex >= armeesRussesnonex * 0.8)
			{
				pointsrus -= 2;
				st += I18n.DisplayText("DESTRUCTIONARMEEROUGE");
			}
			if (st == "")
			{
				st += I18n.DisplayText("STALEMATERUSS");
			}
			// These use the same bands as FINPARTIERUS. The Typhoon-specific MERNOIRETENUETYPHOON
			// line is worth 2 points here, against 1 in the main campaign.
			if (pointsrus <= 1)
				Titre.text = I18n.DisplayText("DEFAITEMAJEUR") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 2)
				Titre.text = I18n.DisplayText("DEFAITEMINEURE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 4)
				Titre.text = I18n.DisplayText("MATCHNUL") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 6)
				Titre.text = I18n.DisplayText("VICTOIREMARGINALE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 8)
				Titre.text = I18n.DisplayText("VICTOIREMINEURE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 10)
				Titre.text = I18n.DisplayText("VICTOIREMAJEURE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");
			else
				Titre.text = I18n.DisplayText("VICTOIRETOTALE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");

			Description.text = I18n.DisplayText("SUCCES") + st;
			if (pointsrus <= 4)
			{
				Illustration.sprite = finvictoireaxe2_img;
				TxtBtnA.text = I18n.DisplayText("FEREZMIEUXRUS");
			}
			else
			{
				Illustration.sprite = finvictoirerus2_img;
				TxtBtnA.text = I18n.DisplayText("PASMAL");
			}

			imagePanel.sprite = SpritePanelFin;
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "BATAILLEMOSCOURUS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("BATAILLEMOSCOURUS");
			Description.text = I18n.DisplayText("BATAILLEMOSCOURUS_descr");
			Illustration.sprite = batailleMoscouRus_img;
			TxtBtnA.text = I18n.DisplayText("BATAILLEMOSCOURUSBtnA");
			ChoiceA.ChoiceValue = "BATAILLEMOSCOURUSA";
		}
		else if (nomEvent == "WINTEROFFENSIVE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("WINTEROFFENSIVE");
			Description.text = I18n.DisplayText("WINTEROFFENSIVE_descr");
			Illustration.sprite = winteroffensive_img;
			TxtBtnA.text = I18n.DisplayText("WINTEROFFENSIVEBtnA");
			ChoiceA.ChoiceValue = "WINTEROFFENSIVEA";
		}
		else if (nomEvent == "ANNIVVOJD")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("ANNIVVOJD");
			Description.text = I18n.DisplayText("ANNIVVOJD_descr");
			Illustration.sprite = staline_img;
			TxtBtnA.text = I18n.DisplayText("ANNIVVOJDBtnA");
			ChoiceA.ChoiceValue = "ANNIVVOJDA";
		}
		else if (nomEvent == "FINLANDEENGUERRERUS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("FINLANDEENGUERRERUS");
			Description.text = I18n.DisplayText("FINLANDEENGUERRERUS_descr");
			Illustration.sprite = HQFinlandais_img;
			TxtBtnA.text = I18n.DisplayText("FINLANDEENGUERRERUSBtnA");
			ChoiceA.ChoiceValue = "FINLANDEENGUERRERUSA";
		}
		else if (nomEvent == "DEFENSEPROFONDEUR")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("DEFENSEPROFONDEUR");
			Description.text = I18n.DisplayText("DEFENSEPROFONDEUR_descr");
			Illustration.sprite = defprofond_img;
			TxtBtnA.text = I18n.DisplayText("DEFENSEPROFONDEURBtnA");
			ChoiceA.ChoiceValue = "DEFENSEPROFONDEURA";
			// These effects run every time this event is displayed, not when its button is
			// pressed, so displaying it twice gives the bonus twice.
			Univers.univers.rusDefense = true;
			foreach (ArmyStats army in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>())
			{
				if (army.operation != null && army.operation != "")
				{
					// Only Soviet armies already assigned to an operation, with a non-null and
					// non-empty value, gain 3 experience. Idle armies are left unchanged.
					army.experience += 3;
				}
			}
		}
		else if (nomEvent == "SILBERFUCHS")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("SILBERFUCHS");
			Description.text = I18n.DisplayText("SILBERFUCHS_descr");
			Illustration.sprite = dietl_img;
			TxtBtnA.text = I18n.DisplayText("SILBERFUCHSBtnA");
			ChoiceA.ChoiceValue = "SILBERFUCHSA";
			TxtBtnB.text = I18n.DisplayText("SILBERFUCHSBtnB");
			ChoiceB.ChoiceValue = "SILBERFUCHSB";
			ChoiceA.InfobulleValue = "Infobulle_SILBERFUCHSA";
			ChoiceB.InfobulleValue = "Infobulle_SILBERFUCHSB";
		}
		else if (nomEvent == "LITSA")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("LITSA");
			Description.text = I18n.DisplayText("LITSA_descr");
			Illustration.sprite = litsa_img;
			TxtBtnA.text = I18n.DisplayText("LITSABtnA");
			ChoiceA.ChoiceValue = "LITSAA";
		}
		else if (nomEvent == "WING151")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("WING151");
			Description.text = I18n.DisplayText("WING151_descr");
			Illustration.sprite = wing151_img;
			TxtBtnA.text = I18n.DisplayText("WING151BtnA");
			ChoiceA.ChoiceValue = "WING151A";
		}
		else if (nomEvent == "LENDLEASEMATILDA")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("LENDLEASEMATILDA");
			Description.text = I18n.DisplayText("LENDLEASEMATILDA_descr");
			Illustration.sprite = matildaonice_img;
			TxtBtnA.text = I18n.DisplayText("LENDLEASEMATILDABtnA");
			ChoiceA.ChoiceValue = "LENDLEASEMATILDAA";
		}
		else if (nomEvent == "ARCTICCONVOYS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("ARCTICCONVOYS");
			Description.text = I18n.DisplayText("ARCTICCONVOYS_descr");
			Illustration.sprite = arcticconvoys_img;
			TxtBtnA.text = I18n.DisplayText("ARCTICCONVOYSBtnA");
			ChoiceA.ChoiceValue = "ARCTICCONVOYSA";
		}
		else if (nomEvent == "GEBIRGSJAEGER6")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("GEBIRGSJAEGER6");
			Description.text = I18n.DisplayText("GEBIRGSJAEGER6_descr");
			Illustration.sprite = gebirgsjaeger6_img;
			TxtBtnA.text = I18n.DisplayText("GEBIRGSJAEGER6BtnA");
			ChoiceA.ChoiceValue = "GEBIRGSJAEGER6A";
		}
		else if (nomEvent == "DELAYEDRENFORTS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("DELAYEDRENFORTS");
			Description.text = I18n.DisplayText("DELAYEDRENFORTS_descr");
			Illustration.sprite = hmstrident_img;
			TxtBtnA.text = I18n.DisplayText("DELAYEDRENFORTSBtnA");
			ChoiceA.ChoiceValue = "DELAYEDRENFORTSA";
		}
		else if (nomEvent == "OBJECTIFSURSSBARBAROSSA")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("OBJECTIFSURSSBARBAROSSA");
			Description.text = I18n.DisplayText("OBJECTIFSURSSBARBAROSSA_descr");
			Illustration.sprite = DirectiveDeux_img;
			TxtBtnA.text = I18n.DisplayText("OBJECTIFSURSSBARBAROSSABtnA");
			ChoiceA.ChoiceValue = "OBJECTIFSURSSBARBAROSSAA";
		}
		else if (nomEvent == "LENINGRADBESIEGED")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("LENINGRADBESIEGED");
			Description.text = I18n.DisplayText("LENINGRADBESIEGED_descr");
			Illustration.sprite = siegeleningrad_img;
			TxtBtnA.text = I18n.DisplayText("LENINGRADBESIEGEDBtnA");
			TxtBtnB.text = I18n.DisplayText("LENINGRADBESIEGEDBtnB");
			ChoiceA.ChoiceValue = "LENINGRADBESIEGEDA";
			ChoiceB.ChoiceValue = "LENINGRADBESIEGEDB";
			ChoiceA.InfobulleValue = "Infobulle_LENINGRADBESIEGEDA";
			ChoiceB.InfobulleValue = "Infobulle_LENINGRADBESIEGEDB";
		}
		else if (nomEvent == "TYPHOONAXE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("TYPHOONAXE");
			Description.text = I18n.DisplayText("TYPHOONAXE_descr");
			Illustration.sprite = Typoon_img;
			TxtBtnA.text = I18n.DisplayText("TYPHOONAXEBtnA");
			ChoiceA.ChoiceValue = "TYPHOONAXEA";
		}
		else if (nomEvent == "TYPHONURSS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("TYPHONURSS");
			Description.text = I18n.DisplayText("TYPHONURSS_descr");
			Illustration.sprite = Typoon_img;
			TxtBtnA.text = I18n.DisplayText("TYPHONURSSBtnA");
			ChoiceA.ChoiceValue = "TYPHONURSSA";
		}
		else if (nomEvent == "QUICKTUTO")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("QUICKTUTO");
			Description.text = I18n.DisplayText("QUICKTUTO_descr");
			// The tutorial screens reuse the Axis-victory sprite. The closing one below reports
			// MAINMENU like the end-of-game screens.
			Illustration.sprite = finvictoireaxe_img;
			TxtBtnA.text = I18n.DisplayText("QUICKTUTOBtnA");
			ChoiceA.ChoiceValue = "QUICKTUTOA";
		}
		else if (nomEvent == "QUICKTUTOENDING")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("QUICKTUTOENDING");
			Description.text = I18n.DisplayText("QUICKTUTOENDING_descr");
			Illustration.sprite = finvictoireaxe_img;
			TxtBtnA.text = I18n.DisplayText("QUICKTUTOENDINGBtnA");
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "TRAPPEDINLUGA")
		{
			// transfére corps d'armée
			OSGAcentre.CommandAxe -= 2;
			// GANord always gains the full 2 points of command, even when OSGAcentre had less. For
			// example, a centre at 1 becomes −1 and is raised back to 0 by the clamp just below,
			// while GANord still gains 2.
			GANord.CommandAxe += 2;
			if (OSGAcentre.CommandAxe < 0)
			{
				OSGAcentre.CommandAxe = 0;
			}
			// transfere AA
			GANord.AvionsAxe += OSGAcentre.AvionsAxe;
			// Both aircraft counters move over entirely and the centre's counters are then zeroed.
			// This adds together, so any aircraft GANord already had are kept.
			GANord.AvionsAxeRestants += OSGAcentre.AvionsAxeRestants;
			OSGAcentre.AvionsAxe = 0;
			OSGAcentre.AvionsAxeRestants = 0;
			// transfere armee à GANord
			foreach (ArmyStats army in OSGAcentre.GetListArmeesOperation("axe"))
			{
				// Each Axis army of the centre group is reassigned to GANord, and the centre's
				// CurrentRavitailAxe drops by 1 per army moved. For example, 3 armies with a
				// supply of 2 gives −1, which the clamp below raises to 0.
				army.operation = "GANord";
				OSGAcentre.CurrentRavitailAxe -= 1;
			}
			// This clamp runs once after the loop, so inside the loop the value may go negative.
			if (OSGAcentre.CurrentRavitailAxe < 0)
			{
				OSGAcentre.CurrentRavitailAxe = 0;
			}
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("TRAPPEDINLUGA");
			Description.text = I18n.DisplayText("TRAPPEDINLUGA_descr");
			Illustration.sprite = trappedinluga_img;
			TxtBtnA.text = I18n.DisplayText("TRAPPEDINLUGABtnA");
			ChoiceA.ChoiceValue = "TRAPPEDINLUGAA";
		}
		else if (nomEvent == "CONTREOFFENSIVEMOSCOURUS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("CONTREOFFENSIVEMOSCOURUS");
			Description.text = I18n.DisplayText("CONTREOFFENSIVEMOSCOURUS_descr");
			Illustration.sprite = contreoffensiveRus_img;
			TxtBtnA.text = I18n.DisplayText("CONTREOFFENSIVEMOSCOURUSBtnA");
			ChoiceA.ChoiceValue = "CONTREOFFENSIVEMOSCOURUSA";
		}
		else if (nomEvent == "CONTREOFFENSIVEMOSCOUAXE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("CONTREOFFENSIVEMOSCOUAXE");
			Description.text = I18n.DisplayText("CONTREOFFENSIVEMOSCOUAXE_descr");
			Illustration.sprite = contreoffensiveAxe_img;
			TxtBtnA.text = I18n.DisplayText("CONTREOFFENSIVEMOSCOUAXEBtnA");
			ChoiceA.ChoiceValue = "CONTREOFFENSIVEMOSCOUAXEA";
		}
		else if (nomEvent == "VOIEDELAVIE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("VOIEDELAVIE");
			Description.text = I18n.DisplayText("VOIEDELAVIE_descr");
			Illustration.sprite = voiedelavie_img;
			TxtBtnA.text = I18n.DisplayText("VOIEDELAVIEBtnA");
			ChoiceA.ChoiceValue = "VOIEDELAVIEA";
		}
		else if (nomEvent == "VOIEDELAVIECOUPEE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("VOIEDELAVIECOUPEE");
			Description.text = I18n.DisplayText("VOIEDELAVIECOUPEE_descr");
			Illustration.sprite = voiedelavie_img;
			TxtBtnA.text = I18n.DisplayText("VOIEDELAVIECOUPEEBtnA");
			ChoiceA.ChoiceValue = "VOIEDELAVIECOUPEEA";
		}
		else if (nomEvent == "RETOURLUFTWAFFE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("RETOURLUFTWAFFE");
			Description.text = I18n.DisplayText("RETOURLUFTWAFFE_descr");
			Illustration.sprite = retourluftwaffe_img;
			TxtBtnA.text = I18n.DisplayText("RETOURLUFTWAFFEBtnA");
			ChoiceA.ChoiceValue = "RETOURLUFTWAFFEA";
		}
		else if (nomEvent == "DEBARQUEMENTKERCH")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("DEBARQUEMENTKERCH");
			Description.text = I18n.DisplayText("DEBARQUEMENTKERCH_descr");
			Illustration.sprite = debarquementkertch_img;
			TxtBtnA.text = I18n.DisplayText("DEBARQUEMENTKERCHBtnA");
			TxtBtnB.text = I18n.DisplayText("DEBARQUEMENTKERCHBtnB");
			ChoiceA.ChoiceValue = "DEBARQUEMENTKERCHA";
			ChoiceB.ChoiceValue = "DEBARQUEMENTKERCHB";
			ChoiceA.InfobulleValue = "Infobulle_DEBARQUEMENTKERCHA";
			ChoiceB.InfobulleValue = "Infobulle_DEBARQUEMENTKERCHB";
		}
		else if (nomEvent == "KERCHAXE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("KERCHAXE");
			Description.text = I18n.DisplayText("KERCHAXE_descr");
			Illustration.sprite = debarquementkertch_img;
			TxtBtnA.text = I18n.DisplayText("KERCHAXEBtnA");
			ChoiceA.ChoiceValue = "KERCHAXEA";
		}
		else if (nomEvent == "FINPARTIECONTREOFFENSIVEMOSCOUAXE")
		{
			SetChoiceBtns(1);
			string st = "";
			int pointsaxe = 0;
			// Axis score for the Moscow counter-offensive. 12 points are given when VCOpeFiniesRus
			// is 0 or less. Then Axis losses are subtracted and Soviet losses added, and both loss
			// lines are always appended.
			if (Univers.univers.VCOpeFiniesRus <= 0)
			{
				pointsaxe += 12;
				st += I18n.DisplayText("VCTERRAINTENU");
			}
			// The Kerch condition needs both a progression above 0 on ReconqueteCrimee and at
			// least one Soviet army counted in that operation. The same test is used in the other
			// counter-offensive endings.
			if (OperationEventManager.manager.ReconqueteCrimee.progression > 0 && OperationEventManager.manager.ReconqueteCrimee.GetNbreArmeesOperation("rus") > 0)
			{
				pointsaxe -= 2;
				st += I18n.DisplayText("VCKERCHTAXE");
			}
			// For example, no finished Soviet operations, 3 Axis losses and 5 Soviet losses give
			// 12 − 3 + 5 = 14, a total victory. Two finished operations with the same losses give
			// 0 − 3 + 5 = 2, a minor defeat.
			pointsaxe -= Univers.univers.VCPertesInfligeesAxe;
			st += I18n.DisplayText("VCPERTESWEHRMACHT") + " -" + Univers.univers.VCPertesInfligeesAxe + I18n.DisplayText("VCpts");
			pointsaxe += Univers.univers.VCPertesInfligeesRus;
			st += I18n.DisplayText("VCPERTESSOVIETIQUES") + " +" + Univers.univers.VCPertesInfligeesRus + I18n.DisplayText("VCpts");
			if (st == "")
			{
				st += I18n.DisplayText("STALEMATE");
			}
			// These endings use the Axis bands (3 to 5 draw, up to 11 major, 12 or more total).
			// The number is joined with three spaces, except in the total-victory line, which
			// keeps " - ".
			if (pointsaxe <= 1)
				Titre.text = I18n.DisplayText("DEFAITEMAJEUR") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 2)
				Titre.text = I18n.DisplayText("DEFAITEMINEURE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 5)
				Titre.text = I18n.DisplayText("MATCHNUL") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 7)
				Titre.text = I18n.DisplayText("VICTOIREMARGINALE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 9)
				Titre.text = I18n.DisplayText("VICTOIREMINEURE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 11)
				Titre.text = I18n.DisplayText("VICTOIREMAJEURE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else
				Titre.text = I18n.DisplayText("VICTOIRETOTALE") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");

			Description.text = I18n.DisplayText("SUCCES") + st;
			// Here the cut at 4 swaps the sprites: a low score shows winteroffensive_img and a
			// higher one contreoffensiveAxe_img. The Soviet ending just below uses the opposite
			// pairing.
			if (pointsaxe <= 4)
			{
				Illustration.sprite = winteroffensive_img;
				TxtBtnA.text = I18n.DisplayText("FEREZMIEUX");
			}
			else
			{
				Illustration.sprite = contreoffensiveAxe_img;
				TxtBtnA.text = I18n.DisplayText("PASMAL");
			}

			imagePanel.sprite = SpritePanelFin;
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "FINPARTIECONTREOFFENSIVEMOSCOURUS")
		{
			SetChoiceBtns(1);
			string st = "";
			int pointsrus = 0;
			// Each finished Soviet operation is worth 2 points. For example, 3 operations give 6,
			// Kerch adds 1, 4 Axis losses add 4 and 3 Soviet losses subtract 3, for 8, a minor
			// victory.
			int pointsusetoit = Univers.univers.VCOpeFiniesRus * 2;
			pointsrus += pointsusetoit;
			st += I18n.DisplayText("VCOPEFINIESRUS") + " +" + pointsusetoit + I18n.DisplayText("VCpts");
			if (OperationEventManager.manager.ReconqueteCrimee.progression > 0 && OperationEventManager.manager.ReconqueteCrimee.GetNbreArmeesOperation("rus") > 0)
			{
				pointsrus += 1;
				st += I18n.DisplayText("VCKERCHT");
			}
			// The loss counters are added with the opposite signs of the Axis version above, so
			// the two endings mirror each other apart from the operation and Kerch weights.
			pointsrus += Univers.univers.VCPertesInfligeesAxe;
			st += I18n.DisplayText("VCPERTESWEHRMACHT") + " +" + Univers.univers.VCPertesInfligeesAxe + I18n.DisplayText("VCpts");
			pointsrus -= Univers.univers.VCPertesInfligeesRus;
			st += I18n.DisplayText("VCPERTESSOVIETIQUES") + " -" + Univers.univers.VCPertesInfligeesRus + I18n.DisplayText("VCpts");
			if (st == "")
			{
				st += I18n.DisplayText("STALEMATE");
			}
			if (pointsrus <= 1)
				Titre.text = I18n.DisplayText("DEFAITEMAJEUR") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 2)
				Titre.text = I18n.DisplayText("DEFAITEMINEURE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 5)
				Titre.text = I18n.DisplayText("MATCHNUL") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 7)
				Titre.text = I18n.DisplayText("VICTOIREMARGINALE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 9)
				Titre.text = I18n.DisplayText("VICTOIREMINEURE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 11)
				Titre.text = I18n.DisplayText("VICTOIREMAJEURE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else
				Titre.text = I18n.DisplayText("VICTOIRETOTALE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");

			Description.text = I18n.DisplayText("SUCCES") + st;
			// The sprite cut at 4 sits inside the draw band (3 to 5), so a score of 5 shows the
			// victory sprite under a draw title.
			if (pointsrus <= 4)
			{
				Illustration.sprite = contreoffensiveAxe_img;
				TxtBtnA.text = I18n.DisplayText("FEREZMIEUXRUS");
			}
			else
			{
				Illustration.sprite = winteroffensive_img;
				TxtBtnA.text = I18n.DisplayText("PASMAL");
			}

			imagePanel.sprite = SpritePanelFin;
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "VONKLUGEDEC41")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("VONKLUGEDEC41");
			Description.text = I18n.DisplayText("VONKLUGEDEC41_descr");
			Illustration.sprite = vonkluge_img;
			TxtBtnA.text = I18n.DisplayText("VONKLUGEDEC41BtnA");
			TxtBtnB.text = I18n.DisplayText("VONKLUGEDEC41BtnB");
			ChoiceA.ChoiceValue = "VONKLUGEDEC41A";
			ChoiceB.ChoiceValue = "VONKLUGEDEC41B";
			ChoiceA.InfobulleValue = "Infobulle_VONKLUGEDEC41A";
			ChoiceB.InfobulleValue = "Infobulle_VONKLUGEDEC41B";
		}
		else if (nomEvent == "CONTREOFFENSIVEGENERALE")
		{
			SetChoiceBtns(3);
			Titre.text = I18n.DisplayText("CONTREOFFENSIVEGENERALE");
			Description.text = I18n.DisplayText("CONTREOFFENSIVEGENERALE_descr");
			Illustration.sprite = contreoffensivegenerale_img;
			TxtBtnA.text = I18n.DisplayText("CONTREOFFENSIVEGENERALEBtnA");
			TxtBtnB.text = I18n.DisplayText("CONTREOFFENSIVEGENERALEBtnB");
			TxtBtnC.text = I18n.DisplayText("CONTREOFFENSIVEGENERALEBtnC");
			ChoiceA.ChoiceValue = "CONTREOFFENSIVEGENERALEA";
			ChoiceB.ChoiceValue = "CONTREOFFENSIVEGENERALEB";
			ChoiceC.ChoiceValue = "CONTREOFFENSIVEGENERALEC";
			ChoiceA.InfobulleValue = "Infobulle_CONTREOFFENSIVEGENERALEA";
			ChoiceB.InfobulleValue = "Infobulle_CONTREOFFENSIVEGENERALEB";
			ChoiceC.InfobulleValue = "Infobulle_CONTREOFFENSIVEGENERALEC";
		}
		else if (nomEvent == "VOLKHOVFRONT")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("VOLKHOVFRONT");
			Description.text = I18n.DisplayText("VOLKHOVFRONT_descr");
			Illustration.sprite = volkhovfront_img;
			TxtBtnA.text = I18n.DisplayText("VOLKHOVFRONTBtnA");
			TxtBtnB.text = I18n.DisplayText("VOLKHOVFRONTBtnB");
			ChoiceA.ChoiceValue = "VOLKHOVFRONTA";
			ChoiceB.ChoiceValue = "VOLKHOVFRONTB";
			ChoiceA.InfobulleValue = "Infobulle_VOLKHOVFRONTA";
			ChoiceB.InfobulleValue = "Infobulle_VOLKHOVFRONTB";
		}
		else if (nomEvent == "PENURIEDEMUNITIONS")
		{
			SetChoiceBtns(3);
			Titre.text = I18n.DisplayText("PENURIEDEMUNITIONS");
			Description.text = I18n.DisplayText("PENURIEDEMUNITIONS_descr");
			Illustration.sprite = munitions_img;
			TxtBtnA.text = I18n.DisplayText("PENURIEDEMUNITIONSBtnA");
			TxtBtnB.text = I18n.DisplayText("PENURIEDEMUNITIONSBtnB");
			TxtBtnC.text = I18n.DisplayText("PENURIEDEMUNITIONSBtnC");
			ChoiceA.ChoiceValue = "PENURIEDEMUNITIONSA";
			ChoiceB.ChoiceValue = "PENURIEDEMUNITIONSB";
			ChoiceC.ChoiceValue = "PENURIEDEMUNITIONSC";
			ChoiceA.InfobulleValue = "Infobulle_PENURIEDEMUNITIONSA";
			ChoiceB.InfobulleValue = "Infobulle_PENURIEDEMUNITIONSB";
			ChoiceC.InfobulleValue = "Infobulle_PENURIEDEMUNITIONSC";
		}
		else if (nomEvent == "RJEV")
		{
			SetChoiceBtns(2);
			Titre.text = I18n.DisplayText("RJEV");
			Description.text = I18n.DisplayText("RJEV_descr");
			Illustration.sprite = rjev_img;
			TxtBtnA.text = I18n.DisplayText("RJEVBtnA");
			TxtBtnB.text = I18n.DisplayText("RJEVBtnB");
			ChoiceA.ChoiceValue = "RJEVA";
			ChoiceB.ChoiceValue = "RJEVB";
			ChoiceA.InfobulleValue = "Infobulle_RJEVA";
			ChoiceB.InfobulleValue = "Infobulle_RJEVB";
		}
		else if (nomEvent == "WINTEROFFENSIVERUS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("WINTEROFFENSIVERUS");
			Description.text = I18n.DisplayText("WINTEROFFENSIVERUS_descr");
			Illustration.sprite = contreoffensiveRus_img;
			TxtBtnA.text = I18n.DisplayText("WINTEROFFENSIVERUSBtnA");
			ChoiceA.ChoiceValue = "WINTEROFFENSIVERUSA";
		}
		else if (nomEvent == "WINTEROFFENSIVEAXE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("WINTEROFFENSIVEAXE");
			Description.text = I18n.DisplayText("WINTEROFFENSIVEAXE_descr");
			Illustration.sprite = contreoffensiveAxe_img;
			TxtBtnA.text = I18n.DisplayText("WINTEROFFENSIVEAXEBtnA");
			ChoiceA.ChoiceValue = "WINTEROFFENSIVEAXEA";
		}
		else if (nomEvent == "WINTEROFFENSIVEAXEHOTSEAT")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("WINTEROFFENSIVEAXEHOTSEAT");
			Description.text = I18n.DisplayText("WINTEROFFENSIVEAXEHOTSEAT_descr");
			Illustration.sprite = contreoffensiveAxe_img;
			TxtBtnA.text = I18n.DisplayText("WINTEROFFENSIVEAXEHOTSEATBtnA");
			ChoiceA.ChoiceValue = "WINTEROFFENSIVEAXEHOTSEATA";
		}
		else if (nomEvent == "FINPARTIEWINTEROFFENSIVERUS")
		{
			SetChoiceBtns(1);
			string st = "";
			int pointsrus = 0;
			// The weights depend on the prioriteSmolensk field. Without that priority, Leningrad
			// and Smolensk are worth 3 each. With it, Leningrad drops to 1 and Smolensk rises to
			// 5, so reaching both gives 6 either way.
			if (Univers.univers.VCLeningradDegagee == true && prioriteSmolensk == false)
			{
				pointsrus += 3;
				st += I18n.DisplayText("DEGAGEMENTLENINGRAD");
			}
			else if (Univers.univers.VCLeningradDegagee == true && prioriteSmolensk == true)
			{
				pointsrus += 1;
				st += I18n.DisplayText("DEGAGEMENTLENINGRADB");
			}
			if (Univers.univers.VCSmolenskLiberee == true && prioriteSmolensk == false)
			{
				pointsrus += 3;
				st += I18n.DisplayText("SMOLENSKLIBERE");
			}
			else if (Univers.univers.VCSmolenskLiberee == true && prioriteSmolensk == true)
			{
				pointsrus += 5;
				st += I18n.DisplayText("SMOLENSKLIBEREB");
			}
			// A false VCKharkov earns 1 point here, the same flag reading as in the other Soviet
			// endings.
			if (Univers.univers.VCKharkov == false)
			{
				pointsrus++;
				st += I18n.DisplayText("LIBERATIONKHARKOV");
			}
			if (OperationEventManager.manager.ReconqueteCrimee.progression > 0 && OperationEventManager.manager.ReconqueteCrimee.GetNbreArmeesOperation("rus") > 0)
			{
				pointsrus += 1;
				st += I18n.DisplayText("VCKERCHT");
			}
			// The loss line is appended only when some Axis losses were inflicted, so with 0
			// losses neither the count nor any bonus is added.
			if (Univers.univers.VCPertesInfligeesAxe > 0)
			{
				st += I18n.DisplayText("VCPERTESWEHRMACHT") + " " + Univers.univers.VCPertesInfligeesAxe;
				// The loss bonus is tiered: 20 or more gives 3, 15 to 19 gives 2, and 1 to 19
				// otherwise gives 1. For example, 12 losses and 7 losses both give 1 point, with
				// different texts.
				if (Univers.univers.VCPertesInfligeesAxe >= 20)
				{

					pointsrus += 3;
					st += I18n.DisplayText("RESULTPERTESAXEC");
				}
				else if (Univers.univers.VCPertesInfligeesAxe >= 15)
				{

					pointsrus += 2;
					st += I18n.DisplayText("RESULTPERTESAXEB");
				}
				else if (Univers.univers.VCPertesInfligeesAxe >= 10)
				{
					pointsrus++;
					st += I18n.DisplayText("RESULTPERTESAXE");
				}
				else
				{
					pointsrus++;
					st += I18n.DisplayText("RESULTPERTESAXED");
				}
			}
			if (st == "")
			{
				st += I18n.DisplayText("STALEMATERUSS");
			}
			// For example, Leningrad and Smolensk without priority give 6, Kharkov adds 1 and 16
			// losses add 2, for 9, a minor victory in these bands.
			if (pointsrus <= 1)
				Titre.text = I18n.DisplayText("DEFAITEMAJEUR") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 2)
				Titre.text = I18n.DisplayText("DEFAITEMINEURE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 5)
				Titre.text = I18n.DisplayText("MATCHNUL") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 7)
				Titre.text = I18n.DisplayText("VICTOIREMARGINALE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 9)
				Titre.text = I18n.DisplayText("VICTOIREMINEURE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else if (pointsrus <= 11)
				Titre.text = I18n.DisplayText("VICTOIREMAJEURE") + "   " + pointsrus + " " + I18n.DisplayText("PTS");
			else
				Titre.text = I18n.DisplayText("VICTOIRETOTALE") + " - " + pointsrus + " " + I18n.DisplayText("PTS");

			Description.text = I18n.DisplayText("SUCCES") + st;
			// The low-score sprite shown here is the Axis counter-offensive image, matching the
			// other Soviet counter-offensive ending.
			if (pointsrus <= 4)
			{
				Illustration.sprite = contreoffensiveAxe_img;
				TxtBtnA.text = I18n.DisplayText("FEREZMIEUXRUS");
			}
			else
			{
				Illustration.sprite = winteroffensive_img;
				TxtBtnA.text = I18n.DisplayText("PASMAL");
			}
			imagePanel.sprite = SpritePanelFin;
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "VOLKHOVFRONTAXE")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("VOLKHOVFRONTAXE");
			Description.text = I18n.DisplayText("VOLKHOVFRONTAXE_descr");
			Illustration.sprite = volkhovfront_img;
			TxtBtnA.text = I18n.DisplayText("VOLKHOVFRONTAXEBtnA");
			ChoiceA.ChoiceValue = "VOLKHOVFRONTAXEA";
		}
		else if (nomEvent == "FINPARTIEWINTEROFFENSIVEAXE")
		{
			SetChoiceBtns(1);
			string st = "";
			int pointsaxe = 0;
			int pointsusetoit;
			// Axis winter-offensive score. Soviet losses are added first, then 3 points are
			// subtracted per finished Soviet operation.
			pointsaxe += Univers.univers.VCPertesInfligeesRus;
			st += I18n.DisplayText("VCPERTESSOVIETIQUES") + " +" + Univers.univers.VCPertesInfligeesRus + I18n.DisplayText("VCpts");
			pointsusetoit = Univers.univers.VCOpeFiniesRus * 3;
			pointsaxe -= pointsusetoit;
			if (Univers.univers.VCOpeFiniesRus > 0)
			{
				// When operations were finished, the line shows the points lost and the operation
				// count, and a literal closing italic rich-text tag is appended after the count.
				st += I18n.DisplayText("TERRAINPERDU") + pointsusetoit + I18n.DisplayText("TERRAINPERDUFIN") + Univers.univers.VCOpeFiniesRus + "</i>";
			}
			else if (Univers.univers.VCOpeFiniesRus <= 0)
			{
				// The +12 is reached only when no Soviet operation was finished, in which case the
				// subtraction above removed nothing.
				pointsaxe += 12;
				st += I18n.DisplayText("VCTERRAINTENU");
			}
			if (OperationEventManager.manager.ReconqueteCrimee.progression > 0 && OperationEventManager.manager.ReconqueteCrimee.GetNbreArmeesOperation("rus") > 0)
			{
				pointsaxe -= 2;
				st += I18n.DisplayText("VCKERCHTAXE");
			}
			// For example, 10 Soviet losses, 2 finished operations and 4 Axis losses give 10 − 6 −
			// 4 = 0, a major defeat. With no finished operations, the same losses give 10 + 12 − 4
			// = 18, a total victory.
			pointsaxe -= Univers.univers.VCPertesInfligeesAxe;
			st += I18n.DisplayText("VCPERTESWEHRMACHT") + " -" + Univers.univers.VCPertesInfligeesAxe + I18n.DisplayText("VCpts");
			if (st == "")
			{
				st += I18n.DisplayText("STALEMATE");
			}
			if (pointsaxe <= 1)
				Titre.text = I18n.DisplayText("DEFAITEMAJEUR") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 2)
				Titre.text = I18n.DisplayText("DEFAITEMINEURE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 5)
				Titre.text = I18n.DisplayText("MATCHNUL") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 7)
				Titre.text = I18n.DisplayText("VICTOIREMARGINALE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 9)
				Titre.text = I18n.DisplayText("VICTOIREMINEURE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else if (pointsaxe <= 11)
				Titre.text = I18n.DisplayText("VICTOIREMAJEURE") + "   " + pointsaxe + " " + I18n.DisplayText("PTS");
			else
				Titre.text = I18n.DisplayText("VICTOIRETOTALE") + " - " + pointsaxe + " " + I18n.DisplayText("PTS");

			Description.text = I18n.DisplayText("SUCCES") + st;
			// Same cut at 4 as the Moscow Axis ending, with the same sprite pairing:
			// winteroffensive_img for a low score and contreoffensiveAxe_img otherwise.
			if (pointsaxe <= 4)
			{
				Illustration.sprite = winteroffensive_img;
				TxtBtnA.text = I18n.DisplayText("FEREZMIEUX");
			}
			else
			{
				Illustration.sprite = contreoffensiveAxe_img;
				TxtBtnA.text = I18n.DisplayText("PASMAL");
			}
			imagePanel.sprite = SpritePanelFin;
			ChoiceA.ChoiceValue = "MAINMENU";
		}
		else if (nomEvent == "HALTEBEFEHLRUS")
		{
			SetChoiceBtns(1);
			Titre.text = I18n.DisplayText("HALTEBEFEHLRUS");
			Description.text = I18n.DisplayText("HALTEBEFEHLRUS_descr");
			Illustration.sprite = haltebefehl_img;
			TxtBtnA.text = I18n.DisplayText("HALTEBEFEHLRUSBtnA");
			// This last branch is a plain single-button event. Any other name reaching the end of
			// the chain leaves the panel content unchanged apart from the cleared tooltip keys.
			ChoiceA.ChoiceValue = "HALTEBEFEHLRUSA";
		}
	}
}
