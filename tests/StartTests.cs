/*
 * Checks the state the game is in when a test starts: every listed manager's static instance is
 * set, the main menu panel is active with its two button labels in English, and the side-choice
 * panel is not found.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void AfterTheFirstFrameEverySingletonIsSetAndTheMainMenuIsWritten()
    {
        // Assert.All passes each listed static instance to Assert.NotNull, so any single unset one
        // fails the test.
        Assert.All(new object[] { Univers.univers, MenuManager.menuManager, NextTurn.nexturn, EventsManager.manager, OperationEventManager.manager,
            OperationPanelConfiguration.manager, NavigationManager.manager, SoundManager.manager, SaveGameSystem.saveSystem, PBEMManager.manager,
            SelectionsManager.setup, ScenarioSetUp.setup, TutoManager.tuto, testCartes.manager, ShowHideCommandOnMap.manager,
            MapNavigationManager.manager, DisplayCredits.credits, Ia_Axe.ia, Ia_Russ.ia }, Assert.NotNull);
        Assert.Equal("Play the Axis", MenuManager.menuManager.PlayGermanTmp.text);
        Assert.Equal("Continue", MenuManager.menuManager.LoadTmp.text);
        Assert.True(GameObject.Find("PanelMenu").activeInHierarchy);
        // GameObject.Find returns only active objects, so null here means the panel is absent or
        // inactive.
        Assert.Null(GameObject.Find("PanelChoix"));
    }
}
