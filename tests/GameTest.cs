using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from the start, as a player: its own data folder, the scene loaded, the first frame run.
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// A folder of its own per test, so saved prefs and files never carry over from one test to the
    /// next.
    /// </summary>
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "ef-tests-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        // Set before the first Restart, so the boot already reads and writes under this test's
        // folder.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
        // A fixed seed, so every random draw in a test comes out the same on each run.
        UnityEngine.Random.InitState(1);
        Restart();
    }

    // A new run of the program: prefs read again, the language loaded as the game's first text does, the scene built.
    protected void Restart()
    {
        Host.Boot(GameScene.Load);
        // Reflection, as I18n is internal to the scripts; the language is loaded after the boot
        // and before the first frame.
        typeof(Univers).Assembly.GetType("I18n").GetMethod("LoadLanguage").Invoke(null, null);
        Host.Frame();
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static ArmyStats Army(string nom) => Find(nom).GetComponent<ArmyStats>();
    protected static OperationStats Operation(string nom) => Find(nom).GetComponent<OperationStats>();
    // A text as the game shows it (I18n is internal to the scripts).
    protected static string Text(string key) => (string)typeof(Univers).Assembly.GetType("I18n").GetMethod("DisplayText").Invoke(null, new object[] { key });

    // The Axis half-turn of a hot-seat game: Go, the first event answered, Pz3's blitz on the road to Minsk, the turn ended.
    protected static void PlayTheAxisHotSeatHalfTurn()
    {
        Host.Click(NextTurn.nexturn.HotseatAxe.GetComponent<HotseatAxe>().BtnGo);
        Host.Click(EventsManager.manager.BtnA);
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseDown");
        Host.Click(GameObject.FindGameObjectsWithTag("IconesArmees").First(b => b.GetComponent<BtnArmy>().statsArmee.nom == "Pz3"));
        Host.Click(GameObject.FindGameObjectsWithTag("IconesToClean").First(a => a.GetComponent<Blitz>() != null));
        Host.Click(NavigationManager.manager.Cancel);
        Host.Pointer(NextTurn.nexturn.BtnNextturn.gameObject, "OnPointerDown");
        Host.RunSeconds(2);
    }

    public void Dispose()
    {
        // The folder may not exist if the game never wrote to it.
        if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
    }
}
