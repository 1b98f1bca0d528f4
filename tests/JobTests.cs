/*
 * Plays the game through whole scenes as a user would, then checks the screen, the saved data and
 * the printed output. Every test but the last begins with Start, sometimes after Save has written
 * an SDKGData with a language and owned or selected card IDs. Each then sends Run commands:
 * "click" on an object by name or slash path, "key escape", "type" into an input, or "push" of a
 * topic message. Start and Run return the screen as text. The asserts search that text, the game's
 * statics and Output, which collects printed lines such as "Ad shown", "OpenURL" and "Billing:".
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One short test a job of the game, played as a user plays it.</summary>
public class JobTests : SceneTest
{
    /// <summary>
    /// Counts the slots of the first CardList found under the current panel, the deck's list on
    /// PanelBasic and PanelMyGame.
    /// </summary>
    static int Slots => CanvasManager.Instance.currentPanel.GetComponentInChildren<CardList>().cardSlots.Count;

    [Fact]
    public void Start_FirstRunShowsTermsInPortugueseOwnsTheBasicCardsAndSaves()
    {
        // With agree: false the run stays on the terms panel, shown in the default BR language,
        // and with no save yet the 13 basic cards, IDs 0 to 12, are owned and saved.
        string screen = Start(agree: false);

        Assert.Contains("Title \"TERMO DE USO\"", screen);
        Assert.Contains("Button BR [on]", screen);
        Assert.Equal(Enumerable.Range(0, 13), SavedData.playerCardsIDs);
        Assert.True(SavedData.adsEnabled);

        // With no file yet, loading again (as the terms panel does) owns the basic cards once.
        System.IO.File.Delete(DataFile);
        PersistentManager.instance.LoadData();
        Assert.Equal(13, CardManager.playerCards.Count);
    }

    [Fact]
    public void Language_SwitchesEveryTextIsSavedAndComesBackOnTheNextStart()
    {
        Start(agree: false);
        string terms = Run("click Button EN");
        Assert.Contains("Title \"TERM OF USE\"", terms);
        Assert.Contains("Text \"I AGREE\"", terms);

        string home = Run("click Button Agree", "click Button ES");
        Assert.Contains("Text \"Inicio\"", home);
        Assert.Contains("Button ES [on]", home);
        Assert.Contains("Button EN [off]", home);
        Assert.Equal("ES", SavedData.language);

        // A new Start brings the terms back in Spanish, so the language chosen on the home panel
        // outlived the restart through the save.
        Assert.Contains("Title \"CONDICIONES DE USO\"", Start(agree: false));
    }

    [Fact]
    public void Navigation_HomeMenuBackAndEscapeWalkThePanelsAndTheHeaderFollows()
    {
        Start();
        Assert.Equal("PanelHome", CurrentPanel);
        // GameObject.Find only sees objects active in the hierarchy, so these nulls mean the
        // header's Back and Chicken buttons are hidden on the home panel.
        Assert.Null(GameObject.Find("Button Back"));
        Assert.Null(GameObject.Find("Button Chicken"));

        Run("click Button Start");
        Assert.Equal("PanelBasic", CurrentPanel);
        Assert.NotNull(GameObject.Find("Button Back"));

        Run("click Button Menu");
        Assert.True(HeaderManager.Instance.isOpen);
        Assert.Null(GameObject.Find("Button Back"));
        Run("click Menu About");
        Assert.Equal("PanelAbout", CurrentPanel);
        Assert.False(HeaderManager.Instance.isOpen);

        Run("click Button Back");
        Assert.Equal("PanelBasic", CurrentPanel);
        // Escape goes back one panel, as Back does. At home a second escape asks to quit, which
        // Application.Quit records in Engine.QuitRequested.
        Run("key escape");
        Assert.Equal("PanelHome", CurrentPanel);
        Assert.False(Engine.QuitRequested);
        Run("key escape");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void BasicDeck_OwnedCardOpensItLockedCardOffersTheStore()
    {
        // Owning IDs 0 to 11 leaves one basic card locked, yet the deck still lists all 13 slots,
        // owned or not.
        Save(new SDKGData { language = "EN", playerCardsIDs = Enumerable.Range(0, 12).ToList() });
        Start();
        Run("click Button Start");
        Assert.Equal(13, Slots);

        string card = Run("click 1 SHOT");
        Assert.Equal("PanelCard", CanvasManager.Instance.currentFrontPanel.name);
        Assert.Contains("Card Title \"1 SHOT\"", card);
        Assert.Contains("Card Description \"Choose someone to drink a shot.\"", card);
        Assert.Contains("Card Image sprite=Sprites/card1", card);

        // Escape first closes the open card panel; the locked card then opens the store offer
        // instead of the card itself.
        string offer = Run("key escape", "click EVERYONE DRINKS");
        Assert.Equal("PanelCardStore", CanvasManager.Instance.currentFrontPanel.name);
        Assert.Contains("Card Title \"EVERYONE DRINKS\"", offer);
        Assert.Contains("Text \"Store\"", offer);
        Run("click Button Card Store");
        Assert.Equal("PanelStore", CurrentPanel);
        Assert.Null(CanvasManager.Instance.currentFrontPanel);
    }

    [Fact]
    public void Play_BasicAndCustomGamesDrawFromTheirOwnDeckInTheLanguage()
    {
        // IDs 13 and 14, selected for the custom game, are the cards named NEW YEAR and CARNIVAL
        // in EN, the only titles a custom draw may show.
        Save(new SDKGData { language = "EN", playerCardsIDs = Enumerable.Range(0, 20).ToList(), selectedCardsIDs = { 13, 14 } });
        Start();
        Run("click Button Start", "click Button Start");
        string[] basicNames = CardManager.basicCards.Cast<Card>().Select(c => c.name_en).ToArray();
        // Draws are random, so five draws per deck make a wrong deck likely to show but not
        // certain.
        for (int i = 0; i < 5; i++)
        {
            Run("click Deck");
            Assert.Contains(GameObject.Find("Card Title").GetComponent<TMPro.TextMeshProUGUI>().text, basicNames);
        }

        Run("key escape", "click Button My Game", "click Button Start");
        for (int i = 0; i < 5; i++)
        {
            Run("click Deck");
            Assert.Contains(GameObject.Find("Card Title").GetComponent<TMPro.TextMeshProUGUI>().text, new[] { "NEW YEAR", "CARNIVAL" });
        }
    }

    [Fact]
    public void Surrender_ChickenOpensAndClosesTheDialogAndYesDrawsAChickenOutCard()
    {
        Start();
        Run("click Button Start", "click Button Start");
        Assert.NotNull(GameObject.Find("Button Chicken"));

        string dialog = Run("click Button Chicken");
        Assert.Contains("Play Sounds/Surrender", Output);
        Assert.Contains("Text Surrender Title \"Vai amarelar?\"", dialog);
        Assert.Contains("Background sprite=Sprites/ButtonChickenOver", dialog);
        Assert.DoesNotContain("Panel Surrender", Run("click Button Chicken"));

        string card = Run("click Button Chicken", "click Button Surrender Yes");
        Assert.Equal("PanelCard", CanvasManager.Instance.currentFrontPanel.name);
        Assert.Contains("Card Title \"O ARREGÃO\"", card);
    }

    [Fact]
    public void MyGame_EditSelectsOwnedCardsAndDoneSavesAndRoutes()
    {
        Start();
        Run("click Button Start", "click Button My Game");
        Assert.Equal("PanelMyGameEmpty", CurrentPanel);

        Assert.Contains("Button Edit None \"Nenhuma\" color=red", Run("click Button Add"));
        Assert.Equal("PanelEdit", CanvasManager.Instance.currentFrontPanel.name);
        // ANO NOVO, card 13, is not among the cards owned by default, so it opens the store offer
        // rather than being selected.
        Assert.Contains("PanelCardStore", Run("click ANO NOVO"));
        // Selecting two owned cards turns Edit None white; Edit All then shows green, and Edit
        // None clears the selection back to red.
        Run("key escape", "click 1 DOSE", "click PI");
        Assert.Equal(Color.white, GameObject.Find("Button Edit None").GetComponent<TMPro.TextMeshProUGUI>().color);
        Assert.Contains("Button Edit All \"Todas\" color=green", Run("click Button Edit All"));
        Assert.Contains("Button Edit None \"Nenhuma\" color=red", Run("click Button Edit None"));

        // From the cleared selection only 2 DOSES is picked, which saves as ID 1 and gives the
        // custom deck one slot.
        Run("click 2 DOSES", "click Button Done");
        Assert.Equal("PanelMyGame", CurrentPanel);
        Assert.Equal(new[] { 1 }, SavedData.selectedCardsIDs);
        Assert.Equal(1, Slots);

        Run("click Button Edit", "click Button Edit All", "click Button Done");
        Assert.Contains("Button Edit All \"Todas\" color=green", Run("click Button Edit"));
    }

    [Fact]
    public void Ads_ShowAtGameStartEveryTwentiethDrawAndFifthRulesViewUntilRemoved()
    {
        // Counts the "Ad shown" lines that Advertisement.Show prints.
        int Ads() => System.Text.RegularExpressions.Regex.Matches(Output, "Ad shown").Count;
        Start();
        Run("click Button Start", "click Button Start");
        // Starting a game shows one ad; the next one comes on the twentieth draw, not the
        // nineteenth.
        Assert.Equal(1, Ads());
        for (int i = 0; i < 19; i++) Run("click Deck");
        Assert.Equal(1, Ads());
        Run("click Deck");
        Assert.Equal(2, Ads());

        Run("click Button Menu", "click Menu Home");
        // Rules views keep their own count: four round trips show no ad and the fifth view shows
        // the third.
        for (int i = 0; i < 4; i++) Run("click Button Rules", "click Button Back");
        Assert.Equal(2, Ads());
        Run("click Button Rules");
        Assert.Equal(3, Ads());

        // Remove Ads with billing unpaid changes nothing, so the next game start still shows an
        // ad. Once SoomlaStore.Paid is set, the purchase goes through, ads are turned off and the
        // following start shows none.
        Run("click Button Menu", "click Menu Store", "click Button Remove Ads", "click Button Menu", "click Menu Start", "click Button Start");
        Assert.Equal(4, Ads());
        Soomla.Store.SoomlaStore.Paid = true;
        Run("click Button Menu", "click Menu Store", "click Button Remove Ads", "click Button Menu", "click Menu Start", "click Button Start");
        Assert.Equal(4, Ads());
        Assert.False(SavedData.adsEnabled);
    }

    [Fact]
    public void Store_OffersGoThroughUnpaidBillingAndAShareUnlocksItsCombo()
    {
        Save(new SDKGData { language = "EN", playerCardsIDs = Enumerable.Range(0, 13).ToList() });
        Start();
        string store = Run("click Button Store");
        // Dropping \r lets the expected \n breaks match either line ending; the text checks that
        // Combo 1 comes right after the Remove Ads label at that indent.
        Assert.Contains("Text Button Remove Ads \"REMOVE ADVERTISEMENT FOR FREE!\"\n      Combo 1\n", store.Replace("\r", ""));

        string offer = Run("click Combo 1/CardSlotStore 1");
        Assert.Contains("Card Title \"NEW YEAR\"", offer);
        Assert.Contains("Text \"Purchase\"", offer);
        Run("click Button Card Store", "click Button Remove Ads");
        Assert.Contains("Billing: card_13 not paid", Output);
        Assert.Contains("Billing: no_ads not paid", Output);
        Assert.True(SavedData.adsEnabled);
        Assert.DoesNotContain(CardManager.cards[13], CardManager.playerCards.Cast<Card>());

        string combo = Run("click Combo 7/ComboSlotStore");
        Assert.Contains("Combo Title \"Take 4, share 1.\"", combo);
        Assert.Contains("Combo Description \"Card FACEBOOK\\nCard INSTAGRAM\\nCard TWITTER\\nCard GOOGLE +\"", combo);
        // Sharing Combo 7 closes its panel and appends its four cards, IDs 37 to 40, after the
        // basic 0 to 12. It also marks the combo slot selected.
        Run("click Button Share Combo");
        Assert.Null(CanvasManager.Instance.currentFrontPanel);
        Assert.Equal(Enumerable.Range(0, 13).Concat(Enumerable.Range(37, 4)), SavedData.playerCardsIDs);
        Assert.True(GameObject.Find("Combo 7").transform.Find("ComboSlotStore").GetComponent<ComboSlotStore>().selected);
    }

    [Fact]
    public void Suggestion_FormShowsItsErrorsAndAValidFormOpensMailAndClears()
    {
        Start();
        Assert.Contains("Title \"Regras\"", Run("click Button Rules"));
        string errors = Run("click Button Suggestion", "click Button Send");
        Assert.Contains("Text Error Name \"Título deve conter mais de 3 caracteres.\"", errors);
        Assert.Contains("Text Error Idea \"Descrição deve conter mais de 6 caracteres.\"", errors);
        Assert.Contains("Text Error Terms \"Necessário aceitar os termos.\"", errors);

        // Turning the terms toggle on and off again leaves the terms unaccepted, so only the terms
        // error stays and no mail link opens.
        string changedMind = Run("type InputName Dance off", "type InputIdea Everyone dances", "click Toggle Card", "click Toggle Card", "click Button Send");
        Assert.Contains("Text Error Terms \"Necessário aceitar os termos.\"", changedMind);
        Assert.Contains("Label \"Concordo com os termos e condições:\\n", changedMind);
        Assert.DoesNotContain("OpenURL", Output);

        // With the terms accepted, the form opens a mailto link with the idea URL-escaped and
        // clears the name input.
        string sent = Run("click Toggle Card", "click Button Send");
        Assert.Contains("OpenURL mailto:suggestion@mail.example?subject=", Output);
        Assert.Contains("Everyone%20dances", Output);
        Assert.Contains("InputName input=\"\"", sent);

        Assert.Contains("Title \"Termos e Condições\"", Run("click Button Terms"));
        Run("click Button Terms Back");
        Assert.Equal("PanelSuggestion", CanvasManager.Instance.currentFrontPanel.name);
    }

    [Fact]
    public void About_ShowsItsTextsAndOpensTheLinkAndTheShare()
    {
        Start();
        Assert.Contains("Title \"Sobre\"", Run("click Button Menu", "click Menu About"));
        Run("click Button Site", "click Button Share");
        Assert.Contains("OpenURL https://www.example.com/", Output);
        Assert.Contains("ShareLink success!", Output);
    }

    [Fact]
    public void Push_SignsInSubscribesLogsTheTokenAndMessagesOnTheSubscribedTopicOnly()
    {
        Start();
        // Sign-in and the registration token arrive on their own, so this polls the output up to
        // 100 times 50 ms, 5 seconds, before checking.
        for (int i = 0; i < 100 && !Output.Contains("Received Registration Token: "); i++) System.Threading.Thread.Sleep(50);
        Assert.Matches("User signed in successfully:  \\(\\w+\\)", Output);

        // push takes a topic, then a title and a body split at |; only messages on the subscribed
        // topic, Topic, reach the app's log.
        Run("push Topic Hello|First");
        Assert.Contains("title: Hello", Output);
        Assert.Contains("body: First", Output);
        Assert.Contains("from: /topics/Topic", Output);

        Run("push Other Hi|Second");
        Assert.DoesNotContain("Second", Output);
    }

    [Fact]
    public void Benchmark03_SpawnsYellowLabelsWithTextMeshProOrTextMesh()
    {
        // With 0 the labels are TextMeshPro and with 1 they are TextMesh; the second argument
        // matches the label count in both runs.
        Player.LoadBenchmark03(0, 5);
        TMPro.TextMeshPro[] labels = Engine.LiveObjects().Select(o => o.GetComponent<TMPro.TextMeshPro>()).Where(t => t != null).ToArray();
        Assert.Equal(5, labels.Length);
        Assert.All(labels, label => Assert.Equal(96, label.fontSize));
        Assert.Equal(5, System.Text.RegularExpressions.Regex.Matches(Player.Show(), "\"@\" color=yellow").Count);

        Player.LoadBenchmark03(1, 3);
        Font font = GameObject.Find("Benchmark03").GetComponent<TMPro.Examples.Benchmark03>().TheFont;
        TextMesh[] meshes = Engine.LiveObjects().Select(o => o.GetComponent<TextMesh>()).Where(t => t != null).ToArray();
        Assert.Equal(3, meshes.Length);
        Assert.All(meshes, mesh => Assert.Equal(96, mesh.fontSize));
        // Each TextMesh must use the very material of the benchmark's font, through the
        // MeshRenderer that RequireComponent adds with it.
        Assert.All(meshes, mesh => Assert.Same(font.material, mesh.GetComponent<Renderer>().sharedMaterial));
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(Player.Show(), "\"@\" color=yellow").Count);
    }
}
