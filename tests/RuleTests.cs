/*
 * These tests start the game and send it player commands through SceneTest's Start and Run. Each
 * then checks the state left in the CanvasManager, HeaderManager, CardManager, LanguageManager and
 * UnityAdsManager singletons. Together they cover the order in which escape closes layers, reading
 * the save file at startup, the English fallback for card text, and the card list's select-all
 * button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, grouped by the script that holds them.</summary>
public class RuleTests : SceneTest
{
    /// <summary>
    /// The null-conditional gives null when no front panel is open, which the back-key tests assert
    /// after closing the last one.
    /// </summary>
    static string FrontPanel => CanvasManager.Instance.currentFrontPanel?.name;

    [Fact]
    public void CanvasManager_BackClosesFrontPanelThenMenuThenSurrenderThenHistory()
    {
        Start();
        // These clicks stack a game panel, an open surrender dialog and the header menu, so each
        // escape below must close exactly one layer, innermost first, before history goes back to
        // PanelBasic.
        Run("click Button Start", "click Button Start", "click Button Chicken", "click Button Surrender Yes", "click Button Menu");

        Run("key escape");
        Assert.Null(FrontPanel);
        Assert.True(HeaderManager.Instance.isOpen);
        Run("key escape");
        Assert.False(HeaderManager.Instance.isOpen);
        Assert.True(CanvasManager.Instance.currentPanel.GetComponent<PanelGame>().surrenderIsOpen);
        Run("key escape");
        Assert.False(CanvasManager.Instance.currentPanel.GetComponent<PanelGame>().surrenderIsOpen);
        Assert.Equal("PanelGame", CurrentPanel);
        Run("key escape");
        Assert.Equal("PanelBasic", CurrentPanel);
    }

    [Fact]
    public void CanvasManager_ClosingTheSecondFrontPanelBringsBackTheFirst()
    {
        Start();
        // PanelEdit is opened and PanelCardStore goes on top of it, so the first escape must bring
        // back PanelEdit rather than clearing every front panel.
        Run("click Button Start", "click Button My Game", "click Button Add", "click ANO NOVO");
        Assert.Equal("PanelCardStore", FrontPanel);

        Run("key escape");
        Assert.Equal("PanelEdit", FrontPanel);
        Run("key escape");
        Assert.Null(FrontPanel);
        Assert.Equal("PanelMyGameEmpty", CurrentPanel);
    }

    [Fact]
    public void CanvasManager_TheFirstHistoryEntryIsNeverRemoved()
    {
        // Without agreeing, the terms panel is the only history entry, so escape must neither pop
        // it nor ask the engine to quit.
        Start(agree: false);
        Run("key escape");
        Assert.Equal("PanelTermOfUse", CurrentPanel);
        Assert.False(Engine.QuitRequested);
    }

    [Fact]
    public void PersistentManager_SavedDataIsReadBack()
    {
        // The file is written before Start so that the load at startup reads it, and the card ids
        // are compared in their saved order.
        Save(new SDKGData { adsEnabled = false, language = "ES", playerCardsIDs = { 0, 20 }, selectedCardsIDs = { 20 } });
        Start();

        Assert.Equal(new[] { 0, 20 }, CardManager.playerCards.Cast<Card>().Select(c => c.id));
        Assert.Equal(new[] { 20 }, CardManager.selectedCards.Cast<Card>().Select(c => c.id));
        Assert.False(UnityAdsManager.instance.adsEnable);
        Assert.Equal("ES", LanguageManager.Instance.currentLanguage.prefix);
    }

    [Fact]
    public void CardManager_AnUnknownLanguageFallsBackToEnglish()
    {
        Start();
        // FR has no card text, so both the name and the description of the first card must come
        // back in English.
        LanguageManager.Instance.currentLanguage = new Language { prefix = "FR" };

        Assert.Equal("1 SHOT", CardManager.GetCardNameLanguage(CardManager.cards[0]));
        Assert.Equal("Choose someone to drink a shot.", CardManager.GetCardDescriptionLanguage(CardManager.cards[0]));
    }

    [Fact]
    public void CardList_AllSelectsOnlyOwnedCardsAndTappingEveryOwnedCardTurnsAllGreen()
    {
        Start();
        // Edit All must select the owned cards exactly, not the whole card list.
        Run("click Button Start", "click Button My Game", "click Button Add", "click Button Edit All");
        Assert.Equal(CardManager.playerCards.Cast<Card>(), CardManager.selectedCards.Cast<Card>());

        // Tapping PI once takes it out of the selection, and the All button then loses its green
        // color; a second tap selects every owned card again and turns it green.
        string deselected = Run("click PI");
        // Carriage returns are stripped so the newline in the match holds with either line ending.
        Assert.Contains("Button Edit All \"Todas\"\n", deselected.Replace("\r", ""));
        Assert.DoesNotContain(CardManager.cards[6], CardManager.selectedCards.Cast<Card>());
        Assert.Contains("Button Edit All \"Todas\" color=green", Run("click PI"));
    }
}
