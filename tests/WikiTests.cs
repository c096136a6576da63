/*
 * Drives the wiki through its buttons: opening it from the menu, switching category panels,
 * expanding an entry with its circle, and reaching the actions wiki from an army's action icons on
 * the map. Text checks use EndsWith, so only the end of each text is fixed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WikiTests : GameTest
{
    [Fact]
    public void TheWikiOpensOnItsCategoriesAndEntriesAndTheActionsWikiFromAnArmy()
    {
        Host.Click(Find("BtnWiki"));
        var wiki = Find("PanelWiki").GetComponent<WikiManager>();
        Assert.EndsWith("wikiTypeOpe", wiki.WikiOpe.text);
        Host.Click(wiki.BtnWikiFAQ);
        Assert.True(wiki.PanelWikiFAQ.activeSelf);
        Assert.EndsWith("wikifaq_descr", wiki.WikiFAQDescription.text);

        var kessel = Find("WikiBtn_kessel").GetComponent<WikiBtn>();
        Host.Click(kessel.BtnWiki);
        Assert.EndsWith("kessel", kessel.Description.text);
        Assert.True(kessel.DrawnCircle.activeSelf);
        // Opening kessel lights only its own circle; isole's stays hidden.
        Assert.False(Find("WikiBtn_isole").GetComponent<WikiBtn>().DrawnCircle.activeSelf);

        // Restart and SettingsTests.ToTheMap move from the menu to the map before an army's
        // actions are opened.
        Restart();
        SettingsTests.ToTheMap();
        Host.Mouse(Find("RouteDeMinsk"), "OnMouseDown");
        var army = GameObject.FindGameObjectsWithTag("IconesArmees").Select(b => b.GetComponent<BtnArmy>()).First(b => b.statsArmee.side == "axe");
        Host.Click(army.ThisButton);
        // Single requires exactly one action icon with an OpenWiki component; none or two would
        // fail.
        Host.Click(GameObject.FindGameObjectsWithTag("IconesToClean").Single(a => a.GetComponent<OpenWiki>() != null));
        Assert.True(NavigationManager.manager.PanelWikiActions.activeSelf);
        var blitz = Find("WikiActionBlitz").GetComponent<BtnWikiActions>();
        Host.Click(blitz.BtnWiki);
        Assert.EndsWith("blitz", blitz.TitreAide.text);
        Assert.EndsWith("wikiblitz", blitz.TexteAide.text);
        // Assert.Same checks the illustration shows the very sprite object held in imageAction.
        Assert.Same(blitz.imageAction, blitz.illustration.sprite);
    }

    [Fact]
    public void EachCategoryShowsItsOwnPanelAloneWithItsTexts()
    {
        Host.Click(Find("BtnWiki"));
        var wiki = Find("PanelWiki").GetComponent<WikiManager>();
        // Each name is a suffix for reflection and must match public fields BtnWiki and PanelWiki
        // plus that name on WikiManager.
        var categories = new[] { "Ope", "Units", "Actions", "Ravitaillement", "Aviation", "Traits", "ArmyStats", "Barbarie", "MapNav", "FAQ" };
        foreach (var c in categories)
        {
            Host.Click((UnityEngine.UI.Button)typeof(WikiManager).GetField("BtnWiki" + c).GetValue(wiki));
            // After each click, the active panels must be exactly the one for that category, so
            // each panel's GameObject name must equal its field name.
            Assert.Equal(new[] { "PanelWiki" + c }, categories.Select(k => (GameObject)typeof(WikiManager).GetField("PanelWiki" + k).GetValue(wiki)).Where(p => p.activeSelf).Select(p => p.name));
        }
        Assert.EndsWith("CHAUDRONSBARBARESA", wiki.WikiBarbarieDescription.text);
        Assert.EndsWith("Tuto20", wiki.WikiRavitaillementDescription.text);
    }
}
