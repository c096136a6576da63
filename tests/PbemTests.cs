/*
 * Tests of the play-by-email flow from the main menu: creating a named game, ending its Axis half
 * turn so that it is saved as "<name>.dat", listing and loading saves, and going back to the menu.
 * CreateAndPlayTheAxisHalfTurn is the shared path, and the loading test builds on the file it
 * writes. Saves are read back with BinaryFormatter, so a file that holds another serialized type
 * makes the load throw SerializationException. Game state is compared before and after a save to
 * show that a loaded game resumes at the hand-over of the side to play.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class PbemTests : GameTest
{

    /// <summary>
    /// The folder that saves are written to and listed from, under GameTest's dataPath.
    /// </summary>
    string Folder => Path.Combine(dataPath, "PBEM");

    // PBEM -> Create -> a name -> Go on -> Barbarossa -> Go -> the first event answered, a Blitz on the road to Minsk -> end of turn.
    static void CreateAndPlayTheAxisHalfTurn(string name)
    {
        var pbem = PBEMManager.manager;
        Host.Click(Find("Launch_pbem"));
        Host.Click(pbem.CreatePBEM);
        // Go on starts hidden; the name is then written straight into the input field rather than
        // typed.
        Assert.False(pbem.GoOn.gameObject.activeInHierarchy);
        pbem.GameNameInputField.text = name;
        Host.Click(pbem.GoOn);
        Host.Click(SelectionsManager.setup.Launch);
        // Ending the turn saves the game and hands its folder to the OS opener: an exception there fails the gesture.
        PlayTheAxisHotSeatHalfTurn();
    }

    [Fact]
    public void CreatingAGameAndEndingTheAxisHalfTurnWritesItsFileAndSaysSaved()
    {
        CreateAndPlayTheAxisHalfTurn("duel");

        Assert.True(File.Exists(Path.Combine(Folder, "duel.dat")));
        Assert.NotNull(Find("PanelPBEM"));
        Assert.Equal(Text("PBEMsaved"), PBEMManager.manager.PBEMtext.text);
        Assert.True(PBEMManager.manager.BackMenu.gameObject.activeInHierarchy);
        // After saving, the side to play is the Soviet one and its hand-over screen is shown.
        Assert.Equal("rus", Univers.univers.campJoueur);
        Assert.True(NextTurn.nexturn.HotseatRus.activeInHierarchy);
    }

    [Fact]
    public void LoadingAGameFromItsButtonBringsItBackAtTheHandOverOfTheSideToPlay()
    {
        // The seed fixes the Blitz's outcome; progression, fatigue and the count of Axis report
        // cards are kept as one tuple to compare after loading.
        Random.InitState(4);
        CreateAndPlayTheAxisHalfTurn("duel");
        var minsk = Find("RouteDeMinsk").GetComponent<OperationStats>();
        var saved = (minsk.progression, Find("Pz3").GetComponent<ArmyStats>().fatigue, minsk.ListeRapportsVisuelsAxe.Count);
        // A copy makes two saves, so that the listing and the choice between them are both tested.
        File.Copy(Path.Combine(Folder, "duel.dat"), Path.Combine(Folder, "autre.dat"));
        Host.Click(PBEMManager.manager.BackMenu);

        Host.Click(Find("Launch_pbem"));
        Host.Click(PBEMManager.manager.LoadPBEM);
        var buttons = GameObject.FindGameObjectsWithTag("FileToClean").Select(b => b.GetComponent<LoadPBEMsaveBtn>()).ToList();
        // The labels are sorted, so the test does not depend on the order in which files are
        // listed.
        Assert.Equal(new[] { "Load autre.dat", "Load duel.dat" }, buttons.Select(b => b.BtnName.text).OrderBy(t => t));
        // The button for autre.dat is already built, so it now points at a file that holds a
        // List<int> rather than a game.
        using (var autre = File.Create(Path.Combine(Folder, "autre.dat")))     // a file that holds no game is refused
            new BinaryFormatter().Serialize(autre, new List<int> { 1941 });
        Assert.Throws<SerializationException>(() => Host.Click(buttons.First(b => b.SaveName == "autre.dat").ThisPBEM));
        Host.Click(buttons.First(b => b.SaveName == "duel.dat").ThisPBEM);

        // Loading closes the PBEM and choice panels and brings the game back at the Soviet
        // hand-over, in PBEM mode.
        Assert.Null(Find("PanelPBEM"));
        Assert.Null(Find("PanelChoix"));
        Assert.True(NextTurn.nexturn.HotseatRus.activeInHierarchy);
        Assert.False(NextTurn.nexturn.HotseatAxe.activeInHierarchy);
        Assert.Equal("rus", Univers.univers.campJoueur);
        Assert.True(Univers.univers.isPBEM);
        minsk = Find("RouteDeMinsk").GetComponent<OperationStats>();
        Assert.Equal(saved, (minsk.progression, Find("Pz3").GetComponent<ArmyStats>().fatigue, minsk.ListeRapportsVisuelsAxe.Count));

        // The Soviet Go starts their half turn, whose first event is CESTLAGUERRE.
        Host.Click(NextTurn.nexturn.HotseatRus.GetComponent<HotseatRus>().BtnGo);
        Host.RunSeconds(2);
        Assert.False(NextTurn.nexturn.HotseatRus.activeInHierarchy);
        Assert.Equal(Text("CESTLAGUERRE"), EventsManager.manager.Titre.text);
    }

    [Fact]
    public void LoadingWithNoSavedGameSaysSoOpensTheFolderAndOffersTheWayBack()
    {
        Host.Click(Find("Launch_pbem"));
        Host.Click(PBEMManager.manager.LoadPBEM);

        // With no save found, the message ends with the folder's path under persistentDataPath, no
        // file buttons are spawned and only the way back is offered.
        Assert.Equal(Text("PBEMnoSAVE") + Application.persistentDataPath + "/PBEM", PBEMManager.manager.PBEMtext.text);
        Assert.Empty(GameObject.FindGameObjectsWithTag("FileToClean"));
        Assert.True(PBEMManager.manager.BackMenu.gameObject.activeInHierarchy);
        Assert.False(PBEMManager.manager.LoadPBEM.gameObject.activeInHierarchy);
    }

    [Fact]
    public void OpenFolderThenBackToTheMenuReloadsTheScene()
    {
        Host.Click(Find("Launch_pbem"));
        var before = PBEMManager.manager;
        Host.Click(before.OpenFolder);
        Host.Click(before.BackMenu);

        // A new PBEMManager instance shows that the scene was reloaded, not just the panel hidden.
        Assert.NotSame(before, PBEMManager.manager);
        Assert.NotNull(Find("PanelMenu"));
        Assert.Null(Find("PanelPBEM"));
        Assert.False(Univers.univers.isPBEM);
        Assert.True(Directory.Exists(Folder));
    }
}
