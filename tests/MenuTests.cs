/*
 * Checks the start menu and the scenario choice from a fresh boot. The game has already started
 * once in GameTest's constructor, and each Restart stands for quitting and starting again, which
 * reads the prefs and the data folder anew. This lets the tests cover what outlives a run: the
 * sound switch, the run counter with its popup, and the best Barbarossa score that opens the long
 * campaign. They also cover the selection buttons' sprites, the credits scroll and the link
 * button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    static SelectionsManager Selection => SelectionsManager.setup;

    [Fact]
    public void SoundButtonTurnsTheSoundOffAndItStaysOffAfterARestart()
    {
        Host.Click(MenuManager.menuManager.BtnSoundOnOff);

        Assert.False(MenuManager.menuManager.Sound.activeSelf);
        // The switch is read back after a Restart, so its state must outlive the scene.
        Restart();
        Assert.False(MenuManager.menuManager.Sound.activeSelf);
        Host.Click(MenuManager.menuManager.BtnSoundOnOff);
        Assert.True(MenuManager.menuManager.Sound.activeSelf);
    }

    [Fact]
    public void TheStartCountsTheRunsShowsItsPopupFromTheThirdAndMakesThePBEMFolder()
    {
        // The boot in the constructor made the PBEM folder under this test's data path and counted
        // run 1, with no popup.
        Assert.True(System.IO.Directory.Exists(dataPath + "/PBEM"));
        Assert.Equal(1, PlayerPrefs.GetInt("nbregames"));
        Assert.Null(Find("UIObject"));
        Restart();
        Assert.Null(Find("UIObject"));
        // Runs 3 to 10: the popup is random, so a fixed seed makes the count reproducible; at most
        // one of ad1, ad2 and ad3 may show in a run.
        Random.InitState(3);
        int shown = 0;
        for (int run = 3; run <= 10; run++)
        {
            Restart();
            if (Find("UIObject") != null) shown++;
            Assert.True(new[] { "ad1", "ad2", "ad3" }.Count(ad => Find(ad) != null) <= 1);
        }
        Assert.Equal(10, PlayerPrefs.GetInt("nbregames"));
        // Eight runs from the third on, so the popup showed at least once and at most in all 8.
        Assert.InRange(shown, 1, 8);
    }

    [Theory]
    [InlineData("axe")]
    [InlineData("rus")]
    public void PlayingASideOpensTheScenarioChoiceForThatSide(string camp)
    {
        // A solo launch sets the player's side, replaces the menu panel with the choice panel and
        // shows difficulties, not balances.
        Host.Click(Find("Launch_" + camp));

        Assert.Equal(camp, Univers.univers.campJoueur);
        Assert.True(Find("PanelChoix").activeSelf);
        Assert.Null(Find("PanelMenu"));
        Assert.True(Selection.SetNormal.gameObject.activeInHierarchy);
        Assert.False(Selection.BalanceNeutral.gameObject.activeInHierarchy);
    }

    [Fact]
    public void ChoosingAScenarioShowsItsTitleAndPictureAndSelectsIt()
    {
        Host.Click(Find("Launch_axe"));
        Host.Click(Selection.Scenario3);

        // Scenario 3 is selected by its key; only the chosen button takes the selected sprite.
        Assert.Equal("contreOffensiveMoscou", ScenarioSetUp.setup.selectedScenario);
        Assert.EndsWith("scenario3title", Selection.titrescenario.text);
        Assert.Same(Selection.imageSenario3, Selection.IllustrationScenario.sprite);
        Assert.Same(Selection.SelectedBtn, Selection.Scenario3.image.sprite);
        Assert.Same(Selection.UnSelectedBtn, Selection.Scenario1.image.sprite);
    }

    [Theory]
    [InlineData(10, false)]
    [InlineData(11, true)]
    public void TheLongCampaignOpensOnlyFromABestBarbarossaScoreOfEleven(int score, bool open)
    {
        // The score goes into the prefs before a Restart so that the menu reads it at boot: 10
        // keeps the campaign locked, 11 opens it.
        PlayerPrefs.SetInt("MaxScoreBrbarossa", score);
        Restart();
        Host.Click(Find("Launch_axe"));

        Assert.Equal(open, Selection.Scenario5.gameObject.activeInHierarchy);
        Assert.Equal(!open, Selection.Scenario5locked.gameObject.activeInHierarchy);
        if (open)
        {
            Host.Click(Selection.Scenario5);
            Assert.Equal("longuecampagne", ScenarioSetUp.setup.selectedScenario);
        }
    }

    [Fact]
    public void SoloOffersThreeDifficultiesAndHotSeatFiveBalances()
    {
        Host.Click(Find("Launch_axe"));
        Host.Click(Selection.SetHarder);

        Assert.Equal("harder", ScenarioSetUp.setup.selectedDifficulty);
        Assert.Same(Selection.SelectedBtn, Selection.SetHarder.image.sprite);
        Assert.Same(Selection.UnSelectedBtn, Selection.SetNormal.image.sprite);

        Restart();
        // Hot seat offers balances instead of difficulties; of two balances clicked only the last
        // stays selected.
        Host.Click(Find("Launch_hotseat"));
        Assert.False(Selection.SetNormal.gameObject.activeInHierarchy);
        Host.Click(Selection.BalanceProSoviet);
        Host.Click(Selection.BalanceProAxeHeavy);

        Assert.Equal("proAxeHeavy", ScenarioSetUp.setup.selectedBalance);
        Assert.Same(Selection.SelectedBtn, Selection.BalanceProAxeHeavy.image.sprite);
        Assert.Same(Selection.UnSelectedBtn, Selection.BalanceProSoviet.image.sprite);
    }

    [Fact]
    public void TheCreditsButtonGrowsOnHoverAndScrollsTheCreditsFromTheirStart()
    {
        var credits = DisplayCredits.credits;
        Host.Pointer(credits.gameObject, "OnPointerEnter");
        // Hovering grows the credits button from 0.8 to 0.9, and leaving shrinks it back.
        Assert.Equal(0.9f, credits.transform.localScale.x);
        Host.Pointer(credits.gameObject, "OnPointerExit");
        Assert.Equal(0.8f, credits.transform.localScale.x);

        float start = credits.TextTodefile.transform.position.y;
        Host.Click(credits.CeBouton);
        Host.Frames(29);
        float scrolled = credits.TextTodefile.transform.position.y - start;
        Assert.True(scrolled > 0);
        Host.Click(credits.CeBouton);
        // With a constant step, the 30 frames counted here make scrolled / 30 one step: the second
        // click set the text back at its start, and it moved one step from there.
        Assert.Equal(start + scrolled / 30, credits.TextTodefile.transform.position.y, 3);
    }

    [Fact]
    public void TheCreditsStopOnceScrolledPast3000()
    {
        var credits = DisplayCredits.credits;
        Host.Click(credits.CeBouton);
        // 310 frames take the text past 3000; five more frames must not move it, as the scroll has
        // stopped.
        Host.Frames(310);
        float y = credits.TextTodefile.transform.position.y;
        Host.Frames(5);

        Assert.False(credits.creditsscrolling);
        Assert.InRange(y, 3000, 3050);
        Assert.Equal(y, credits.TextTodefile.transform.position.y);
    }

    [Fact]
    public void TheLinkButtonOpensItsPageInTheBrowser()
    {
        Host.Click(Find("BtnDiscord"));

        // Exactly one page is opened, and only on the click.
        Assert.Equal(new[] { "https://discord.com/" }, Host.OpenedURLs);
    }
}
