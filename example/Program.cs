// The start: plays the engine's part. It loads the scene, runs frames and delivers the player's clicks,
// then prints what the player reads after each step.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Each step reads what the clicks before it left behind, through the managers' static
    /// instances, so the steps depend on their order.
    /// </summary>
    public static void Main()
    {
        // GameScene.Load is handed to the host as the scene to build.
        Host.Boot(GameScene.Load);
        Host.Frame();
        var menu = MenuManager.menuManager;
        Show("Main menu", menu.PlayGermanTmp.text, menu.PlayRusTmp.text, menu.PlayHotSeatTmp.text, menu.SubtitleTmp.text);

        Host.Click(GameObject.Find("Launch_axe"));
        var selection = SelectionsManager.setup;
        Show("Play as Axis", selection.txtselectscenario.text, selection.titrescenario.text);

        Host.Click(selection.Scenario1);
        Host.Click(selection.SetNormal);
        Host.Click(selection.Launch);
        Host.Frame();
        var events = EventsManager.manager;
        Show("Barbarossa, normal: " + Univers.univers.ListeDate[Univers.univers.turnNumber], events.Titre.text, events.Description.text);

        Host.Click(events.BtnA);
        Show("Option A", events.Titre.text, events.Description.text);
        Host.Click(events.BtnB);
        // Two seconds of frames run before the next event's title is read.
        Host.RunSeconds(2);
        Show("Continue: next event", events.Titre.text, "view: " + NavigationManager.manager.ActiveView);

        Host.Mouse(GameObject.Find("RouteDeMinsk"), "OnMouseDown");
        var panel = OperationPanelConfiguration.manager;
        Show("RouteDeMinsk", panel.Titre.text, panel.Description.text);

        // Takes the first icon tagged IconesArmees whose army is Axis; First throws if there is
        // none.
        var army = GameObject.FindGameObjectsWithTag("IconesArmees").Select(b => b.GetComponent<BtnArmy>()).First(b => b.statsArmee.side == "axe");
        Host.Click(army.ThisButton);
        var actions = GameObject.FindGameObjectsWithTag("IconesToClean");
        Show("Army " + army.statsArmee.nom, panel.Titre.text, "actions: " + string.Join(", ", actions.Select(a => a.name.Replace("(Clone)", ""))));

        // Takes the first offered action that carries a Blitz or Assaut script, and throws if
        // neither is offered.
        var action = actions.First(a => a.GetComponent<Blitz>() != null || a.GetComponent<Assaut>() != null);
        Host.Click(action);
        Show(action.name.Replace("(Clone)", ""), panel.ResultatActions.text);

        Host.Click(NavigationManager.manager.Cancel);
        Host.Pointer(NextTurn.nexturn.BtnNextturn.gameObject, "OnPointerDown");
        Host.RunSeconds(5);
        // Collects every action title of every Soviet army; the count is shown with only the first
        // five titles.
        var reports = GameObject.Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>().SelectMany(a => a.ListeTitresActions).ToList();
        Show("End of turn: " + Univers.univers.ListeDate[Univers.univers.turnNumber], events.Titre.text, "AI reports: " + reports.Count, string.Join(Environment.NewLine, reports.Take(5)));

        Host.Click(NavigationManager.manager.BtnMenuSettings);
        Host.Click(menu.SaveGame);
        Show("Save", menu.SaveTmp.text);

        Host.Click(menu.BtnQuit);
        Show("Quit", Host.QuitRequested ? "the game ends" : "still running");
    }

    /// <summary>
    /// Prints the step's title, then each text on its own line indented by three spaces.
    /// </summary>
    static void Show(string step, params string[] texts)
    {
        Console.WriteLine("== " + step);
        foreach (var t in texts) Console.WriteLine("   " + t);
    }
}
