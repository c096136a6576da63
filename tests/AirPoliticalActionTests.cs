/*
 * Tests that drive the air actions, the Soviet political actions, artillery, the army log and the
 * actions wiki through the game's own buttons, then check what each action changed. Launch starts
 * a side and scenario from the menu and answers the opening events. Pick opens an operation from
 * the map and clicks one army's button. Offered<T> finds an action button by its component among
 * objects tagged IconesToClean, and Do<T> clicks it, waits half a second and returns the panel's
 * result text. Assertions then read army stats, the operation's air groups GAaxe and GArus, and
 * the last report card added to an army.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The air actions, the Soviet political actions, artillery, the army's log and the actions wiki, each
// through the button OperationPanelConfiguration makes for it.
public class AirPoliticalActionTests : GameTest
{
    /// <summary>
    /// Expression-bodied, so each access reads the static manager again and follows whichever
    /// instance the scene holds at that moment.
    /// </summary>
    static OperationPanelConfiguration Panel => OperationPanelConfiguration.manager;

    [Fact]
    public void AirBombingHitsTheSovietArmyAndPinsItForTwoPlanesAndACommand()
    {
        // Axis side, scenario 1. RouteDeMinsk then holds the Soviet army ru3 as a target for the
        // Axis air actions.
        Launch("axe", 1);
        var ru3 = Pick("RouteDeMinsk", "ru3");
        var ga = Operation("RouteDeMinsk").GAaxe;
        // Seeding Unity's global random before the click fixes the dice, so the exact losses and
        // the pinned state asserted below repeat on every run.
        Random.InitState(1);

        string text = Do<BombardementAerien>();

        Assert.Contains("txtbombardementaerien", text);
        Assert.Contains("DefenseurCloue", text);
        Assert.True(ru3.pinned);
        // After bombing, 4 planes and 3 commands are left. Recon leaves 5 and interdiction or the
        // airfield raid leaves 1, so all these Axis tests fit a start of six planes and four
        // commands, with a bombing costing two planes.
        Assert.Equal((4, 3), (ga.AvionsAxeRestants, ga.CommandAxe));
        // ru3's manpower, trucks and cohesion as the seeded draw leaves them. They are exact only
        // for seed 1.
        Assert.Equal((7, 1, 2), (ru3.manpower, ru3.camions, ru3.cohesion));
        Assert.Contains("PertesAvionsAxe0", text);
        // Last() is the card this action appended to the target's report list, and its component
        // type tells which action's report it is.
        Assert.NotNull(ru3.ListeRapportsVisuels.Last().GetComponent<AARbombardementaerien>());
    }

    // In hot seat, the report of a bombing that destroys its target has no operation to go to.
    [Fact]
    public void AHotSeatAirBombingThatDestroysItsTargetStillReports()
    {
        // Hot-seat start: the Axis player's Go button, then the first answer to the pending event.
        Launch("hotseat", 1);
        Host.Click(NextTurn.nexturn.HotseatAxe.GetComponent<HotseatAxe>().BtnGo);
        Host.Click(EventsManager.manager.BtnA);
        var ru3 = Pick("RouteDeMinsk", "ru3");
        (ru3.manpower, ru3.canons, ru3.panzers) = (1, 0, 0);
        // With ru3 cut down to one manpower and no guns or tanks, the seeded bombing destroys it.
        Random.InitState(1);

        string text = Do<BombardementAerien>();

        // An empty operation string marks ru3 as gone from every operation, yet the result text
        // below must still be produced.
        Assert.Equal("", ru3.operation);
        Assert.Contains("txtbombardementaerien", text);
    }

    [Fact]
    public void AirSuperiorityContestsTheAxisSkiesForFivePlanesAndACommand()
    {
        // Soviet side, scenario 2. The Axis army 6eSept41 on BatailleKharkhov is the opposing army
        // picked for the sortie.
        Launch("rus", 2);
        var axis = Pick("BatailleKharkhov", "6eSept41");
        var op = Operation("BatailleKharkhov");

        string text = Do<SuperioriteAerienne>();

        // The suffix 1 is the first sortie, which contests the skies.
        // SovietAirSuperiorityIsHeldAsRus shows that a second sortie gives the "Rus2" text.
        Assert.Contains("txtsuperioriteaerienneRus1", text);
        Assert.Equal("contested", op.aerialSuperiority);
        Assert.Contains("contested", Panel.AirSupStatus.text);
        // 3 planes left, 2 commands, and a total of 4 planes. The later test goes from 15 to 5
        // over two sorties, so each sortie costs five planes and this run began with 8 available.
        Assert.Equal((3, 2, 4), (op.GArus.AvionsRusRestants, op.GArus.CommandRus, op.GArus.AvionsRus));
        Assert.NotNull(axis.ListeRapportsVisuels.Last().GetComponent<AARSuperioriteaerienne>());
    }

    [Fact]
    public void InterdictionDestroysSovietTrucksAndLocalSupplyForFivePlanesAndACommand()
    {
        Launch("axe", 1);
        var ru3 = Pick("RouteDeMinsk", "ru3");
        var op = Operation("RouteDeMinsk");
        Random.InitState(1);

        string text = Do<Interdiction>();

        Assert.Contains("txtinterdiction11", text);
        // The Soviet trucks, both the total and those remaining, end at 39, and the local supply
        // cap ends at 3.
        Assert.Equal((39, 39, 3), (op.GArus.CamionsRus, op.GArus.CamionsRusRestants, op.CurrentMaxRavitalLocalRus));
        // Interdiction spends five planes: six down to one.
        Assert.Equal((1, 3), (op.GAaxe.AvionsAxeRestants, op.GAaxe.CommandAxe));
        Assert.NotNull(ru3.ListeRapportsVisuels.Last().GetComponent<AARinterdiction>());
    }

    [Fact]
    public void AirfieldAttackDestroysHalfTheSovietPlanesOnTheFirstTurns()
    {
        Launch("axe", 1);
        var ru3 = Pick("RouteDeMinsk", "ru3");
        var op = Operation("RouteDeMinsk");

        string text = Do<AttaqueAerodromes>();

        // The count 2 is appended to the text. The scenario-1 Theory case gives the Soviets four
        // planes, so halving 4 leaves the 2 asserted next.
        Assert.Contains("txtattaquesaerodromes 2", text);
        Assert.Equal(2, op.GArus.AvionsRus);
        Assert.Equal((1, 3), (op.GAaxe.AvionsAxeRestants, op.GAaxe.CommandAxe));
        // The airfield-raid card shows the loss as the signed string "-2".
        Assert.Equal("-2", ru3.ListeRapportsVisuels.Last().GetComponent<AARattaqueaerodromes>().sturmoviks.text);
    }

    [Fact]
    public void AirReconnaissanceRevealsTheSovietArmyForOnePlaneAndACommand()
    {
        Launch("axe", 1);
        var ru3 = Pick("RouteDeMinsk", "ru3");
        var ga = Operation("RouteDeMinsk").GAaxe;

        string text = Do<ReconnaissanceAerienne>();

        Assert.Contains("txtreco", text);
        // Recon sets reconnu on the target, which is why the button disappears.
        Assert.True(ru3.reconnu);
        Assert.Equal((5, 3), (ga.AvionsAxeRestants, ga.CommandAxe));
        Assert.NotNull(ru3.ListeRapportsVisuels.Last().GetComponent<AARRecoDatas>());
        // Offered returns null once the only target is already known.
        Assert.Null(Offered<ReconnaissanceAerienne>());
    }

    [Fact]
    public void KomsomolsRaiseCohesionAndManpowerOnceForACommand()
    {
        // Soviet side, scenario 1. ru5 on RouteDeKiev is both the actor and the target of the
        // political actions.
        Launch("rus", 1);
        var ru5 = Pick("RouteDeKiev", "ru5");
        var front = Operation("RouteDeKiev").GArus;

        string text = Do<Komsomols>();

        Assert.Contains("txtkomsomols", text);
        // The komsomols flag is set while cohesion rises to 5, and manpower and its maximum rise
        // together to 9. The flag is what stops the offer at the end of the test.
        Assert.Equal((true, 5, 9, 9), (ru5.komsomols, ru5.cohesion, ru5.manpower, ru5.manpowerMax));
        Assert.Equal(3, front.CommandRus);
        // The political actions reuse the entrenchment report card type rather than a card of
        // their own.
        Assert.NotNull(ru5.ListeRapportsVisuels.Last().GetComponent<AARRetranchementDatas>());
        Assert.Null(Offered<Komsomols>());
    }

    [Fact]
    public void NationalPurgeTradesTwoManpowerForCohesionOnceForACommand()
    {
        Launch("rus", 1);
        var ru5 = Pick("RouteDeKiev", "ru5");
        var front = Operation("RouteDeKiev").GArus;

        string text = Do<EpurationNationale>();

        Assert.Contains("txtPurgesNationalistes", text);
        // The purgeNationalites flag is set, cohesion ends at 5 and manpower at 6.
        Assert.Equal((true, 5, 6), (ru5.purgeNationalites, ru5.cohesion, ru5.manpower));
        Assert.Equal(3, front.CommandRus);
        Assert.NotNull(ru5.ListeRapportsVisuels.Last().GetComponent<AARRetranchementDatas>());
        Assert.Null(Offered<EpurationNationale>());
    }

    [Fact]
    public void ShootingTheGeneralCostsCohesionAndAddsBarbarity()
    {
        Launch("rus", 1);
        var ru5 = Pick("RouteDeKiev", "ru5");
        var front = Operation("RouteDeKiev").GArus;
        // The barbarity count is read before the action, so the assertion checks an increase of
        // one and not a fixed value.
        int barbarie = Univers.univers.Barbarie;
        Random.InitState(1);

        string text = Do<FusillerGeneral>();

        Assert.Contains("txtGeneralFusille1", text);
        Assert.Equal(barbarie + 1, Univers.univers.Barbarie);
        // Cohesion ends at 2 and command experience at 0 for seed 1.
        Assert.Equal((2, 0), (ru5.cohesion, ru5.expCommandement));
        Assert.Equal(3, front.CommandRus);
        Assert.NotNull(ru5.ListeRapportsVisuels.Last().GetComponent<AARRetranchementDatas>());
    }

    [Fact]
    public void BlockingDetachmentsAreFormedOnceForACommand()
    {
        // Scenario 2, because the Theory below shows that the turn-0 start of scenario 1 offers no
        // detachments.
        Launch("rus", 2);
        var army = Pick("BatailleKharkhov", "ru6");
        var front = Operation("BatailleKharkhov").GArus;

        string text = Do<BataillonsArrets>();

        Assert.Contains("txtBataillonsArret", text);
        // brigadesArret is the flag that keeps the button from being offered a second time.
        Assert.True(army.brigadesArret);
        Assert.Equal(2, front.CommandRus);
        Assert.NotNull(army.ListeRapportsVisuels.Last().GetComponent<AARRetranchementDatas>());
        Assert.Null(Offered<BataillonsArrets>());
    }

    [Fact]
    public void FinnishSweepClearsPartisansForACommand()
    {
        Launch("axe", 2);
        var op = Operation("LeningradNord");
        op.partisans = true; // raised by the end of a turn
        var fin = Pick("LeningradNord", "1eCorps_Fin");

        string text = Do<Nettoyage>();

        Assert.Contains("txtnettoyagepartisansEnFinlande", text);
        Assert.False(op.partisans);
        // One Axis command is left after the sweep.
        Assert.Equal(1, op.GAaxe.CommandAxe);
        Assert.NotNull(fin.ListeRapportsVisuels.Last().GetComponent<AARRetranchementDatas>());
    }

    [Fact]
    public void RestoringCommunicationsGivesBackOneCohesionForACommand()
    {
        Launch("rus", 1);
        var ru8 = Pick("BalticOffensive1", "ru8");
        var front = Operation("BalticOffensive1").GArus;
        // Before acting, ru8 is offered only the restore button, the case CombatActionTests shows
        // for an army with zero cohesion.
        Assert.Equal(new[] { "BtnRestaurerCommunication" }, GameObject.FindGameObjectsWithTag("IconesToClean").Select(g => g.name.Replace("(Clone)", "")));

        string text = Do<RetablirCommunication>();

        Assert.Contains("textretablircommunications", text);
        // Cohesion goes from zero back to 1.
        Assert.Equal(1, ru8.cohesion);
        Assert.Equal(2, front.CommandRus);
        Assert.NotNull(ru8.ListeRapportsVisuels.Last().GetComponent<AARRetranchementDatas>());
        // With cohesion back, the army's ordinary Soviet actions, such as Komsomols, are offered
        // again.
        Assert.NotNull(Offered<Komsomols>());
    }

    [Fact]
    public void ArtilleryBombardmentTiresASovietArmyAndSpendsAmmunition()
    {
        Launch("axe", 1);
        var pz3 = Pick("RouteDeMinsk", "Pz3");
        var ga = Operation("RouteDeMinsk").GAaxe;
        // The seed fixes which defender is drawn and how much it suffers.
        Random.InitState(1);

        string text = Do<Bombarder>();

        // The artillery card hangs on the firing army Pz3, not on the defender, and its Defenseur
        // names the army that was shelled.
        var card = pz3.ListeRapportsVisuels.Last().GetComponent<AARbombardement>();
        Assert.Contains("txtbombardement", text);
        Assert.Equal(("nkvdouest", 2, 1, 2), (card.Defenseur.nom, card.Defenseur.fatigue, card.Defenseur.manpower, card.Defenseur.cohesion));
        // The bombardment spends ammunition, leaving 1, and one command, leaving 3.
        Assert.Equal((1, 3), (pz3.ravitaillementMunitions, ga.CommandAxe));
    }

    [Fact]
    public void ArmyLogListsOneReportButtonPerAction()
    {
        Launch("rus", 1);
        Pick("RouteDeKiev", "ru5");
        Do<Komsomols>();
        // The panel title after the Komsomols action is what the log's single report button must
        // carry.
        string titre = Panel.Titre.text;
        // Picking the army again re-shows its action buttons for the log.
        Pick("RouteDeKiev", "ru5");

        Do<JournalMarche>();

        // Every IconesToClean object now listed is a report button. Single fails unless exactly
        // one action was logged.
        var reports = GameObject.FindGameObjectsWithTag("IconesToClean").Select(g => g.GetComponent<ShowAAR>()).ToList();
        Assert.Equal(titre, Assert.Single(reports).BtnLabel.text);
    }

    [Fact]
    public void ActionsWikiButtonOpensTheActionsWiki()
    {
        Launch("axe", 1);
        Pick("RouteDeMinsk", "Pz3");

        // Clicked directly and not through Do, since opening the wiki leaves no result text to
        // read.
        Host.Click(Offered<OpenWiki>());

        Assert.True(NavigationManager.manager.PanelWikiActions.activeInHierarchy);
    }

    /// <summary>
    /// Only these button names are compared. Other buttons an army may show, such as the reserve or
    /// supply buttons, are filtered out.
    /// </summary>
    static readonly string[] Mine = { "BtnBombAerien", "BtnAerialSuperiority", "BtnInterdiction", "BtnAttaqueAerodromes", "BtnRecoAerien",
        "BtnKomsomolets", "BtnEpurationNationale", "BtnFusillerGeneral", "BtnBatArret", "BtnNettoyage", "BtnRestaurerCommunication",
        "BtnBombarder", "BtnJournal", "BtnWikiActions" };

    [Theory]
    [InlineData("axe", 1, "AcrossThePrut", "ru18", "BtnBombAerien BtnRecoAerien")] // two planes: no interdiction nor airfield raid
    [InlineData("axe", 2, "RoutedeViazma", "ru22", "BtnBombAerien BtnRecoAerien BtnInterdiction")] // airfields only on the first turns
    [InlineData("rus", 1, "RouteDeMinsk", "Pz3", "BtnBombAerien")] // four Soviet planes, Axis skies: no recon
    [InlineData("rus", 1, "RouteDeKiev", "Pz1", "BtnBombAerien BtnAerialSuperiority BtnInterdiction")] // never airfields for the Soviets
    [InlineData("axe", 1, "RouteDeMinsk", "Pz3", "BtnBombarder")] // no air strike on one's own, no Soviet politics
    [InlineData("rus", 1, "RouteDeKiev", "mech22", "BtnBombarder BtnFusillerGeneral BtnKomsomolets")] // two manpower: no purge; turn 0: no detachments
    [InlineData("rus", 2, "RoutedeViazma", "ru33", "BtnFusillerGeneral BtnBatArret BtnKomsomolets BtnEpurationNationale")] // in reserve: no guns
    [InlineData("axe", 3, "TikhvineSvir", "1ecorpsSept41", "BtnNettoyage")] // a small army in reserve sweeps
    public void EachActionIsOfferedOnlyWhenItsRuleHolds(string side, int scenario, string operation, string army, string expected)
    {
        Launch(side, scenario);
        Pick(operation, army);

        // Assert.Equal compares the sequence in order, so each expected string lists the buttons
        // in the order the scene returns them, with BtnWikiActions last.
        var offered = GameObject.FindGameObjectsWithTag("IconesToClean").Select(g => g.name.Replace("(Clone)", "")).Where(Mine.Contains);
        Assert.Equal((expected + " BtnWikiActions").Split(' '), offered);
    }

    // The Soviet air superiority is stored as "rus", the name its readers look for.
    [Fact]
    public void SovietAirSuperiorityIsHeldAsRusAndThenNoLongerOffered()
    {
        Launch("rus", 2);
        var op = Operation("BatailleKharkhov");
        // Two sorties of five leave 5 of the 15 planes.
        op.GArus.AvionsRus = op.GArus.AvionsRusRestants = 15; // planes enough for two sorties and one more
        Pick("BatailleKharkhov", "6eSept41");
        Do<SuperioriteAerienne>();

        string text = Do<SuperioriteAerienne>();

        // The second sortie gives the "Rus2" text and moves the skies from contested to "rus".
        Assert.Contains("txtsuperioriteaerienneRus2", text);
        Assert.Equal("rus", op.aerialSuperiority);
        // The status label ends with the stored value, so a different spelling would show here.
        Assert.EndsWith(" rus", Panel.AirSupStatus.text);
        Assert.Equal(5, op.GArus.AvionsRusRestants);
        // Once the skies are held, superiority is no longer offered, while interdiction still is.
        Assert.Null(Offered<SuperioriteAerienne>());
        Assert.NotNull(Offered<Interdiction>());
    }

    [Fact]
    public void SovietAirSuperiorityStopsAxisAirSupplyReconAndAirfieldRaidsAndShieldsSovietArmies()
    {
        Launch("axe", 1);
        var op = Operation("RouteDeMinsk");
        op.aerialSuperiority = "rus"; // the Soviets hold the skies, as their superiority action leaves them
        GameObject.Find("Pz3").GetComponent<ArmyStats>().ravitaillementMunitions = 1; // short of shells: air supply wanted
        Pick("RouteDeMinsk", "Pz3");
        // The shortage of shells above is the case where air supply would otherwise be offered, so
        // its absence is due to the Soviet skies.
        Assert.Null(Offered<RavitaillementAerien>());
        var ru3 = Pick("RouteDeMinsk", "ru3");
        Assert.Null(Offered<ReconnaissanceAerienne>());
        Assert.Null(Offered<AttaqueAerodromes>());
        // The plane total is read before the raid to measure the single loss asserted below.
        int avions = op.GAaxe.AvionsAxe;
        Random.InitState(1);

        string text = Do<BombardementAerien>();

        // Under Soviet skies the bombing gives the "2" text and leaves ru3 at 8 manpower and
        // unpinned, against 7 and pinned in the first test with the same seed.
        Assert.Contains("txtbombardementaerien2", text);
        Assert.Equal((8, 1, false), (ru3.manpower, ru3.camions, ru3.pinned));
        // One Axis plane is lost from the total, not only from those remaining.
        Assert.Equal(avions - 1, op.GAaxe.AvionsAxe);
        // An Axis superiority sortie brings "rus" skies back to contested.
        Assert.Contains("txtsuperioriteaerienneAxe1", Do<SuperioriteAerienne>());
        Assert.Equal("contested", op.aerialSuperiority);
    }

    // Launch_axe / Launch_rus -> scenario -> Launch, every event answered with its first choice.
    static void Launch(string side, int scenario)
    {
        // The menu button is found by the name "Launch_" followed by the side.
        Host.Click(GameObject.Find("Launch_" + side));
        var selection = SelectionsManager.setup;
        // Scenario 1 to 3 map to indexes 0 to 2. Any other number throws IndexOutOfRangeException.
        Host.Click(new[] { selection.Scenario1, selection.Scenario2, selection.Scenario3 }[scenario - 1]);
        Host.Click(selection.Launch);
        Host.Frame();
        // At most 20 passes of two seconds each, so a fade that never closes ends the loop instead
        // of hanging the test.
        for (int i = 0; i < 20 && NextTurn.nexturn.PanelFondu.activeInHierarchy; i++)
        {
            // Only when the event's first button is shown is it clicked, so every pending event
            // takes its first choice.
            if (EventsManager.manager.BtnA.gameObject.activeInHierarchy) Host.Click(EventsManager.manager.BtnA);
            Host.RunSeconds(2);
        }
    }

    // The operation opened from the map, then the army's button clicked.
    static ArmyStats Pick(string operation, string army)
    {
        // The operation is opened by sending OnMouseDown to its map object, as a click on the map
        // would.
        Host.Mouse(GameObject.Find(operation), "OnMouseDown");
        // First throws if no army button with that name is on screen, so a wrong army name fails
        // here.
        var button = GameObject.FindGameObjectsWithTag("IconesArmees").Select(b => b.GetComponent<BtnArmy>()).First(b => b.statsArmee.nom == army);
        Host.Click(button.ThisButton);
        return button.statsArmee;
    }

    /// <summary>
    /// Returns null when no button carries T. The "not offered" assertions rely on this.
    /// </summary>
    static GameObject Offered<T>() where T : Component =>
        GameObject.FindGameObjectsWithTag("IconesToClean").FirstOrDefault(g => g.GetComponent<T>() != null);

    static string Do<T>() where T : Component
    {
        var button = Offered<T>();
        // Fails the test early if the action is not offered, rather than clicking nothing.
        Assert.NotNull(button);
        Host.Click(button);
        // Half a second lets the action resolve before its text is read. It also clears the
        // 0.4-second lockout that CombatActionTests shows for back-to-back clicks.
        Host.RunSeconds(0.5f);
        return Panel.ResultatActions.text;
    }

}
