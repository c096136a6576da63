/*
 * Tests for attacks, reconnaissance, operation types and defensive stances, each started through a
 * button named in Do for an army chosen with Pick on an operation returned by Open. The result is
 * read back from the operation's command points, progression and type, from the army's supply and
 * flags, and from the single report card of the expected kind found by Card<T>. Tests that chain
 * actions wait 0.4 seconds between clicks, because ASecondClickWithinFourTenthsOfASecondIsIgnored
 * shows that a quicker second click does nothing. Several tests first change stats or clear enemy
 * armies from the operation to reach a case, then seed the random sequence so the outcome repeats.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Each combat or defence action, its button clicked for an army picked on an operation opened from the map.
public class CombatActionTests : PanelPlayTest
{
    /// <summary>
    /// Looks through both sides' report lists for cards of type T. Single throws on zero or on two
    /// or more, so each test using it expects exactly one such card.
    /// </summary>
    static T Card<T>(OperationStats operation) where T : Component => operation.ListeRapportsVisuelsAxe.Concat(operation.ListeRapportsVisuelsRus).Select(c => c.GetComponent<T>()).Single(c => c != null);

    [Fact]
    public void BlitzBombsTheDefenderThenAttacks()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var pz3 = Pick("Pz3");
        Random.InitState(1);
        Do("BtnBlitz");

        Assert.StartsWith(Text("txtblitz"), Panel.ResultatActions.text);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        // The panel's command label must show the same count as the air group.
        Assert.Equal("3", Panel.Commandement.text);
        // The blitz's air strike costs two planes: 4 left here against 6 after a percée, which has
        // no strike.
        Assert.Equal(4, minsk.GAaxe.AvionsAxeRestants);
        Assert.Equal(1, pz3.ravitaillementEssence);
        // The army's one action title opens with the colour tag, then the blitz label and the
        // army, then " vs. " and the defender.
        Assert.StartsWith("<color=#CEE3FF>" + Text("blitz") + "-" + Text("Pz3") + " vs. ", Assert.Single(pz3.ListeTitresActions));
        Assert.Equal("Pz3", Card<AARAssautDatas>(minsk).attaquantName.text);
    }

    [Fact]
    public void PerceeAttacksWithoutTheAirStrike()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var pz3 = Pick("Pz3");
        Random.InitState(1);
        Do("BtnPercee");

        Assert.StartsWith(Text("txtpercee"), Panel.ResultatActions.text);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        // Six planes remain, so the percée took no air strike.
        Assert.Equal(6, minsk.GAaxe.AvionsAxeRestants);
        Assert.Equal(1, pz3.ravitaillementEssence);
        Assert.Equal("Pz3", Card<AARAssautDatas>(minsk).attaquantName.text);
    }

    [Fact]
    public void AssautOfAnInfantryArmySpendsItsAmmunition()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var army = Pick("9e");
        Do("BtnAssaut");

        Assert.StartsWith(Text("txtassaut"), Panel.ResultatActions.text);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        // The infantry assault spends ammunition, leaving 1.
        Assert.Equal(1, army.ravitaillementMunitions);
        Assert.Equal("9e", Card<AARAssautDatas>(minsk).attaquantName.text);
    }

    [Fact]
    public void CounterAttackOnTheFrontLineOfTheOtherSide()
    {
        Play("rus");
        // Soviet side, attacking on the Axis front AcrossThePrut.
        var prut = Open("AcrossThePrut");
        var army = Pick("ru18");
        Do("BtnContreAttaque");

        Assert.StartsWith(Text("txtassaut"), Panel.ResultatActions.text);
        // CommandRus drops to 1, and the label shows the same count.
        Assert.Equal(1, prut.GArus.CommandRus);
        Assert.Equal("1", Panel.Commandement.text);
        Assert.Equal(1, army.ravitaillementMunitions);
        Assert.Equal("ru18", Card<AARAssautDatas>(prut).attaquantName.text);
    }

    [Theory]
    [InlineData("ru3", "vagueshumaines", "txtvagueshumaines")]
    [InlineData("mech20", "vaguesmecanisees", "txtvaguesmech")]
    [InlineData("cav6", "chargeheroique", "txtvagueshumaines")]
    public void HumanWavesMechanisedWavesAndHeroicChargeOfTheSoviets(string nom, string label, string text)
    {
        Play("rus");
        var minsk = Open("RouteDeMinsk");
        Pick(nom);
        // The label is read off the button's TextMeshPro child before the click.
        Assert.Equal(Text(label), Action("BtnVaguesHumaines").GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Do("BtnVaguesHumaines");

        Assert.StartsWith(Text(text), Panel.ResultatActions.text);
        Assert.StartsWith("<color=#CEE3FF>" + Text(label) + "-" + Text(nom), Panel.Titre.text);
        Assert.Equal(2, minsk.GArus.CommandRus);
        Assert.Equal(nom, Card<AARAssautDatas>(minsk).attaquantName.text);
    }

    [Fact]
    public void InfiltrationSlipsPastTheFront()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var pz3 = Pick("Pz3");
        Do("BtnInfiltration");

        Assert.StartsWith(Text("txtinfiltration"), Panel.ResultatActions.text);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        // The infiltration logs one action title for the army.
        Assert.Single(pz3.ListeTitresActions);
        Assert.Equal("Pz3", Card<AARinfiltrationDatas>(minsk).attaquantName.text);
    }

    [Fact]
    public void ReconnaissanceUncoversAnEnemyArmy()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        Pick("Pz3");
        Do("BtnReconnaissance");

        // Single means the reconnaissance revealed exactly one Soviet army, which the result text
        // and the recon card must both name.
        var seen = minsk.GetListArmeesOperation("rus").Single(a => a.reconnu);
        Assert.StartsWith(Text("txtreco"), Panel.ResultatActions.text);
        Assert.Contains(Text(seen.nom), Panel.ResultatActions.text);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        Assert.Equal(seen.nom, Card<AARRecoDatas>(minsk).reconnedName.text);
    }

    [Fact]
    public void CoupDeMainOfAPanzerArmyCutOffBehindTheLines()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        Pick("Pz3");
        Random.InitState(1);
        Do("BtnBlitz");                                 // a won blitz leaves the panzers cut off behind the lines
        // Waits out the 0.4-second lockout so the next click is not ignored.
        Host.RunSeconds(0.4f);
        Do("BtnCoupdeMain");

        // The result text joins the two coup-de-main halves around the army's name.
        Assert.StartsWith(Text("txtcdm1") + Text("du") + " " + Text("Pz3") + " " + Text("txtcdm2"), Panel.ResultatActions.text);
        Assert.Equal(2, minsk.GAaxe.CommandAxe);
        Assert.Equal("Pz3", Card<AARcoupMain>(minsk).attaquantName.text);
    }

    [Fact]
    public void RaidProfondOfAPanzerArmyCutOffBehindTheLinesGainsGround()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var pz3 = Pick("Pz3");
        Random.InitState(1);
        Do("BtnBlitz");
        Host.RunSeconds(0.4f);
        // Progression is read before the raid so the card's gain can be checked against it.
        int before = minsk.progression;
        Do("BtnRaid");

        Assert.Contains(Text("txtraidprofond1") + " " + Text("le") + " " + Text("Pz3") + " " + Text("txtraidprofond2"), Panel.ResultatActions.text);
        Assert.True(minsk.progression > before);
        // The blitz left one fuel and the raid spends it, leaving 0.
        Assert.Equal(0, pz3.ravitaillementEssence);
        Assert.True(Army("9e").alatraine);
        Assert.Equal(2, minsk.GAaxe.CommandAxe);
        // The card shows the gain, not the total: for example, before 20 and after 35 would give
        // "15%".
        Assert.Equal(minsk.progression - before + "%", Card<AARraidprofond>(minsk).progression.text);
    }

    [Fact]
    public void ProgresserAdvancesWhereTheEnemyHasLeft()
    {
        Play("axe");
        var minsk = Find("RouteDeMinsk").GetComponent<OperationStats>();
        // Clearing every Soviet army's operation empties the front, the case where Progresser is
        // offered.
        foreach (var soviet in minsk.GetListArmeesOperation("rus")) soviet.operation = "";
        Open("RouteDeMinsk");
        var army = Pick("9e");
        Do("BtnProgresser");

        Assert.StartsWith(Text("txtraidprofond1") + " " + Text("dela") + " " + Text("9e"), Panel.ResultatActions.text);
        // The total and the card's gain are both 15, so the operation started from 0 here.
        Assert.Equal(15, minsk.progression);
        Assert.True(army.Etire);
        Assert.True(Army("4e").alatraine);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        Assert.Equal("15%", Card<AARraidprofond>(minsk).progression.text);
    }

    /// <summary>
    /// Each operation type sets its own front width and local rail supply cap, which are checked
    /// after the choice.
    /// </summary>
    [Theory]
    [InlineData("BtnPerceeOpe", "percee", "opePercee", 3, 3)]
    [InlineData("BtnKesselOpe", "kessel", "opeKessel", 4, 2)]
    [InlineData("BtnAssautOpe", "assaut", "opeAssaut", 5, 2)]
    public void OperationTypeChosenOnAFrontLine(string button, string type, string text, int largeur, int railMax)
    {
        Play("rus");
        var prut = Find("AcrossThePrut").GetComponent<OperationStats>();
        prut.LargeurFront = 3;                          // wide enough for an encirclement by its three mechanised corps
        Open("AcrossThePrut");
        Pick("mech16");
        Do(button);

        Assert.Equal(Text(text), Panel.ResultatActions.text);
        Assert.Equal(type, prut.type);
        Assert.Equal("rus", prut.AttackingSide);
        Assert.Equal(largeur, prut.LargeurFront);
        Assert.Equal(railMax, prut.MaxRavitalLocalRus);
        Assert.Equal(1, prut.GArus.CommandRus);
        Assert.Equal("1", Panel.Commandement.text);
        // Once a type is chosen, its button is no longer offered.
        Assert.DoesNotContain(button, Actions);
    }

    [Fact]
    public void RetranchementDigsTheArmyIn()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var army = Pick("9e");
        Do("BtnRetranchement");

        // The result must equal the text exactly, not only start with it.
        Assert.Equal(Text("txtretranchementAction"), Panel.ResultatActions.text);
        Assert.True(army.retranchement);
        Assert.DoesNotContain("BtnRetranchement", Actions);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        Assert.Equal("9e", Card<AARRetranchementDatas>(minsk).armyName.text);
    }

    [Fact]
    public void RepliDefensifGivesGroundAndClearsTheArmyTraits()
    {
        // Axis side, scenario 2, where 1ecorpsSept41 holds on EncerclementLeningrad.
        Play("axe", 2);
        var leningrad = Open("EncerclementLeningrad");
        var army = Pick("1ecorpsSept41");
        Do("BtnRepliDef");

        Assert.StartsWith(Text("textrepliDefensif") + Text("textrepliDefensif2"), Panel.ResultatActions.text);
        Assert.Equal(90, leningrad.progression);
        // The progression label is formatted as the number, a space, "%" and a trailing space.
        Assert.Equal("90 % ", Panel.ProgressionOperation.text);
        Assert.False(army.flancsExposes);
        // The withdrawal used the last Axis command, leaving 0.
        Assert.Equal(0, leningrad.GAaxe.CommandAxe);
        Assert.Equal("1ecorpsSept41", Card<AARRetranchementDatas>(leningrad).armyName.text);
    }

    [Fact]
    public void HerissonEntrenchesAnArmyHoldingTooWideAFront()
    {
        Play("axe", 2);
        var kharkov = Open("BatailleKharkhov");
        var army = Pick("6eSept41");
        Do("BtnHerisson");

        Assert.Equal(Text("txtherisson"), Panel.ResultatActions.text);
        Assert.True(army.herisson);
        // The hedgehog also sets the ordinary entrenchment flag.
        Assert.True(army.retranchement);
        Assert.DoesNotContain("BtnHerisson", Actions);
        Assert.Equal(2, kharkov.GAaxe.CommandAxe);
        Assert.Equal("6eSept41", Card<AARRetranchementDatas>(kharkov).armyName.text);
    }

    [Fact]
    public void DefenseProfondeurOfAnEntrenchedSovietArmy()
    {
        // Soviet side, scenario 3, with ru42 entrenched on SiegeLeningrad.
        Play("rus", 3);
        var siege = Open("SiegeLeningrad");
        var army = Pick("ru42");
        Do("BtnDefenseProfondeur");

        Assert.Equal(Text("txtdefenseprofondeur"), Panel.ResultatActions.text);
        Assert.True(army.defenseProfondeur);
        Assert.DoesNotContain("BtnDefenseProfondeur", Actions);
        Assert.Equal(2, siege.GArus.CommandRus);
        Assert.Equal("ru42", Card<AARRetranchementDatas>(siege).armyName.text);
    }

    [Fact]
    public void AmenagerKesselFortifiesAnEncircledArmy()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var army = Army("9e");
        army.kessel = true;                             // encircled
        army.flancsExposes = true;
        Pick("9e");
        Do("BtnAmenagerKessel");

        Assert.Equal(Text("txtamenagerkessel"), Panel.ResultatActions.text);
        Assert.True(army.retranchement);
        // Fortifying the pocket entrenches the army and clears its exposed flanks.
        Assert.False(army.flancsExposes);
        Assert.DoesNotContain("BtnAmenagerKessel", Actions);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);
        Assert.Equal("9e", Card<AARRetranchementDatas>(minsk).armyName.text);
    }

    // Rules the actions rest on.

    [Fact]
    public void ASecondClickWithinFourTenthsOfASecondIsIgnored()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        var army = Pick("9e");
        Random.InitState(1);
        Do("BtnAssaut");
        // Clicked at once after the assault, so this click is ignored. Neither the flag nor the
        // command count changes.
        Do("BtnRetranchement");
        Assert.False(army.retranchement);
        Assert.Equal(3, minsk.GAaxe.CommandAxe);

        Host.RunSeconds(0.4f);
        // After 0.4 seconds the same click entrenches and costs a command: 3 becomes 2.
        Do("BtnRetranchement");
        Assert.True(army.retranchement);
        Assert.Equal(2, minsk.GAaxe.CommandAxe);
    }

    [Fact]
    public void AnActionIsNotOfferedWhenItsConditionFails()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        minsk.GAaxe.AvionsAxeRestants = 1;              // too few planes for the blitz's air strike
        Pick("Pz3");
        Assert.DoesNotContain("BtnBlitz", Actions);
        Assert.Contains("BtnReconnaissance", Actions);

        foreach (var soviet in minsk.GetListArmeesOperation("rus")) soviet.reconnu = true;
        Pick("Pz3");                                    // every enemy army already known
        Assert.DoesNotContain("BtnReconnaissance", Actions);
        Assert.Contains("BtnPercee", Actions);

        Army("Pz3").ravitaillementEssence = 0;          // out of fuel
        Pick("Pz3");
        // Without fuel, only these four buttons remain, in this order.
        Assert.Equal(new[] { "BtnReserve", "BtnBombarder", "BtnRavitailCarburant", "BtnWikiActions" }, Actions);

        Army("9e").cohesion = 0;                        // cut off from its command
        Pick("9e");
        Assert.Equal(new[] { "BtnRestaurerCommunication" }, Actions);

        // With no command left, no action is offered to any army, and the right title explains
        // why.
        minsk.GAaxe.CommandAxe = 0;
        Pick("4e");
        Assert.Empty(Actions);
        Assert.Equal(Text("noMoreCommandPoints"), Panel.TxtTitreDroite.text);
    }

    [Fact]
    public void AnAttackTakesAnOperationNoFurtherThanItsEndAndAFinishedOperationOffersOnlyTheArmyLog()
    {
        Play("axe");
        var minsk = Find("RouteDeMinsk").GetComponent<OperationStats>();
        // Starting at 99, a won blitz would pass 100, but progression stops at 100.
        minsk.progression = 99;
        Open("RouteDeMinsk");
        Pick("Pz3");
        Random.InitState(1);
        Do("BtnBlitz");

        Assert.Equal(100, minsk.progression);
        Assert.Equal("100 % ", Panel.ProgressionOperation.text);
        Pick("Pz3");
        // A finished operation offers only the army log.
        Assert.Equal(new[] { "BtnJournal" }, Actions);
        Assert.Equal(Text("operationfinie"), Panel.TxtTitreDroite.text);
    }

    [Fact]
    public void APanzerArmyCutOffAttacksBackThroughTheFrontWithoutGainingGround()
    {
        Play("axe");
        var minsk = Open("RouteDeMinsk");
        Pick("Pz3");
        Random.InitState(1);
        Do("BtnBlitz");
        Host.RunSeconds(0.4f);
        int before = minsk.progression;
        // Behind the lines, the percée button is relabelled as the reversed-front attack before it
        // is clicked.
        Assert.Equal(Text("frontrenverse"), Action("BtnPercee").GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Do("BtnPercee");

        Assert.StartsWith(Text("txtattaquefrontrenverse"), Panel.ResultatActions.text);
        Assert.StartsWith("<color=#CEE3FF>" + Text("frontrenverse") + "-" + Text("Pz3"), Panel.Titre.text);
        // The attack back through the front leaves progression where it was.
        Assert.Equal(before, minsk.progression);
    }

    // Tanks are "panzers" in the hit lists, the last target of a list can be drawn, the pyrrhic text is translated.
    [Fact]
    public void ABlitzThatWipesOutBothSidesUnderTheFleetGunsIsAPyrrhicVictory()
    {
        Play("axe");
        var baltic = Find("BalticOffensive1").GetComponent<OperationStats>();
        // Turning on the Baltic fleet brings its guns into the fight.
        baltic.flotteBaltique = true;
        // Only mech12 is left as the Soviet side of the battle.
        foreach (var soviet in baltic.GetListArmeesOperation("rus").Where(a => a.nom != "mech12")) soviet.operation = "";
        var (pz4, mech12) = (Army("Pz4"), Army("mech12"));
        (pz4.panzers, pz4.camions, pz4.canons, pz4.manpower) = (1, 1, 0, 0);       // its hit list: camions, panzers
        (mech12.panzers, mech12.camions, mech12.canons, mech12.manpower) = (1, 0, 0, 0);
        Open("BalticOffensive1");
        Pick("Pz4");
        Random.InitState(2);                            // the fleet's shell draws the last of Pz4's hit list: its tank
        Do("BtnBlitz");

        Assert.Contains(Text("txtFlotteBaltiqueDonneDuCanon"), Panel.ResultatActions.text);
        Assert.Contains(Text("victoirepyrhus"), Panel.ResultatActions.text);
        // Both sides lose their only tank, and both armies are removed from their operations, the
        // pyrrhic case.
        Assert.Equal((0, 0), (pz4.panzers, mech12.panzers));
        Assert.Equal(("", ""), (pz4.operation, mech12.operation));
    }

    [Theory]
    [InlineData("mech20", "BtnBombAerien", 2, 2)]   // an air bombardment of the picked enemy army: tanks are easier to hit
    [InlineData("9e", "BtnBombarder", 1, 3)]        // an artillery bombardment by the picked army: tanks are harder to hit
    public void TanksDrawnByABombardmentAreHit(string army, string action, int seed, int tanksLeft)
    {
        Play("axe");
        var minsk = Find("RouteDeMinsk").GetComponent<OperationStats>();
        // Only mech20 is left, so it is the only army the bombardment can hit.
        foreach (var soviet in minsk.GetListArmeesOperation("rus").Where(a => a.nom != "mech20")) soviet.operation = "";
        var tanks = Army("mech20");
        (tanks.panzers, tanks.camions, tanks.canons, tanks.manpower, tanks.reconnu) = (4, 0, 0, 0, true);
        Open("RouteDeMinsk");
        Pick(army);
        Random.InitState(seed);
        Do(action);

        // From 4 tanks, the air bombardment leaves 2 and the artillery leaves 3 under their seeds.
        Assert.Equal(tanksLeft, tanks.panzers);
    }
}
