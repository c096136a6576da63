/*
 * Saves from the settings panel, restarts, continues through Launch_defaultsave, then compares.
 * Game reduces what the map shows to strings. SavedFields reads Data.dat back with BinaryFormatter
 * and turns each public field into JSON text, so two saves compare field by field.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    static void SaveFromTheSettings()
    {
        Host.Click(NavigationManager.manager.BtnMenuSettings);
        Host.Click(MenuManager.menuManager.SaveGame);
    }

    // What the player finds on the map: the date, every army and operation, the coming events and the operations' reports.
    static List<string> Game()
    {
        var game = new List<string> { NextTurn.nexturn.DateMap.text, string.Join(",", EventsManager.manager.ListEventsAxe) };
        foreach (var a in Find("ArmeesAxe").GetComponentsInChildren<ArmyStats>().Concat(Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>()))
            game.Add($"{a.nom} {a.operation} {a.manpower} {a.panzers} {a.canons} {a.cohesion} {a.fatigue}");
        // The true argument also returns inactive operations, and each line records whether the
        // operation is active, so a wrong visibility after loading shows up.
        foreach (var o in Find("OperationList").GetComponentsInChildren<OperationStats>(true))
            game.Add($"{o.nom} {o.gameObject.activeInHierarchy} {o.progression} {o.type} {string.Join("|", o.ListeTitresACtionsIa)}");
        return game;
    }

    [Fact]
    public void ASavedGameContinuesFromTheMenuWithItsTurnArmiesOperationsEventsAndReports()
    {
        Random.InitState(7);
        Host.Click(Find("Launch_axe"));
        Host.Click(SelectionsManager.setup.Launch);
        Host.Click(EventsManager.manager.BtnA);
        Host.Pointer(NextTurn.nexturn.BtnNextturn.gameObject, "OnPointerDown");
        Host.RunSeconds(5);
        var saved = Game();
        // Guards the comparison: at least one operation must hold AI reports, or equal empty lists
        // would prove nothing about them.
        Assert.Contains(Find("OperationList").GetComponentsInChildren<OperationStats>(), o => o.ListeTitresACtionsIa.Count > 0);

        SaveFromTheSettings();
        Assert.Equal("Game saved!", MenuManager.menuManager.SaveTmp.text);
        Restart();
        // Restart puts the turn back to 0, so turn 1 after continuing can only come from the save.
        Assert.Equal(0, Univers.univers.turnNumber);
        Host.Click(Find("Launch_defaultsave"));

        Assert.Null(Find("PanelMenu"));
        Assert.Equal("Map", NavigationManager.manager.ActiveView);
        Assert.Equal(1, Univers.univers.turnNumber);
        Assert.Equal("axe", Univers.univers.campJoueur);
        Assert.Equal(saved, Game());
    }

    static Dictionary<string, string> SavedFields()
    {
        using var file = File.OpenRead(Application.persistentDataPath + "/Data.dat");
        var data = new BinaryFormatter().Deserialize(file);
        // IncludeFields makes the serializer write the public fields of nested objects too, not
        // only their properties.
        var json = new JsonSerializerOptions { IncludeFields = true };
        return data.GetType().GetFields().ToDictionary(f => f.Name, f => JsonSerializer.Serialize(f.GetValue(data), json));
    }

    [Fact]
    public void AChangedHotSeatGameSavedAndContinuedSavesBackTheSameInEveryField()
    {
        Random.InitState(5);
        Host.Click(Find("Launch_hotseat"));
        Host.Click(SelectionsManager.setup.Launch);
        PlayTheAxisHotSeatHalfTurn();
        SaveFromTheSettings();
        var first = SavedFields();
        // AARTypeAxe holds an array of string lists. Flattening it must yield at least one entry,
        // so reports are really in the save.
        Assert.NotEmpty(JsonSerializer.Deserialize<List<string>[]>(first["AARTypeAxe"]).SelectMany(l => l));

        Restart();
        Host.Click(Find("Launch_defaultsave"));
        SaveFromTheSettings();
        // Saving again right after continuing must write every field as it was read, compared by
        // its JSON text.
        Assert.Equal(first, SavedFields());
    }

    [Fact]
    public void ContinuingWithNoSaveLeavesTheStartingBoardAndWritesNoFile()
    {
        Host.Click(Find("Launch_defaultsave"));

        Assert.False(File.Exists(dataPath + "/Data.dat"));
        Assert.Equal(0, Univers.univers.turnNumber);
        Assert.Equal("RouteDeMinsk", Find("Pz3").GetComponent<ArmyStats>().operation);
        Assert.Equal("Map", NavigationManager.manager.ActiveView);
    }
}
