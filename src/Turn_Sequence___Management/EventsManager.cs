/*
 * Builds the queues of event tags for the turn popups. SetEvents reads the shared Univers state
 * (player side, turn number, Barbarie score, HotSeat, isPBEM and the victory-city flags), the
 * selected scenario from ScenarioSetUp and operation objects from OperationEventManager. It then
 * appends string tags to ListEventsAxe or ListEventsRus. SetChoiceBtns separately shows zero to
 * three choice buttons on the popup. The lists are only appended to here, and guard flags such as
 * barbarie1 stay set once they are raised, so those events are queued at most once unless
 * something else resets them.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class EventsManager : MonoBehaviour
{
    /// <summary>
    /// Tags queued while the player is Axe, in the order SetEvents adds them; duplicates are kept.
    /// </summary>
    public List<string> ListEventsAxe = new List<string>();
    /// <summary>
    /// Tags queued while campJoueur is "rus", kept in insertion order.
    /// </summary>
    public List<string> ListEventsRus = new List<string>();

    #region UPDATE Des Bouttons events Popup 

    /// <summary>
    /// Shows the first nombre of the three choice buttons and hides the rest. For example, nombre 2
    /// activates A and B and hides C, 0 or a negative value hides all three, and any value above 3
    /// still shows only three.
    /// </summary>
    public void SetChoiceBtns(int nombre)
    {
        if (nombre > 0)
        {
            ObjectBtnA.SetActive(true);
        }
        else
        {
            ObjectBtnA.SetActive(false);
        }
        if (nombre > 1)
        {
            ObjectBtnB.SetActive(true);
        }
        else
        {
            ObjectBtnB.SetActive(false);
        }
        if (nombre > 2)
        {
            ObjectBtnC.SetActive(true);
        }
        else
        {
            ObjectBtnC.SetActive(false);
        }

    }

    #endregion
    /// <summary>
    /// Every turn check reads Univers.univers.turnNumber at call time. Turn-keyed tags have no
    /// guard flag, so calling this twice in the same turn appends them twice; only the Barbarie and
    /// prisoner entries are protected by flags.
    /// </summary>
    public void SetEvents()
    {
        #region Evenements camp axe
        // Only the exact strings "axe" and "rus" select a section; any other campJoueur value
        // queues nothing.
        if (Univers.univers.campJoueur == "axe")
        {
            // The else-if chain queues at most one Barbarie event per call. If Barbarie jumps from
            // 10 to 30, this call sets only barbarie1, and the next call at 30 sets barbarie2; the
            // 50 threshold waits for a later call at 50 or more.
            if (!barbarie1 && Univers.univers.Barbarie >= 15)
            {
                // The flag is raised together with the add, so the same threshold does not queue
                // again on later calls.
                barbarie1 = true;
                ListEventsAxe.Add("CHAUDRONSBARBARES");
            }
            else if (!barbarie2 && Univers.univers.Barbarie >= 25)
            {
                barbarie2 = true;
                ListEventsAxe.Add("CHAUDRONSBARBARES");
            }
            else if (!barbarie3 && Univers.univers.Barbarie >= 50)
            {
                barbarie3 = true;
                ListEventsAxe.Add("CHAUDRONSBARBARES");
            }


            // The Poped flag is set in the same step, so the tag is not repeated while
            // Evts_prisonniersRusses stays true.
            if (Evts_prisonniersRusses && !Evts_prisonniersRussesPoped)
            {
                ListEventsAxe.Add("PRISONNIERS");
                Evts_prisonniersRussesPoped = true;
            }

            if (Univers.univers.turnNumber == 1)
            {
                // In tutorial games the tutorial-ending tag is queued ahead of the regular turn-1
                // tags.
                if (Univers.univers.Tutoriel)
                {
                    ListEventsAxe.Add("QUICKTUTOENDING");
                }


                ListEventsAxe.Add("309");

                ListEventsAxe.Add("FINLANDEENGUERRE");
                ListEventsAxe.Add("SILBERFUCHS");
            }
            if (Univers.univers.turnNumber == 3)
            {
                ListEventsAxe.Add("PAYSMAUDIT");

            }
            if (Univers.univers.turnNumber == 4)
            {
                ListEventsAxe.Add("TERREHOSTILE");
                ListEventsAxe.Add("LONGUEROAD");

                // Besides a non-empty operation, this needs NinethArmy manpower above 3 (4
                // qualifies, 3 does not) and is skipped in hot-seat games.
                if (NinethArmy.operation != "" && NinethArmy.manpower>3 && !Univers.univers.HotSeat)
                {
                    ListEventsAxe.Add("ACOASTALARMY_AXE");
                }
                
            }
            if (Univers.univers.turnNumber == 5)
            {
                ListEventsAxe.Add("PETITCAPORAL");

            }
            if (Univers.univers.turnNumber == 6)
            {
                ListEventsAxe.Add("SAVOYA");

            }
            if (Univers.univers.turnNumber == 8)
            {
                ListEventsAxe.Add("PRIORITES");
            }
            if (Univers.univers.turnNumber == 10)
            {
                ListEventsAxe.Add("AZULDIV");

                // Random.Range with integer bounds returns 0 to 9, so values 0 to 3 give a 40%
                // chance of GEBIRGSJAEGER6 when Platinfuchs is active. The other 60% queue
                // DELAYEDRENFORTS, and neither is queued when Platinfuchs is inactive.
                if (Random.Range(0, 10) <= 3 && OperationEventManager.manager.Platinfuchs.gameObject.activeInHierarchy)
                {
                    ListEventsAxe.Add("GEBIRGSJAEGER6");
                }
                else if (OperationEventManager.manager.Platinfuchs.gameObject.activeInHierarchy)
                {
                    ListEventsAxe.Add("DELAYEDRENFORTS");
                }
            }
            if (Univers.univers.turnNumber == 14)
            {
                ListEventsAxe.Add("COUPAPRES");
            }
            if (Univers.univers.turnNumber == 15)
            {

                ListEventsAxe.Add("FOURNITURESHIVERS");
            }
            if (Univers.univers.turnNumber == 18)
            {
                ListEventsAxe.Add("KATIOUCHA");
            }
            if (Univers.univers.turnNumber == 20)
            {
                ListEventsAxe.Add("MASSACRESROVNO");
            }
            if (Univers.univers.turnNumber == 21)
            {
                ListEventsAxe.Add("HIVERSAUSOLEIL");
                ListEventsAxe.Add("HIVERNAGE");


            }


            // Needs all of the following: turn 22, the SiegeLeningrad object active, TikhvineSvir
            // progression below 50 (49 qualifies, 50 does not), and HotSeat off.
            if (Univers.univers.turnNumber == 22 && OperationEventManager.manager.SiegeLeningrad.gameObject.activeInHierarchy && OperationEventManager.manager.TikhvineSvir.progression < 50 && !Univers.univers.HotSeat)
            {
                ListEventsAxe.Add("VOIEDELAVIE");
            }

            if (Univers.univers.turnNumber == 23)
            {
                if (!Univers.univers.VCMourmansk && !Univers.univers.VCRailsMourmansk)
                {
                    ListEventsAxe.Add("ARCTICCONVOYS");
                }
            }

            if (Univers.univers.turnNumber == 25 && !Univers.univers.VCMoscou)
            {
                ListEventsAxe.Add("PURGE");
            }

            // In these two scenarios VOIEDELAVIE is also queued on turn 25, with none of the
            // turn-22 conditions.
            if (Univers.univers.turnNumber == 25 )
            {
                
                if (ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou" || ScenarioSetUp.setup.selectedScenario == "winteroffensive")
                {
                    ListEventsAxe.Add("VOIEDELAVIE");
                }
            }
           
            if (Univers.univers.turnNumber == 26)
            {

                if (ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou" || ScenarioSetUp.setup.selectedScenario == "winteroffensive")
                {
                    // When haltbefehl is true, neither of the two tags is queued.
                    if (!haltbefehl)
                    {
                        ListEventsAxe.Add("HALTEBEFEHL");
                        ListEventsAxe.Add("ORDURHINWALKIRIE");
                    }
                }
                    
            }
            // Skipped when HotSeat or isPBEM is set; otherwise queued if either Tikhvine operation
            // object is active.
            if (Univers.univers.turnNumber == 26 && !Univers.univers.HotSeat && !Univers.univers.isPBEM)
            {
                if (OperationEventManager.manager.TikhvineSvir.gameObject.activeInHierarchy || OperationEventManager.manager.CounterStrikeTikhvine.gameObject.activeInHierarchy)
                {
                    ListEventsAxe.Add("VOLKHOVFRONTAXE");

                }
            }
            if (Univers.univers.turnNumber == 27)
            {
                if (ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou" || ScenarioSetUp.setup.selectedScenario == "winteroffensive")
                {
                    if (!Univers.univers.HotSeat && !Univers.univers.isPBEM)
                    {
                        ListEventsAxe.Add("KERCHAXE");
                    }
                }
            }
            if (Univers.univers.turnNumber == 28)
            {
                // barbarossa and typhon queue FINPARTIEAXE; every other scenario name, including
                // an unrecognised one, queues RETOURLUFTWAFFE.
                if (ScenarioSetUp.setup.selectedScenario == "barbarossa" || ScenarioSetUp.setup.selectedScenario == "typhon")
                {
                    ListEventsAxe.Add("FINPARTIEAXE");
                }
                else
                {
                    ListEventsAxe.Add("RETOURLUFTWAFFE");
                }
            }
            if (Univers.univers.turnNumber == 29)
            {

                if (ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou")
                {
                    ListEventsAxe.Add("FINPARTIECONTREOFFENSIVEMOSCOUAXE");
                }
            }
            // The winteroffensive turn-37 tag is skipped when HotSeat or isPBEM is set, while the
            // longuecampagne one below has no such condition.
            if (Univers.univers.turnNumber == 37 && ScenarioSetUp.setup.selectedScenario == "winteroffensive" && !Univers.univers.HotSeat && !Univers.univers.isPBEM)
            {

                ListEventsAxe.Add("FINPARTIEWINTEROFFENSIVEAXE");

            }
            if (Univers.univers.turnNumber == 37 && ScenarioSetUp.setup.selectedScenario == "longuecampagne")
            {

                ListEventsAxe.Add("FINPARTIEAXE");

            }
        }
        
        #endregion
        #region evenements camp rus
        // Same pattern for the Soviet side with its own tags and conditions; for example, the
        // turn-22 VOIEDELAVIE check here has no HotSeat test.
        if (Univers.univers.campJoueur == "rus")
        {
           
            if (Univers.univers.turnNumber == 1)
            {
                
                ListEventsRus.Add("PAVLOV");
                ListEventsRus.Add("FINLANDEENGUERRERUS");
            }
            if (Univers.univers.turnNumber == 2)
            {
                ListEventsRus.Add("VOJDPARLE");
            }            
            
            if (Univers.univers.turnNumber == 4)
            {
                
                ListEventsRus.Add("OSOBYOTDEL");
                ListEventsRus.Add("DOUBLECOMMANDEMENT");
                ListEventsRus.Add("ORDRE270");
                
                ListEventsRus.Add("GEANTSPIEDARGILE");

                // Same manpower rule as the Axe turn-4 check, but without the HotSeat test.
                if (NinethArmy.operation != "" && NinethArmy.manpower > 3)
                {
                    ListEventsRus.Add("ACOASTALARMY");
                }

            }
            if (Univers.univers.turnNumber == 5)
            {

               
                ListEventsRus.Add("PRODUCTIONSIEGE");
            }
            if (Univers.univers.turnNumber == 8)
            {
                ListEventsRus.Add("TRANSHUMANCE");

            }
            if (Univers.univers.turnNumber == 9)
            {
                ListEventsRus.Add("IRAN");

            }
            if (Univers.univers.turnNumber == 10)
            {
                
                ListEventsRus.Add("VRAIBOLCHEVIK");
                if (!Univers.univers.VCMourmansk)
                {
                    ListEventsRus.Add("WING151");
                }

                if (!Univers.univers.HotSeat)
                {
                    // Here the roll passes for values 0 to 5, a 60% chance, and the whole block is
                    // skipped in hot-seat games.
                    if (Random.Range(0, 10) <= 5 && OperationEventManager.manager.Platinfuchs.gameObject.activeInHierarchy)
                    {
                        ListEventsAxe.Add("GEBIRGSJAEGER6");
                    }
                    else if (OperationEventManager.manager.Platinfuchs.gameObject.activeInHierarchy)
                    {
                        ListEventsAxe.Add("DELAYEDRENFORTS");
                    }

                }

            }
            if (Univers.univers.turnNumber == 19)
            {
                ListEventsRus.Add("DEFENSEPROFONDEUR");
            }
            if (Univers.univers.turnNumber == 22 && OperationEventManager.manager.SiegeLeningrad.gameObject.activeInHierarchy && OperationEventManager.manager.TikhvineSvir.progression < 50)
            {
                ListEventsRus.Add("VOIEDELAVIE");
            }

            // Both Murmansk flags must be false for the Matilda tag.
            if (Univers.univers.turnNumber == 23 && !Univers.univers.VCMourmansk && !Univers.univers.VCRailsMourmansk)
            {
                ListEventsRus.Add("LENDLEASEMATILDA");
                
            }
            
            if (Univers.univers.turnNumber == 25)
            {
                ListEventsRus.Add("KATIOUCHA");
                ListEventsRus.Add("ANNIVVOJD");
            }
            if (Univers.univers.turnNumber == 26)
            {

                if (ScenarioSetUp.setup.selectedScenario == "winteroffensive" || ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou")
                {
                    ListEventsRus.Add("VOLKHOVFRONT");
                }
            }
            // Only one of these two checks can pass in a call, since the scenario holds a single
            // name.
            if (Univers.univers.turnNumber == 27 && ScenarioSetUp.setup.selectedScenario =="contreOffensiveMoscou")
            {
                ListEventsRus.Add("DEBARQUEMENTKERCH");
            }
            if (Univers.univers.turnNumber == 27 && ScenarioSetUp.setup.selectedScenario == "winteroffensive")
            {
                ListEventsRus.Add("DEBARQUEMENTKERCH");
            }

            // In hot-seat games, turn 28 queues none of the three tags in this block.
            if (Univers.univers.turnNumber == 28 && !Univers.univers.HotSeat)
            {
                if (ScenarioSetUp.setup.selectedScenario == "barbarossa" || ScenarioSetUp.setup.selectedScenario == "typhon")
                {
                    if (ScenarioSetUp.setup.selectedScenario == "typhon")
                    {
                        ListEventsRus.Add("FINPARTIERUSTYPHOON");
                    }
                    else
                    {
                        ListEventsRus.Add("FINPARTIERUS");
                    }

                }
                else
                {
                    ListEventsRus.Add("RETOURLUFTWAFFE");
                }
            }
                // This check is independent of the block above, so a non-hot-seat winteroffensive
                // game on turn 28 queues RETOURLUFTWAFFE followed by these two tags.
                if (Univers.univers.turnNumber == 28 && ScenarioSetUp.setup.selectedScenario == "winteroffensive")
                {
                    ListEventsRus.Add("CONTREOFFENSIVEGENERALE");
                    ListEventsRus.Add("PENURIEDEMUNITIONS");
                }
                if (Univers.univers.turnNumber == 29 && ScenarioSetUp.setup.selectedScenario == "contreOffensiveMoscou")
                {

                    ListEventsRus.Add("FINPARTIECONTREOFFENSIVEMOSCOURUS");

                }
            if (Univers.univers.turnNumber == 37 && ScenarioSetUp.setup.selectedScenario == "winteroffensive")
            {

                ListEventsRus.Add("FINPARTIEWINTEROFFENSIVERUS");

            }
            if (Univers.univers.turnNumber == 37 && ScenarioSetUp.setup.selectedScenario == "longuecampagne")
            {

                ListEventsRus.Add("FINPARTIERUS");

            }
        }
        
        #endregion
    }




    // Update is called once per frame
    void Update()
    {

    }
}
