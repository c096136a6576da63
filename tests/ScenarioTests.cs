/*
 * Launches every scenario for the Axis, the Soviet side and hot seat, and checks the map, the
 * turn, one army's operation, GANord's Axis trucks and the first event. Other tests walk through
 * the hot seat balance choice and hand-over, and page through the tutorial, including a reset when
 * the operation is closed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScenarioTests : GameTest
{

    /// <summary>
    /// Row order: scenario, side, first event key, starting turn, an army and the operation it must
    /// hold, and GANord's CamionsAxe. Scenario 5 repeats scenario 1's values.
    /// </summary>
    [Theory]
    [InlineData(1, "axe", "BARBAROSSA", 0, "Pz3", "RouteDeMinsk", 45)]
    [InlineData(1, "rus", "CESTLAGUERRE", 0, "Pz3", "RouteDeMinsk", 120)]
    [InlineData(1, "hotseat", "BARBAROSSA", 0, "Pz3", "RouteDeMinsk", 180)]
    [InlineData(2, "axe", "TYPHOONAXE", 14, "Pz3Sept41", "RoutedeViazma", 45)]
    [InlineData(2, "rus", "TYPHONURSS", 14, "Pz3Sept41", "RoutedeViazma", 120)]
    [InlineData(2, "hotseat", "TYPHOONAXE", 14, "Pz3Sept41", "RoutedeViazma", 180)]
    [InlineData(3, "axe", "CONTREOFFENSIVEMOSCOUAXE", 24, "16e", "ContreOffensiveDemiansk", 38)]
    [InlineData(3, "rus", "CONTREOFFENSIVEMOSCOURUS", 24, "16e", "ContreOffensiveDemiansk", 100)]
    [InlineData(3, "hotseat", "CONTREOFFENSIVEMOSCOUAXE", 24, "16e", "ContreOffensiveDemiansk", 150)]
    [InlineData(4, "axe", "WINTEROFFENSIVEAXE", 24, "16e", "ContreOffensiveDemiansk", 38)]
    [InlineData(4, "rus", "WINTEROFFENSIVERUS", 24, "16e", "ContreOffensiveDemiansk", 100)]
    [InlineData(4, "hotseat", "WINTEROFFENSIVEAXEHOTSEAT", 24, "16e", "ContreOffensiveDemiansk", 150)]
    [InlineData(5, "axe", "BARBAROSSA", 0, "Pz3", "RouteDeMinsk", 45)]
    [InlineData(5, "rus", "CESTLAGUERRE", 0, "Pz3", "RouteDeMinsk", 120)]
    [InlineData(5, "hotseat", "BARBAROSSA", 0, "Pz3", "RouteDeMinsk", 180)]
    public void LaunchingAScenarioShowsTheMapWithItsArmiesTheChosenDifficultyAndTheFirstEvent(int scenario, string side, string firstEvent, int turn, string army, string operation, int trucksNorth)
    {
        // Scenario 5 is run with the "MaxScoreBrbarossa" preference set to 11 before a Restart, so
        // the restarted menu starts with it.
        if (scenario == 5) { PlayerPrefs.SetInt("MaxScoreBrbarossa", 11); Restart(); }
        var selection = SelectionsManager.setup;
        Host.Click(Find("Launch_" + side));
        // The array is indexed by scenario - 1, so 3 picks Scenario3.
        Host.Click(new[] { selection.Scenario1, selection.Scenario2, selection.Scenario3, selection.Scenario4, selection.Scenario5 }[scenario - 1]);
        // Solo: hard (the Axis gets 3/4 of its trucks, the Soviet player faces twice as many); hot seat: heavily pro-Axis (three times).
        Host.Click(side == "hotseat" ? selection.BalanceProAxeHeavy : selection.SetHard);
        Host.Click(selection.Launch);

        Assert.Null(Find("PanelChoix"));
        Assert.Equal("Map", NavigationManager.manager.ActiveView);
        Assert.Equal(turn, Univers.univers.turnNumber);
        Assert.Equal(operation, Find(army).GetComponent<ArmyStats>().operation);
        Assert.NotNull(Find(operation));
        // The rows fit one base per scenario: 60 gives 45, 120 and 180, and 50 gives 100, 150 and
        // 37.5, asserted as 38.
        Assert.Equal(trucksNorth, OperationEventManager.manager.GANord.CamionsAxe);
        Assert.True(EventsManager.manager.PanelIntertour.activeInHierarchy);
        Assert.Equal(Text(firstEvent), EventsManager.manager.Titre.text);
        // The Axis hand-over is up only in hot seat rows.
        Assert.Equal(side == "hotseat", NextTurn.nexturn.HotseatAxe.activeInHierarchy);
    }

    [Fact]
    public void HotSeatOpensTheBalanceChoiceAndTheAxisHandOverWhoseGoStartsTheAxisHalfTurn()
    {
        var selection = SelectionsManager.setup;
        Host.Click(Find("Launch_hotseat"));

        // Hot seat shows balance buttons instead of difficulty ones, sets HotSeat and the Axis
        // side, and puts up the Axis hand-over before launch.
        Assert.NotNull(Find("PanelChoix"));
        Assert.Equal(Text("selectbalance"), selection.txtselectdifficulte.text);
        Assert.True(selection.BalanceNeutral.gameObject.activeInHierarchy && selection.BalanceProSovietHeavy.gameObject.activeInHierarchy);
        Assert.False(selection.SetNormal.gameObject.activeInHierarchy);
        Assert.True(Univers.univers.HotSeat);
        Assert.Equal("axe", Univers.univers.campJoueur);
        Assert.True(NextTurn.nexturn.HotseatAxe.activeInHierarchy);

        Host.Click(selection.Launch);
        Host.Click(NextTurn.nexturn.HotseatAxe.GetComponent<HotseatAxe>().BtnGo);
        Host.RunSeconds(2);
        Assert.False(NextTurn.nexturn.HotseatAxe.activeInHierarchy);
        Assert.Equal(Text("BARBAROSSA"), EventsManager.manager.Titre.text);
        // The Soviet events are queued in this exact order.
        Assert.Equal(new[] { "CESTLAGUERRE", "AVIATIONDETRUITE", "DIRECTVENUMERO2" }, EventsManager.manager.ListEventsRus);
    }

    [Fact]
    public void TutorialStepsFromOpeningAnOperationThroughThirtyPagesToItsEnd()
    {
        var tuto = TutoManager.tuto;
        Host.Click(Find("Launch_tutoriel"));
        Assert.Equal(Text("QUICKTUTO"), EventsManager.manager.Titre.text);
        Assert.True(tuto.PanelTuto.activeInHierarchy);
        Assert.Equal(Text("Tuto0"), tuto.description.text);
        Assert.False(tuto.BtnTutoRight.gameObject.activeInHierarchy);

        Host.Click(EventsManager.manager.BtnA);
        // Opening an operation moves the tutorial from page 0 to page 1.
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseDown");
        Assert.Equal(Text("Tuto1"), tuto.description.text);
        Assert.False(tuto.BtnTutoLeft.gameObject.activeInHierarchy);
        // Twenty-nine Right clicks go from page 1 to page 30.
        for (int page = 2; page <= 30; page++) Host.Click(tuto.BtnTutoRight);
        Assert.Equal(Text("Tuto30"), tuto.description.text);
        // By page 30 the operation panel is gone.
        Assert.Null(Find("PanelOperation"));
        Host.Click(tuto.BtnTutoLeft);
        Assert.Equal(Text("Tuto29"), tuto.description.text);

        // From page 29, one Right returns to page 30 and the next ends the tutorial, hiding its
        // panel and clearing Tutoriel.
        Host.Click(tuto.BtnTutoRight);
        Host.Click(tuto.BtnTutoRight);
        Assert.False(tuto.PanelTuto.activeInHierarchy);
        Assert.False(Univers.univers.Tutoriel);
    }

    [Fact]
    public void ClosingTheOperationMidTutorialTakesTheTutorialBackToItsFirstStep()
    {
        var tuto = TutoManager.tuto;
        Host.Click(Find("Launch_tutoriel"));
        Host.Click(EventsManager.manager.BtnA);
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseDown");
        Host.Click(tuto.BtnTutoRight);
        // Cancel on page 2 sends the tutorial back to page 0. Opening the operation again resumes
        // at page 1.
        Host.Click(NavigationManager.manager.Cancel);

        Assert.Null(Find("PanelOperation"));
        Assert.Equal(Text("Tuto0"), tuto.description.text);
        Assert.False(tuto.BtnTutoRight.gameObject.activeInHierarchy);
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseDown");
        Assert.Equal(Text("Tuto1"), tuto.description.text);
    }
}
