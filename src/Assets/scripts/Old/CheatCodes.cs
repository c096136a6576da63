/*
 * Grants the player extra resources through held key combinations. It works only in a game that is
 * neither hot seat nor PBEM, and only while the map view is active. Each frame Update checks the
 * combinations. C with P, T or A raises command, trucks or planes on every headquarters of the
 * player's side held by OperationEventManager. C with R marks enemy armies as reconnu. The three
 * private flags let each of the first three grants fire once while this component lives, while the
 * R combination repeats on every frame it is held.
 */
using UnityEngine;

public class CheatCodes : MonoBehaviour {
    void Start () {

    }
/// <summary>
/// Set on the first C and P check and never cleared here, so command can be raised only once.
/// </summary>
private bool commandpointcheat;
/// <summary>
/// The same one-time guard, for the truck grant.
/// </summary>
private bool truckcheat;
/// <summary>
/// The same one-time guard, for the plane grant.
/// </summary>
private bool planecheat;
    void Update () {

        // Both multiplayer modes are excluded, so these combinations only work with a single
        // player.
        if (!Univers.univers.HotSeat) {
            if (!Univers.univers.isPBEM) {
                // The view is compared as a string; any other view value turns every combination
                // off.
                if (NavigationManager.manager.ActiveView == "Map") {

                    // GetButton reads buttons by name from the input settings, so C and P must be
                    // defined there. It returns true on every frame the buttons are held, which is
                    // why the flag is needed to stop the grant repeating.
                    if (Input.GetButton("C") && Input.GetButton("P") && !commandpointcheat) {
                        commandpointcheat = true;
                        // A campJoueur other than axe or rus still sets the flag without granting
                        // anything, which uses up the one try.
                        if (Univers.univers.campJoueur == "axe") {
                            // Each of the six axe headquarters gets one more command point.
                            OperationEventManager.manager.GANord.CommandAxe += 1;
                            OperationEventManager.manager.GACentre.CommandAxe += 1;
                            OperationEventManager.manager.GASud.CommandAxe += 1;
                            OperationEventManager.manager.GARoum.CommandAxe += 1;
                            OperationEventManager.manager.GA_FINLANDE.CommandAxe += 1;
                            OperationEventManager.manager.GA_NORVEGE.CommandAxe += 1;

                            // The base value rises with the current one, so they stay in step; for
                            // example, base 3 and current 3 both become 4.
                            OperationEventManager.manager.GANord.BaseCommandAxe += 1;
                            OperationEventManager.manager.GACentre.BaseCommandAxe += 1;
                            OperationEventManager.manager.GASud.BaseCommandAxe += 1;
                            OperationEventManager.manager.GARoum.BaseCommandAxe += 1;
                            OperationEventManager.manager.GA_FINLANDE.BaseCommandAxe += 1;
                            OperationEventManager.manager.GA_NORVEGE.BaseCommandAxe += 1;
                           
                        }
                        // The rus side's nine fronts get the same +1 to current and base command.
                        if (Univers.univers.campJoueur == "rus") {
                            OperationEventManager.manager.FRONT_NW.CommandRus += 1;
                            OperationEventManager.manager.FRONT_NORD.CommandRus += 1;
                            OperationEventManager.manager.FRONT_BRIANSK.CommandRus += 1;
                            OperationEventManager.manager.FRONT_VOLKHOV.CommandRus += 1;
                            OperationEventManager.manager.FRONT_MOURMANSK.CommandRus += 1;
                            OperationEventManager.manager.FRONT_KALININE.CommandRus += 1;
                            OperationEventManager.manager.FRONT_SUD.CommandRus += 1;
                            OperationEventManager.manager.FRONT_SW.CommandRus += 1;
                            OperationEventManager.manager.FRONT_WEST.CommandRus += 1;

                            OperationEventManager.manager.FRONT_NW.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_NORD.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_BRIANSK.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_VOLKHOV.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_MOURMANSK.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_KALININE.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_SUD.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_SW.BaseCommandRus += 1;
                            OperationEventManager.manager.FRONT_WEST.BaseCommandRus += 1;
                        }
                    }

                    // C and T add 100 trucks per headquarters to both the total and the remaining
                    // count.
                    if (Input.GetButton("C") && Input.GetButton("T") && !truckcheat) {
                        truckcheat = true;
                        if (Univers.univers.campJoueur == "axe") {
                            OperationEventManager.manager.GANord.CamionsAxe += 100;
                            OperationEventManager.manager.GACentre.CamionsAxe += 100;
                            OperationEventManager.manager.GASud.CamionsAxe += 100;
                            OperationEventManager.manager.GARoum.CamionsAxe += 100;
                            OperationEventManager.manager.GA_FINLANDE.CamionsAxe += 100;
                            OperationEventManager.manager.GA_NORVEGE.CamionsAxe += 100;

                            // Raising the remaining count by the same 100 keeps the number already
                            // used unchanged. Example: total 300 and remaining 120 become 400 and
                            // 220, still 180 apart.
                            OperationEventManager.manager.GANord.CamionsAxeRestants += 100;
                            OperationEventManager.manager.GACentre.CamionsAxeRestants += 100;
                            OperationEventManager.manager.GASud.CamionsAxeRestants += 100;
                            OperationEventManager.manager.GARoum.CamionsAxeRestants += 100;
                            OperationEventManager.manager.GA_FINLANDE.CamionsAxeRestants += 100;
                            OperationEventManager.manager.GA_NORVEGE.CamionsAxeRestants += 100;
                        }
                        // For rus the 100 trucks go to each of the nine fronts, 900 in all against
                        // 600 across the six axe headquarters.
                        if (Univers.univers.campJoueur == "rus") {
                            OperationEventManager.manager.FRONT_NW.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_NORD.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_BRIANSK.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_VOLKHOV.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_MOURMANSK.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_KALININE.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_SUD.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_SW.CamionsRus += 100;
                            OperationEventManager.manager.FRONT_WEST.CamionsRus += 100;

                            OperationEventManager.manager.FRONT_NW.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_NORD.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_BRIANSK.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_VOLKHOV.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_MOURMANSK.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_KALININE.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_SUD.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_SW.CamionsRusRestants += 100;
                            OperationEventManager.manager.FRONT_WEST.CamionsRusRestants += 100;
                        }
                    }


                    // C and A add ten planes per headquarters, again to both the total and the
                    // remaining count.
                    if (Input.GetButton("C") && Input.GetButton("A") && !planecheat) {
                        planecheat = true;
                        if (Univers.univers.campJoueur == "axe") {
                            OperationEventManager.manager.GANord.AvionsAxe += 10;
                            OperationEventManager.manager.GACentre.AvionsAxe += 10;
                            OperationEventManager.manager.GASud.AvionsAxe += 10;
                            OperationEventManager.manager.GARoum.AvionsAxe += 10;
                            OperationEventManager.manager.GA_FINLANDE.AvionsAxe += 10;
                            OperationEventManager.manager.GA_NORVEGE.AvionsAxe += 10;

                            OperationEventManager.manager.GANord.AvionsAxeRestants += 10;
                            OperationEventManager.manager.GACentre.AvionsAxeRestants += 10;
                            OperationEventManager.manager.GASud.AvionsAxeRestants += 10;
                            OperationEventManager.manager.GARoum.AvionsAxeRestants += 10;
                            OperationEventManager.manager.GA_FINLANDE.AvionsAxeRestants += 10;
                            OperationEventManager.manager.GA_NORVEGE.AvionsAxeRestants += 10;
                        }
                        // On the rus side this is 90 planes across nine fronts, against 60 across
                        // six headquarters for axe.
                        if (Univers.univers.campJoueur == "rus") {
                            OperationEventManager.manager.FRONT_NW.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_NORD.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_BRIANSK.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_VOLKHOV.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_MOURMANSK.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_KALININE.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_SUD.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_SW.AvionsRus += 10;
                            OperationEventManager.manager.FRONT_WEST.AvionsRus += 10;

                            OperationEventManager.manager.FRONT_NW.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_NORD.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_BRIANSK.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_VOLKHOV.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_MOURMANSK.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_KALININE.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_SUD.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_SW.AvionsRusRestants += 10;
                            OperationEventManager.manager.FRONT_WEST.AvionsRusRestants += 10;
                        }
                    }

                    // This combination has no flag, so it runs again on every frame it is held;
                    // each run repeats the same assignment.
                    if (Input.GetButton("C") && Input.GetButton("R")) {
                        if (Univers.univers.campJoueur == "axe") {
                            // For an axe player the rus armies are the ArmyStats under NextTurn's
                            // RusOb. GetComponentsInChildren skips inactive objects by default, so
                            // only active armies are marked.
                            foreach (ArmyStats army in NextTurn.nexturn.RusOb.GetComponentsInChildren<ArmyStats>()) {
                                // Only armies with a non-empty operation string are marked.
                                if (army.operation != "") {

                                    army.reconnu = true;
                                }
                            }
                        }
                        if (Univers.univers.campJoueur == "rus") {
                            // For a rus player the axe armies are found by the object name
                            // ArmeesAxe. GameObject.Find repeats this search on every frame the
                            // keys are held and finds the object only while it is active.
                            foreach (ArmyStats army in GameObject.Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>()) {
                                if (army.operation != "") {

                                    army.reconnu = true;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
