/*
 * Drives each supply and move action through the game's own screens, as a player would. Play
 * launches a scenario from the menu and answers the opening events. Situation writes field values
 * straight onto named armies and operations. Pick or Offered opens an operation on the map and
 * selects an army, so that its action buttons appear. The facts click one button, then read the
 * panel's result text, the changed fields of the army and its HQ, and the one report card the
 * action made. The theories only check which button names Pick returns, so an action's
 * availability is tested apart from its effects.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The supply and move actions: a scenario launched from the menu, an operation opened on the map, an army
// picked, the action's button clicked -> its script's Do -> the Resolve method of ArmyStats.
public class LogisticsActionTests : GameTest
{
    static OperationPanelConfiguration Panel => OperationPanelConfiguration.manager;
    /// <summary>
    /// Result is the text the panel shows after a click; the facts compare its start, its end or
    /// all of it with the displayed text of a key.
    /// </summary>
    static string Result => Panel.ResultatActions.text;

    // Launch_axe / Launch_rus -> the scenario -> Launch, then the opening events answered.
    static void Play(string camp, int scenario = 1)
    {
        // The Scenario button is found by reflection, so scenario must name a public ScenarioN
        // field of SelectionsManager, else GetField gives null and the call fails.
        Host.Click(Find("Launch_" + camp));
        var selection = SelectionsManager.setup;
        Host.Click((Button)typeof(SelectionsManager).GetField("Scenario" + scenario).GetValue(selection));
        Host.Click(selection.Launch);
        // One frame after Launch lets the launched board settle before the loop looks at BtnA.
        Host.Frame();
        // Answers at most ten events, each with option A and two seconds of play for the next one
        // to show; the loop ends as soon as BtnA is inactive, so a scenario with no opening event
        // clicks nothing here.
        for (int i = 0; i < 10 && EventsManager.manager.BtnA.gameObject.activeInHierarchy; i++)
        {
            Host.Click(EventsManager.manager.BtnA);
            Host.RunSeconds(2);
        }
    }

    // Opens the operation from the map and picks the army: the names of the action buttons offered.
    static string[] Pick(string operation, string army)
    {
        // OnMouseDown on the operation opens its panel; Single then fails unless exactly one shown
        // army button carries that nom, so the army must be at this operation.
        Host.Mouse(Find(operation), "OnMouseDown");
        Host.Click(GameObject.FindGameObjectsWithTag("IconesArmees").Select(b => b.GetComponent<BtnArmy>()).Single(b => b.nom == army).ThisButton);
        // The action buttons are instantiated prefabs, whose names Unity suffixes with (Clone);
        // stripping it gives names such as BtnReserve that the theory rows look for.
        return GameObject.FindGameObjectsWithTag("IconesToClean").Select(b => b.name.Replace("(Clone)", "")).ToArray();
    }

    /// <summary>
    /// Returns the one offered button that carries script T; Single fails if no button has it, so a
    /// test using Offered also proves the action was offered.
    /// </summary>
    static T Offered<T>(string operation, string army) where T : Component
    {
        Pick(operation, army);
        return GameObject.FindGameObjectsWithTag("IconesToClean").Select(b => b.GetComponent<T>()).Single(s => s != null);
    }

    /// <summary>
    /// Army names shown now; an army that moved away must no longer be among them.
    /// </summary>
    static string[] ArmiesShown() => GameObject.FindGameObjectsWithTag("IconesArmees").Select(b => b.GetComponent<BtnArmy>().nom).ToArray();

    // The report card the action made for the army (its AAR prefab, under the side's report list).
    static T Card<T>(ArmyStats army) where T : Component
    {
        // Single makes each action add exactly one visual report, and the parent check puts it
        // under its side's AAR list: armies of side axe under AARAxeArmies, any other side under
        // AARRusArmies.
        var card = Assert.Single(army.ListeRapportsVisuels);
        Assert.Same(army.side == "axe" ? Panel.AARAxeArmies.transform : Panel.AARRusArmies.transform, card.transform.parent);
        return card.GetComponent<T>();
    }

    // Puts the board in a situation, "object.field=value ..." on the army or the operation of that name.
    static void Situation(string situation)
    {
        // Entries are split on spaces with empties dropped, so the empty situation of a theory row
        // changes nothing.
        foreach (var s in situation.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // "Pz3.ravitaillementEssence=1" splits on both '.' and '=' into Pz3,
            // ravitaillementEssence and 1; a value must hold no dot, equals sign or space, since
            // only the first three parts are read.
            var p = s.Split('.', '=');
            // Among all objects with that name, exactly one must carry an ArmyStats or an
            // OperationStats, tried in that order, or Single throws.
            var c = Host.Objects.Where(g => g.name == p[0]).Select(g => (Component)g.GetComponent<ArmyStats>() ?? g.GetComponent<OperationStats>()).Single(x => x != null);
            var f = c.GetType().GetField(p[1]);
            // The text is converted to the field's type, so "true" becomes a bool and "rus" stays
            // a string; the field must be public, as GetField without flags finds only public
            // ones.
            f.SetValue(c, Convert.ChangeType(p[2], f.FieldType));
        }
    }


    [Fact]
    public void RefitByRailSpendsATrainAndBringsTheArmyBackToStrength()
    {
        Play("axe");
        var army = Army("11e");
        // The army is made two manpower short and GARoum given exactly those two as
        // reinforcements, so the refit brings it back to 8 and empties the pool, as the tuples
        // below check.
        army.manpower -= 2;
        Operation("GARoum").RenfortsManpower = 2;

        Host.Click(Offered<Refit>("AcrossThePrut", "11e"));

        Assert.StartsWith(Text("txtrestauration"), Result);
        // One tuple checks the army and GARoum's trains together, the next the emptied
        // reinforcements and AcrossThePrut's local supply limit.
        Assert.Equal((8, 6, 1), (army.manpower, army.cohesion, Operation("GARoum").CurrentRavitailAxe));
        Assert.Equal((0, 2), (Operation("GARoum").RenfortsManpower, Operation("AcrossThePrut").CurrentMaxRavitalLocalAxe));
        Assert.Equal(1, Operation("GARoum").CommandAxe);
        Assert.NotNull(Card<AARRetranchementDatas>(army));
        Assert.Single(army.ListeTitresActions);
    }

    [Fact]
    public void RefitByTruckWhenTheTrainsAreSpentCostsThreeTimesTheSupply()
    {
        Play("axe");
        var army = Army("11e");
        army.manpower -= 4;
        Operation("GARoum").RenfortsManpower = 4;
        // No trains left at GARoum, so the rail refit gives way to the refit by truck.
        Operation("GARoum").CurrentRavitailAxe = 0;
        // Trace of the trucks: 30, less the 24 shown, the 2 lost in the mud and the 1 replaced,
        // leaves the 3 asserted below.
        Operation("GARoum").CamionsAxeRestants = 30;
        Operation("AcrossThePrut").boue = true; // the mud: a dearer refit (24), a tenth of it lost on the way (2), the truck the army lost replaced (1)

        var refit = Offered<RefitCamion>("AcrossThePrut", "11e");
        Assert.Equal("24", refit.CamionsNecessaires.text);
        Host.Click(refit);

        Assert.StartsWith(Text("txtrestauration"), Result);
        Assert.Equal((8, 6), (army.manpower, army.cohesion));
        Assert.Equal((3, 0, 1), (Operation("GARoum").CamionsAxeRestants, Operation("GARoum").CurrentRavitailAxe, Operation("GARoum").CommandAxe));
        Assert.NotNull(Card<AARRetranchementDatas>(army));
    }

    [Fact]
    public void AmmunitionByTruckFillsTheArmyAndSpendsTheTrucks()
    {
        Play("axe");
        var army = Army("9e");
        army.ravitaillementMunitions = 1;

        var supply = Offered<RavitaillementMunitions>("RouteDeMinsk", "9e");
        Assert.Equal("10", supply.NbreCamions.text);
        Host.Click(supply);

        Assert.StartsWith(Text("txtravitaillementMunitions"), Result);
        // 90 here and 93 in the fuel test are the same fresh pool less the 10 and 7 trucks shown
        // on each button.
        Assert.Equal((2, 90, 3), (army.ravitaillementMunitions, Operation("GACentre").CamionsAxeRestants, Operation("GACentre").CommandAxe));
        // The card's title holds the action's own key, the result text the key prefixed with txt.
        Assert.Contains(Text("ravitaillementMunitions"), Card<AARRetranchementDatas>(army).title.text);
    }

    [Fact]
    public void FuelByTruckFillsThePanzersAndSpendsTheTrucks()
    {
        Play("axe");
        var army = Army("Pz3");
        army.ravitaillementEssence = 1;

        var supply = Offered<RavitaillementEssence>("RouteDeMinsk", "Pz3");
        Assert.Equal("7", supply.NbreCamions.text);
        Host.Click(supply);

        Assert.StartsWith(Text("txtravitaillementEscence"), Result);
        Assert.Equal((2, 93, 3), (army.ravitaillementEssence, Operation("GACentre").CamionsAxeRestants, Operation("GACentre").CommandAxe));
        Assert.Contains(Text("ravitaillementEscence"), Card<AARRetranchementDatas>(army).title.text);
    }

    [Fact]
    public void AirSupplyFlownUnderFriendlySkiesSpendsOnePlanePerSize()
    {
        Play("axe");
        var army = Army("Pz3");
        // Pz3 is short of both fuel and ammunition; one air supply raises each by one.
        army.ravitaillementEssence = 0;
        army.ravitaillementMunitions = 1;

        var supply = Offered<RavitaillementAerien>("RouteDeMinsk", "Pz3");
        Assert.Equal("3", supply.NbreAvions.text);
        Host.Click(supply);

        Assert.Equal(Text("txtravitaillementAerien"), Result);
        Assert.Equal((1, 2), (army.ravitaillementEssence, army.ravitaillementMunitions));
        // AvionsAxe is 6 here against 5 in the contested test, where one plane is shot down; the
        // card's -0 shows that friendly skies lose none.
        Assert.Equal((3, 6, 3), (Operation("GACentre").AvionsAxeRestants, Operation("GACentre").AvionsAxe, Operation("GACentre").CommandAxe));
        Assert.Equal("-0", Card<AARravitaillementaerien>(army).pertesavions.text);
    }

    [Fact]
    public void ReservePullsTheArmyBackAndOffersToSendItUpAgain()
    {
        Play("axe");
        var army = Army("9e");

        // Going into reserve also marks the army's button and offers MonterAuFront at once in the
        // same panel.
        Host.Click(Offered<Reserve>("RouteDeMinsk", "9e"));

        Assert.Equal(Text("txtreserve"), Result);
        Assert.True(army.reserve);
        Assert.Equal(3, Operation("GACentre").CommandAxe);
        Assert.True(GameObject.FindGameObjectsWithTag("IconesArmees").Select(b => b.GetComponent<BtnArmy>()).Single(b => b.nom == "9e").Reserve.activeSelf);
        Assert.Contains(GameObject.FindGameObjectsWithTag("IconesToClean"), b => b.GetComponent<MonterAuFront>() != null);
        Assert.NotNull(Card<AARRetranchementDatas>(army));
    }

    [Fact]
    public void PanzersInReserveGoUpToTheFrontOnAFuelLoad()
    {
        Play("axe");
        var army = Army("Pz3");
        army.reserve = true;

        var up = Offered<MonterAuFront>("RouteDeMinsk", "Pz3");
        // With reserve set by hand, MonterAuFront is offered and shows a cost of one fuel load.
        Assert.Equal("1", up.EssenceNecessaire.text);
        Host.Click(up);

        Assert.Equal(Text("txtmonteraufront"), Result);
        Assert.Equal((false, 1, 3), (army.reserve, army.ravitaillementEssence, Operation("GACentre").CommandAxe));
        Assert.NotNull(Card<AARRetranchementDatas>(army));
    }

    [Fact]
    public void ChangingToANeighbouringOperationMovesTheArmyThereAndPinsTheInfantry()
    {
        Play("axe");
        var army = Army("9e");
        Pick("RouteDeMinsk", "9e");
        var move = GameObject.FindGameObjectsWithTag("IconesToClean").Select(b => b.GetComponent<ChangerOperation>()).Where(c => c != null).ToList();
        // Two neighbours are offered, in this order; the test moves to the first,
        // BalticOffensive1.
        Assert.Equal(new[] { "BalticOffensive1", "RouteDeKiev" }, move.Select(c => c.nvelleOpe));

        Host.Click(move[0]);

        Assert.Equal(Text("txtaffecterAutreOpe"), Result);
        // The infantry arrives pinned, unlike Pz3 in the flank test at the end of this file.
        Assert.Equal(("BalticOffensive1", true), (army.operation, army.pinned));
        Assert.DoesNotContain("9e", ArmiesShown());
        Assert.Equal((4, 3, 3), (Operation("GACentre").CurrentRavitailAxe, Operation("RouteDeMinsk").CurrentMaxRavitalLocalAxe, Operation("GACentre").CommandAxe));
        Assert.Equal(Text("BalticOffensive1"), Card<AARaffecterFront>(army).Destination.text);
    }

    [Fact]
    public void StrategicReserveByRailTakesTheArmyBackToItsArmyGroup()
    {
        Play("axe");
        var army = Army("9e");
        // Reserve is set first: the theory row without it shows strategic reserve is not offered
        // to an army at the front.
        army.reserve = true;

        Host.Click(Offered<reserveStrategique>("RouteDeMinsk", "9e"));

        Assert.Equal(Text("txtreservestrategique"), Result);
        // The rail trip clears reserve and leaves the army unpinned, while the march on foot below
        // tires and pins it.
        Assert.Equal(("GACentre", false, false), (army.operation, army.reserve, army.pinned));
        Assert.DoesNotContain("9e", ArmiesShown());
        Assert.Equal((4, 3, 3), (Operation("GACentre").CurrentRavitailAxe, Operation("RouteDeMinsk").CurrentMaxRavitalLocalAxe, Operation("GACentre").CommandAxe));
        Assert.Equal(Text("GACentre"), Card<AARaffecterFront>(army).Destination.text);
    }

    [Fact]
    public void StrategicReserveOnFootWhenTheTrainsAreSpentTiresAndPinsTheArmy()
    {
        Play("axe");
        var army = Army("9e");
        army.reserve = true;
        // With no trains left the march on foot is offered instead; the theory row with trains
        // shows it is not offered then.
        Operation("GACentre").CurrentRavitailAxe = 0;

        var march = Offered<ReserveStrategiqueAPatte>("RouteDeMinsk", "9e");
        Assert.Equal("0", march.TxtNbreCamions.text);
        Host.Click(march);

        Assert.Equal(Text("txtreservestrategique"), Result);
        Assert.Equal(("GACentre", 1, true, true), (army.operation, army.fatigue, army.pinned, army.Etire));
        Assert.Equal((4, 3), (Operation("RouteDeMinsk").CurrentMaxRavitalLocalAxe, Operation("GACentre").CommandAxe));
        Assert.Equal(Text("GACentre"), Card<AARaffecterFront>(army).Destination.text);
    }

    [Fact]
    public void FromTheArmyGroupHQAnArmyGoesByRailToAnOperation()
    {
        Play("axe");
        var army = Army("42ecorps");

        // 42ecorps sits at the HQ GACentre itself; its rail button targets RouteDeMinsk.
        var rail = Offered<AffecterFrontRail>("GACentre", "42ecorps");
        Assert.Equal("RouteDeMinsk", rail.nvelleOpe);
        Host.Click(rail);

        Assert.Equal(Text("txtmonteraufrontRails"), Result);
        // The army arrives in reserve, so it still has to go up to the front from there.
        Assert.Equal(("RouteDeMinsk", true), (army.operation, army.reserve));
        Assert.Equal((4, 4, 3), (Operation("GACentre").CurrentRavitailAxe, Operation("GACentre").CurrentMaxRavitalLocalAxe, Operation("GACentre").CommandAxe));
        Assert.Equal(Text("RouteDeMinsk"), Card<AARaffecterFront>(army).Destination.text);
    }

    [Fact]
    public void TheFerryTakesAnArmyOfOdessaToSebastopol()
    {
        // Scenario 2 on the Soviet side; command is read before the click because only its drop by
        // one is asserted.
        Play("rus", 2);
        var army = Army("Armeecotiere");
        int command = Operation("FRONTSouth").CommandRus;

        Host.Click(Offered<Ferry>("SiegeOdessa", "Armeecotiere"));

        Assert.Equal(Text("txtFerrySebastopol"), Result);
        Assert.Equal(("Sebastopol", true), (army.operation, army.pinned));
        Assert.DoesNotContain("Armeecotiere", ArmiesShown());
        Assert.Equal(command - 1, Operation("FRONTSouth").CommandRus);
        Assert.Equal(Text("Sebastopol"), Card<AARaffecterFront>(army).Destination.text);
    }

    [Fact]
    public void SplittingPz1PutsItsFourCorpsOnTheOperation()
    {
        Play("axe");
        var pz1 = Army("Pz1");

        Host.Click(Offered<Scinder>("RouteDeKiev", "Pz1"));

        var corps = new[] { "Pz3corps", "Pz14corps", "Pz48corps", "SSwiking" };
        Assert.StartsWith(Text("txtsplitUnite"), Result);
        Assert.All(corps, c => Assert.Contains("* " + Text(c), Result));
        Assert.Equal("", pz1.operation);
        Assert.All(corps, c => Assert.Equal("RouteDeKiev", Army(c).operation));
        // Summing manpower, panzers, guns and trucks per corps checks how Pz1's strength was
        // shared, 6, 6, 4 and 3, without fixing each field.
        Assert.Equal(new[] { 6, 6, 4, 3 }, corps.Select(c => Army(c).manpower + Army(c).panzers + Army(c).canons + Army(c).camions));
        Assert.Subset(ArmiesShown().ToHashSet(), corps.ToHashSet());
        Assert.DoesNotContain("Pz1", ArmiesShown());
        Assert.Equal(2, Operation("GASud").CommandAxe);
        // The split card stays on Pz1 itself, which is left with an empty operation.
        Assert.NotNull(Card<AARsplit>(pz1));
    }

    // Rules: a button is offered only when the army, its operation and its HQ allow it (supplies, trucks,
    // planes, rail, command, reserve, pinned, kessel...).
    [Theory]
    [InlineData("", "RouteDeMinsk", "Pz3", "BtnRavitailCarburant", false)]
    [InlineData("Pz3.ravitaillementEssence=1 GACentre.CamionsAxeRestants=6", "RouteDeMinsk", "Pz3", "BtnRavitailCarburant", false)]
    [InlineData("Pz3.ravitaillementEssence=1 GACentre.CamionsAxeRestants=7", "RouteDeMinsk", "Pz3", "BtnRavitailCarburant", true)]
    [InlineData("9e.ravitaillementMunitions=1 GACentre.CamionsAxeRestants=9", "RouteDeMinsk", "9e", "BtnRavitailMunitions", false)]
    [InlineData("Pz3.ravitaillementEssence=1 Pz3.kessel=true", "RouteDeMinsk", "Pz3", "BtnRavitailCarburant", false)]
    [InlineData("Pz3.ravitaillementEssence=1 Pz3.kessel=true", "RouteDeMinsk", "Pz3", "BtnRavitailAerien", true)]
    [InlineData("", "RouteDeMinsk", "Pz3", "BtnRavitailAerien", false)]
    [InlineData("Pz3.ravitaillementEssence=1 RouteDeMinsk.aerialSuperiority=rus", "RouteDeMinsk", "Pz3", "BtnRavitailAerien", false)]
    [InlineData("Pz3.ravitaillementEssence=1 GACentre.AvionsAxeRestants=2", "RouteDeMinsk", "Pz3", "BtnRavitailAerien", false)]
    [InlineData("GARoum.CurrentRavitailAxe=0", "AcrossThePrut", "11e", "BtnRefitRail", false)]
    [InlineData("AcrossThePrut.CurrentMaxRavitalLocalAxe=0", "AcrossThePrut", "11e", "BtnRefitRail", false)]
    [InlineData("GARoum.CurrentRavitailAxe=0", "AcrossThePrut", "11e", "BtnRefitCamion", false)]
    [InlineData("GARoum.CurrentRavitailAxe=0 11e.manpower=4 GARoum.CamionsAxeRestants=17", "AcrossThePrut", "11e", "BtnRefitCamion", false)]
    [InlineData("GARoum.CurrentRavitailAxe=0 11e.manpower=4 GARoum.CamionsAxeRestants=18", "AcrossThePrut", "11e", "BtnRefitCamion", true)]
    [InlineData("FRONTOuest.CurrentRavitailRus=0 ru20.manpower=4 FRONTOuest.CamionsRusRestants=10", "PushMojaisk", "ru20", "BtnRefitCamion", false, "rus", 3)]
    [InlineData("GACentre.CommandAxe=0", "RouteDeMinsk", "9e", "BtnReserve", false)]
    [InlineData("9e.reserve=true", "RouteDeMinsk", "9e", "BtnReserve", false)]
    [InlineData("9e.reserve=true 9e.pinned=true", "RouteDeMinsk", "9e", "BtnMonterFront", false)]
    [InlineData("Pz3.reserve=true Pz3.ravitaillementEssence=0", "RouteDeMinsk", "Pz3", "BtnMonterFront", false)]
    [InlineData("", "RouteDeMinsk", "9e", "BtnReserveSTrategique", false)]
    [InlineData("9e.reserve=true GACentre.CurrentRavitailAxe=0", "RouteDeMinsk", "9e", "BtnReserveSTrategique", false)]
    [InlineData("9e.reserve=true", "RouteDeMinsk", "9e", "BtnReserveSTrategiqueAPatte", false)]
    [InlineData("9e.pinned=true", "RouteDeMinsk", "9e", "BtnAffecterAutreOpe", false)]
    [InlineData("Pz3.ravitaillementEssence=0", "RouteDeMinsk", "Pz3", "BtnAffecterAutreOpe", false)]
    [InlineData("GACentre.CurrentRavitailAxe=0", "GACentre", "42ecorps", "BtnMonterFrontRail", false)]
    [InlineData("GACentre.CommandAxe=0", "GACentre", "42ecorps", "BtnMonterFrontRail", false)]
    [InlineData("42ecorps.pinned=true", "GACentre", "42ecorps", "BtnMonterFrontRail", false)]
    [InlineData("Pz1.manpower=1 Pz1.panzers=1 Pz1.canons=0", "RouteDeKiev", "Pz1", "BtnScinder", false)]
    [InlineData("Armeecotiere.pinned=true", "SiegeOdessa", "Armeecotiere", "BtnFerry", false, "rus", 2)]
    [InlineData("Sebastopol.progression=100", "SiegeOdessa", "Armeecotiere", "BtnFerry", false, "rus", 2)]
    public void AnActionIsOfferedOnlyWhenTheSituationAllowsIt(string situation, string operation, string army, string button, bool offered, string camp = "axe", int scenario = 1)
    {
        // Each row plays its side and scenario, writes its situation and checks only whether the
        // button name is in Pick's list. Thresholds sit beside the facts: 6 trucks refuse and 7
        // allow the fuel load that costs 7, 9 refuse the 10-truck ammunition load, and with 11e at
        // manpower 4 a truck refit needs 18 trucks, not 17. A kessel swaps the truck fuel load for
        // air supply.
        Play(camp, scenario);
        Situation(situation);

        Assert.Equal(offered, Pick(operation, army).Contains(button));
    }

    // Rules of the truck supply: the weather of the operation raises the cost and loses trucks on the way.
    [Theory]
    [InlineData("pluie", "8", 6, 100, "txtravitaillementPluie")]
    [InlineData("boue", "10", 5, 99, "txtravitaillementBoue")]
    [InlineData("neige", "10", 5, 99, "txtravitaillementNeige")]
    [InlineData("extremcold", "10", 4, 98, "txtravitaillementXtremWinter")]
    public void BadWeatherMakesTheTruckSupplyDearerAndLosesTrucks(string weather, string cost, int armyTrucks, int poolTrucks, string text)
    {
        Play("axe");
        // The weather is set by field name, so each row's weather must be a public field of
        // OperationStats that "true" converts to.
        Situation("Pz3.ravitaillementEssence=1 RouteDeMinsk." + weather + "=true");

        var supply = Offered<RavitaillementEssence>("RouteDeMinsk", "Pz3");
        Assert.Equal(cost, supply.NbreCamions.text);
        Host.Click(supply);

        Assert.Contains(Text(text), Result);
        // Extreme cold, for instance: 10 trucks shown, the army ends with 4 trucks, CamionsAxe
        // with 98 and the trucks left with 98 - 10 = 88; rain costs 8 and loses none, 100 and 6.
        Assert.Equal((2, armyTrucks, poolTrucks), (Army("Pz3").ravitaillementEssence, Army("Pz3").camions, Operation("GACentre").CamionsAxe));
        Assert.Equal(poolTrucks - int.Parse(cost), Operation("GACentre").CamionsAxeRestants); // the cost shown, and what the weather lost

    }

    [Fact]
    public void AirSupplyUnderContestedSkiesLosesPlanesAndHeartensAPocket()
    {
        Play("axe");
        Situation("Pz3.kessel=true Pz3.cohesion=3 Pz3.ravitaillementEssence=0 RouteDeMinsk.aerialSuperiority=contested");
        var supply = Offered<RavitaillementAerien>("RouteDeMinsk", "Pz3");

        // Seeding after Play and Offered have drawn their own numbers fixes only the rolls of this
        // click: one plane shot down, and the pocket's cohesion rises from 3 to 4.
        UnityEngine.Random.InitState(7);
        Host.Click(supply);

        Assert.Equal(Text("txtravitaillementAerien") + Text("txtravitaillementAerienPocket") + Text("txtravitaillementAerienAvionsAbattus") + "1", Result);
        Assert.Equal((4, 1, 3, 5), (Army("Pz3").cohesion, Army("Pz3").ravitaillementEssence, Operation("GACentre").AvionsAxeRestants, Operation("GACentre").AvionsAxe));
    }

    [Fact]
    public void PanzersGoingIntoStrategicReserveOnTheirTracksBurnFuelInsteadOfLegs()
    {
        Play("axe");
        Situation("Pz3.reserve=true GACentre.CurrentRavitailAxe=0");

        Host.Click(Offered<ReserveStrategiqueAPatte>("RouteDeMinsk", "Pz3"));

        // The same march as the 9e's, but Pz3 ends with fuel 1 and fatigue 0, where the infantry
        // got fatigue 1.
        Assert.Equal(("GACentre", 1, 0, true), (Army("Pz3").operation, Army("Pz3").ravitaillementEssence, Army("Pz3").fatigue, Army("Pz3").pinned));
    }

    [Fact]
    public void PanzersSwitchingFromAMoreAdvancedOperationFallOnTheEnemysFlank()
    {
        Play("axe");
        // Progression 30 makes RouteDeMinsk the more advanced operation when Pz3 switches to
        // BalticOffensive1.
        Situation("RouteDeMinsk.progression=30");
        Pick("RouteDeMinsk", "Pz3");

        Host.Click(GameObject.FindGameObjectsWithTag("IconesToClean").Select(b => b.GetComponent<ChangerOperation>()).First(c => c != null && c.nvelleOpe == "BalticOffensive1"));

        // Exactly one Soviet army at BalticOffensive1's front must have exposed flanks, and the
        // result ends by naming it; Pz3 arrives unpinned.
        var flanked = Assert.Single(Operation("BalticOffensive1").GetListArmeesAuFront("rus"), a => a.flancsExposes);
        Assert.EndsWith(Text("txtdeboulersurFlancs") + " " + Text(flanked.nom) + " " + Text("txtgagneFlancsMenaces"), Result);
        Assert.Equal(("BalticOffensive1", false), (Army("Pz3").operation, Army("Pz3").pinned));
    }
}
