/*
 * Changes settings as the player does and checks what the menu and map show: languages and their
 * font, system-culture fallback, resolution and windowed mode, back-key navigation and quitting,
 * map styles, tooltips and cursors, static labels, cheat keys and the click log. Menu and
 * Navigation read the singletons on each access, so after Restart they reach the new instances.
 * ToTheMap is internal, so other classes in the assembly can call it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
    static MenuManager Menu => MenuManager.menuManager;
    static NavigationManager Navigation => NavigationManager.manager;

    // As the player: Axis, Barbarossa, normal, launched, the first event answered; the map shows.
    internal static void ToTheMap()
    {
        Host.Click(GameObject.Find("Launch_axe"));
        Host.Click(SelectionsManager.setup.Scenario1);
        Host.Click(SelectionsManager.setup.SetNormal);
        Host.Click(SelectionsManager.setup.Launch);
        Host.Frame();
        Host.Click(EventsManager.manager.BtnA);
        Host.RunSeconds(2);
    }

    [Fact]
    public void EachLanguageButtonRewritesTheMenuAndChineseKeepsItsFontAfterARestart()
    {
        // Each pair is a button and the settings label it must produce. Chinese comes last, so it
        // is the language in effect at Restart.
        foreach (var (button, settings) in new[] { (Menu.SetLanguageFr, "Réglages"), (Menu.SetLanguageRu, "Настройки"),
            (Menu.SetLanguageDe, "Einstellungen"), (Menu.SetLanguageEn, "Settings"), (Menu.SetLanguageCn, "设置") })
        {
            Host.Click(button);
            Assert.Equal(settings, Menu.SettingsTmp.text);
            Assert.Same(Menu.SelectedBtn, button.image.sprite);
            // Exactly one of the five buttons may carry the selected sprite after each click.
            Assert.Single(new[] { Menu.SetLanguageEn, Menu.SetLanguageFr, Menu.SetLanguageRu, Menu.SetLanguageDe, Menu.SetLanguageCn }, b => b.image.sprite == Menu.SelectedBtn);
        }
        Assert.Same(Menu.FontAssetA, Menu.PlayGermanTmp.font);

        Restart();
        Assert.Equal("扮演轴心国", Menu.PlayGermanTmp.text);
        // After Restart the menu comes back in Chinese with FontAssetA, so both the language and
        // its font are restored.
        Assert.Same(Menu.FontAssetA, Menu.SettingsTmp.font);
    }

    [Fact]
    public void ChineseAlsoReachesTheActionButtonsMadeAfterward()
    {
        // Chinese is chosen before the map exists, so the action icons made later must pick up
        // FontAssetA too.
        Host.Click(Menu.SetLanguageCn);
        ToTheMap();
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseDown");
        Host.Click(GameObject.FindGameObjectsWithTag("IconesArmees").First(b => b.GetComponent<BtnArmy>().statsArmee.side == "axe"));

        // Each icon is checked through its first TextMeshProUGUI child.
        Assert.All(GameObject.FindGameObjectsWithTag("IconesToClean"), a => Assert.Same(Menu.FontAssetA, a.GetComponentInChildren<TMPro.TextMeshProUGUI>().font));
    }

    [Theory]
    [InlineData("ru-RU", "Играть за Ось")]
    [InlineData("ja-JP", "Play the Axis")]
    public void WithNoSavedLanguageTheSystemsOneIsReadElseEnglish(string culture, string playAxis)
    {
        // The culture is swapped only for the Restart and put back in finally, so later tests keep
        // theirs. ja-JP has no texts and falls back to English.
        var before = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            Restart();
            Assert.Equal(playAxis, Menu.PlayGermanTmp.text);
        }
        finally { CultureInfo.CurrentCulture = before; }
    }

    [Fact]
    public void ASavedLanguageWithNoTextsIsReadInEnglish()
    {
        PlayerPrefs.SetString("langue", "ES");

        Restart();

        Assert.Equal("Play the Axis", Menu.PlayGermanTmp.text);
    }

    [Fact]
    public void ResolutionsAreOfferedSetAndWindowedByButtonOrKeyW()
    {
        // Captured before any change, as the size ResDefault must restore.
        var screen = (Screen.width, Screen.height);
        Host.Click(Menu.SetResolution);
        Assert.True(Find("ToggleRes").activeSelf);
        Host.Click(Find("Res1280x720"));
        Assert.Equal((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));

        Host.Click(Menu.SetWindowed);
        Assert.False(Screen.fullScreen);
        // The key is read in a frame, so one frame runs before checking that W toggled full screen
        // back on.
        Host.PressKey("w");
        Host.Frame();
        Assert.True(Screen.fullScreen);

        Host.Click(Find("ResDefault"));
        Assert.Equal(screen, (Screen.width, Screen.height));
    }

    [Fact]
    public void TheScreensOwnResolutionIsTheOneFirstSeenNotALaterChoice()
    {
        var screen = (Screen.width, Screen.height);
        Host.Click(Menu.SetResolution);
        Host.Click(Find("Res1280x720"));
        // After Restart, ResDefault must still return the size captured before 1280x720 was
        // chosen.
        Restart();
        Host.Click(Menu.SetResolution);
        Host.Click(Find("ResDefault"));

        Assert.Equal(screen, (Screen.width, Screen.height));
    }

    [Fact]
    public void BackClosesTheWikisThenTheOperationThenOpensTheSettingsAndQuitReloadsTheMenu()
    {
        ToTheMap();
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseDown");
        Host.Click(GameObject.FindGameObjectsWithTag("IconesArmees").First(b => b.GetComponent<BtnArmy>().statsArmee.side == "axe"));
        Host.Click(GameObject.FindGameObjectsWithTag("IconesToClean").Single(a => a.GetComponent<OpenWiki>() != null));
        Host.Click(Find("BtnWiki"));

        // Each key is read in a later frame. Escape closes only the top wiki, leaving
        // PanelWikiActions, and Return then closes that one, going back to the operation.
        Host.PressKey("escape");
        Host.Frames(2);
        Assert.False(Navigation.PanelWiki.activeSelf);
        Assert.True(Navigation.PanelWikiActions.activeSelf);
        Host.PressKey("return");
        Host.Frames(2);
        Assert.False(Navigation.PanelWikiActions.activeSelf);
        Assert.True(Navigation.PanelOperation.activeSelf);
        Host.Click(Navigation.Cancel);
        Assert.False(Navigation.PanelOperation.activeSelf);
        Assert.Equal("Map", Navigation.ActiveView);
        // On the map with no panel open, Backspace opens the settings, this time with SaveGame
        // shown.
        Host.PressKey("backspace");
        Host.Frames(2);
        Assert.True(Navigation.PanelSettings.activeSelf);
        Assert.True(Menu.SaveGame.gameObject.activeSelf);
        Host.Click(Menu.BacktoMainMenu);
        Assert.False(Navigation.PanelSettings.activeSelf);

        Host.Click(Navigation.BtnMenuSettings);
        // Quitting to the menu reloads it: PanelSettings is gone and no side is chosen.
        Host.Click(Menu.QuitToMenu);
        Assert.True(Find("PanelMenu").activeSelf);
        Assert.Null(Find("PanelSettings"));
        Assert.Equal("", Univers.univers.campJoueur);
        Host.Click(Menu.BtnQuit);
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void TheSettingsFromTheMenuOfferNoSaveAndTheirButtonClosesThem()
    {
        Host.Click(Navigation.BtnMenuSettings);
        Assert.True(Navigation.PanelSettings.activeSelf);
        // Opened from the menu, the settings hide SaveGame, and the same button closes them.
        Assert.False(Menu.SaveGame.gameObject.activeSelf);
        Host.Click(Navigation.BtnMenuSettings);
        Assert.False(Navigation.PanelSettings.activeSelf);
    }

    [Fact]
    public void TheMapStyleChangesAndIsKeptAfterARestart()
    {
        var cartes = testCartes.manager;
        var front = Operation("RouteDeMinsk").Front.GetComponent<SpriteRenderer>();
        // Starting from CarteA, one click moves to CarteB, stores it under "Carte" and gives
        // fronts the FrontFonce sprite.
        Host.Click(cartes.BtnTesterCartes);
        Assert.Same(cartes.CarteB, cartes.Carte.sprite);
        Assert.Equal("CarteB", PlayerPrefs.GetString("Carte"));
        Assert.Same(cartes.FrontFonce, front.sprite);

        Restart();
        Assert.Same(testCartes.manager.CarteB, testCartes.manager.Carte.sprite);
    }

    [Fact]
    public void TheFiveMapStylesComeRoundWithTheirCartouchesAndTownNames()
    {
        var cartes = testCartes.manager;
        // The HQ checked is the first HQ-tagged button whose operation is a front.
        var hq = GameObject.FindGameObjectsWithTag("HQ").Select(h => h.GetComponent<OperationBtn>()).First(h => h.operation.isfront);
        Host.Click(cartes.BtnTesterCartes);
        Host.Click(cartes.BtnTesterCartes);
        // Five clicks bring the style round: from CarteA two reach CarteC and three more return to
        // CarteA, each style with its own front sprite, cartouche and town name colour.
        Assert.Same(cartes.CarteC, cartes.Carte.sprite);
        Assert.Same(cartes.FrontClaire, Operation("RouteDeMinsk").Front.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(cartes.CartoucheRusThemeSombre, hq.GetComponent<SpriteRenderer>().sprite);
        Assert.StartsWith("<color=#FFFFFF>Oups", Menu.MoscouTmp.text);
        Host.Click(cartes.BtnTesterCartes);
        Host.Click(cartes.BtnTesterCartes);
        Host.Click(cartes.BtnTesterCartes);
        Assert.Same(cartes.CarteA, cartes.Carte.sprite);
        Assert.Equal("CarteA", PlayerPrefs.GetString("Carte"));
        Assert.Same(cartes.CartoucheRusThemeClair, hq.GetComponent<SpriteRenderer>().sprite);
        Assert.StartsWith("<color=#586A65>Oups", Menu.MoscouTmp.text);
    }

    [Fact]
    public void TooltipsShowOnHoverAndCursorsChangeOverButtonsAndTheMap()
    {
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseOver");
        // Over a map operation in the menu, no custom cursor is set.
        Assert.Null(Host.Cursor);
        var btnWiki = Find("BtnWiki");
        Host.Pointer(btnWiki, "OnPointerEnter");
        Assert.True(Find("infobulle").activeSelf);
        Assert.EndsWith("wiki", btnWiki.GetComponent<UIBtnsInfobulle>().Description.text);
        Assert.Same(btnWiki.GetComponent<UIButtonsBasics>().cursorClickable, Host.Cursor);
        Host.Pointer(btnWiki, "OnPointerExit");
        // Leaving the button removes the infobulle object and clears the cursor.
        Assert.Null(Find("infobulle"));
        Assert.Null(Host.Cursor);

        ToTheMap();
        var operation = Find("RouteDeMinsk");
        Host.Mouse(operation, "OnMouseOver");
        Assert.Same(operation.GetComponent<WorldBtnBasics>().cursorClickable, Host.Cursor);
        Host.Mouse(operation, "OnMouseDown");
        var trait = Find("TraitIsole");
        Host.Pointer(trait, "OnPointerEnter");
        // Two seconds pass the trait tooltip's delay.
        Host.RunSeconds(2);
        var panel = OperationPanelConfiguration.manager;
        Assert.True(panel.PanelTooltip.activeSelf);
        Assert.EndsWith("isole", panel.TitreTooltip.text);
        Assert.EndsWith("isole_descr", panel.TexteTooltip.text);
        Host.Pointer(trait, "OnPointerExit");
        Assert.False(panel.PanelTooltip.activeSelf);
    }

    [Fact]
    public void StaticLabelsShowInTheChosenLanguage()
    {
        Host.Click(Menu.SetLanguageDe);
        Host.Click(Navigation.BtnMenuSettings);

        Assert.Equal("Einstellungen", Find("TitreSettings").GetComponent<TMPro.TextMeshProUGUI>().text);
    }

    [Fact]
    public void CheatCodesOnTheMapGiveCommandTrucksPlanesAndRevealTheEnemy()
    {
        ToTheMap();
        var oem = OperationEventManager.manager;
        // The values are taken before the keys are held, so the asserts check the increments.
        var (command, camions, avions) = (oem.GACentre.CommandAxe, oem.GACentre.CamionsAxe, oem.GACentre.AvionsAxe);
        Host.HoldButton("C", true);
        foreach (var b in new[] { "P", "T", "A", "R" }) Host.HoldButton(b, true);
        Host.Frames(3);

        // Held together for three frames, the keys give GACentre one command, 100 trucks and 10
        // planes. They also set reconnu on every Soviet army that has an operation.
        Assert.Equal((command + 1, camions + 100, avions + 10), (oem.GACentre.CommandAxe, oem.GACentre.CamionsAxe, oem.GACentre.AvionsAxe));
        Assert.All(Find("ArmeesRusses").GetComponentsInChildren<ArmyStats>().Where(a => a.operation != ""), a => Assert.True(a.reconnu));
    }

    [Fact]
    public void CheatCodesDoNothingInTheMenuNorInHotSeat()
    {
        var oem = OperationEventManager.manager;
        int command = oem.GACentre.CommandAxe;
        Host.HoldButton("C", true);
        Host.HoldButton("P", true);
        Host.Frame();
        Host.Click(Find("Launch_hotseat"));
        Host.Click(SelectionsManager.setup.Launch);
        // The keys are held from the menu through a hot seat launch, and GACentre's command must
        // not move.
        Host.Frames(3);

        Assert.Equal("Map", Navigation.ActiveView);
        Assert.Equal(command, oem.GACentre.CommandAxe);
    }

    [Fact]
    public void AClickLogsTheInterfaceObjectsUnderThePointer()
    {
        var output = new StringWriter();
        var before = Console.Out;
        // Console output is redirected into a StringWriter and restored in finally, so the log
        // line can be searched.
        Console.SetOut(output);
        try
        {
            Host.Pointer(Find("Launch_rus"), "OnPointerEnter");
            // The pointer enters the button, then a mouse0 press in the next frame logs the
            // objects hit.
            Host.PressKey("mouse0");
            Host.Frame();
        }
        finally { Console.SetOut(before); }

        Assert.Contains("Hit Launch_rus", output.ToString());
    }
}
