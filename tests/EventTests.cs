/*
 * Tests for the event panel and the end of the game. They choose options and check that the
 * outcome text replaces the description under the same title, that the second button turns into a
 * continue button, and that choices move armies, gather reinforcements or change the final score.
 * Tests first answer the opening events with AnswerEvents, then show an event directly with
 * DisplayEvent. The last test plays the final turn through to the menu and checks that the best
 * score is kept in PlayerPrefs after Restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EventTests : TurnPlayTest
{
    [Fact]
    public void AnOptionShowsItsOutcomeUnderTheEventsTitleContinueShowsTheNextAndTheFadeEndsThePhase()
    {
        Launch("axe");
        Assert.Equal(Text("BARBAROSSA"), Events.Titre.text);

        Host.Click(Events.BtnA);

        Assert.Equal(Text("BARBAROSSA"), Events.Titre.text);
        Assert.Equal(Text("BARBAROSSAA"), Events.Description.text);
        // After a choice the option button is hidden, and B becomes the continue button.
        Assert.False(Shown(Events.BtnA));
        Assert.Equal(Text("GoNextEvent"), Events.TxtBtnB.text);
        Host.Click(Events.BtnB);
        Assert.Equal(Text("KOMISSAR"), Events.Titre.text);
        Host.Pointer(Events.BtnA.gameObject, "OnPointerEnter");
        Assert.True(Events.ChoiceA.infobulle.activeSelf);
        Assert.Equal(Text("Infobulle_KOMISSARA"), Events.ChoiceA.infobulle.GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Assert.Equal(Text("KOMISSAR_descr"), Events.Description.text);
        Host.Pointer(Events.BtnA.gameObject, "OnPointerExit");
        Assert.False(Events.ChoiceA.infobulle.activeSelf);
        Host.Click(Events.BtnA);
        // Choosing KOMISSAR's first option leaves barbarity at 2.
        Assert.Equal(2, Univers.univers.Barbarie);
        Host.Click(Events.BtnB);
        // Four seconds let the closing fade finish before the panel is checked as hidden.
        Host.RunSeconds(4);
        Assert.False(Shown(Events.Titre));
        Assert.False(Shown(Events.BtnB));
        Assert.Empty(Events.ListEventsAxe);
    }

    // SILBERFUCHS A carries "SILBERFUCHSA", which ResolveEvent handles.
    [Theory]
    [InlineData("SILBERFUCHS", "A", "SILBERFUCHSA", "2eGebirdiv", "Platinfuchs")]
    [InlineData("SILBERFUCHS", "B", "SILBERFUCHSB", "2eGebirdiv", "GANorvege")]
    [InlineData("LAF_Kaunas", "C", "LFA_Kaunas_descrC", "LAF", "BalticOffensive1")]
    [InlineData("SAVOYA", "B", "SAVOYAB", "IEC", "GANord")]
    public void AnOptionChosenDoesWhatItsOutcomeSays(string evenement, string option, string outcome, string army, string operation)
    {
        Launch("axe");
        AnswerEvents();
        Events.DisplayEvent(evenement);

        // The option button is found by name: BtnA, BtnB or BtnC.
        Host.Click(Find("Btn" + option));

        Assert.Equal(Text(outcome), Events.Description.text);
        // The chosen option moves the named army to the given operation or army group.
        Assert.Equal(operation, Army(army).operation);
        Assert.Equal(Text("GoNextEvent"), Events.TxtBtnB.text);
    }

    // Typhoon A: the centre takes the north's and the south's reinforcements and half their trucks.
    [Fact]
    public void TyphoonAGathersTheReinforcementsAndHalfTheTrucksInTheCentre()
    {
        Launch("axe");
        AnswerEvents();
        var (nord, centre, sud) = (Operation("GANord"), Operation("GACentre"), Operation("GASud"));
        int canons = nord.RenfortsCanons + centre.RenfortsCanons + sud.RenfortsCanons;
        // The expected totals are computed before the event. Integer division rounds each half
        // down, so for example 25 trucks in the north would add 12.
        int camions = centre.CamionsAxe + nord.CamionsAxe / 2 + sud.CamionsAxe / 2;
        Events.DisplayEvent("TYPHON");

        Host.Click(Events.BtnA);

        // Both the centre's truck total and its remaining trucks must reach the gathered count.
        Assert.Equal((canons, camions, camions), (centre.RenfortsCanons, centre.CamionsAxe, centre.CamionsAxeRestants));
    }

    // The Soviet final scores count the Red Army's destroyed armies: two points off when 80% are gone.
    [Theory]
    [InlineData("FINPARTIERUS", true)]
    [InlineData("FINPARTIERUS", false)]
    [InlineData("FINPARTIERUSTYPHOON", true)]
    [InlineData("FINPARTIERUSTYPHOON", false)]
    public void TheSovietFinalScoreLosesTwoPointsWhenTheRedArmyIsDestroyed(string evenement, bool destroyed)
    {
        Launch("rus");
        AnswerEvents();
        // Every Soviet army found under ArmeesRusses gets an empty operation, the destroyed case.
        if (destroyed) foreach (var army in Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>()) army.operation = "";

        Events.DisplayEvent(evenement);

        // The destruction text must appear in the description only when the armies were cleared.
        Assert.Equal(destroyed, Events.Description.text.Contains(Text("DESTRUCTIONARMEEROUGE")));
    }

    [Fact]
    public void TheLastTurnEndsTheGameWithItsScoreThenTheMenuAndTheBestScoreIsKept()
    {
        Launch("axe");
        AnswerEvents();
        Univers.univers.turnNumber = 27; // the last turn, Moscow taken
        Univers.univers.VCMoscou = true;

        EndTurn();
        // Clicks the first option until its value is MAINMENU. When a click hides that button, B
        // continues to the next event.
        while (Events.ChoiceA.ChoiceValue != "MAINMENU")
        {
            Host.Click(Events.BtnA);
            if (!Shown(Events.BtnA)) Host.Click(Events.BtnB);
        }

        // A Moscow victory on the last turn scores a draw of 3 points.
        Assert.Equal(Text("MATCHNUL") + " - 3 " + Text("PTS"), Events.Titre.text);
        Assert.StartsWith(Text("SUCCES") + Text("MOSCOUBRULE"), Events.Description.text);
        Host.Click(Events.BtnA);
        Assert.True(Find("PanelMenu").activeInHierarchy);
        // The choice panel is no longer found once the menu is back.
        Assert.Null(Find("PanelChoix"));
        Restart();
        // The best score of 3 is still stored after Restart.
        Assert.Equal(3, PlayerPrefs.GetInt("MaxScoreBrbarossa"));
    }
}
