/*
 * UI tests that drive the operation panel through the gestures a player makes: a scenario
 * launched, an operation opened on the map, an army picked and its action icons clicked.
 * PanelPlayTest holds those gestures, and the tests chain them in that order, because Armies and
 * Actions only read what the panel has spawned after Open and Pick. Scene objects are found by
 * tag: "IconesArmees" for army buttons, and "IconesToClean" for action icons, report buttons and
 * the report scroller. Panel state is read through the OperationPanelConfiguration singleton. Some
 * tests set fields directly or seed Random so that a case or an outcome is fixed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Plays as the player does: a scenario launched from the main menu, an operation opened on the map, an army picked.
public abstract class PanelPlayTest : GameTest
{
    /// <summary>
    /// Read through the static manager on every access, so each assertion sees the instance that is
    /// current at that moment.
    /// </summary>
    protected static OperationPanelConfiguration Panel => OperationPanelConfiguration.manager;

    /// <summary>
    /// Clicks through the launch menu at normal difficulty and answers the opening event with
    /// button A. Scenario 2 indexes the array at 1 and clicks Scenario2; a value outside 1 to 3
    /// throws IndexOutOfRangeException before anything launches.
    /// </summary>
    protected void Play(string camp, int scenario = 1)
    {
        var s = SelectionsManager.setup;
        Host.Click(Find("Launch_" + camp));
        Host.Click(new[] { s.Scenario1, s.Scenario2, s.Scenario3 }[scenario - 1]);
        Host.Click(s.SetNormal);
        Host.Click(s.Launch);
        // One frame is let pass after the launch, before the event's button is clicked.
        Host.Frame();
        Host.Click(EventsManager.manager.BtnA);
        Host.RunSeconds(2);
    }

    /// <summary>
    /// Sends OnMouseDown to the operation's map object, as a click on the map does, and returns its
    /// OperationStats so that tests can read or change its fields.
    /// </summary>
    protected static OperationStats Open(string operation)
    {
        Host.Mouse(Find(operation), "OnMouseDown");
        return Find(operation).GetComponent<OperationStats>();
    }


    /// <summary>
    /// The names of the army buttons shown now, in the order FindGameObjectsWithTag gives them;
    /// tests compare this against exact arrays.
    /// </summary>
    protected static string[] Armies => GameObject.FindGameObjectsWithTag("IconesArmees").Select(b => b.GetComponent<BtnArmy>().nom).ToArray();

    protected static ArmyStats Pick(string army)
    {
        // Single throws if no shown button, or more than one, has that name, so a mistyped army
        // fails here.
        Host.Click(GameObject.FindGameObjectsWithTag("IconesArmees").Single(b => b.GetComponent<BtnArmy>().nom == army));
        return Army(army);
    }

    /// <summary>
    /// Strips "(Clone)" so that the entries read as prefab names; duplicates stay, so two moves of
    /// one kind appear twice.
    /// </summary>
    protected static string[] Actions => GameObject.FindGameObjectsWithTag("IconesToClean").Select(a => a.name.Replace("(Clone)", "")).ToArray();

    /// <summary>
    /// With several clones of one prefab this returns the first one found; with none, First throws.
    /// </summary>
    protected static GameObject Action(string prefab) => GameObject.FindGameObjectsWithTag("IconesToClean").First(a => a.name == prefab + "(Clone)");

    protected static void Do(string prefab) => Host.Click(Action(prefab));

}

public class OperationPanelTests : PanelPlayTest
{
    [Fact]
    public void AnOperationClickedOnTheMapShowsItsStageTraitsArmiesAndHQ()
    {
        Play("axe", 2);
        var crimee = Open("Crimee");

        Assert.NotNull(Find("PanelOperation"));
        // The title joins the operation's text and a percentage with " - ".
        Assert.Equal(Text("Crimee") + " - 5%", Panel.Titre.text);
        Assert.Equal(Text("Crimee_etap0_axe"), Panel.Description.text);
        Assert.Same(crimee.Image_etap0, Panel.illustration.sprite);
        Assert.True(Panel.CartoucheFortifications.activeSelf);
        Assert.False(Panel.CartoucheRiviere.activeSelf);
        Assert.Equal("3", Panel.Commandement.text);
        Assert.Equal(new[] { "Roum_3", "11eSept41", "ru51", "CrimeanRifles", "cav51" }, Armies);

        // Picking an army turns the panel to that army, so the reload button is what brings back
        // the operation's own infos and is hidden once they are back.
        Pick("ru51");
        Host.Click(Panel.BtnReloadinfosOpe);            // back to the operation's infos
        Assert.Equal(Text("Crimee") + " - 5%", Panel.Titre.text);
        Assert.False(Panel.ReloadinfosOpe.activeSelf);

        // The HQ cartouche turns the panel to the army group, GASud here, and hides itself while
        // that group is shown.
        Host.Click(Panel.cartoucheHQ);
        Assert.Equal(Text("GASud"), Panel.Titre.text);
        Assert.False(Panel.cartoucheHQ.activeSelf);

        Host.Click(NavigationManager.manager.Cancel);
        // Clicking an army group's cartouche on the map gives the same panel as the HQ cartouche,
        // with that group's armies listed.
        Host.Mouse(Find("GACentre").GetComponentInChildren<OperationBtn>().gameObject, "OnMouseDown");     // an army group's cartouche on the map
        Assert.Equal(Text("GACentre"), Panel.Titre.text);
        Assert.Equal(new[] { "42ecorps", "SD102" }, Armies);

        Host.Click(NavigationManager.manager.Cancel);
        crimee.etapKessel = 2;                          // an encirclement under way is told after the stage
        Open("Crimee");
        Assert.Equal(Text("Crimee_etap0_axe") + "\n" + Text("Encerclement2"), Panel.Description.text);
    }

    [Fact]
    public void APickedArmyShowsItsDetailsTraitsAndTheActionsItsSideAndPlaceAllow()
    {
        Play("axe", 2);
        Open("RoutedeViazma");

        Pick("Pz3Sept41");
        Assert.Equal(Text("Pz3Sept41"), Panel.Titre.text);
        // Panzers, manpower and fuel, compared as one tuple so that a failure shows all three
        // values.
        Assert.Equal(("6/6", "4/4", "2"), (Panel.NbrePanzers.text, Panel.NbreManpower.text, Panel.NbreEssence.text));
        // The third star is full and the fourth empty; the troop value sprite is the veteran one.
        Assert.Equal((Panel.EtoilePleine, Panel.EtoileVide, Panel.Veteran), (Panel.etoile3.sprite, Panel.etoile4.sprite, Panel.ValeurTroupe.sprite));
        Assert.Equal(new[] { "BtnBlitz", "BtnPercee", "BtnInfiltration", "BtnReconnaissance", "BtnReserve", "BtnBombarder", "BtnWikiActions" }, Actions);

        Pick("ru33");                                   // an enemy army held in reserve: its strength is not known
        Assert.Equal((" ? ", " ? "), (Panel.NbreManpower.text, Panel.NbreMunitions.text));
        Assert.True(Panel.CartoucheReserve.activeSelf);
        Assert.Equal(Text("reserve"), Panel.CartoucheReserve.GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Assert.Equal(new[] { "BtnBombAerien", "BtnRecoAerien", "BtnInterdiction", "BtnWikiActions" }, Actions);

        Host.Click(Panel.BtnReloadinfosOpe);
        Host.Click(Panel.cartoucheHQ);
        Pick("42ecorps");                               // an army of the army group's own reserve
        // Each move kind appears once per destination, two destinations here, so every move icon
        // is doubled.
        Assert.Equal(new[] { "BtnMonterFrontRail", "BtnMonterFrontRail", "BtnAffecterAutreOpe", "BtnAffecterAutreOpe", "BtnWikiActions" }, Actions);
        // Only the icons that carry AffecterFrontRail are kept, and their destination labels are
        // compared in order.
        Assert.Equal(new[] { Text("RoutedeViazma"), Text("VersOrel") },
            GameObject.FindGameObjectsWithTag("IconesToClean").Select(a => a.GetComponent<AffecterFrontRail>()).Where(a => a != null).Select(a => a.NomOpe.text));

        // The resolution is restored in finally, so a failing Pick leaves no small screen behind
        // for the tests that follow.
        var screen = (Screen.width, Screen.height);
        Screen.SetResolution(1024, 768, true);          // a small screen: three actions a row
        try { Pick("42ecorps"); } finally { Screen.SetResolution(screen.width, screen.height, true); }
        // Five icons at three a row: x steps by 375 (0, 375, 750), and the second row sits 90
        // lower, at -165 against -75.
        Assert.Equal(new[] { (0f, -75f), (375f, -75f), (750f, -75f), (0f, -165f), (375f, -165f) },
            GameObject.FindGameObjectsWithTag("IconesToClean").Select(a => (a.transform.localPosition.x, a.transform.localPosition.y)));
    }

    [Fact]
    public void HoveringAMoveShowsItsDestinationOnTheMinimapAndHoveringAnActionItsTooltip()
    {
        Play("axe");
        Open("RouteDeMinsk");
        Pick("9e");
        var move = Action("BtnAffecterAutreOpe");
        // ChangerOperation.nvelleOpe names the destination operation; its highlight is what the
        // hover turns on.
        var destination = Find(move.GetComponent<ChangerOperation>().nvelleOpe).GetComponent<OperationStats>();

        Assert.False(Panel.Minimap.activeSelf);
        Assert.False(destination.operationHighlight.activeSelf);
        Host.Pointer(move, "OnPointerEnter");
        // The minimap is still hidden after three frames and shown after five, so its delay falls
        // between the two.
        Host.Frames(3);
        Assert.False(Panel.Minimap.activeSelf);
        Host.Frames(2);
        Assert.True(Panel.Minimap.activeSelf);
        Assert.True(destination.operationHighlight.activeSelf);
        Host.Pointer(move, "OnPointerExit");
        Assert.False(Panel.Minimap.activeSelf);

        var assaut = Action("BtnAssaut");
        Host.Pointer(assaut, "OnPointerEnter");
        Host.Frames(20);                                // the tooltip waits three quarters of a second
        // Still hidden after 20 frames and shown after 45; the frame counts, not seconds, are what
        // the test checks.
        Assert.False(Panel.PanelTooltip.activeSelf);
        Host.Frames(25);
        Assert.True(Panel.PanelTooltip.activeSelf);
        Assert.Equal((Text("BtnAssaut"), Text("BtnAssaut_descr")), (Panel.TitreTooltip.text, Panel.TexteTooltip.text));
        Host.Pointer(assaut, "OnPointerExit");
        Assert.False(Panel.PanelTooltip.activeSelf);
    }

    [Fact]
    public void AfterTheEnemyTurnAnOperationShowsTheReportsOfItsActionsAndTheirCards()
    {
        Play("axe");
        // Seeding Random before the turn ends makes the AI's actions, and so the reports, the same
        // on every run.
        Random.InitState(1);
        Host.Pointer(NextTurn.nexturn.BtnNextturn.gameObject, "OnPointerDown");
        Host.RunSeconds(5);
        var minsk = Open("RouteDeMinsk");

        Assert.True(Panel.PanelAAR.activeSelf);
        Assert.NotEmpty(minsk.ListeRapportsVisuelsRus);
        // Each visual report card is active and parented under PanelAAR.
        Assert.All(minsk.ListeRapportsVisuelsRus, card => Assert.True(card.activeInHierarchy && card.transform.parent == Panel.PanelAAR.transform));
        var reports = GameObject.FindGameObjectsWithTag("IconesToClean").Select(r => r.GetComponent<ShowAAR>()).ToArray();
        // The report buttons' labels match the operation's AI action titles, in the same order.
        Assert.Equal(minsk.ListeTitresACtionsIa, reports.Select(r => r.BtnLabel.text));
        Assert.Equal(Text("afteractionreports"), Panel.TxtTitreDroite.text);

        // The first report's button shows that report's title and text, and the reload button is
        // offered to return to the operation.
        Host.Click(reports[0]);
        Assert.Equal((minsk.ListeTitresACtionsIa[0], minsk.ListeTexteActionsIa[0]), (Panel.Titre.text, Panel.ResultatActions.text));
        Assert.True(Panel.ReloadinfosOpe.activeSelf);
    }

    [Fact]
    public void InHotSeatTheSovietPlayerReadsTheReportsOfTheAxisHalfTurn()
    {
        // A hot-seat game: scenario 1, neutral balance, the Axis Go pressed, then the first event
        // answered.
        var s = SelectionsManager.setup;
        Host.Click(Find("Launch_hotseat"));
        Host.Click(s.Scenario1);
        Host.Click(s.BalanceNeutral);
        Host.Click(s.Launch);
        Host.Click(NextTurn.nexturn.HotseatAxe.GetComponent<HotseatAxe>().BtnGo);
        Host.Click(EventsManager.manager.BtnA);
        Open("RouteDeMinsk");
        Pick("Pz3");
        // Random is seeded before the Blitz; its title and result text are kept to be found again
        // in the Soviet half turn.
        Random.InitState(1);
        Do("BtnBlitz");
        var (title, text) = (Army("Pz3").ListeTitresActions.Single(), Panel.ResultatActions.text);
        Host.Click(NavigationManager.manager.Cancel);
        // The Axis half turn is ended and the Soviet hand-over's Go pressed, with time run after
        // each step.
        Host.Pointer(NextTurn.nexturn.BtnNextturn.gameObject, "OnPointerDown");
        Host.RunSeconds(2);
        Host.Click(NextTurn.nexturn.HotseatRus.GetComponent<HotseatRus>().BtnGo);
        Host.RunSeconds(2);
        var minsk = Open("RouteDeMinsk");

        var reports = GameObject.FindGameObjectsWithTag("IconesToClean").Select(r => r.GetComponent<ShowAAR>()).ToArray();
        // Exactly one report is listed, the Blitz's, and exactly one Axis visual card sits under
        // PanelAAR.
        Assert.Equal(title, Assert.Single(reports).BtnLabel.text);
        Assert.True(Panel.PanelAAR.activeSelf);
        Assert.Equal(Panel.PanelAAR.transform, Assert.Single(minsk.ListeRapportsVisuelsAxe).transform.parent);
        Host.Click(reports[0]);
        Assert.Equal((title, text), (Panel.Titre.text, Panel.ResultatActions.text));
    }

    [Fact]
    public void ALongListOfReportsScrollsUpAndDown()
    {
        Play("axe");
        var minsk = Find("RouteDeMinsk").GetComponent<OperationStats>();
        // Ten reports are added straight to the lists, with null sprites, so that the list is long
        // enough to scroll.
        var titles = Enumerable.Range(0, 10).Select(i => "report " + i).ToList();
        minsk.ListeTitresACtionsIa.AddRange(titles);
        minsk.ListeTexteActionsIa.AddRange(titles);
        minsk.ListeImagesActionsIa.AddRange(new Sprite[10]);
        Open("RouteDeMinsk");
        // The scroller shares the report tag, so only objects that carry ShowAAR are read as
        // labels.
        string[] Labels() => GameObject.FindGameObjectsWithTag("IconesToClean").Select(r => r.GetComponent<ShowAAR>()).Where(r => r != null).Select(r => r.BtnLabel.text).ToArray();
        var scroll = GameObject.FindGameObjectsWithTag("IconesToClean").Select(r => r.GetComponent<DefilementAARs>()).Single(d => d != null);

        Assert.Equal(titles, Labels());
        // Two clicks down start the list at "report 2"; one click up starts it at "report 1".
        Host.Click(scroll.BtnDown);
        Host.Click(scroll.BtnDown);
        Assert.Equal(titles.Skip(2), Labels());
        Host.Click(scroll.BtnUp);
        Assert.Equal(titles.Skip(1), Labels());
    }
}
