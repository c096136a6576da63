/*
 * Applies the outcome of an event choice named by a string key. Each matching branch changes army
 * stats (ArmyStats), operation and army-group stats (OperationStats), or flags on the shared
 * Univers.univers object, and most write a localised result text into Description. The branches
 * are separate if-tests rather than an else-if chain, so a key runs every block whose string
 * equals it, and GoNextEvent is the only key that returns early. Units and operations are reached
 * through fields of this partial class, through the OperationEventManager.manager and
 * NextTurn.nexturn singletons, or by GameObject.Find on a name, so those objects must exist and be
 * active when their event is resolved. After the branches, a local flag picks the dialog's next
 * state: either the result text stays on screen and B becomes a continue button that sends
 * GoNextEvent back into this method, or the branch has already called checkEtDisplayEvents and the
 * buttons are left as that call set them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public partial class EventsManager : MonoBehaviour
{
    // RESOUDRE LES EVENTS

    public void ResolveEvent(string nomEvent)
    {
		// The map navigation click counter is reset on every call, including GoNextEvent, because
		// this runs before the early return below.
		MapNavigationManager.manager.intClickCount = 0;
        // Only the Kaunas A/B branch fills this list. Every other key leaves it empty and never
        // reads it.
        List<ArmyStats> Armees = new List<ArmyStats>();

        // Decides the closing block. It stays true for branches that show a result and wait for
        // the player to press B. Branches that call checkEtDisplayEvents themselves set it to
        // false, so the closing block does not relabel the buttons over whatever that call put
        // there.
        bool actualiserEventDisplay = true;

        // The closing block writes GoNextEvent into choice B, so pressing B after any result lands
        // here. The method then asks checkEtDisplayEvents for the player's side and returns at
        // once, skipping the tooltip reset and every effect branch.
        if (nomEvent == "GoNextEvent")//Ok
        {
            checkEtDisplayEvents(Univers.univers.campJoueur);

            return;
        }

        //On affiche les noms des btnA et C
        ChoiceA.InfobulleValue = "";
        // Together with ChoiceA on the line above, all three choice tooltips are cleared before
        // any effect runs, so a tooltip from the previous event is not left on the buttons.
        ChoiceB.InfobulleValue = "";
        ChoiceC.InfobulleValue = "";

        //CASE KAUNAS

        if (nomEvent == "LAF_KaunasA" || nomEvent == "LAF_KaunasB")
        {
            // Kaunas A and B share this step. An axis infantry army is taken from Baltique1's list
            // and picked by PickArmyInList, then gets one more level of both munitions and fuel
            // supply. Each option then adds its own cost to the same chosen army or to the world.
            Armees = Baltique1.GetListArmeesByType("axe", "inf");
            ArmyStats ArmeeChoisie = Baltique1.PickArmyInList(Armees);
            ArmeeChoisie.ravitaillementMunitions++;
            ArmeeChoisie.ravitaillementEssence++;

            if (nomEvent == "LAF_KaunasA")
            {
                // Option A costs barbarism: a Barbarie of 10 becomes 12.
                Univers.univers.Barbarie = Univers.univers.Barbarie + 2;
                Description.text = I18n.DisplayText("LFA_Kaunas_descrA");

            }
            if (nomEvent == "LAF_KaunasB")
            {
                // Option B pins the same army that just received the extra supply, instead of
                // raising barbarism.
                ArmeeChoisie.pinned = true;
                Description.text = I18n.DisplayText("LFA_Kaunas_descrB");
            }
        }

        if (nomEvent == "LAF_KaunasC")
        {
            // Option C gives no supply. It assigns LAF to the BalticOffensive1 operation and adds
            // the same 2 barbarism as option A.
            LAF.operation = "BalticOffensive1";
            Description.text = I18n.DisplayText("LFA_Kaunas_descrC");
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;
        }

        //CASE ITALIAN BORDER
        if (nomEvent == "SAVOYAA")
        {
            // The total and the remaining plane counts are raised together, so the remaining count
            // of GASud does not fall behind its total. Both Italian corps join GASud with no other
            // change.
            GASud.AvionsAxe = GASud.AvionsAxe + 2;
            GASud.AvionsAxeRestants = GASud.AvionsAxeRestants + 2;

            CorpsRapidItalien.operation = "GASud";
            CorpsRapidItalien2.operation = "GASud";

            Description.text = I18n.DisplayText("SAVOYAA");
        }
        if (nomEvent == "SAVOYAB")
        {
            // Sending the corps north gives GANord the two planes, but both corps arrive pinned
            // and each loses one cohesion. Only the first corps also has its fuel supply set to
            // zero.
            GANord.AvionsAxe = GANord.AvionsAxe + 2;
            GANord.AvionsAxeRestants = GANord.AvionsAxeRestants + 2;

            CorpsRapidItalien.operation = "GANord";
            CorpsRapidItalien.pinned = true;
            CorpsRapidItalien.cohesion = CorpsRapidItalien.cohesion - 1;
            CorpsRapidItalien.ravitaillementEssence = 0;

            CorpsRapidItalien2.operation = "GANord";
            CorpsRapidItalien2.pinned = true;
            CorpsRapidItalien2.cohesion = CorpsRapidItalien2.cohesion - 1;

            Description.text = I18n.DisplayText("SAVOYAB");
        }


        //CASE UMAN
        if (nomEvent == "UMANA")
        {
            // Every axis army in PrisedeKiev except 6e, SLOV and SD103 is moved to OumanPocket.
            // The excluded armies keep their current operation.
            foreach(ArmyStats Army in PrisedeKiev.GetListArmeesOperation("axe"))
            {
                if (Army.nom != "6e" && Army.nom != "SLOV" && Army.nom != "SD103")
                {
                    Army.operation = "OumanPocket";
                }
            }

            // The Soviet side mirrors the axis step: all armies of the operation except ru5, ru37
            // and ru26 move to OumanPocket.
            foreach (ArmyStats Army in PrisedeKiev.GetListArmeesOperation("rus"))
            {
                if (Army.nom != "ru5" && Army.nom != "ru37" && Army.nom != "ru26")
                {
                    Army.operation = "OumanPocket";
                }
            }

            // Both Uman options point the Kiev operation's axis breakthrough at the
            // PrisedeKievPercee field.
            PrisedeKiev.PerceeAxe = PrisedeKievPercee;

            // Only option A turns on the Uman pocket object and its axis kessel child, so the
            // pocket exists only when the armies were moved into it.
            KesselUman.SetActive(true);
            KesselUman.GetComponent<OperationStats>().KesselAxe.SetActive(true);

            Description.text = I18n.DisplayText("UMANA");

        }
        if (nomEvent == "UMANB")
        {
            PrisedeKiev.PerceeAxe = PrisedeKievPercee;
            // Option B costs the Kiev operation's axis group 2 command, floored at 0: a command of
            // 1 becomes -1 and then 0.
            PrisedeKiev.GAaxe.CommandAxe = PrisedeKiev.GAaxe.CommandAxe - 2;
            if (PrisedeKiev.GAaxe.CommandAxe < 0) { PrisedeKiev.GAaxe.CommandAxe = 0; }

            // Both operations along the Dniepr and Dnestr are handed to GARoum as their axis army
            // group.
            OperationEventManager.manager.ToTheDniepr.GAaxe = GARoum;
            OperationEventManager.manager.FromDnieprToDnestr.GAaxe = GARoum;

            Description.text = I18n.DisplayText("UMANB");
        }

        //CASE PAYSMAUDITS
        if (nomEvent == "PAYSMAUDITA")
        {
            Description.text = I18n.DisplayText("PAYSMAUDITA");
            // Gathers every ArmyStats under the ArmeesAxe object, active or not. The filter keeps
            // armies that have an operation, are infantry, have cohesion above 1 and are not
            // Finnish. An army at cohesion 2 drops to 1 and gains one fatigue; one already at 1 is
            // skipped.
            ArmyStats[] ArmeesEnface = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesEnface)
            {
                if (Armee.operation != null && Armee.operation != "" && Armee.type == "inf" && Armee.cohesion > 1 && Armee.finlandais == false)
                {
                    Armee.cohesion = Armee.cohesion - 1;
                    if (Armee.cohesion < 0) { Armee.cohesion = 0; }
                    Armee.fatigue = Armee.fatigue + 1;
                }
            }
            // B is switched on so the player can acknowledge the result. The closing block then
            // turns it into the continue button.
            BtnB.gameObject.SetActive(true);
        }

        //CASE TERREHOSTILE
        if (nomEvent == "TERREHOSTILEA")
        {
            Description.text = I18n.DisplayText("TERREHOSTILEA");
            // Same infantry wear as PAYSMAUDITA: cohesion 2 becomes 1 with one more fatigue for
            // each qualifying army. This option also adds 2 barbarism.
            ArmyStats[] ArmeesEnface = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesEnface)
            {
                if (Armee.operation != null && Armee.operation != "" && Armee.type == "inf" && Armee.cohesion > 1 && Armee.finlandais == false)
                {
                    Armee.cohesion = Armee.cohesion - 1;
                    if (Armee.cohesion < 0) { Armee.cohesion = 0; }
                    Armee.fatigue = Armee.fatigue + 1;
                }
            }
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;
            BtnB.gameObject.SetActive(true);
        }



        //CASE PETITCAPORAL
        if (nomEvent == "PETITCAPORALA")
        {
            Description.text = I18n.DisplayText("PETITCAPORALA");
            // GANord, GACentre and GASud are looked up by name each time, so all three must be
            // active objects with an OperationStats. Each loses one command, and the three checks
            // below floor the results at 0.
            GameObject.Find("GANord").GetComponent<OperationStats>().CommandAxe = GameObject.Find("GANord").GetComponent<OperationStats>().CommandAxe - 1;
            GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe = GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe - 1;
            GameObject.Find("GASud").GetComponent<OperationStats>().CommandAxe = GameObject.Find("GASud").GetComponent<OperationStats>().CommandAxe - 1;
            if (GameObject.Find("GANord").GetComponent<OperationStats>().CommandAxe < 0) { GameObject.Find("GANord").GetComponent<OperationStats>().CommandAxe = 0;  }
            if (GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe < 0) { GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe = 0; }
            if (GameObject.Find("GASud").GetComponent<OperationStats>().CommandAxe < 0) { GameObject.Find("GASud").GetComponent<OperationStats>().CommandAxe = 0; }
            BtnB.gameObject.SetActive(true);
        }


        //CASE PRISONNIERS
        if (nomEvent == "PRISONNIERSA")
        {
            Description.text = I18n.DisplayText("PRISONNIERSA");
            // GACentre loses one command and 2 from both its base and current supply. Only
            // CommandAxe is floored at 0 afterwards.
            GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe = GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe - 1;
            GameObject.Find("GACentre").GetComponent<OperationStats>().RavitailAxe = GameObject.Find("GACentre").GetComponent<OperationStats>().RavitailAxe - 2;
            GameObject.Find("GACentre").GetComponent<OperationStats>().CurrentRavitailAxe = GameObject.Find("GACentre").GetComponent<OperationStats>().CurrentRavitailAxe - 2;
            if (GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe < 0) { GameObject.Find("GACentre").GetComponent<OperationStats>().CommandAxe = 0; }
            BtnB.gameObject.SetActive(true);
        }
        if (nomEvent == "PRISONNIERSB")
        {
            Description.text = I18n.DisplayText("PRISONNIERSB");
            // The alternative to losing command and supply is 5 barbarism, with no other effect.
            Univers.univers.Barbarie = Univers.univers.Barbarie + 5;
            BtnB.gameObject.SetActive(true);
        }


        //CASE 309EME DIVISION
        if (nomEvent == "309A")
        {
            Description.text = I18n.DisplayText("309A");
            Univers.univers.Barbarie = Univers.univers.Barbarie + 1;
            // SD102 loses one cohesion, floored at 0, for 1 barbarism.
            GameObject.Find("SD102").GetComponent<ArmyStats>().cohesion = GameObject.Find("SD102").GetComponent<ArmyStats>().cohesion - 1;
            if (GameObject.Find("SD102").GetComponent<ArmyStats>().cohesion < 0) { GameObject.Find("SD102").GetComponent<ArmyStats>().cohesion = 0; }
            BtnB.gameObject.SetActive(true);
        }
        if (nomEvent == "309B")
        {
            Description.text = I18n.DisplayText("309B");
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;
            // Option B sets SD102's quality to 0 outright instead of lowering cohesion, for 2
            // barbarism.
            GameObject.Find("SD102").GetComponent<ArmyStats>().qualite = 0;
            BtnB.gameObject.SetActive(true);
        }

        //CASE FInlande
        if (nomEvent == "FINLANDEENGUERREA")
        {
            Description.text = I18n.DisplayText("FINLANDEENGUERREA");
            // Turns on the Finnish army group, its two operations, the northern HQ, the two Arctic
            // operations and the Norway and Murmansk groups.
            GAFinlande.SetActive(true);
            OpeCarelie.SetActive(true);
            OpeIsthme.SetActive(true);
            HQFrontNord.SetActive(true);
            OpePlatinfuchs.SetActive(true);
            OpePolarfuchs.SetActive(true);
            GANorvege.SetActive(true);
            GAMourmansk.SetActive(true);
            BtnB.gameObject.SetActive(true);

            // The Finnish command display is initialised and the command overlay refreshed only
            // after the objects above are enabled, so both work from the state with those objects
            // active.
            CommandFinland.GetComponent<MapCommandDisplay>().Init();
            ShowHideCommandOnMap.manager.RefreshDisplay();

            //Move the camera to be on the good map
            Camera.main.transform.position = new Vector3(0f, 1.2f, -10f);
        }

        //CASE PURGES
        if (nomEvent == "LONGUEROADA")
        {
            Description.text = I18n.DisplayText("LONGUEROADA");
            // Only a flag on the shared Univers object is set here. Any effect of a broken-down
            // truck fleet depends on code that reads camionskaput.
            Univers.univers.camionskaput = true;
            BtnB.gameObject.SetActive(true);
        }


        //CASE TEMPOSC
        if (nomEvent == "CESTLAGUERREA")
        {
            // Unlike most branches, this one also replaces the dialog title, using a second text
            // key alongside the description.
            Titre.text = I18n.DisplayText("CESTLAGUERRE_titreB");
            Description.text = I18n.DisplayText("CESTLAGUERREA");
            BtnB.gameObject.SetActive(true);
        }

        //CASE AIRFORCE
        if (nomEvent == "AVIATIONDETRUITEA")
        {
            Description.text = I18n.DisplayText("AVIATIONDETRUITEA");
            BtnB.gameObject.SetActive(true);
            // All Soviet planes are removed from the three named fronts, both total and remaining,
            // so none are left for use this turn.
            GameObject.Find("FRONTNordOuest").GetComponent<OperationStats>().AvionsRus = 0;
            GameObject.Find("FRONTNordOuest").GetComponent<OperationStats>().AvionsRusRestants = 0;

            GameObject.Find("FRONTOuest").GetComponent<OperationStats>().AvionsRus = 0;
            GameObject.Find("FRONTOuest").GetComponent<OperationStats>().AvionsRusRestants = 0;

            GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().AvionsRus = 0;
            GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().AvionsRusRestants = 0;

            // Records on this manager that the Soviet air force was dispersed. Option B below
            // leaves the flag and the planes untouched.
            DispersionAilesRouges = true;
        }

        if (nomEvent == "AVIATIONDETRUITEB")
        {
            Description.text = I18n.DisplayText("AVIATIONDETRUITEB");
            BtnB.gameObject.SetActive(true);
        }


        //CASE LES DRIVES ROUTES
        if (nomEvent == "DIRECTVENUMERO2A")
        {
            Description.text = I18n.DisplayText("DIRECTVENUMERO2A");
            BtnB.gameObject.SetActive(true);
            // FRONTSouthWest gains 4 command, and each Soviet army it lists gains one cohesion
            // capped at 6: 5 becomes 6 and 6 stays 6.
            GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().CommandRus += 4;
            foreach (ArmyStats Armee in GameObject.Find("FRONTSouthWest").GetComponent<OperationStats>().GetListArmeesOperation("rus"))
            {
                Armee.cohesion = Armee.cohesion + 1;
                if (Armee.cohesion > 6) { Armee.cohesion = 6; }
            }
        }

        if (nomEvent == "DIRECTVENUMERO2B")
        {
            Description.text = I18n.DisplayText("DIRECTVENUMERO2B");
            BtnB.gameObject.SetActive(true);
            // Sets the rusDefense flag and costs every Soviet army under RusOb one cohesion,
            // floored at 0.
            Univers.univers.rusDefense = true;
            foreach (ArmyStats Armee in NextTurn.nexturn.RusOb.GetComponentsInChildren<ArmyStats>())
            {
                Armee.cohesion = Armee.cohesion - 1;
                if (Armee.cohesion < 0) { Armee.cohesion = 0; }
            }
            // OperationList is walked two levels deep: its children are fronts and their children
            // are operations. Children without an OperationStats and inactive operations are
            // skipped.
            foreach (Transform Front in NextTurn.nexturn.OperationList.transform)
            {
                foreach (Transform Operation in Front.transform)
                {
                    OperationStats s = Operation.GetComponent<OperationStats>();
                    if ((s != null) && s.gameObject.activeSelf)
                    {
                        // Every active operation advances 10 but is capped at 99: 95 goes to 105
                        // and is set back to 99. Staying under 100 keeps it counted as unfinished
                        // by the progression < 100 tests used in the Briansk branches of this
                        // method.
                        s.progression = s.progression + 10;
                        if (s.progression >= 100)
                        {
                            s.progression = 99;
                        }
                    }
                }
            }
        }

        //CASE LES GEANTS AUX PIEDS D'ARGILE
        if (nomEvent == "GEANTSPIEDARGILEA")
        {
            Description.text = I18n.DisplayText("GEANTSPIEDARGILEA");
            BtnB.gameObject.SetActive(true);
            // Every Soviet mechanised army gets 2 experience, whether or not it is assigned to an
            // operation.
            foreach (ArmyStats Armee in NextTurn.nexturn.RusOb.GetComponentsInChildren<ArmyStats>())
            {
                if (Armee.type == "mech")
                {
                    Armee.experience = Armee.experience + 2;
                }
            }
        }

        if (nomEvent == "GEANTSPIEDARGILEB")
        {
            Description.text = I18n.DisplayText("GEANTSPIEDARGILEB");
            BtnB.gameObject.SetActive(true);
            foreach (ArmyStats Armee in NextTurn.nexturn.RusOb.GetComponentsInChildren<ArmyStats>())
            {
                // A mechanised army is only dissolved if its operation name is not empty and Find
                // returns a live object. Unity's object-to-bool conversion is false for null.
                if (Armee.type == "mech" && Armee.operation != "" && GameObject.Find(Armee.operation))
                {
                    // The army's panzers, guns, manpower and trucks are added to the reinforcement
                    // and truck pools of its operation's Soviet front (GArus). Trucks also go into
                    // the remaining count so they can be used right away. The army is then taken
                    // out of play by clearing its operation.
                    GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.RenfortsPanzers = GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.RenfortsPanzers + Armee.panzers;
                    GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.RenfortsCanons = GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.RenfortsCanons + Armee.canons;
                    GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.RenfortsManpower = GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.RenfortsManpower + Armee.manpower;
                    GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.CamionsRus = GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.CamionsRus + Armee.camions;
                    GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.CamionsRusRestants = GameObject.Find(Armee.operation).GetComponent<OperationStats>().GArus.CamionsRusRestants + Armee.camions;
                    Armee.operation = "";
                }
                else if (Armee.type == "inf" && Armee.milice == false)
                {
                    // Non-militia infantry armies instead get higher ceilings, 2 more panzers and
                    // 5 more trucks, so they can absorb equipment later.
                    Armee.panzersMax += 2;
                    Armee.camionsMax += 5;
                }
            }
        }

        //CASE L'ARMEE COTIERE
        if (nomEvent == "ACOASTALARMYA")
        {
            Description.text = I18n.DisplayText("ACOASTALARMYA");
            BtnB.gameObject.SetActive(true);
            // The Ninth Army loses 3 manpower but keeps at least 1: 3 becomes 0 and is raised to
            // 1. Its guns lose 1, floored at 0.
            NinethArmy.manpower = NinethArmy.manpower - 3;
            if (NinethArmy.manpower < 1) { NinethArmy.manpower = 1; }

            NinethArmy.canons = NinethArmy.canons - 1;
            if (NinethArmy.canons < 0) { NinethArmy.canons = 0; }

            // The coastal army is committed to the Odessa siege in exchange for the Ninth Army's
            // losses.
            CoastalArmy.operation = "SiegeOdessa";
        }


        if (nomEvent == "ACOASTALARMYB")
        {
            Description.text = I18n.DisplayText("ACOASTALARMYB");
            BtnB.gameObject.SetActive(true);
            // Option B sends a cavalry division and a rifle division to the siege instead, at no
            // cost.
            SecondDivcav.operation = "SiegeOdessa";
            QuatrevingtUnRifleDiv.operation = "SiegeOdessa";
        }

        //CASE TETE DURE
        if (nomEvent == "TETEDUREA")
        {
            Description.text = I18n.DisplayText("TETEDUREA");
            BtnB.gameObject.SetActive(true);

            // The Briansk front is turned on and the centre army group loses 2 command, floored at
            // 0.
            FrontBriansk.SetActive(true);
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 2;
            if (OSGAcentre.CommandAxe < 0) { OSGAcentre.CommandAxe = 0; }

            // Becomes true when Pz2 or 2e is moved onto the Desna road. The Soviet moves further
            // down do not change it.
            bool DeplacementArmees = false;
            if (GameObject.Find("Pz2").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("Pz2").GetComponent<ArmyStats>().operation == "RoutedeViazma")
            {
                GameObject.Find("Pz2").GetComponent<ArmyStats>().operation = "RouteDeDesna";
                DeplacementArmees = true;
            }
            if (GameObject.Find("2e").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("2e").GetComponent<ArmyStats>().operation == "RoutedeViazma")
            {
                GameObject.Find("2e").GetComponent<ArmyStats>().operation = "RouteDeDesna";
                DeplacementArmees = true;
            }
            // The Soviet armies ru40, ru50 and ru13 follow to the Desna road if they are on the
            // Smolensk road or on their own front. ru13's front differs from the other two.
            if (GameObject.Find("ru40").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru40").GetComponent<ArmyStats>().operation == "FRONTSouthWest")
            {
                GameObject.Find("ru40").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }
            if (GameObject.Find("ru50").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru50").GetComponent<ArmyStats>().operation == "FRONTSouthWest")
            {
                GameObject.Find("ru50").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }
            if (GameObject.Find("ru13").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru13").GetComponent<ArmyStats>().operation == "FRONTOuest")
            {
                GameObject.Find("ru13").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }


            // The only difference between the two calls is the fifth argument: false when an axis
            // army was moved to the Desna road, true when neither Pz2 nor 2e moved.
            if (DeplacementArmees == true)
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationDesna, "panzer", false, false, false);
            }
            else
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationDesna, "panzer", true, false, false);
            }

            // The Smolensk operation is shown again only while unfinished (progression below 100),
            // along with the child object that matches its type string. A type outside these four
            // shows just the root object.
            if (operationSmolensk.progression < 100) { operationSmolensk.gameObject.SetActive(true); }
            if (operationSmolensk.type == "kessel" && operationSmolensk.progression < 100) { operationSmolensk.Kessel.SetActive(true); }
            if (operationSmolensk.type == "assaut" && operationSmolensk.progression < 100) { operationSmolensk.Assaut.SetActive(true); }
            if (operationSmolensk.type == "percee" && operationSmolensk.progression < 100) { operationSmolensk.Percee.SetActive(true); }
            if (operationSmolensk.type == "lignefront" && operationSmolensk.progression < 100) { operationSmolensk.Front.SetActive(true); }
        }

        if (nomEvent == "TETEDUREB")
        {
            Description.text = I18n.DisplayText("TETEDUREB");
            BtnB.gameObject.SetActive(true);

            FrontBriansk.SetActive(true);

            // Option B sends Pz2 to the Desna road with exposed flanks and stretched lines, and
            // pushes the Desna operation 33 further.
            if (GameObject.Find("Pz2").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("Pz2").GetComponent<ArmyStats>().operation == "RoutedeViazma")
            {
                GameObject.Find("Pz2").GetComponent<ArmyStats>().operation = "RouteDeDesna";
                GameObject.Find("Pz2").GetComponent<ArmyStats>().flancsExposes = true;
                GameObject.Find("Pz2").GetComponent<ArmyStats>().Etire = true;
                operationDesna.progression = operationDesna.progression + (33);
            }
            // The 2e army goes to Gomel instead of the Desna road, and unlike option A it is also
            // taken from GACentre.
            if (GameObject.Find("2e").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("2e").GetComponent<ArmyStats>().operation == "GACentre" || GameObject.Find("2e").GetComponent<ArmyStats>().operation == "RoutedeViazma")
            {
                GameObject.Find("2e").GetComponent<ArmyStats>().operation = "Gomel";
            }
            // ru21 follows 2e to Gomel if it is on the Smolensk road or in FRONTOuest.
            if (GameObject.Find("ru21").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru21").GetComponent<ArmyStats>().operation == "FRONTOuest")
            {
                GameObject.Find("ru21").GetComponent<ArmyStats>().operation = "Gomel";
            }
            if (GameObject.Find("ru40").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru40").GetComponent<ArmyStats>().operation == "FRONTSouthWest")
            {
                GameObject.Find("ru40").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }
            if (GameObject.Find("ru50").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru50").GetComponent<ArmyStats>().operation == "FRONTSouthWest")
            {
                GameObject.Find("ru50").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }
            if (GameObject.Find("ru13").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru13").GetComponent<ArmyStats>().operation == "FRONTOuest")
            {
                GameObject.Find("ru13").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }

            // The Desna branch is chosen from the real count of axis armies there after the moves:
            // with none, the fifth argument is true, otherwise false.
            if (operationDesna.GetNbreArmeesOperation("axe") <= 0)
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationDesna, "panzer", true, false, false);
            }
            else
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationDesna, "panzer", false, false, false);
            }

            // Gomel has three cases. With no army of either side the call gets (true, true). With
            // Soviet armies only it gets (true, false). With any axis army it gets (false, true).
            if (operationGomel.GetNbreArmeesOperation("axe") <= 0 && operationGomel.GetNbreArmeesOperation("rus") <= 0)
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationGomel, "inf", true, true, false);
            }
            else if (operationGomel.GetNbreArmeesOperation("axe") <= 0)
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationGomel, "inf", true, false, false);
            }
            else
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationGomel, "inf", false, true, false);
            }

            // Pz3, if already on the Desna road, gets the same flags and another 33. With both
            // panzer armies there, a Desna progression of 10 becomes 76.
            if (GameObject.Find("Pz3").GetComponent<ArmyStats>().operation == "RouteDeDesna")
            {
                GameObject.Find("Pz3").GetComponent<ArmyStats>().flancsExposes = true;
                GameObject.Find("Pz3").GetComponent<ArmyStats>().Etire = true;
                operationDesna.progression = operationDesna.progression + (33);
            }

            if (operationSmolensk.progression < 100) { operationSmolensk.gameObject.SetActive(true); }
            if (operationSmolensk.type == "kessel" && operationSmolensk.progression < 100) { operationSmolensk.Kessel.SetActive(true); }
            if (operationSmolensk.type == "assaut" && operationSmolensk.progression < 100) { operationSmolensk.Assaut.SetActive(true); }
            if (operationSmolensk.type == "percee" && operationSmolensk.progression < 100) { operationSmolensk.Percee.SetActive(true); }
            if (operationSmolensk.type == "lignefront" && operationSmolensk.progression < 100) { operationSmolensk.Front.SetActive(true); }
        }

        //CASE OGRES DE METAL
        if (nomEvent == "OGRESDEMETALA")
        {
            Description.text = I18n.DisplayText("OGRESDEMETALA");
            BtnB.gameObject.SetActive(true);
        }

        //CASE PRIORITIES
        if (nomEvent == "PRIORITESA")
        {
            Description.text = I18n.DisplayText("PRIORITESA");
            BtnB.gameObject.SetActive(true);

            // Panzer3 is split only while it is assigned to an operation. Panzer39 gets the
            // rounded-up half and Panzer57 the rounded-down half, so the two always add back to
            // the original: 7 panzers give 4 and 3.
            if (Panzer3.operation != "")
            {
                Panzer39.panzers = Mathf.CeilToInt(Panzer3.panzers * 0.50f);
                Panzer39.manpower = Mathf.CeilToInt(Panzer3.manpower * 0.50f);
                Panzer39.canons = Mathf.CeilToInt(Panzer3.canons * 0.50f);
                Panzer39.camions = Mathf.CeilToInt(Panzer3.camions * 0.50f);
                // Cohesion, experience, operation, fatigue and supply are copied as-is to both
                // halves, so each new army starts where Panzer3 was.
                Panzer39.cohesion = Panzer3.cohesion;
                Panzer39.experience = Panzer3.experience;
                Panzer39.operation = Panzer3.operation;
                Panzer39.fatigue = Panzer3.fatigue;
                Panzer39.ravitaillementMunitions = Panzer3.ravitaillementMunitions;
                Panzer39.ravitaillementEssence = Panzer3.ravitaillementEssence;
                // Only Panzer39 is placed in reserve. Panzer57 keeps whatever reserve state it
                // already had.
                Panzer39.reserve = true;

                Panzer57.panzers = Mathf.FloorToInt(Panzer3.panzers * 0.50f);
                Panzer57.manpower = Mathf.FloorToInt(Panzer3.manpower * 0.50f);
                Panzer57.canons = Mathf.FloorToInt(Panzer3.canons * 0.50f);
                Panzer57.camions = Mathf.FloorToInt(Panzer3.camions * 0.50f);
                Panzer57.cohesion = Panzer3.cohesion;
                Panzer57.experience = Panzer3.experience;
                Panzer57.operation = Panzer3.operation;
                Panzer57.fatigue = Panzer3.fatigue;
                Panzer57.ravitaillementMunitions = Panzer3.ravitaillementMunitions;
                Panzer57.ravitaillementEssence = Panzer3.ravitaillementEssence;

                // Panzer3 is emptied of its operation so it no longer counts alongside its two
                // successors. Its numbers are left in place.
                Panzer3.operation = "";
            }

            //On limite les avions à deux pour le moment
            int NbAvionsEnJeu = 2;
            // At most two planes move. With 1 plane in the centre group, 1 moves and the group is
            // left with 0. With 5 planes, 2 move and 3 stay.
            if (OSGAcentre.AvionsAxe < 2)
            {
                NbAvionsEnJeu = OSGAcentre.AvionsAxe;
            }

            OSGAcentre.AvionsAxe = OSGAcentre.AvionsAxe - NbAvionsEnJeu;
            OSGAcentre.AvionsAxeRestants = OSGAcentre.AvionsAxeRestants - NbAvionsEnJeu;

            // The centre loses 1 base and 1 current command, and GANord gains the same along with
            // the planes, so the total across groups is unchanged.
            OSGAcentre.BaseCommandAxe = OSGAcentre.BaseCommandAxe - 1;
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 1;
            GANord.BaseCommandAxe = GANord.BaseCommandAxe + 1;
            GANord.CommandAxe = GANord.CommandAxe + 1;
            GANord.AvionsAxe = GANord.AvionsAxe + NbAvionsEnJeu;
            GANord.AvionsAxeRestants = GANord.AvionsAxeRestants + NbAvionsEnJeu;
        }

        if (nomEvent == "PRIORITESB")
        {
            Description.text = I18n.DisplayText("PRIORITESB");

            // Option B spreads the cost instead: each of the three groups loses one current
            // command, with no change to base command and no transfer.
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 1;
            GANord.CommandAxe = GANord.CommandAxe - 1;
            GASud.CommandAxe = GASud.CommandAxe - 1;
        }

        if (nomEvent == "PRIORITESC")
        {
            Description.text = I18n.DisplayText("PRIORITESC");
            //On limite les avions à deux pour le moment
            int NbAvionsEnJeu = 2;
            // Same plane transfer as PRIORITESA, capped at two, but toward GASud and without
            // splitting Panzer3.
            if (OSGAcentre.AvionsAxe < 2)
            {
                NbAvionsEnJeu = OSGAcentre.AvionsAxe;
            }

            OSGAcentre.AvionsAxe = OSGAcentre.AvionsAxe - NbAvionsEnJeu;
            OSGAcentre.AvionsAxeRestants = OSGAcentre.AvionsAxeRestants - NbAvionsEnJeu;

            OSGAcentre.BaseCommandAxe = OSGAcentre.BaseCommandAxe - 1;
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 1;
            GASud.BaseCommandAxe = GASud.BaseCommandAxe + 1;
            GASud.CommandAxe = GASud.CommandAxe + 1;
            GASud.AvionsAxe = GASud.AvionsAxe + NbAvionsEnJeu;
            GASud.AvionsAxeRestants = GASud.AvionsAxeRestants + NbAvionsEnJeu;
        }


        //CASE LE REGIMENT AZUL

        if (nomEvent == "AZULDIVA")
        {
            Description.text = I18n.DisplayText("AZULDIVA");
            // The Spanish division's operation is set by the choice: A sends it to GANord, B to
            // GASud and C to GACentre.
            ArmyAzul.operation = "GANord";
        }
        if (nomEvent == "AZULDIVB")
        {
            Description.text = I18n.DisplayText("AZULDIVB");
            ArmyAzul.operation = "GASud";
        }
        if (nomEvent == "AZULDIVC")
        {
            Description.text = I18n.DisplayText("AZULDIVC");
            ArmyAzul.operation = "GACentre";
        }

        //CASE BABY YARA
        if (nomEvent == "BABYYARA")
        {
            Description.text = I18n.DisplayText("BABYYARA");
            BtnB.gameObject.SetActive(true);
            // Baby Yar adds 5 barbarism, one of the largest single increases in this method.
            Univers.univers.Barbarie = Univers.univers.Barbarie + 5;
        }

        //CASE POGROM LVIV

        if (nomEvent == "POGROMLVIVA")
        {
            Description.text = I18n.DisplayText("POGROMLVIVA");
            BtnB.gameObject.SetActive(true);

            Univers.univers.Barbarie = Univers.univers.Barbarie + 1;
            // Besides 1 barbarism, POUK1 is committed to the Kiev road. Find requires that object
            // to be active.
            GameObject.Find("POUK1").GetComponent<ArmyStats>().operation = "RouteDeKiev";
        }

        //CASE CHAUDRONS BARBARES

        if (nomEvent == "CHAUDRONSBARBARESA")
        {
            Description.text = I18n.DisplayText("CHAUDRONSBARBARESA");
            BtnB.gameObject.SetActive(true);
        }

        //CASE EVAC KHARKOV

        if (nomEvent == "EVACKHARKOVA")
        {
            Description.text = I18n.DisplayText("EVACKHARKOVA");
            BtnB.gameObject.SetActive(true);

            // The southwestern front loses 2 from both base and current supply, each floored at 0.
            // The Kharkov battle's local Soviet supply limits are set to 0 outright.
            FrontSW.RavitailRus = FrontSW.RavitailRus - 2;
            if (FrontSW.RavitailRus < 0) { FrontSW.RavitailRus = 0; }
            FrontSW.CurrentRavitailRus = FrontSW.CurrentRavitailRus - 2;
            if (FrontSW.CurrentRavitailRus < 0) { FrontSW.CurrentRavitailRus = 0; }

            BatailleKharkhov.CurrentMaxRavitalLocalRus = 0;
            BatailleKharkhov.MaxRavitalLocalRus = 0;
        }

        if (nomEvent == "PRISEKHARKOVA")
        {
            Description.text = I18n.DisplayText("PRISEKHARKOVA");
            BtnB.gameObject.SetActive(true);

            // Taking Kharkov gives GASud 2 supply and 10 trucks. Both the total and the remaining
            // counts go up so the gain can be used this turn.
            GASud.RavitailAxe = GASud.RavitailAxe + 2;
            GASud.CurrentRavitailAxe = GASud.CurrentRavitailAxe + 2;

            GASud.CamionsAxe = GASud.CamionsAxe + 10;
            GASud.CamionsAxeRestants = GASud.CamionsAxeRestants + 10;
        }

        //CASE LES TROUILLARDS DE L'ARMEE COTIERE
        if (nomEvent == "ACOASTALARMY_AXEA")
        {
            // The axis version of the coastal army event applies the same losses to the Ninth Army
            // and the same siege assignment as ACOASTALARMYA.
            Description.text = I18n.DisplayText("ACOASTALARMY_AXEA");
            BtnB.gameObject.SetActive(true);
            NinethArmy.manpower = NinethArmy.manpower - 3;
            if (NinethArmy.manpower < 1) { NinethArmy.manpower = 1; }

            NinethArmy.canons = NinethArmy.canons - 1;
            if (NinethArmy.canons < 0) { NinethArmy.canons = 0; }

            CoastalArmy.operation = "SiegeOdessa";
        }

        //CASE LA COUPE DU PREMIER MINISTRE

        if (nomEvent == "COUPAPRESA")
        {
            Description.text = I18n.DisplayText("COUPAPRESA");
            BtnB.gameObject.SetActive(true);
            // Each option gives the same 4 panzer reinforcements, to GANord, GASud or the centre
            // group depending on the choice.
            GANord.RenfortsPanzers = GANord.RenfortsPanzers + 4;
        }
        if (nomEvent == "COUPAPRESB")
        {
            Description.text = I18n.DisplayText("COUPAPRESB");
            BtnB.gameObject.SetActive(true);
            GASud.RenfortsPanzers = GASud.RenfortsPanzers + 4;
        }
        if (nomEvent == "COUPAPRESC")
        {
            Description.text = I18n.DisplayText("COUPAPRESC");
            BtnB.gameObject.SetActive(true);
            OSGAcentre.RenfortsPanzers = OSGAcentre.RenfortsPanzers + 4;
        }

        ////CASE FOURNITURES HIVERS

        if (nomEvent == "FOURNITURESHIVERSA")
        {
            // Option A only shows its text. Option B below carries the cost.
            Description.text = I18n.DisplayText("FOURNITURESHIVERSA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "FOURNITURESHIVERSB")
        {
            Description.text = I18n.DisplayText("FOURNITURESHIVERSB");
            BtnB.gameObject.SetActive(true);
            // Option B sets the winter equipment flag and empties the current supply of all three
            // axis groups. RavitailAxe is untouched, so only the present turn's stock is lost.
            Univers.univers.axeequiphivers = true;

            OSGAcentre.CurrentRavitailAxe = 0;
            GANord.CurrentRavitailAxe = 0;
            GASud.CurrentRavitailAxe = 0;
        }



        ///CASE PREMIERE NEIGE
        if (nomEvent == "PREMIERENEIGEA")
        {
            Description.text = I18n.DisplayText("PREMIERENEIGEA");
            BtnB.gameObject.SetActive(true);


            // First snow uses the same infantry filter as PAYSMAUDITA, so Finnish armies and those
            // at cohesion 1 or below are spared, and adds no barbarism.
            ArmyStats[] ArmeesEnface = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesEnface)
            {
                if (Armee.operation != null && Armee.operation != "" && Armee.type == "inf" && Armee.cohesion > 1 && Armee.finlandais == false)
                {
                    Armee.cohesion = Armee.cohesion - 1;
                    if (Armee.cohesion < 0) { Armee.cohesion = 0; }
                    Armee.fatigue = Armee.fatigue + 1;
                }
            }
        }

        //CASE TYPHON
        if (nomEvent == "TYPHONA")
        {
            Description.text = I18n.DisplayText("TYPHONA");
            BtnB.gameObject.SetActive(true);

            // The centre gains 2 base and current command while north and south each lose 1, so
            // the total across the three groups is unchanged.
            OSGAcentre.BaseCommandAxe = OSGAcentre.BaseCommandAxe + 2;
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe + 2;
            GANord.BaseCommandAxe = GANord.BaseCommandAxe - 1;
            GANord.CommandAxe = GANord.CommandAxe - 1;
            GASud.BaseCommandAxe = GASud.BaseCommandAxe - 1;
            GASud.CommandAxe = GASud.CommandAxe - 1;

            //n'importe comment on transfère les avions
            if (GANord.AvionsAxe >= 2)
            {
                GANord.AvionsAxe = GANord.AvionsAxe - 2;
                GANord.AvionsAxeRestants = GANord.AvionsAxeRestants - 2;
                OSGAcentre.AvionsAxe = OSGAcentre.AvionsAxe + 2;
                OSGAcentre.AvionsAxeRestants = OSGAcentre.AvionsAxeRestants + 2;
            }
            else
            {
                OSGAcentre.AvionsAxe = OSGAcentre.AvionsAxe + GANord.AvionsAxe;
                OSGAcentre.AvionsAxeRestants = OSGAcentre.AvionsAxeRestants + GANord.AvionsAxe;
                GANord.AvionsAxe = 0;
                GANord.AvionsAxeRestants = 0;

            }

            if (GASud.AvionsAxe >= 2)
            {
                GASud.AvionsAxe = GASud.AvionsAxe - 2;
                GASud.AvionsAxeRestants = GASud.AvionsAxeRestants - 2;
                OSGAcentre.AvionsAxe = OSGAcentre.AvionsAxe + 2;
                OSGAcentre.AvionsAxeRestants = OSGAcentre.AvionsAxeRestants + 2;
            }
            else
            {
                OSGAcentre.AvionsAxe = OSGAcentre.AvionsAxe + GASud.AvionsAxe;
                OSGAcentre.AvionsAxeRestants = OSGAcentre.AvionsAxeRestants + GASud.AvionsAxe;
                GASud.AvionsAxe = 0;
                GASud.AvionsAxeRestants = 0;

            }

            // All manpower, panzer and gun reinforcements of both flank groups are moved whole
            // into the centre's pools, which leaves the flank pools at 0.
            OSGAcentre.RenfortsManpower = OSGAcentre.RenfortsManpower + GASud.RenfortsManpower;
            GASud.RenfortsManpower = 0;
            OSGAcentre.RenfortsManpower = OSGAcentre.RenfortsManpower + GANord.RenfortsManpower;
            GANord.RenfortsManpower = 0;

            OSGAcentre.RenfortsPanzers = OSGAcentre.RenfortsPanzers + GASud.RenfortsPanzers;
            GASud.RenfortsPanzers = 0;
            OSGAcentre.RenfortsPanzers = OSGAcentre.RenfortsPanzers + GANord.RenfortsPanzers;
            GANord.RenfortsPanzers = 0;

            OSGAcentre.RenfortsCanons = OSGAcentre.RenfortsCanons + GASud.RenfortsCanons;
            GASud.RenfortsCanons = 0;
            OSGAcentre.RenfortsCanons = OSGAcentre.RenfortsCanons + GANord.RenfortsCanons;
            GANord.RenfortsCanons = 0;

            // Trucks are halved: the centre takes the rounded-down half and the flank keeps the
            // rounded-up half. A GASud with 7 trucks sends 3 and keeps 4.
            OSGAcentre.CamionsAxe = OSGAcentre.CamionsAxe + Mathf.FloorToInt(GASud.CamionsAxe * 0.5f);
            GASud.CamionsAxe = Mathf.CeilToInt(GASud.CamionsAxe * 0.5f);
            OSGAcentre.CamionsAxe = OSGAcentre.CamionsAxe + Mathf.FloorToInt(GANord.CamionsAxe * 0.5f);
            GANord.CamionsAxe = Mathf.CeilToInt(GANord.CamionsAxe * 0.5f);

            // Remaining trucks are reset to the new totals for all three groups, so trucks already
            // spent this turn become available again.
            GASud.CamionsAxeRestants = GASud.CamionsAxe;
            GANord.CamionsAxeRestants = GANord.CamionsAxe;
            OSGAcentre.CamionsAxeRestants = OSGAcentre.CamionsAxe;
        }

        if (nomEvent == "TYPHONB")
        {
            Description.text = I18n.DisplayText("TYPHONB");
            BtnB.gameObject.SetActive(true);
        }



        //CASE PETIT DETOUR AXE
        if (nomEvent == "PETITDETOURA")
        {
            Description.text = I18n.DisplayText("PETITDETOURA");
            BtnB.gameObject.SetActive(true);

            // Sets the Mojaisk to Kalinine panzer branch, then pulls reinforcements from Soviet
            // armies in the three northern operations into GOVAT.
            OperationEventManager.manager.SetMinorBrancheNextOperation(Mojaisk, Kalinine, "panzer", true, true, false);

            ArmyStats[] ArmeesDefense = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesDefense)
            {
                if (Armee.operation == "FRONTNordOuest" || Armee.operation == "TikhvineSvir" || Armee.operation == "RoadToLuga")
                {
                    //On récupère les renforts pour la ligne Govorovo
                    if (Armee.manpower > 1) { Armee.manpower = Armee.manpower - 1; GOVAT.manpower = GOVAT.manpower + 1; GOVAT.manpowerMax = GOVAT.manpowerMax + 1; }
                    if (Armee.canons > 1) { Armee.canons = Armee.canons - 1; GOVAT.canons = GOVAT.canons + 1; GOVAT.canonsMax = GOVAT.canonsMax + 1; }
                    // Panzers are taken only while GOVAT holds fewer than 2. Starting from 0, the
                    // first two donors with a panzer bring it to 2 and later ones keep theirs.
                    if (Armee.panzers >= 1 && GOVAT.panzers < 2) { Armee.panzers = Armee.panzers - 1; GOVAT.panzers = GOVAT.panzers + 1; GOVAT.panzersMax = GOVAT.panzersMax + 1; }
                }

            }

            //On ajoute un Hq Kalinine pour gérer le front
            HQKalinine.SetActive(true);
        }

        if (nomEvent == "PETITDETOURB")
        {
            Description.text = I18n.DisplayText("PETITDETOURB");
            BtnB.gameObject.SetActive(true);
        }

        //CASE PRISEKIEV
        if (nomEvent == "PRISEKIEVA")
        {
            Description.text = I18n.DisplayText("PRISEKIEVA");
            BtnB.gameObject.SetActive(true);

            ArmyStats[] ArmeesZoneAxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesZoneAxe)
            {
                // Taking Kiev gives one cohesion, capped at 6, to every assigned axis army that is
                // not Finnish and is below 6.
                if (Armee.operation != null && Armee.operation != "" && Armee.cohesion < 6 && Armee.finlandais == false)
                {
                    Armee.cohesion = Armee.cohesion + 1;
                    if (Armee.cohesion > 6) { Armee.cohesion = 6; }
                }
            }
        }

        //CASE PRISELENINGRAD
        if (nomEvent == "PRISELENINGRADA")
        {
            Description.text = I18n.DisplayText("PRISELENINGRADA");
            BtnB.gameObject.SetActive(true);

            ArmyStats[] ArmeesZoneAxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesZoneAxe)
            {
                // Unlike the Kiev version, the Leningrad reward also reaches Finnish armies.
                if (Armee.operation != null && Armee.operation != "" && Armee.cohesion < 6)
                {
                    Armee.cohesion = Armee.cohesion + 1;
                    if (Armee.cohesion > 6) { Armee.cohesion = 6; }
                }
            }

            // GANord gains 2 base and current supply, and the Tikhvin operation's local axis
            // supply limit rises by 1.
            GANord.RavitailAxe = GANord.RavitailAxe + 2;
            GANord.CurrentRavitailAxe = GANord.CurrentRavitailAxe + 2;

            TikhvineSvir.MaxRavitalLocalAxe = TikhvineSvir.MaxRavitalLocalAxe + 1;
            TikhvineSvir.CurrentMaxRavitalLocalAxe = TikhvineSvir.CurrentMaxRavitalLocalAxe + 1;





        }

        //CASE L'EPOPEE FINLANDAISE
        if (nomEvent == "QUEFONTFINLANDAISA")
        {
            Description.text = I18n.DisplayText("QUEFONTFINLANDAISA");
            BtnB.gameObject.SetActive(true);
        }

        //CASE PRISE MOSCOU
        if (nomEvent == "PRISEMOSCOUA")
        {
            Description.text = I18n.DisplayText("PRISEMOSCOUA");
            BtnB.gameObject.SetActive(true);

            ArmyStats[] ArmeesZoneAxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesZoneAxe)
            {
                // Every assigned axis army gains 2 cohesion capped at 6: 5 goes to 7 and is set to
                // 6.
                if (Armee.operation != null && Armee.operation != "")
                {
                    Armee.cohesion = Armee.cohesion + 2;
                    if (Armee.cohesion > 6) { Armee.cohesion = 6; }
                }
            }

            ArmyStats[] ArmeesZoneRus = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesZoneRus)
            {
                if (Armee.operation != null && Armee.operation != "")
                {
                    // Every assigned Soviet army loses 2 cohesion, floored at 0.
                    Armee.cohesion = Armee.cohesion - 2;
                    if (Armee.cohesion < 0) { Armee.cohesion = 0; }
                }
            }

            // The western front loses 5 supply, both base and current, and 2 command, each floored
            // at 0.
            FrontWest.RavitailRus = FrontWest.RavitailRus - 5;
            if (FrontWest.RavitailRus < 0) { FrontWest.RavitailRus = 0; }
            FrontWest.CurrentRavitailRus = FrontWest.CurrentRavitailRus - 5;
            if (FrontWest.CurrentRavitailRus < 0) { FrontWest.CurrentRavitailRus = 0; }
            FrontWest.CommandRus = FrontWest.CommandRus - 2;
            if (FrontWest.CommandRus < 0) { FrontWest.CommandRus = 0; }

            // The centre group gives up 2 command, base and current, and the north and south each
            // gain 1, so the axis total is unchanged.
            OSGAcentre.BaseCommandAxe = OSGAcentre.BaseCommandAxe - 2;
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 2;
            GANord.BaseCommandAxe = GANord.BaseCommandAxe + 1;
            GANord.CommandAxe = GANord.CommandAxe + 1;
            GASud.BaseCommandAxe = GASud.BaseCommandAxe + 1;
            GASud.CommandAxe = GASud.CommandAxe + 1;
        }

        //CASE HIVERNAGE
        if (nomEvent == "HIVERNAGEA")
        {
            Description.text = I18n.DisplayText("HIVERNAGEA");
            BtnB.gameObject.SetActive(true);

            ArmyStats[] ArmeesZoneAxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesZoneAxe)
            {
                // Wintering costs every assigned axis army one cohesion, floored at 1, but removes
                // 10 fatigue, floored at 0: fatigue 4 becomes 0. Infantry not already in hedgehog
                // defence are entrenched.
                if (Armee.operation != null && Armee.operation != "")
                {
                    Armee.cohesion = Armee.cohesion - 1;
                    if (Armee.cohesion < 1) { Armee.cohesion = 1; }
                    Armee.fatigue = Armee.fatigue - 10;
                    if (Armee.fatigue < 0) { Armee.fatigue = 0; }
                    if (Armee.type == "inf" && Armee.herisson == false)
                    {
                        Armee.retranchement = true;
                    }
                }
            }

            // All three groups lose 2 base and current command, then everything is floored at 1: a
            // command of 2 becomes 0 and is raised back to 1.
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 2;
            OSGAcentre.BaseCommandAxe = OSGAcentre.BaseCommandAxe - 2;
            GANord.CommandAxe = GANord.CommandAxe - 2;
            GANord.BaseCommandAxe = GANord.BaseCommandAxe - 2;
            GASud.CommandAxe = GASud.CommandAxe - 2;
            GASud.BaseCommandAxe = GASud.BaseCommandAxe - 2;

            if (OSGAcentre.CommandAxe < 1) { OSGAcentre.CommandAxe = 1; }
            if (OSGAcentre.BaseCommandAxe < 1) { OSGAcentre.BaseCommandAxe = 1; }
            if (GANord.CommandAxe < 1) { GANord.CommandAxe = 1; }
            if (GANord.BaseCommandAxe < 1) { GANord.BaseCommandAxe = 1; }
            if (GASud.CommandAxe < 1) { GASud.CommandAxe = 1; }
            if (GASud.BaseCommandAxe < 1) { GASud.BaseCommandAxe = 1; }

        }

        if (nomEvent == "HIVERNAGEB")
        {
            Description.text = I18n.DisplayText("HIVERNAGEB");
            BtnB.gameObject.SetActive(true);
        }




        if (nomEvent == "MAINMENU")
        {
            // Reloads the active scene by its own name. Unity switches scenes on a later frame, so
            // the rest of this call, including the closing button block, still runs.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        //CASE KOMISSAR
        if (nomEvent == "KOMISSARA")
        {
            Description.text = I18n.DisplayText("KOMISSARA");
            BtnB.gameObject.SetActive(true);
            // The political commissar choice costs 2 barbarism and gives every assigned axis army
            // one cohesion, capped at 6.
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;
            ArmyStats[] ArmeesZoneAxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Armee in ArmeesZoneAxe)
            {
                if (Armee.operation != null && Armee.operation != "")
                {
                    Armee.cohesion = Armee.cohesion + 1;
                    if (Armee.cohesion > 6) { Armee.cohesion = 6; }
                }
            }
        }
        if (nomEvent == "KOMISSARB")
        {
            Description.text = I18n.DisplayText("KOMISSARB");
            BtnB.gameObject.SetActive(true);
        }

        //CASE BARBAROSSA
        if (nomEvent == "BARBAROSSAA")
        {
            Description.text = I18n.DisplayText("BARBAROSSAA");
            BtnB.gameObject.SetActive(true);
        }

        //CASE PANJEWAGEN
        if (nomEvent == "PANJEWAGENA")
        {
            // Option A has no effect of its own. B is hidden and the next event for the player's
            // side is requested at once, which is why the closing block is turned off.
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE PANJEWAGEN
        if (nomEvent == "PANJEWAGENB")
        {
            // All axis trucks of the three groups are pooled, and each group gets the rounded-down
            // 33 percent. With 10 trucks each gets 3 and the 1 left goes to PanjewagenGA. With
            // 100, each gets 33 and 1 is left.
            int NbCamions = OSGAcentre.CamionsAxe + GANord.CamionsAxe + GASud.CamionsAxe;
            OSGAcentre.CamionsAxe = Mathf.FloorToInt(NbCamions * 0.33f);
            GANord.CamionsAxe = Mathf.FloorToInt(NbCamions * 0.33f);
            GASud.CamionsAxe = Mathf.FloorToInt(NbCamions * 0.33f);
            int RestantesCamions = NbCamions - OSGAcentre.CamionsAxe - GANord.CamionsAxe - GASud.CamionsAxe;
            if (RestantesCamions < 0) { RestantesCamions = 0; }
            PanjewagenGA.CamionsAxe = PanjewagenGA.CamionsAxe + RestantesCamions;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE PANJEWAGEN
        if (nomEvent == "PANJEWAGENC")
        {
            // The harsher option gives each group only the rounded-down 10 percent. With 25 trucks
            // each gets 2 and 19 go to PanjewagenGA.
            int NbCamions = OSGAcentre.CamionsAxe + GANord.CamionsAxe + GASud.CamionsAxe;
            OSGAcentre.CamionsAxe = Mathf.FloorToInt(NbCamions * 0.10f);
            GANord.CamionsAxe = Mathf.FloorToInt(NbCamions * 0.10f);
            GASud.CamionsAxe = Mathf.FloorToInt(NbCamions * 0.10f);
            int RestantesCamions = NbCamions - OSGAcentre.CamionsAxe - GANord.CamionsAxe - GASud.CamionsAxe;
            if (RestantesCamions < 0) { RestantesCamions = 0; }
            PanjewagenGA.CamionsAxe = PanjewagenGA.CamionsAxe + RestantesCamions;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE CARCASSES GELEES
        if (nomEvent == "CARCASSESGELEESA")
        {
            // Informational event: no effect is applied, and the dialog goes straight to the next
            // event for the player's side.
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE KATIOUCHA
        if (nomEvent == "KATIOUCHAA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE MASSACRE ROVNO
        if (nomEvent == "MASSACRESROVNOA")
        {
            // The Rovno massacre adds 5 barbarism and moves on without showing a result text.
            Univers.univers.Barbarie = Univers.univers.Barbarie + 5;
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE ORDURHIN
        if (nomEvent == "ORDURHINWALKIRIEA")
        {
            // Sets this manager's ordurhin flag before moving on. HALTEBEFEHLRUSA sets the same
            // flag.
            ordurhin = true;
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE BATAILLE KESSELEN
        if (nomEvent == "HALTEBEFEHLA")
        {
            Description.text = I18n.DisplayText("HALTEBEFEHLA");
            BtnB.gameObject.SetActive(true);

            // Walks this manager's own OperationList, fronts then operations, and acts only on
            // active operations where the Soviet side is attacking.
            foreach (Transform Front in OperationList.transform)
            {
                foreach (Transform Operation in Front.transform)
                {
                    OperationStats o = Operation.GetComponent<OperationStats>();
                    if ((o != null) && o.gameObject.activeSelf && o.AttackingSide == "rus")
                    {
                        foreach (ArmyStats Army in o.GetListArmeesOperation("axe"))
                        {
                            // Each axis army in such an operation gains one cohesion, capped at 6.
                            // Infantry also drop the straggling, stretched and exposed-flank
                            // states and become entrenched, in hedgehog defence and pinned.
                            Army.cohesion = Army.cohesion + 1;
                            if (Army.cohesion > 6) { Army.cohesion = 6; }
                            if (Army.type == "inf")
                            {
                                Army.Trainard = false;
                                Army.Etire = false;
                                Army.flancsExposes = false;
                                Army.retranchement = true;
                                Army.herisson = true;
                                Army.pinned = true;


                            }
                        }
                    }
                }
            }
        }
        if (nomEvent == "HALTEBEFEHLB")
        {
            Description.text = I18n.DisplayText("HALTEBEFEHLB");
            BtnB.gameObject.SetActive(true);

            foreach (Transform Front in OperationList.transform)
            {
                foreach (Transform Operation in Front.transform)
                {
                    OperationStats o = Operation.GetComponent<OperationStats>();
                    if ((o != null) && o.gameObject.activeSelf && o.AttackingSide == "rus")
                    {
                        // Option B pushes each Soviet attack 10 further, capped at 99 so it stays
                        // unfinished, and costs each defending axis army one cohesion.
                        o.progression = o.progression + (10);
                        if (o.progression >= 100) { o.progression = 99; }
                        foreach (ArmyStats Army in o.GetListArmeesOperation("axe"))
                        {
                            Army.cohesion = Army.cohesion - 1;
                            // An axis army that falls to 0 cohesion also loses all its guns:
                            // cohesion 1 becomes 0 and its guns become 0.
                            if (Army.cohesion <= 0) { Army.cohesion = 0; Army.canons = 0; }
                        }
                    }
                }
            }
        }


        //CASE BATAILLE MOSCOU AXE
        if (nomEvent == "BATAILLEMOSCOUAXEA")
        {
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                // Only Soviet armies in the three Moscow operations gain 2 cohesion, capped at 6.
                if (Army.operation == "MoscouNord" || Army.operation == "MoscouSud" || Army.operation == "BatailledeMoscou")
                {
                    Army.cohesion = Army.cohesion + (2);
                    if (Army.cohesion > 6) { Army.cohesion = 6; }
                }
            }

            // The western front gains 1 base and 1 current command. The event then moves on
            // without a result text.
            FrontWest.BaseCommandRus = FrontWest.BaseCommandRus + 1;
            FrontWest.CommandRus = FrontWest.CommandRus + 1;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE L'HIVER AU SOLEIL
        if (nomEvent == "HIVERSAUSOLEILA")
        {
            
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE PURGE RUS

        if (nomEvent == "PURGEA")
        {
            // The purge costs each axis group 2 command, floored at 0.
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 2;
            if (OSGAcentre.CommandAxe < 0) { OSGAcentre.CommandAxe = 0; }
            GANord.CommandAxe = GANord.CommandAxe - 2;
            if (GANord.CommandAxe < 0) { GANord.CommandAxe = 0; }
            GASud.CommandAxe = GASud.CommandAxe - 2;
            if (GASud.CommandAxe < 0) { GASud.CommandAxe = 0; }
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                // Every Soviet army, assigned or not, gains 2 cohesion capped at 6.
                Army.cohesion = Army.cohesion + (2);
                if (Army.cohesion > 6) { Army.cohesion = 6; }
            }
            Description.text = I18n.DisplayText("PURGEA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "PURGEB")
        {
            // The lighter purge costs each axis group 1 command, floored at 0, and gives the
            // Soviet armies nothing.
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 1;
            if (OSGAcentre.CommandAxe < 0) { OSGAcentre.CommandAxe = 0; }
            GANord.CommandAxe = GANord.CommandAxe - 1;
            if (GANord.CommandAxe < 0) { GANord.CommandAxe = 0; }
            GASud.CommandAxe = GASud.CommandAxe - 1;
            if (GASud.CommandAxe < 0) { GASud.CommandAxe = 0; }

            Description.text = I18n.DisplayText("PURGEB");
            BtnB.gameObject.SetActive(true);
        }

        //CASE AFFAIRE PAVLOV
        if (nomEvent == "PAVLOVA")
        {
            // The western front loses 1 command, floored at 0, and the purge adds 2 barbarism.
            FrontWest.CommandRus = FrontWest.CommandRus - 1;
            if (FrontWest.CommandRus < 0) { FrontWest.CommandRus = 0; }
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;

            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Army in ListeCOUP)
            {
                // Every Soviet army loses 2 experience, floored at 0.
                Army.experience = Army.experience - (2);
                if (Army.experience < 0) { Army.experience = 0; }
            }

            Description.text = I18n.DisplayText("PAVLOVA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "PAVLOVB")
        {
            // Option B costs the same command but gives every Soviet army 3 experience, with no
            // upper limit.
            FrontWest.CommandRus = FrontWest.CommandRus - 1;
            if (FrontWest.CommandRus < 0) { FrontWest.CommandRus = 0; }

            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                Army.experience = Army.experience + (3);
            }

            Description.text = I18n.DisplayText("PAVLOVB");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "PAVLOVC")
        {
            Description.text = I18n.DisplayText("PAVLOVC");
            BtnB.gameObject.SetActive(true);
        }

        //VA PAR LE A 
        if (nomEvent == "VOJDPARLEA")
        {
            Description.text = I18n.DisplayText("VOJDPARLEA");
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;

            // Iterates the FinalArmiesRus collection held by this manager, whatever it contains at
            // that moment. Each listed army gains one cohesion, capped at 6.
            foreach (ArmyStats Army in this.FinalArmiesRus)
            {
                Army.cohesion = Army.cohesion + (1);
                if (Army.cohesion > 6) { Army.cohesion = 6; }
            }

            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "OSOBYOTDELA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        if (nomEvent == "ORDRE270A")
        {

            // Order 270 costs 5 barbarism and 2 experience from every Soviet army, floored at 0.
            Univers.univers.Barbarie = Univers.univers.Barbarie + 5;

            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                Army.experience = Army.experience - (2);
                if (Army.experience < 0) { Army.experience = 0; }
            }

            Description.text = I18n.DisplayText("ORDRE270A");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "ORDRE270B")
        {
            Description.text = I18n.DisplayText("ORDRE270B");
            BtnB.gameObject.SetActive(true);
        }

        //CASE DOUBLE COMMANDEMENT RUS
        if (nomEvent == "DOUBLECOMMANDEMENTA")
        {
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                // Double command costs every Soviet army one command experience, floored at 0, but
                // gives one cohesion, capped at 6. Barbarism rises by 2.
                Army.expCommandement = Army.expCommandement - (1);
                if (Army.expCommandement < 0) { Army.expCommandement = 0; }
                Army.cohesion = Army.cohesion + (1);
                if (Army.cohesion > 6) { Army.cohesion = 6; }
            }

            Description.text = I18n.DisplayText("DOUBLECOMMANDEMENTA");
            BtnB.gameObject.SetActive(true);
        }
        if (nomEvent == "DOUBLECOMMANDEMENTB")
        {
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                // Option B gives every Soviet army one experience, uncapped, with no barbarism.
                Army.experience = Army.experience + (1);
            }

            Description.text = I18n.DisplayText("DOUBLECOMMANDEMENTB");
            BtnB.gameObject.SetActive(true);
        }

        //CASE LA PRODUCTION DE L'INUTILE

        if (nomEvent == "PRODUCTIONSIEGEA")
        {
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                // Only Soviet armies assigned to FRONTNord lose one cohesion, floored at 0, before
                // the sabres flag is set.
                if (Army.operation == "FRONTNord")
                {
                    Army.cohesion = Army.cohesion - 1;
                    if (Army.cohesion < 0) { Army.cohesion = 0; }
                }               
            }

            Univers.univers.sabres = true;

            Description.text = I18n.DisplayText("PRODUCTIONSIEGEA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "PRODUCTIONSIEGEB")
        {
            // Option B sets the cocktails flag with no stat change.
            Univers.univers.cocktails = true;

            Description.text = I18n.DisplayText("PRODUCTIONSIEGEB");
            BtnB.gameObject.SetActive(true);
        }

        //CASE TRANSHUMANCE INDUSTRIELLE

        if (nomEvent == "TRANSHUMANCEA")
        {
            // Sets the evacuation flag, which BATAILLESMOLENSKA reads for its bonus, and cuts all
            // five fronts' supply to the rounded-up 30 percent.
            Univers.univers.VCEvacuationIndustrie = true;

            // Rounding up keeps a small supply from vanishing: 7 becomes 3 (2.1 rounded up) and 1
            // stays 1, while 0 stays 0.
            FrontNW.RavitailRus = Mathf.CeilToInt(FrontNW.RavitailRus * 0.3f);
            FrontNW.CurrentRavitailRus = Mathf.CeilToInt(FrontNW.CurrentRavitailRus * 0.3f);

            FrontSW.RavitailRus = Mathf.CeilToInt(FrontSW.RavitailRus * 0.3f);
            FrontSW.CurrentRavitailRus = Mathf.CeilToInt(FrontSW.CurrentRavitailRus * 0.3f);

            FrontWest.RavitailRus = Mathf.CeilToInt(FrontWest.RavitailRus * 0.3f);
            FrontWest.CurrentRavitailRus = Mathf.CeilToInt(FrontWest.CurrentRavitailRus * 0.3f);

            FrontNord.RavitailRus = Mathf.CeilToInt(FrontNord.RavitailRus * 0.3f);
            FrontNord.CurrentRavitailRus = Mathf.CeilToInt(FrontNord.CurrentRavitailRus * 0.3f);

            FrontSud.RavitailRus = Mathf.CeilToInt(FrontSud.RavitailRus * 0.3f);
            FrontSud.CurrentRavitailRus = Mathf.CeilToInt(FrontSud.CurrentRavitailRus * 0.3f);


            Description.text = I18n.DisplayText("TRANSHUMANCEA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "TRANSHUMANCEB")
        {
            Description.text = I18n.DisplayText("TRANSHUMANCEB");
            BtnB.gameObject.SetActive(true);
        }


        //CASE VRAIS BOLCHEVIKS
        if (nomEvent == "VRAIBOLCHEVIKA")
        {
            // First pass: each Soviet army in an active operation whose Soviet front (GArus) is
            // the northwestern or northern front loses 2 cohesion, floored at 0.
            foreach (Transform Front in OperationList.transform)
            {
                foreach (Transform Operation in Front.transform)
                {
                    OperationStats o = Operation.GetComponent<OperationStats>();
                    if ((o != null) && o.gameObject.activeSelf)
                    {
                        if (o.GArus == FrontNW || o.GArus == FrontNord)
                        {
                            foreach (ArmyStats army in o.GetListArmeesOperation("rus"))
                            {

                                army.cohesion = army.cohesion - 2;
                                if (army.cohesion <= 0) { army.cohesion = 0;  }
                            }
                        }
                    }
                }
            }

            // Second pass: the armies listed by the two fronts themselves lose 2 cohesion as well.
            foreach (ArmyStats Army in FrontNord.GetListArmeesOperation("rus"))
            {
                Army.cohesion = Army.cohesion - 2;
                if (Army.cohesion <= 0) { Army.cohesion = 0; }
            }

            foreach (ArmyStats Army in FrontNW.GetListArmeesOperation("rus"))
            {
                Army.cohesion = Army.cohesion - 2;
                if (Army.cohesion <= 0) { Army.cohesion = 0; }
            }

            Description.text = I18n.DisplayText("VRAIBOLCHEVIKA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "VRAIBOLCHEVIKB")
        {
            // Option B costs the two northern fronts 2 command each, floored at 0, instead of
            // cohesion.
            FrontNW.CommandRus = FrontNW.CommandRus - 2;
            if (FrontNW.CommandRus < 0) { FrontNW.CommandRus = 0; }
            FrontNord.CommandRus = FrontNord.CommandRus - 2;
            if (FrontNord.CommandRus < 0) { FrontNord.CommandRus = 0; }
            Description.text = I18n.DisplayText("VRAIBOLCHEVIKB");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "LEVOJDA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE l'IRAN s'allie à l'Allemagne
        if (nomEvent == "IRANA")
        {
            // The Iran option only sets a flag on the shared Univers object.
            Univers.univers.VCIran = true;
            Description.text = I18n.DisplayText("IRANA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "IRANB")
        {
            // Option B takes ru47 off its current operation, places it in FRONTSouth and pins it
            // there.
            GameObject Armee47 = GameObject.Find("ru47");
            Armee47.GetComponent<ArmyStats>().operation = "FRONTSouth";
            Armee47.GetComponent<ArmyStats>().pinned = true;
            Description.text = I18n.DisplayText("IRANB");
            BtnB.gameObject.SetActive(true);
        }

        

        if (nomEvent == "FRONTBRIANSKA")
        {
            // Applies the same Briansk front setup as TETEDUREA: the front opens, the centre loses
            // 2 command, the same armies move to the Desna road, and the same Desna branch and
            // Smolensk visibility rules follow. It then moves to the next event instead of showing
            // a text.
            FrontBriansk.SetActive(true);
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe - 2;
            if (OSGAcentre.CommandAxe < 0) { OSGAcentre.CommandAxe = 0; }

            bool DeplacementArmees = false;
            if (GameObject.Find("Pz2").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("Pz2").GetComponent<ArmyStats>().operation == "RoutedeViazma")
            {
                GameObject.Find("Pz2").GetComponent<ArmyStats>().operation = "RouteDeDesna";
                DeplacementArmees = true;
            }
            if (GameObject.Find("2e").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("2e").GetComponent<ArmyStats>().operation == "RoutedeViazma")
            {
                GameObject.Find("2e").GetComponent<ArmyStats>().operation = "RouteDeDesna";
                DeplacementArmees = true;
            }
            if (GameObject.Find("ru40").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru40").GetComponent<ArmyStats>().operation == "FRONTSouthWest")
            {
                GameObject.Find("ru40").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }
            if (GameObject.Find("ru50").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru50").GetComponent<ArmyStats>().operation == "FRONTSouthWest")
            {
                GameObject.Find("ru50").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }
            if (GameObject.Find("ru13").GetComponent<ArmyStats>().operation == "RouteDeSmolensk" || GameObject.Find("ru13").GetComponent<ArmyStats>().operation == "FRONTOuest")
            {
                GameObject.Find("ru13").GetComponent<ArmyStats>().operation = "RouteDeDesna";
            }


            if (DeplacementArmees == true)
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationDesna, "panzer", false, false, false);
            }
            else
            {
                OperationEventManager.manager.SetMinorBrancheNextOperation(operationSmolensk, operationDesna, "panzer", true, false, false);
            }

            if (operationSmolensk.progression < 100) { operationSmolensk.gameObject.SetActive(true); }
            if (operationSmolensk.type == "kessel" && operationSmolensk.progression < 100) { operationSmolensk.Kessel.SetActive(true); }
            if (operationSmolensk.type == "assaut" && operationSmolensk.progression < 100) { operationSmolensk.Assaut.SetActive(true); }
            if (operationSmolensk.type == "percee" && operationSmolensk.progression < 100) { operationSmolensk.Percee.SetActive(true); }
            if (operationSmolensk.type == "lignefront" && operationSmolensk.progression < 100) { operationSmolensk.Front.SetActive(true); }

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;




        }

        //CASE LA BATAILLE DE SMOLENSK BARBAROSSA
        if (nomEvent == "BATAILLESMOLENSKA")
        {
            // The western front gains 2 command.
            FrontWest.CommandRus = FrontWest.CommandRus + 2;

            // If TRANSHUMANCEA was chosen earlier, the evacuation flag adds 2 current supply and 3
            // more command, for 5 command in all.
            if (Univers.univers.VCEvacuationIndustrie)
            {
                FrontWest.CurrentRavitailRus = FrontWest.CurrentRavitailRus + 2;
                FrontWest.CommandRus = FrontWest.CommandRus + 3;
            }

            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                if (Army.operation == "RouteDeSmolensk")
                {
                    // Soviet armies on the Smolensk road gain one cohesion, capped at 6.
                    Army.cohesion = Army.cohesion + (1);
                    if (Army.cohesion > 6) { Army.cohesion = 6; }
                }
            }

            Description.text = I18n.DisplayText("BATAILLESMOLENSKA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "BATAILLESMOLENSKB")
        {
            // Option B sets the defence flag and entrenches Soviet armies on the Smolensk road
            // that still have cohesion above 0.
            Univers.univers.rusDefense = true;
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Army in ListeCOUP)
            {
                if (Army.operation == "RouteDeSmolensk" && Army.cohesion > 0)
                {
                    Army.retranchement = true;
                }
            }
            Description.text = I18n.DisplayText("BATAILLESMOLENSKB");
            BtnB.gameObject.SetActive(true);
        }

        //CASE BATAILLE MOSCOU RUS

        if (nomEvent == "BATAILLEMOSCOURUSA")
        {
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                // The Soviet-side Moscow battle applies the same cohesion and western command
                // gains as BATAILLEMOSCOUAXEA, then moves on.
                if (Army.operation == "MoscouNord" || Army.operation == "MoscouSud" || Army.operation == "BatailledeMoscou")
                {
                    Army.cohesion = Army.cohesion + (2);
                    if (Army.cohesion > 6) { Army.cohesion = 6; }
                }
            }

            FrontWest.BaseCommandRus = FrontWest.BaseCommandRus + 1;
            FrontWest.CommandRus = FrontWest.CommandRus + 1;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }


        //FROGEUR OFFENSIVE D'HIVER 41 ETATS MAJORS

        if (nomEvent == "WINTEROFFENSIVEA")
        {
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Army in ListeCOUP)
            {
                // The winter offensive gives every Soviet army one cohesion, capped at 6, and each
                // of the five fronts one current command. Base command is untouched.
                Army.cohesion = Army.cohesion + (1);
                if (Army.cohesion > 6) { Army.cohesion = 6; }
            }

            FrontWest.CommandRus = FrontWest.CommandRus + 1;
            FrontNW.CommandRus = FrontNW.CommandRus + 1;
            FrontSW.CommandRus = FrontSW.CommandRus + 1;
            FrontNord.CommandRus = FrontNord.CommandRus + 1;
            FrontSud.CommandRus = FrontSud.CommandRus + 1;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE L'ANNIVERSAIRE DE VOJD
        if (nomEvent == "ANNIVVOJDA")
        {
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();
            foreach (ArmyStats Army in ListeCOUP)
            {
                // The null and empty checks come before Find so an unassigned army never triggers
                // a lookup. Only armies whose operation object is active and belongs to the
                // western front gain 2 fatigue.
                if (Army.operation != null && Army.operation != "" && GameObject.Find(Army.operation) && GameObject.Find(Army.operation).GetComponent<OperationStats>().GArus == FrontWest)
                {
                    Army.fatigue = Army.fatigue + 2;
                 
                }
                // The cohesion gain, capped at 6, applies to every Soviet army, inside or outside
                // the western front.
                Army.cohesion = Army.cohesion + 1;
                if (Army.cohesion > 6) { Army.cohesion = 6; }
            }

            FrontWest.CommandRus = FrontWest.CommandRus + 1;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE FINLANDE ENTRE EN GUERRE CONTRE LES RUSSES
        if (nomEvent == "FINLANDEENGUERRERUSA")
        {
            Description.text = I18n.DisplayText("FINLANDEENGUERRERUSA");

            // Outside hot seat, the Finnish objects are enabled here as in FINLANDEENGUERREA. In
            // hot seat that step is skipped, but the text, command display refresh and camera move
            // still happen.
            if (Univers.univers.HotSeat == false)
            {
                GAFinlande.SetActive(true);
                OpeCarelie.SetActive(true);
                OpeIsthme.SetActive(true);
                HQFrontNord.SetActive(true);
                OpePlatinfuchs.SetActive(true);
                OpePolarfuchs.SetActive(true);
                GANorvege.SetActive(true);
                GAMourmansk.SetActive(true);
            }

            BtnB.gameObject.SetActive(true);

            CommandFinland.GetComponent<MapCommandDisplay>().Init();
            ShowHideCommandOnMap.manager.RefreshDisplay();

            //Move the camera to be on the good map
            Camera.main.transform.position = new Vector3(0f, 1.2f, -10f);
        }

        if (nomEvent == "DEFENSEPROFONDEURA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE OPERATION RENARD ARGENTE
        if (nomEvent == "SILBERFUCHSA")
        {
            Description.text = I18n.DisplayText("SILBERFUCHSA");
            BtnB.gameObject.SetActive(true);
            // Option A leaves the armies where they are and only re-initialises the Finnish
            // command display.
            CommandFinland.GetComponent<MapCommandDisplay>().Init();
        }

        if (nomEvent == "SILBERFUCHSB")
        {
            Description.text = I18n.DisplayText("SILBERFUCHSB");

            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                if (Army.operation != null && Army.operation != "")
                {
                    // Soviet armies in Platinfuchs return to FRONTMourmansk, and the axis armies
                    // there go back to GANorvege below, before the operation is switched off.
                    if (Army.operation == "Platinfuchs")
                    {
                        Army.operation = "FRONTMourmansk";
                    }
                }
            }

            ArmyStats[] ListeArmeesAxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeArmeesAxe)
            {
                if (Army.operation != null && Army.operation != "")
                {
                    if (Army.operation == "Platinfuchs")
                    {
                        Army.operation = "GANorvege";
                    }
                }
            }

            OpePlatinfuchs.SetActive(false);
            // Cancelling the operation also costs GANorvege one base and one current command, with
            // no floor.
            GANorvege.GetComponent<OperationStats>().BaseCommandAxe = GANorvege.GetComponent<OperationStats>().BaseCommandAxe - 1;
            GANorvege.GetComponent<OperationStats>().CommandAxe = GANorvege.GetComponent<OperationStats>().CommandAxe - 1;

            BtnB.gameObject.SetActive(true);
            CommandFinland.GetComponent<MapCommandDisplay>().Init();
        }

        //CASE LITSA
        if (nomEvent == "LITSAA")
        {
            ArmyStats[] ListeCOUP = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeCOUP)
            {
                if (Army.operation != null && Army.operation != "")
                {
                    if (Army.operation == "Platinfuchs")
                    {
                        // Soviet defenders of Platinfuchs are entrenched and gain 3 cohesion,
                        // capped at 6: 4 becomes 6.
                        Army.retranchement = true;
                        Army.cohesion = Army.cohesion + 3;
                        if (Army.cohesion > 6) { Army.cohesion = 6; }
                    }
                }
            }

            ArmyStats[] ListeArmeesAxe = GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>();

            foreach (ArmyStats Army in ListeArmeesAxe)
            {
                if (Army.operation != null && Army.operation != "")
                {
                    if (Army.operation == "Platinfuchs")
                    {
                        // Axis armies in Platinfuchs are pinned, so they are held in place against
                        // the strengthened defence.
                        Army.pinned = true;
                    }
                }
            }

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;


        }


        //CASE WING151
        if (nomEvent == "WING151A")
        {
            // The Murmansk group gains one plane, counted in both the total and the remaining
            // pools.
            GAMourmansk.GetComponent<OperationStats>().AvionsRus = GAMourmansk.GetComponent<OperationStats>().AvionsRus + 1;
            GAMourmansk.GetComponent<OperationStats>().AvionsRusRestants = GAMourmansk.GetComponent<OperationStats>().AvionsRusRestants + 1;
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;

        }

        //CASE LENDLEASE MATILDA
        if (nomEvent == "LENDLEASEMATILDAA")
        {
            // Lend-lease gives the western front 2 planes and 4 trucks, in both the total and
            // remaining counts, plus 4 panzer reinforcements.
            FrontWest.GetComponent<OperationStats>().AvionsRus = FrontWest.GetComponent<OperationStats>().AvionsRus + 2;
            FrontWest.GetComponent<OperationStats>().AvionsRusRestants = FrontWest.GetComponent<OperationStats>().AvionsRusRestants + 2;

            FrontWest.GetComponent<OperationStats>().CamionsRus = FrontWest.GetComponent<OperationStats>().CamionsRus + 4;
            FrontWest.GetComponent<OperationStats>().CamionsRusRestants = FrontWest.GetComponent<OperationStats>().CamionsRusRestants + 4;


            FrontWest.GetComponent<OperationStats>().RenfortsPanzers = FrontWest.GetComponent<OperationStats>().RenfortsPanzers + 4;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;

        }

        //CASE ARCTICCONVOYS
        if (nomEvent == "ARCTICCONVOYSA")
        {
            // Arctic convoys give the same aid as LENDLEASEMATILDAA, but only outside hot seat. In
            // hot seat the event only moves on.
            if (Univers.univers.HotSeat == false)
            {
                FrontWest.GetComponent<OperationStats>().AvionsRus = FrontWest.GetComponent<OperationStats>().AvionsRus + 2;
                FrontWest.GetComponent<OperationStats>().AvionsRusRestants = FrontWest.GetComponent<OperationStats>().AvionsRusRestants + 2;

                FrontWest.GetComponent<OperationStats>().CamionsRus = FrontWest.GetComponent<OperationStats>().CamionsRus + 4;
                FrontWest.GetComponent<OperationStats>().CamionsRusRestants = FrontWest.GetComponent<OperationStats>().CamionsRusRestants + 4;


                FrontWest.GetComponent<OperationStats>().RenfortsPanzers = FrontWest.GetComponent<OperationStats>().RenfortsPanzers + 4;
            }

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }
        //CASE 6GEBIRDIV
        if (nomEvent == "GEBIRGSJAEGER6A")
        {
            GameObject Armee6G = GameObject.Find("6eGebirdiv");
            // The 6eGebirdiv object must be active under that name. Its division joins the
            // Platinfuchs operation.
            Armee6G.GetComponent<ArmyStats>().operation = "Platinfuchs";

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE LES RENFORTS RETARDES

        if (nomEvent == "DELAYEDRENFORTSA")
        {


            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE OBJECTIF SUR SS BARBAROSSA
        if (nomEvent == "OBJECTIFSURSSBARBAROSSAA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE LE SIEGE DE LENINGRAD
        if (nomEvent == "LENINGRADBESIEGEDA")
        {

            //Effet du siège sur les relations de force et la barbarie
            OSGAcentre.BaseCommandAxe = OSGAcentre.BaseCommandAxe + 1;
            // The siege moves command from north to centre. GANord's base command is floored at 1
            // and its current command at 0: a base of 2 becomes 0 and is raised to 1.
            GANord.BaseCommandAxe = GANord.BaseCommandAxe - 2;
            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe + 1;
            GANord.CommandAxe = GANord.CommandAxe - 2;
            if (GANord.BaseCommandAxe < 1) { GANord.BaseCommandAxe = 1; }
            if (GANord.CommandAxe < 0) { GANord.CommandAxe = 0; }
            Univers.univers.SiegeLeningradActiveted = true;
            // Starting the siege sets its flag and adds 10 barbarism, the largest single increase
            // in this method.
            Univers.univers.Barbarie = Univers.univers.Barbarie + 10;

            // The siege operation's three axis-side links are cleared.
            operationSiegeLeningrad.PerceeAxe = null;
            operationSiegeLeningrad.AssautAxe = null;
            operationSiegeLeningrad.KesselAxe = null;

            Description.text = I18n.DisplayText("LENINGRADBESIEGEDA");
            BtnB.gameObject.SetActive(true);

            // The Finnish command display is re-initialised after the siege changes.
            CommandFinland.GetComponent<MapCommandDisplay>().Init();
        }

        if (nomEvent == "LENINGRADBESIEGEDB")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE TYPHON EXPLANATION MODE AXE
        if (nomEvent == "TYPHOONAXEA")
        {
            // Explanation event for the Typhoon mode: nothing changes, and the dialog moves to the
            // next event.
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE TYPHON EXPLANATION MODE AXE
        if (nomEvent == "TYPHONURSSA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //SCENARIO 2 QUICK TUTO
        if (nomEvent == "QUICKTUTOA")
        {
            // Tutorial page: the dialog moves to the next event with no effect.
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE TRAPPED IN LUGA
        if (nomEvent == "TRAPPEDINLUGAA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }



        //CASE CONTREOFFENSIVE MOSCOU
        if (nomEvent == "CONTREOFFENSIVEMOSCOURUSA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }
        if (nomEvent == "CONTREOFFENSIVEMOSCOUAXEA")
        {
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE VOIE DE LA VIE
        if (nomEvent == "VOIEDELAVIEA")
        {
            
            foreach (ArmyStats Armee in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>())
            {
                // Soviet armies in the Leningrad siege gain 2 cohesion, capped at 6.
                if (Armee.operation != null && Armee.operation != "" && Armee.operation == "SiegeLeningrad")
                {
                    Armee.cohesion = Armee.cohesion + 2;
                    if (Armee.cohesion > 6) { Armee.cohesion = 6; }
                }
            }

            // The siege operation is marked as not isolated on the Soviet side. VOIEDELAVIECOUPEEA
            // below sets the opposite.
            OperationEventManager.manager.SiegeLeningrad.operationRusIsole = false;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        if (nomEvent == "VOIEDELAVIECOUPEEA")
        {
            foreach (ArmyStats Armee in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>())
            {
                if (Armee.operation != null && Armee.operation != "" && Armee.operation == "SiegeLeningrad")
                {
                    // When the ice road is cut, the besieged armies lose one cohesion, floored at
                    // 1, and the operation is marked isolated.
                    Armee.cohesion = Armee.cohesion - 1;
                    if (Armee.cohesion < 1) { Armee.cohesion = 1; }
                }
            }

            OperationEventManager.manager.SiegeLeningrad.operationRusIsole = true;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE INTERVENTION LW AU CHAUDRON
        if (nomEvent == "RETOURLUFTWAFFEA")
        {
            // The centre group gains 5 planes, total and remaining.
            OperationEventManager.manager.GACentre.AvionsAxe = OperationEventManager.manager.GACentre.AvionsAxe + 5;
            OperationEventManager.manager.GACentre.AvionsAxeRestants = OperationEventManager.manager.GACentre.AvionsAxeRestants + 5;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE BARBARIE - DEBARQUEMENT KERCH
        if (nomEvent == "DEBARQUEMENTKERCHA")
        {
            // Both axis armies and both Soviet armies are put into the Crimea reconquest. Each
            // Find needs its object active under that exact name.
            GameObject.Find("11eSept41").GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            GameObject.Find("Roum_3").GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            GameObject ArmeeRuskersch = GameObject.Find("ru44");
            ArmeeRuskersch.GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            ArmeeRuskersch.GetComponent<ArmyStats>().pinned = true;
            GameObject ArmeeCotiere = GameObject.Find("Armeecotiere");
            ArmeeCotiere.GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            ArmeeCotiere.GetComponent<ArmyStats>().retranchement = true;
            ArmeeCotiere.GetComponent<ArmyStats>().defenseProfondeur = true;
            ArmeeCotiere.GetComponent<ArmyStats>().reserve = true;
            // The coastal army's cohesion is set to 5 outright, so one above 5 is lowered and one
            // below is raised. It is also entrenched, in deep defence and in reserve.
            ArmeeCotiere.GetComponent<ArmyStats>().cohesion = 5;

            // The reconquest is opened as a breakthrough: the front visual is hidden, the
            // breakthrough visual shown, and the type string set to match, at progression 5 with
            // snow.
            OperationEventManager.manager.ReconqueteCrimee.gameObject.SetActive(true);
            OperationEventManager.manager.ReconqueteCrimee.Front.SetActive(false);
            OperationEventManager.manager.ReconqueteCrimee.Percee.SetActive(true);
            OperationEventManager.manager.ReconqueteCrimee.type = "percee";
            OperationEventManager.manager.ReconqueteCrimee.progression = 5;
            OperationEventManager.manager.ReconqueteCrimee.neige = true;

            // The Romanian army group is enabled along with the Crimea operation.
            OperationEventManager.manager.GARoum.gameObject.SetActive(true);

            Description.text = I18n.DisplayText("DEBARQUEMENTKERCHA");
            BtnB.gameObject.SetActive(true);
        }


        if (nomEvent == "DEBARQUEMENTKERCHB")
        {
            // Option B sends ru47 and ru51 to the southern front, which gains 1 base and 1 current
            // command.
            GameObject.Find("ru47").GetComponent<ArmyStats>().operation = "FRONTSouth";
            GameObject.Find("ru51").GetComponent<ArmyStats>().operation = "FRONTSouth";

            Description.text = I18n.DisplayText("DEBARQUEMENTKERCHB");
            BtnB.gameObject.SetActive(true);

            OperationEventManager.manager.FRONT_SUD.CommandRus = OperationEventManager.manager.FRONT_SUD.CommandRus + 1;
            OperationEventManager.manager.FRONT_SUD.BaseCommandRus = OperationEventManager.manager.FRONT_SUD.BaseCommandRus + 1;



        }

        if (nomEvent == "KERCHAXEA")
        {
            // The axis version applies the same Crimea setup as DEBARQUEMENTKERCHA, then moves on
            // instead of showing a text.
            GameObject.Find("11eSept41").GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            GameObject.Find("Roum_3").GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            GameObject ArmeeRuskersch = GameObject.Find("ru44");
            ArmeeRuskersch.GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            ArmeeRuskersch.GetComponent<ArmyStats>().pinned = true;
            GameObject ArmeeCotiere = GameObject.Find("Armeecotiere");
            ArmeeCotiere.GetComponent<ArmyStats>().operation = "ReconqueteCrimee";
            ArmeeCotiere.GetComponent<ArmyStats>().retranchement = true;
            ArmeeCotiere.GetComponent<ArmyStats>().defenseProfondeur = true;
            ArmeeCotiere.GetComponent<ArmyStats>().reserve = true;
            ArmeeCotiere.GetComponent<ArmyStats>().cohesion = 5;

            OperationEventManager.manager.ReconqueteCrimee.gameObject.SetActive(true);
            OperationEventManager.manager.ReconqueteCrimee.Front.SetActive(false);
            OperationEventManager.manager.ReconqueteCrimee.Percee.SetActive(true);
            OperationEventManager.manager.ReconqueteCrimee.type = "percee";
            OperationEventManager.manager.ReconqueteCrimee.progression = 5;
            OperationEventManager.manager.ReconqueteCrimee.neige = true;

            OperationEventManager.manager.GARoum.gameObject.SetActive(true);

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE energie du désepoir
        if (nomEvent == "VONKLUGEDEC41A")
        {
            GameObject Armee4Sep = GameObject.Find("4eSept41");
            // Option A stretches and pins the 4th army in exchange for 1 centre command.
            Armee4Sep.GetComponent<ArmyStats>().Etire = true;
            Armee4Sep.GetComponent<ArmyStats>().pinned = true;

            OSGAcentre.CommandAxe = OSGAcentre.CommandAxe + 1;

            Description.text = I18n.DisplayText("VONKLUGEDEC41A");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "VONKLUGEDEC41B")
        {
            Univers.univers.Barbarie = Univers.univers.Barbarie + 1;

            GameObject Armee4Sep = GameObject.Find("4eSept41");
            // Option B adds 1 barbarism and puts the same army into deep defence, reserve and
            // entrenchment instead.
            Armee4Sep.GetComponent<ArmyStats>().defenseProfondeur = true;
            Armee4Sep.GetComponent<ArmyStats>().reserve = true;
            Armee4Sep.GetComponent<ArmyStats>().retranchement = true;

            Description.text = I18n.DisplayText("VONKLUGEDEC41B");
            BtnB.gameObject.SetActive(true);
        }


        //CASE CONTREOFFENSIVE GENERALE RUSSE

        if (nomEvent == "CONTREOFFENSIVEGENERALEA")
        {
            // Sets this manager's Smolensk priority flag.
            prioriteSmolensk = true;

            // The northwestern and southwestern fronts' panzer, gun and manpower reinforcement
            // pools are emptied into the western front's.
            OperationEventManager.manager.FRONT_WEST.RenfortsPanzers = OperationEventManager.manager.FRONT_WEST.RenfortsPanzers + OperationEventManager.manager.FRONT_NW.RenfortsPanzers;
            OperationEventManager.manager.FRONT_NW.RenfortsPanzers = 0;
            OperationEventManager.manager.FRONT_WEST.RenfortsCanons = OperationEventManager.manager.FRONT_WEST.RenfortsCanons + OperationEventManager.manager.FRONT_NW.RenfortsCanons;
            OperationEventManager.manager.FRONT_NW.RenfortsCanons = 0;
            OperationEventManager.manager.FRONT_WEST.RenfortsManpower = OperationEventManager.manager.FRONT_WEST.RenfortsManpower + OperationEventManager.manager.FRONT_NW.RenfortsManpower;
            OperationEventManager.manager.FRONT_NW.RenfortsManpower = 0;


            OperationEventManager.manager.FRONT_WEST.RenfortsPanzers = OperationEventManager.manager.FRONT_WEST.RenfortsPanzers + OperationEventManager.manager.FRONT_SW.RenfortsPanzers;
            OperationEventManager.manager.FRONT_SW.RenfortsPanzers = 0;
            OperationEventManager.manager.FRONT_WEST.RenfortsCanons = OperationEventManager.manager.FRONT_WEST.RenfortsCanons + OperationEventManager.manager.FRONT_SW.RenfortsCanons;
            OperationEventManager.manager.FRONT_SW.RenfortsCanons = 0;
            OperationEventManager.manager.FRONT_WEST.RenfortsManpower = OperationEventManager.manager.FRONT_WEST.RenfortsManpower + OperationEventManager.manager.FRONT_SW.RenfortsManpower;
            OperationEventManager.manager.FRONT_SW.RenfortsManpower = 0;

            // The northwestern front gives up 1 base and current command, floored at 1 (1 becomes
            // 0 and is raised to 1), and the Kalinin front gains 1.
            OperationEventManager.manager.FRONT_NW.BaseCommandRus--;
            OperationEventManager.manager.FRONT_NW.CommandRus--;
            if (OperationEventManager.manager.FRONT_NW.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_NW.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_NW.CommandRus <= 0) { OperationEventManager.manager.FRONT_NW.CommandRus = 1; }

            OperationEventManager.manager.FRONT_KALININE.BaseCommandRus++;
            OperationEventManager.manager.FRONT_KALININE.CommandRus++;
            foreach (ArmyStats Armee in OBRus.GetComponentsInChildren<ArmyStats>() )
            {
                // Soviet armies under OBRus in the northwestern or southwestern fronts are
                // reassigned to FRONTOuest to join the offensive.
                if (Armee.operation == "FRONTNordOuest" || Armee.operation == "FRONTSouthWest")
                {
                    Armee.operation = "FRONTOuest";
                }
            }

 
     
            Description.text = I18n.DisplayText("CONTREOFFENSIVEGENERALEA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "CONTREOFFENSIVEGENERALEB")
        {
            // Option B splits the flank reserves instead: northwestern pools go to the Kalinin
            // front and southwestern pools to the Briansk front.
            OperationEventManager.manager.FRONT_KALININE.RenfortsPanzers = OperationEventManager.manager.FRONT_KALININE.RenfortsPanzers + OperationEventManager.manager.FRONT_NW.RenfortsPanzers;
            OperationEventManager.manager.FRONT_NW.RenfortsPanzers = 0;
            OperationEventManager.manager.FRONT_KALININE.RenfortsCanons = OperationEventManager.manager.FRONT_KALININE.RenfortsCanons + OperationEventManager.manager.FRONT_NW.RenfortsCanons;
            OperationEventManager.manager.FRONT_NW.RenfortsCanons = 0;
            OperationEventManager.manager.FRONT_KALININE.RenfortsManpower = OperationEventManager.manager.FRONT_KALININE.RenfortsManpower + OperationEventManager.manager.FRONT_NW.RenfortsManpower;
            OperationEventManager.manager.FRONT_NW.RenfortsManpower = 0;


            OperationEventManager.manager.FRONT_BRIANSK.RenfortsPanzers = OperationEventManager.manager.FRONT_BRIANSK.RenfortsPanzers + OperationEventManager.manager.FRONT_SW.RenfortsPanzers;
            OperationEventManager.manager.FRONT_SW.RenfortsPanzers = 0;
            OperationEventManager.manager.FRONT_BRIANSK.RenfortsCanons = OperationEventManager.manager.FRONT_BRIANSK.RenfortsCanons + OperationEventManager.manager.FRONT_SW.RenfortsCanons;
            OperationEventManager.manager.FRONT_SW.RenfortsCanons = 0;
            OperationEventManager.manager.FRONT_BRIANSK.RenfortsManpower = OperationEventManager.manager.FRONT_BRIANSK.RenfortsManpower + OperationEventManager.manager.FRONT_SW.RenfortsManpower;
            OperationEventManager.manager.FRONT_SW.RenfortsManpower = 0;

            // The western front loses 3 base and current command, floored at 1: 2 becomes -1 and
            // is raised to 1. Kalinin gains 2 and Briansk 1.
            OperationEventManager.manager.FRONT_WEST.BaseCommandRus = OperationEventManager.manager.FRONT_WEST.BaseCommandRus - 3;
            OperationEventManager.manager.FRONT_WEST.CommandRus = OperationEventManager.manager.FRONT_WEST.CommandRus - 3;
            if (OperationEventManager.manager.FRONT_WEST.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_WEST.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_WEST.CommandRus <= 0) { OperationEventManager.manager.FRONT_WEST.CommandRus = 1; }

            OperationEventManager.manager.FRONT_KALININE.BaseCommandRus = OperationEventManager.manager.FRONT_KALININE.BaseCommandRus + 2;
            OperationEventManager.manager.FRONT_KALININE.CommandRus = OperationEventManager.manager.FRONT_KALININE.CommandRus + 2;

            OperationEventManager.manager.FRONT_BRIANSK.BaseCommandRus = OperationEventManager.manager.FRONT_BRIANSK.BaseCommandRus + 1;
            OperationEventManager.manager.FRONT_BRIANSK.CommandRus = OperationEventManager.manager.FRONT_BRIANSK.CommandRus + 1;



            Description.text = I18n.DisplayText("CONTREOFFENSIVEGENERALEB");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "CONTREOFFENSIVEGENERALEC")
        {
            // Option C moves no reinforcements. Volkhov gains 1 command, the west loses 3 and
            // Briansk 1 (both floored at 1), and the southwestern front gains 3.
            OperationEventManager.manager.FRONT_VOLKHOV.BaseCommandRus++;
            OperationEventManager.manager.FRONT_VOLKHOV.CommandRus++;


            OperationEventManager.manager.FRONT_WEST.BaseCommandRus = OperationEventManager.manager.FRONT_WEST.BaseCommandRus - 3;
            OperationEventManager.manager.FRONT_WEST.CommandRus = OperationEventManager.manager.FRONT_WEST.CommandRus - 3;
            if (OperationEventManager.manager.FRONT_WEST.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_WEST.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_WEST.CommandRus <= 0) { OperationEventManager.manager.FRONT_WEST.CommandRus = 1; }

            OperationEventManager.manager.FRONT_BRIANSK.BaseCommandRus--;
            OperationEventManager.manager.FRONT_BRIANSK.CommandRus--;
            if (OperationEventManager.manager.FRONT_BRIANSK.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_BRIANSK.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_BRIANSK.CommandRus <= 0) { OperationEventManager.manager.FRONT_BRIANSK.CommandRus = 1; }

            OperationEventManager.manager.FRONT_SW.BaseCommandRus = OperationEventManager.manager.FRONT_SW.BaseCommandRus + 3;
            OperationEventManager.manager.FRONT_SW.CommandRus = OperationEventManager.manager.FRONT_SW.CommandRus + 3;



            Description.text = I18n.DisplayText("CONTREOFFENSIVEGENERALEC");
            BtnB.gameObject.SetActive(true);
        }


        //CASE front de volkhov

        if (nomEvent == "VOLKHOVFRONTA")
        {
            // Opening the Volkhov front costs the northern front 2 command and the northwestern
            // front 1, both base and current, each floored at 1.
            OperationEventManager.manager.FRONT_VOLKHOV.gameObject.SetActive(true);
            OperationEventManager.manager.FRONT_NORD.BaseCommandRus = OperationEventManager.manager.FRONT_NORD.BaseCommandRus - 2;
            OperationEventManager.manager.FRONT_NORD.CommandRus = OperationEventManager.manager.FRONT_NORD.CommandRus - 2;
            if (OperationEventManager.manager.FRONT_NORD.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_NORD.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_NORD.CommandRus <= 0) { OperationEventManager.manager.FRONT_NORD.CommandRus = 1; }

            OperationEventManager.manager.FRONT_NW.BaseCommandRus--;
            OperationEventManager.manager.FRONT_NW.CommandRus--;
            if (OperationEventManager.manager.FRONT_NW.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_NW.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_NW.CommandRus <= 0) { OperationEventManager.manager.FRONT_NW.CommandRus = 1; }

            // Five Leningrad-area operations are given the Volkhov front as their Soviet front, so
            // their Soviet side is now handled by the new front.
            OperationEventManager.manager.EncerclementLeningrad.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.TikhvineSvir.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.DegagementLeningrad.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.CounterStrikeTikhvine.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.DownTheLouga.GArus = OperationEventManager.manager.FRONT_VOLKHOV;

            Description.text = I18n.DisplayText("VOLKHOVFRONTA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "VOLKHOVFRONTB")
        {
            Description.text = I18n.DisplayText("VOLKHOVFRONTB");
            BtnB.gameObject.SetActive(true);                    
        }

        if (nomEvent == "PENURIEDEMUNITIONSA")
        {
            // Option A adds 1 barbarism and sets the first ammunition shortage flag on this
            // manager.
            Univers.univers.Barbarie++;
            penuriemunitions1 = true;

            Description.text = I18n.DisplayText("PENURIEDEMUNITIONSA");
            BtnB.gameObject.SetActive(true); 
        }

        if (nomEvent == "PENURIEDEMUNITIONSB")
        {          
            // Options B and C set the second shortage flag. B gives every assigned Soviet army 2
            // experience.
            penuriemunitions2 = true;
            foreach (ArmyStats Armee in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>())
            {
                if (Armee.operation != null && Armee.operation != "")
                {
                    Armee.experience = Armee.experience + 2;
                }
            }
            Description.text = I18n.DisplayText("PENURIEDEMUNITIONSB");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "PENURIEDEMUNITIONSC")
        {
            penuriemunitions2 = true;
            Univers.univers.Barbarie = Univers.univers.Barbarie + 2;
            foreach (ArmyStats Armee in GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>())
            {
                if (Armee.operation != null && Armee.operation != "")
                {
                    // Option C resets assigned Soviet armies' experience to 0 and gives each one
                    // cohesion, capped at 6, for 2 barbarism.
                    Armee.experience = 0;
                    Armee.cohesion = Armee.cohesion + 1;
                    if (Armee.cohesion > 6) { Armee.cohesion = 6; }
                }
            }

            Description.text = I18n.DisplayText("PENURIEDEMUNITIONSC");
            BtnB.gameObject.SetActive(true);
        }

        //CASE RJEV
        if (nomEvent == "RJEVA")
        {
            // ru4Airborn joins PushViazma, which is turned into a kessel with front depth 3, marsh
            // and partisans.
            GameObject.Find("ru4Airborn").GetComponent<ArmyStats>().operation = "PushViazma";
            OperationEventManager.manager.PushViazma.type = "kessel";
            OperationEventManager.manager.PushViazma.ProfondeurFront = 3;
            OperationEventManager.manager.PushViazma.marais = true;
            OperationEventManager.manager.PushViazma.partisans = true;
            // Only the kessel visual is left on; the front, breakthrough and assault visuals are
            // turned off so the display matches the new type.
            OperationEventManager.manager.PushViazma.Kessel.SetActive(true);
            OperationEventManager.manager.PushViazma.Front.SetActive(false);
            OperationEventManager.manager.PushViazma.Percee.SetActive(false);
            OperationEventManager.manager.PushViazma.Assaut.SetActive(false);
            // The pocket's current axis supply drops by 2, floored at 0.
            OperationEventManager.manager.PushViazma.CurrentRavitailAxe = OperationEventManager.manager.PushViazma.CurrentRavitailAxe - 2;
            if (OperationEventManager.manager.PushViazma.CurrentRavitailAxe < 0) { OperationEventManager.manager.PushViazma.CurrentRavitailAxe = 0; }


            Description.text = I18n.DisplayText("RJEVA");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "RJEVB")
        {


            Description.text = I18n.DisplayText("RJEVB");
            BtnB.gameObject.SetActive(true);
        }

        if (nomEvent == "WINTEROFFENSIVERUSA")
        {
            
            // The winter offensive variants for each side and for hot seat only move to the next
            // event.
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        if (nomEvent == "WINTEROFFENSIVEAXEA")
        {
            
            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        if (nomEvent == "WINTEROFFENSIVEAXEHOTSEATA")
        {

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE FRONT DE VOLKHOV AXE
        if (nomEvent == "VOLKHOVFRONTAXEA")
        {
            // The axis version applies the same Volkhov front opening and operation reassignment
            // as VOLKHOVFRONTA, then moves on without a text.
            OperationEventManager.manager.FRONT_VOLKHOV.gameObject.SetActive(true);
            OperationEventManager.manager.FRONT_NORD.BaseCommandRus = OperationEventManager.manager.FRONT_NORD.BaseCommandRus - 2;
            OperationEventManager.manager.FRONT_NORD.CommandRus = OperationEventManager.manager.FRONT_NORD.CommandRus - 2;
            if (OperationEventManager.manager.FRONT_NORD.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_NORD.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_NORD.CommandRus <= 0) { OperationEventManager.manager.FRONT_NORD.CommandRus = 1; }

            OperationEventManager.manager.FRONT_NW.BaseCommandRus--;
            OperationEventManager.manager.FRONT_NW.CommandRus--;
            if (OperationEventManager.manager.FRONT_NW.BaseCommandRus <= 0) { OperationEventManager.manager.FRONT_NW.BaseCommandRus = 1; }
            if (OperationEventManager.manager.FRONT_NW.CommandRus <= 0) { OperationEventManager.manager.FRONT_NW.CommandRus = 1; }

            OperationEventManager.manager.EncerclementLeningrad.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.TikhvineSvir.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.DegagementLeningrad.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.CounterStrikeTikhvine.GArus = OperationEventManager.manager.FRONT_VOLKHOV;
            OperationEventManager.manager.DownTheLouga.GArus = OperationEventManager.manager.FRONT_VOLKHOV;

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE BATAILLE KESSELEN6

        if (nomEvent == "HALTEBEFEHLRUSA")
        {
            // The Soviet-side Halt order sets ordurhin and works like HALTEBEFEHLA: axis defenders
            // of Soviet attacks gain 2 cohesion instead of 1, capped at 6, and infantry take the
            // same defensive states.
            ordurhin = true;
            foreach (Transform Front in OperationList.transform)
            {
                foreach (Transform Operation in Front.transform)
                {
                    OperationStats o = Operation.GetComponent<OperationStats>();
                    if ((o != null) && o.gameObject.activeSelf && o.AttackingSide == "rus")
                    {
                        foreach (ArmyStats Army in o.GetListArmeesOperation("axe"))
                        {
                            Army.cohesion = Army.cohesion + 2;
                            if (Army.cohesion > 6) { Army.cohesion = 6; }
                            if (Army.type == "inf")
                            {
                                Army.Trainard = false;
                                Army.Etire = false;
                                Army.flancsExposes = false;
                                Army.retranchement = true;
                                Army.herisson = true;
                                Army.pinned = true;


                            }
                        }
                    }
                }
            }

            BtnB.gameObject.SetActive(false);
            checkEtDisplayEvents(Univers.univers.campJoueur);
            actualiserEventDisplay = false;
        }

        //CASE EVENTS AUXQUELS ON VEUT REVENIR
        if (actualiserEventDisplay == true)
        {

            // Reached only when the branch left the result on screen. A and C are hidden and B
            // becomes a continue button whose GoNextEvent value brings the next click back to the
            // top of this method.
            ObjectBtnA.SetActive(false);
            ObjectBtnC.SetActive(false);
            ChoiceB.ChoiceValue = "GoNextEvent";
            TxtBtnB.text = I18n.DisplayText("GoNextEvent");
        }


    }




}
