/*
 * Checks the map controls of a launched game as a player uses them: the camera zoomed and scrolled
 * by wheel, buttons, double click and edge hovers; the layer buttons, which hide icons by scaling
 * them to zero and show them again; hover feedback on operations and HQ cartouches; and the
 * barbarity and command counters. Each test launches and answers the events through TurnPlayTest's
 * helpers before touching the map.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests : TurnPlayTest
{
    static Camera Cam => Camera.main;
    static Vector3 CamAt => Cam.transform.position;

    [Fact]
    public void TheMapZoomsByWheelButtonsDoubleClickAndFinlandAndScrollsAtItsEdges()
    {
        Launch("axe");
        AnswerEvents();

        // One wheel notch up zooms to size 4.
        Input.mouseScrollDelta = new Vector2(0, 1);
        Host.Frame();

        Assert.Equal(4, Cam.orthographicSize);
        // Out, in, in: the buttons move the size one at a time, 4 to 5 to 4 to 3.
        Host.Click(Find("BtnZoomOut"));
        Host.Click(Find("BtnZoomIn"));
        Host.Click(Find("BtnZoomIn"));
        Assert.Equal(3, Cam.orthographicSize);
        Host.Click(Find("BtnZoomOut"));
        // Two mouse0 presses one frame apart make a double click right of the centre; it zooms to
        // 2 and moves the camera there, to x 0.8.
        Input.mousePosition = new Vector3(Screen.width / 2 + 108, Screen.height / 2);
        Host.PressKey("mouse0");
        Host.Frame();
        Host.PressKey("mouse0");
        Host.RunSeconds(0.5f);
        Assert.Equal(2, Cam.orthographicSize);
        Assert.Equal(new Vector3(0.8f, 0, -10), CamAt);
        Host.Pointer(Find("MapScroll_up"), "OnPointerEnter");
        Host.RunSeconds(1);
        // Hovering the top edge for a second scrolls up; the y read after the exit must hold a
        // second later, so the scroll stops on exit.
        Host.Pointer(Find("MapScroll_up"), "OnPointerExit");
        float y = CamAt.y;
        Host.RunSeconds(1);
        Assert.True(y > 0.5f);
        Assert.Equal(y, CamAt.y);
        // The Finland button toggles: the first click frames a fixed view, the second restores
        // size 6 at the origin.
        Host.Click(Find("BtnZoomFinlande"));
        Assert.Equal(new Vector3(-2.7f, 5.8f, -10), CamAt);
        Host.Click(Find("BtnZoomFinlande"));
        Assert.Equal(6, Cam.orthographicSize);
        Assert.Equal(new Vector3(0, 0, -10), CamAt);
    }

    [Fact]
    public void EachMapLayerButtonHidesThenShowsItsLayer()
    {
        Launch("axe");
        AnswerEvents();
        Univers.univers.turnNumber = 1; // the heat of the second turn shows on the map
        EndTurn();
        AnswerEvents();
        var minsk = Operation("RouteDeMinsk");
        var command = Operation("GACentre").GetComponentInChildren<MapCommandDisplay>().transform;
        Assert.True(minsk.iconeHot.activeSelf);
        Assert.Equal(1, command.localScale.x);

        // The first pass hides command, heat icon, operations and towns; the second restores them,
        // towns to their own 0.1, not 1.
        foreach (var layer in new[] { "BtnCommandOnMap", "BtnMeteoOnMap", "BtnOperationsOnMap", "BtnTownsOnMap" }) Host.Click(Find(layer));

        Assert.Equal(0, command.localScale.x);
        Assert.Equal(0, minsk.iconeHot.transform.localScale.x);
        Assert.Equal(0, minsk.transform.localScale.x);
        Assert.Equal(0, Find("Kiev").transform.localScale.x);
        foreach (var layer in new[] { "BtnCommandOnMap", "BtnMeteoOnMap", "BtnOperationsOnMap", "BtnTownsOnMap" }) Host.Click(Find(layer));
        Assert.Equal(1, command.localScale.x);
        Assert.Equal(1, minsk.iconeHot.transform.localScale.x);
        Assert.Equal(1, minsk.transform.localScale.x);
        Assert.Equal(0.1f, Find("Kiev").transform.localScale.x);

        // The unit flags: none on the map at a scenario-3 launch until the layer button is clicked.
        Restart();
        // A fresh scene on scenario 3: the unit flags show only while the layer is on, with the
        // axis flag in PushMojaisk's first slot.
        Launch("axe", 3);
        AnswerEvents();
        var push = Operation("PushMojaisk");
        Assert.Empty(GameObject.FindGameObjectsWithTag("UnitsOnMap"));
        Host.Click(Find("BtnUnitsOnMap"));
        var flags = push.iconeShowUnits.GetComponent<LocalOBSetUp>();
        Assert.True(push.iconeShowUnits.activeSelf);
        Assert.Equal(flags.AxeArmyFlag, flags.FlagAxe1.GetComponent<SpriteRenderer>().sprite);
        Host.Click(Find("BtnUnitsOnMap"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("UnitsOnMap"));
    }

    [Fact]
    public void HoveringGrowsAnOperationAndAnHQShowsItsOperationsAndDimsItsWeather()
    {
        Launch("axe");
        AnswerEvents();
        var minsk = Operation("RouteDeMinsk");
        var cartouche = Operation("GACentre").transform.Find("Cartouche").gameObject;

        // Hovering grows the operation by one percent, and leaving restores it.
        Host.Mouse(minsk.gameObject, "OnMouseOver");
        Assert.Equal(1.01f, minsk.transform.localScale.x);
        Host.Mouse(minsk.gameObject, "OnMouseExit");
        Assert.Equal(1, minsk.transform.localScale.x);
        // GACentre's cartouche shows the HQ icon and progression on its operations, RouteDeMinsk
        // but not BalticOffensive1, and dims its rain icon to alpha 0.3 until the exit.
        Host.Mouse(cartouche, "OnMouseOver");

        Assert.Equal(1.01f, cartouche.transform.localScale.x);
        Assert.True(minsk.iconeHQ.activeSelf);
        Assert.Equal(minsk.progression + "%", minsk.TxtProgression.text);
        Assert.False(Operation("BalticOffensive1").iconeHQ.activeSelf);
        Assert.Equal(0.3f, Operation("GACentre").iconePluie.GetComponent<SpriteRenderer>().color.a);
        Host.Mouse(cartouche, "OnMouseExit");
        Assert.Equal(1, cartouche.transform.localScale.x);
        Assert.False(minsk.iconeHQ.activeSelf);
        Assert.Equal(1, Operation("GACentre").iconePluie.GetComponent<SpriteRenderer>().color.a);
    }

    [Fact]
    public void TheMapCountsTheBarbarityAndTheCommandPointsLeft()
    {
        Launch("axe");
        var barbarie = Find("Barbarie").GetComponent<UpdateBarbarie>().txtBarbarie;
        var command = Operation("GANord").GetComponentInChildren<MapCommandDisplay>().CommandTxt;
        // Before any event the barbarity reads 0 and GANord shows 3 command points.
        Assert.Equal(Text("Barbarie") + ": 0", barbarie.text);
        Assert.Equal("3", command.text);

        AnswerEvents(); // KOMISSAR's option A: barbarity +2
        Host.Mouse(Find("BalticOffensive1"), "OnMouseDown");
        Host.Click(GameObject.FindGameObjectsWithTag("IconesArmees").First(b => b.GetComponent<BtnArmy>().statsArmee.nom == "Pz4"));
        // A blitz of Pz4 on BalticOffensive1 spends one of GANord's points, 3 to 2.
        Host.Click(GameObject.FindGameObjectsWithTag("IconesToClean").First(a => a.GetComponent<Blitz>() != null));

        Assert.Equal(Text("Barbarie") + ": 2", barbarie.text);
        Assert.Equal("2", command.text);
    }
}
