/*
 * Tests of the turn cycle: a solo end of turn, the hot-seat hand-over, an operation stage raising
 * its event, the AI playing either side, the end-of-turn processing and victory flags.
 * TurnPlayTest holds the gestures: Launch seeds Random and starts a scenario, AnswerEvents clicks
 * through every event shown, and EndTurn presses the next-turn button. Tests set state directly
 * between AnswerEvents and EndTurn, such as a turn number, fuel, an encirclement or reserves, to
 * force the case they check. Because Launch always seeds Random with 1, the expected event titles
 * stay the same across runs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// A game played from the main menu: a side, Barbarossa launched, its events answered, turns ended.
public abstract class TurnPlayTest : GameTest
{
    protected static EventsManager Events => EventsManager.manager;
    protected static NextTurn Turn => NextTurn.nexturn;
    protected static bool Shown(Component c) => c.gameObject.activeInHierarchy;

    protected void Launch(string choix, int scenario = 1)
    {
        // Seeding before the launch fixes which events are drawn and what the AI does.
        Random.InitState(1);
        Host.Click(Find("Launch_" + choix));
        // The scenario button is read by field name, "Scenario" plus the number; a number with no
        // such field gives null from GetField, and GetValue then throws.
        Host.Click((UnityEngine.UI.Button)typeof(SelectionsManager).GetField("Scenario" + scenario).GetValue(SelectionsManager.setup));
        Host.Click(SelectionsManager.setup.Launch);
    }

    // Each event shown: option A, then continue; then the fade-out ends the event phase. Gives the titles read.
    protected List<string> AnswerEvents()
    {
        var titles = new List<string>();
        while (Shown(Events.BtnA))
        {
            titles.Add(Events.Titre.text);
            Host.Click(Events.BtnA);
            // When option A hides its own button and shows B, B is the continue button and is
            // clicked to close the event.
            if (!Shown(Events.BtnA) && Shown(Events.BtnB)) Host.Click(Events.BtnB);
        }
        // Four seconds let the fade-out finish and end the event phase.
        Host.RunSeconds(4);
        return titles;
    }

    protected void EndTurn()
    {
        // The button reacts to OnPointerDown, so the press is sent as that pointer event.
        Host.Pointer(Turn.BtnNextturn.gameObject, "OnPointerDown");
        Host.RunSeconds(1);
    }
}

public class TurnTests : TurnPlayTest
{
    [Fact]
    public void EndingTheTurnSoloAdvancesTheDateShowsItsEventsAndTheSovietAIPlays()
    {
        Launch("axe");
        AnswerEvents();
        Operation("GANord").CommandAxe = 0; // spent

        EndTurn();

        // Turn 0 becomes 1, and the map shows the date at index 1.
        Assert.Equal(1, Univers.univers.turnNumber);
        Assert.Equal(Univers.univers.ListeDate[1], Turn.DateMap.text);
        Assert.NotEmpty(Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>().SelectMany(a => a.ListeTitresActions));
        // Ending the turn restores GANord's command to its base value from 0.
        Assert.Equal(Operation("GANord").BaseCommandAxe, Operation("GANord").CommandAxe);
        Assert.Equal(new[] { "309", "FINLANDEENGUERRE", "SILBERFUCHS" }.Select(Text), AnswerEvents());
        // The fade panel is hidden again and its image fully transparent.
        Assert.False(Turn.PanelFondu.activeSelf);
        Assert.Equal(0, Turn.PanelFonduImage.color.a);
        Assert.Empty(Events.ListEventsAxe);
    }

    [Fact]
    public void EndingTheTurnInHotSeatHandsTheGameToTheOtherSideWhoseGoStartsItsHalfTurn()
    {
        Launch("hotseat");
        Host.Click(Turn.HotseatAxe.GetComponent<HotseatAxe>().BtnGo);
        AnswerEvents();

        EndTurn();

        // Ending the Axis half turn hands play to the Soviets without advancing the turn; only the
        // Soviet end moves it to the next date and back to the Axis hand-over.
        Assert.Equal("rus", Univers.univers.campJoueur);
        Assert.Equal(0, Univers.univers.turnNumber);
        Assert.True(Turn.HotseatRus.activeSelf);
        var go = Turn.HotseatRus.GetComponent<HotseatRus>().BtnGo;
        Host.Click(go);
        // The Go button hides itself once pressed.
        Assert.False(Shown(go));
        Assert.Equal(new[] { "CESTLAGUERRE", "AVIATIONDETRUITE", "DIRECTVENUMERO2" }.Select(Text), AnswerEvents());
        EndTurn();
        Assert.Equal("axe", Univers.univers.campJoueur);
        Assert.Equal(Univers.univers.ListeDate[1], Turn.DateMap.text);
        Assert.True(Turn.HotseatAxe.activeSelf);
    }

    [Fact]
    public void AnOperationReachingItsNextStageRaisesItsEventShownAtTheEndOfTheTurn()
    {
        Launch("axe");
        AnswerEvents();
        Random.InitState(2); // a blitz that takes the offensive to its first stage
        Host.Mouse(Find("BalticOffensive1"), "OnMouseDown");
        // The army button is matched through its ArmyStats' name, Pz4.
        Host.Click(GameObject.FindGameObjectsWithTag("IconesArmees").First(b => b.GetComponent<BtnArmy>().statsArmee.nom == "Pz4"));

        Host.Click(GameObject.FindGameObjectsWithTag("IconesToClean").First(a => a.GetComponent<Blitz>() != null));

        // The stage is reached at once by the Blitz, while its event is only shown among those of
        // the next turn.
        Assert.Equal(1, Operation("BalticOffensive1").CurrentEtap);
        EndTurn();
        Assert.Equal(Text("LFA_Kaunas"), AnswerEvents().First());
    }

    [Fact]
    public void AsTheSovietsTheAxisAIPlaysItsOperationsAndLeavesItsReports()
    {
        Launch("rus");
        AnswerEvents();

        EndTurn();

        Assert.NotEmpty(Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>().SelectMany(a => a.ListeTitresActions));
        Assert.Equal(new[] { "PAVLOV", "FINLANDEENGUERRERUS" }.Select(Text), AnswerEvents());
    }

    // The end of the turn: the weather of the new date, supply, reinforcements, and the encircled armies surrender.
    [Fact]
    public void TheEndOfTheTurnDrawsTheWeatherSuppliesReinforcesAndTheEncircledSurrender()
    {
        Launch("axe");
        AnswerEvents();
        Univers.univers.turnNumber = 2; // the turn before the northern rains and the first reinforcements
        // Empty fuel, an encircled 9e at cohesion 1 and armies put in reserve set up resupply,
        // surrender and the rule on reserves.
        Army("Pz3").ravitaillementEssence = 0;
        Army("9e").kessel = true;
        Army("9e").cohesion = 1;
        var arctique = Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>().Where(a => a.operation == "Platinfuchs").ToList();
        arctique.ForEach(a => a.reserve = true); // none at the front there: its reserves go up, and only its own
        Army("6e").reserve = true;
        // The Soviet reinforcement manpower summed before the turn ends, to show that it grows.
        int renfortsRus = Turn.FrontList.GetComponentsInChildren<OperationStats>().Sum(f => f.RenfortsManpower);

        EndTurn();

        Assert.True(Operation("BalticOffensive1").pluie);
        Assert.True(Operation("BalticOffensive1").iconePluie.activeSelf);
        Assert.False(Operation("RouteDeMinsk").iconePluie.activeSelf);
        Assert.True(Army("Pz3").ravitaillementEssence > 0);
        // 2e and Gol arrive as reinforcements in GACentre and FRONTNordOuest.
        Assert.Equal("GACentre", Army("2e").operation);
        Assert.Equal("FRONTNordOuest", Army("Gol").operation);
        // The encircled 9e surrenders: it leaves its operation and its manpower falls to 0.
        Assert.Equal("", Army("9e").operation);
        Assert.Equal(0, Army("9e").manpower);
        Assert.All(arctique, a => Assert.False(a.reserve));
        // 6e, in reserve outside Platinfuchs, stays in reserve.
        Assert.True(Army("6e").reserve);
        Assert.True(Turn.FrontList.GetComponentsInChildren<OperationStats>().Sum(f => f.RenfortsManpower) > renfortsRus);
    }

    [Theory]
    [InlineData("PrisedeKiev", "VCKiev")]
    [InlineData("SiegeLeningrad", "VCLeningrad")]
    [InlineData("BatailledeMoscou", "VCMoscou")]
    [InlineData("Platinfuchs", "VCMourmansk")]
    public void AnOperationTakenAt100PercentRaisesItsVictoryFlag(string nom, string flag)
    {
        Launch("axe");
        AnswerEvents();
        // Inactive operations are included, as some of these may not be shown yet.
        var operation = Turn.OperationList.GetComponentsInChildren<OperationStats>(true).First(o => o.nom == nom);
        operation.progression = 100;

        // The stage check is called directly with 90 and 100 for an operation already at 100,
        // without any action played.
        Army("Pz3").checkEtapOperation(90, 100, Army("Pz3"), operation);

        // The flag named by the case is read by reflection, and the count of Axis victory
        // operations becomes 1.
        Assert.True((bool)typeof(Univers).GetField(flag).GetValue(Univers.univers));
        Assert.Equal(1, Univers.univers.VCOpeFiniesAxe);
    }

    [Fact]
    public void ASideBranchOpenedWhenAnOperationIsTakenShowsItsOwnType()
    {
        Launch("axe");
        AnswerEvents();
        var baltique = Operation("BalticOffensive1");
        var estonie = Turn.OperationList.GetComponentsInChildren<OperationStats>(true).First(o => o.nom == "CampagneEstonie41");
        // The branch is given the type "percee" and all four of its type lines hidden, so that
        // only the line that taking the operation turns on is active afterwards.
        estonie.type = "percee";
        foreach (var ligne in new[] { estonie.Front, estonie.Assaut, estonie.Percee, estonie.Kessel }) ligne.SetActive(false);
        baltique.progression = 100;

        Army("Pz4").checkEtapOperation(90, 100, Army("Pz4"), baltique);

        // Taking the Baltic offensive opens the Estonian branch with its breakthrough line and not
        // its encirclement line.
        Assert.True(estonie.gameObject.activeSelf);
        Assert.True(estonie.Percee.activeSelf);
        Assert.False(estonie.Kessel.activeSelf);
    }
}
