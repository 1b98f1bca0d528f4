// The main scene and the panel prefabs that the scripts look up, built as the Unity scene and
// prefabs would hold them: the names the scripts find, the fields they read, the buttons wired to
// the methods their names imply. Sprites and sounds are blank placeholders named after their path.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Builds the Canvas root that Player.LoadMain hands to Engine.LoadScene. The Canvas carries
    /// the manager components, the 720 by 1280 Frame and the Header. The panels are not built here;
    /// they are only registered as factories under their prefab paths.
    /// </summary>
    public static GameObject Build()
    {
        // Registration comes first, so every panel path is already in Engine.Prefabs before any of
        // the components below are added.
        RegisterPanels();
        GameObject canvas = new GameObject("Canvas");
        CanvasManager canvasManager = canvas.AddComponent<CanvasManager>();
        canvas.AddComponent<LanguageManager>();
        canvas.AddComponent<CardManager>();
        canvas.AddComponent<PersistentManager>();
        GameManager gameManager = canvas.AddComponent<GameManager>();
        canvas.AddComponent<UnityAdsManager>();
        canvas.AddComponent<SOOMLAManager>();
        canvas.AddComponent<FacebookManager>();
        // All managers share one object named Canvas. That is why the About panel's Site button
        // can reach MainManager through GameObject.Find("Canvas").
        canvas.AddComponent<MainManager>();
        // Only the Frame gets the full panel size; every other child made by Child defaults to 100
        // by 100.
        canvasManager.frame = Child(canvas, "Frame", 720, 1280);

        GameObject header = Child(canvas, "Header");
        HeaderManager headerManager = header.AddComponent<HeaderManager>();
        headerManager.panelMenu = Child(header, "Panel Menu");
        // Show prints an Animator's last trigger, so a trigger set on the menu or on Button Menu
        // shows as trigger=NAME on that line.
        headerManager.panelMenu.AddComponent<Animator>();
        PanelMenu menu = headerManager.panelMenu.AddComponent<PanelMenu>();
        // Each entry captures its own panel name. A tap sets that panel and then closes the menu
        // with ToggleMenu. For example, MenuButton("Rules", "PanelRules") makes "Menu Rules" with
        // a Text label, and a tap on it also adds to the rules ads counter, as the home screen's
        // Rules button does.
        GameObject MenuButton(string name, string panel) => Button(headerManager.panelMenu, "Menu " + name, () =>
        {
            CanvasManager.Instance.SetPanel(panel);
            headerManager.ToggleMenu();
            if (panel == "PanelRules") UnityAdsManager.instance.AddRulesAdsCounter();
        });
        menu.buttonHome = MenuButton("Home", "PanelHome");
        menu.buttonStart = MenuButton("Start", "PanelBasic");
        menu.buttonAbout = MenuButton("About", "PanelAbout");
        menu.buttonRules = MenuButton("Rules", "PanelRules");
        menu.buttonStore = MenuButton("Store", "PanelStore");
        menu.buttonRecipes = MenuButton("Recipes", "PanelRecipes");
        // Menu Back only toggles the menu and leaves the current panel as it is.
        menu.buttonBack = Button(headerManager.panelMenu, "Menu Back", headerManager.ToggleMenu);
        headerManager.barraMenu = Child(header, "Barra Menu");
        // The header buttons pass false for label, so they get no Text child and Show prints only
        // their names.
        headerManager.buttonBack = Button(header, "Button Back", canvasManager.ReturnToLastPanel, false);
        headerManager.buttonChicken = Button(header, "Button Chicken", gameManager.ToggleSurrender, false);
        // This is the same ButtonChickenOut sprite that PanelGame receives as its out sprite.
        Add<Image>(headerManager.buttonChicken, "Background").sprite = Resources.Load<Sprite>("Sprites/ButtonChickenOut");
        headerManager.buttonMenu = Button(header, "Button Menu", headerManager.ToggleMenu, false);
        headerManager.buttonMenu.AddComponent<Animator>();
        return canvas;
    }

    /// <summary>
    /// Each call stores a factory and nothing more. The fill action runs afresh each time a panel
    /// is built, so the panel component and listeners captured inside a lambda belong to that one
    /// instance.
    /// </summary>
    static void RegisterPanels()
    {
        Panel("PanelIntro", root =>
        {
            // PanelIntro sits two levels below the panel root. Player.LoadMain finds it by its
            // component, not by its name.
            PanelIntro intro = Child(Child(root, "Intro"), "Intro Animation").AddComponent<PanelIntro>();
            // The object names do not follow the field names: introSueca is "Intro Game" and
            // introGameloop is "Intro Studio". The show and click commands see only the object
            // names.
            intro.introSueca = Add<Image>(intro.gameObject, "Intro Game").gameObject;
            intro.introGameloop = Add<Image>(intro.gameObject, "Intro Studio").gameObject;
        });
        Panel("PanelTermOfUse", root =>
        {
            PanelTermOfUse panel = root.AddComponent<PanelTermOfUse>();
            panel.title = Label(root, "Title");
            panel.text1 = Label(root, "Text");
            panel.buttonStart = Button(root, "Button Agree", () => panel.SetPanel("PanelHome"));
            LanguageToggles(root, panel.SetLanguage);
        });
        Panel("PanelHome", root =>
        {
            PanelHome panel = root.AddComponent<PanelHome>();
            panel.buttonStart = Button(root, "Button Start", () => panel.SetPanel("PanelBasic"));
            panel.buttonRules = Button(root, "Button Rules", () =>
            {
                panel.SetPanel("PanelRules");
                UnityAdsManager.instance.AddRulesAdsCounter();
            });
            panel.buttonStore = Button(root, "Button Store", () => panel.SetPanel("PanelStore"));
            panel.buttonRecipes = Button(root, "Button Recipes", () => panel.SetPanel("PanelRecipes"));
            LanguageToggles(root, panel.SetLanguage);
        });
        Panel("PanelBasic", root =>
        {
            PanelBasic panel = root.AddComponent<PanelBasic>();
            panel.title = Label(root, "Title");
            panel.buttonStart = Button(root, "Button Start", panel.StartBasicGame);
            // This button is stored in no field of PanelBasic; only its listener ties it to the
            // panel.
            Button(root, "Button My Game", () => panel.SetPanel("PanelMyGame"), false);
            CardList(root, "Cards", "Basic");
        });
        Panel("PanelMyGameEmpty", root =>
        {
            PanelMyGameEmpty panel = root.AddComponent<PanelMyGameEmpty>();
            panel.title = Label(root, "Title");
            panel.text = Label(root, "Text");
            panel.buttonAdd = Button(root, "Button Add", panel.OpenPanelEdit);
        });
        Panel("PanelMyGame", root =>
        {
            PanelMyGame panel = root.AddComponent<PanelMyGame>();
            panel.title = Label(root, "Title");
            panel.buttonEdit = Button(root, "Button Edit", panel.OpenPanelEdit);
            panel.buttonStart = Button(root, "Button Start", panel.StartCustomGame);
            CardList(root, "Cards", "Selected");
        });
        Panel("PanelEdit", root =>
        {
            PanelEdit panel = root.AddComponent<PanelEdit>();
            // buttonAll and buttonNone are text components, so the TextMeshProUGUI goes on the
            // button object itself. Passing false keeps a second Text child off it.
            panel.buttonAll = Button(root, "Button Edit All", panel.SelectAll, false).AddComponent<TextMeshProUGUI>();
            panel.buttonNone = Button(root, "Button Edit None", panel.ClearSelection, false).AddComponent<TextMeshProUGUI>();
            // The list's path is Cards Scroll/Content. A click command has to name it that way
            // when several objects called Content are live.
            CardList list = CardList(Child(root, "Cards Scroll"), "Content", "Selectable");
            list.autoBuild = false;
            list.editable = true;
            Button(root, "Button Done", panel.OnCardEdited, false);
        });
        Panel("PanelGame", root =>
        {
            PanelGame panel = root.AddComponent<PanelGame>();
            panel.cardObject = Card(root);
            // The card starts fully transparent, so Show prints it with alpha=0 until its
            // CanvasGroup alpha is raised to 1.
            panel.cardObject.AddComponent<CanvasGroup>().alpha = 0;
            GameObject surrender = Child(root, "Panel Surrender");
            surrender.AddComponent<CanvasGroup>().alpha = 0;
            // The panel also starts inactive. Show returns at an inactive object without printing
            // its children, so none of the surrender texts or buttons appear until it is
            // activated.
            surrender.SetActive(false);
            Label(surrender, "Text Surrender Title");
            Label(surrender, "Text Surrender Text");
            Button(surrender, "Button Surrender Yes", panel.OpenSurrenderCard);
            Button(surrender, "Button Surrender No", panel.CloseSurrender);
            root.AddComponent<AudioSource>();
            panel.audioButtonSurrender = Resources.Load<AudioClip>("Sounds/Surrender");
            panel.buttonChickenSpriteOut = Resources.Load<Sprite>("Sprites/ButtonChickenOut");
            panel.buttonChickenSpriteOver = Resources.Load<Sprite>("Sprites/ButtonChickenOver");
            // Deck is a bare button. Tapping it runs OpenCard.
            Button(root, "Deck", panel.OpenCard, false);
        });
        Panel("PanelCard", root =>
        {
            PanelCard panel = root.AddComponent<PanelCard>();
            // The card itself is the tap target here: a click on "Card" closes this front panel.
            Card(root).AddComponent<Button>().onClick.AddListener(panel.CloseFrontPanel);
        });
        Panel("PanelCardStore", root =>
        {
            root.AddComponent<PanelCardStore>();
            // Neither this card nor Button Card Store gets a listener here, because Button adds
            // none for null.
            Card(root).AddComponent<Button>();
            Button(root, "Button Card Store", null);
        });
        Panel("PanelCombo", root =>
        {
            root.AddComponent<PanelCombo>();
            Button(root, "Background", null, false);
            // Combo Image ends up with both a Button and an Image on the same object.
            Button(root, "Combo Image", null, false).AddComponent<Image>();
            Label(root, "Combo Title");
            Label(root, "Combo Description");
            Button(root, "Button Buy Combo", null, false);
            Button(root, "Button Share Combo", null, false);
        });
        Panel("PanelStore", root =>
        {
            PanelStore panel = root.AddComponent<PanelStore>();
            panel.title = Label(root, "Title");
            StoreManager store = root.AddComponent<StoreManager>();
            GameObject ads = Button(root, "Button Remove Ads", store.OnButtonRemoveAdsPressed, false);
            Label(ads, "Text Button Remove Ads");
            Add<Image>(ads, "Check");
            // Combo n (1 to 10) takes ids[n - 1] and four consecutive card ids starting at
            // firstCards[n - 1]. Combo 1 gets combo_dc1 with cards 13 to 16, and Combo 10 gets
            // zodiaco with 53 to 56. shareMode is on from Combo 7 (combo_social) onward, which
            // covers all three zodiaco combos.
            string[] ids = { "combo_dc1", "combo_dc2", "combo_dc3", "combo_imitacao", "combo_astral", "combo_18", "combo_social", "zodiaco", "zodiaco", "zodiaco" };
            int[] firstCards = { 13, 17, 21, 25, 29, 33, 37, 45, 49, 53 };
            for (int n = 1; n <= 10; n++)
            {
                GameObject comboObject = Child(root, "Combo " + n);
                Combo combo = comboObject.AddComponent<Combo>();
                combo.comboId = ids[n - 1];
                combo.shareMode = n >= 7;
                combo.comboSprite = Resources.Load<Sprite>("Sprites/Combo" + n);
                combo.cardSlot1ID = firstCards[n - 1];
                combo.cardSlot2ID = firstCards[n - 1] + 1;
                combo.cardSlot3ID = firstCards[n - 1] + 2;
                combo.cardSlot4ID = firstCards[n - 1] + 3;
                // Each combo gets four CardSlotStore buttons, each with Content/Icon and a Check.
                // The Check is white at alpha 0, so Show prints it as alpha=0 with no colour.
                for (int s = 1; s <= 4; s++)
                {
                    GameObject slot = Button(comboObject, "CardSlotStore " + s, null, false);
                    slot.AddComponent<CardSlotStore>();
                    Add<Image>(Child(slot, "Content"), "Icon");
                    Hidden(slot, "Check");
                }
                GameObject comboSlot = Button(comboObject, "ComboSlotStore", null, false);
                comboSlot.AddComponent<ComboSlotStore>();
                // Here Content is itself an Image, unlike the plain Content object of a card slot.
                GameObject content = Add<Image>(comboSlot, "Content").gameObject;
                Add<Image>(content, "Icon");
                Hidden(comboSlot, "Check");
            }
        });
        Panel("PanelRecipes", root =>
        {
            PanelRecipes panel = root.AddComponent<PanelRecipes>();
            panel.title = Label(root, "Title");
            panel.textRecipes = Label(root, "Text Recipes").gameObject;
            // The content area is 700 wide, the same width as each Recipe Slot the factory below
            // makes.
            panel.videoScrollContent = Child(Child(root, "Videos Scroll"), "Content", 700, 1000);
            panel.recipeSlotPrefab = Engine.Build(() =>
            {
                GameObject slot = new GameObject("Recipe Slot");
                Size(slot, 700, 200);
                slot.AddComponent<RecipeSlot>();
                slot.AddComponent<Button>();
                Add<Image>(slot, "Image");
                return slot;
            });
        });
        Panel("PanelRules", root =>
        {
            PanelRules panel = root.AddComponent<PanelRules>();
            panel.title = Label(root, "Title");
            panel.text1 = Label(root, "Text");
            // Suggestions open as a front panel through CanvasManager, not through SetPanel, so
            // the rules panel is not replaced.
            panel.buttonSuggestion = Button(root, "Button Suggestion", () => CanvasManager.Instance.OpenFrontPanel("PanelSuggestion"), false);
        });
        Panel("PanelSuggestion", root =>
        {
            PanelSuggestion panel = root.AddComponent<PanelSuggestion>();
            panel.title = Label(root, "Title");
            panel.text1 = Label(root, "Text Error Name");
            panel.text2 = Label(root, "Text Error Idea");
            panel.text3 = Label(root, "Text Error Terms");
            panel.buttonStart = Button(root, "Button Send", () => panel.SetPanel("PanelRules"));
            // These names are what the type command takes. For example, "type InputName hello
            // world" splits into the field InputName and the text "hello world".
            panel.nameField = Field(root, "InputName");
            panel.ideiaConfirmField = Field(root, "InputIdea");
            // Toggle Card has no GroupKeepsOn, so Player.Click flips it both ways. Every change,
            // on or off, calls SetPanelAgree, and the new value is ignored.
            panel.toggleCard = Add<Toggle>(root, "Toggle Card");
            Add<Text>(panel.toggleCard.gameObject, "Label");
            panel.toggleCard.onValueChanged.AddListener(on => panel.SetPanelAgree());
            // The terms open as a further front panel; their Terms Back button returns to
            // PanelSuggestion.
            Button(root, "Button Terms", () => CanvasManager.Instance.OpenFrontPanel("PanelTermOfIdea"), false);
            Button(root, "Button Close", panel.CloseFrontPanel, false);
        });
        Panel("PanelTermOfIdea", root =>
        {
            PanelTermOfIdea panel = root.AddComponent<PanelTermOfIdea>();
            panel.title = Label(root, "Title");
            panel.text1 = Label(root, "Text");
            panel.buttonStart = Button(root, "Button Terms Back", () => panel.SetPanel("PanelSuggestion"));
        });
        Panel("PanelAbout", root =>
        {
            PanelAbout panel = root.AddComponent<PanelAbout>();
            panel.title = Label(root, "Title");
            panel.text1 = Label(root, "Text 1");
            panel.text2 = Label(root, "Text 2");
            panel.text3 = Label(root, "Text 3");
            // The Canvas is looked up by name on every tap, not captured when the panel is built.
            Button(root, "Button Site", () => GameObject.Find("Canvas").GetComponent<MainManager>().OpenExternalLink("https://www.example.com/"), false);
            Button(root, "Button Share", () => FacebookManager.instance.ShareLink("https://www.example.com/share"), false);
        });
    }

    /// <summary>
    /// Every panel root is named after its key and sized 720 by 1280 before fill adds its content.
    /// For example, "PanelHome" is stored under "Prefabs/Panels/PanelHome".
    /// </summary>
    static void Panel(string name, Action<GameObject> fill) => Engine.Prefabs["Prefabs/Panels/" + name] = () =>
    {
        GameObject root = new GameObject(name);
        Size(root, 720, 1280);
        fill(root);
        return root;
    };

    /// <summary>
    /// The cast needs the object's transform to be a RectTransform; a plain Transform would throw
    /// InvalidCastException.
    /// </summary>
    static void Size(GameObject o, float width, float height) => ((RectTransform)o.transform).sizeDelta = new Vector2(width, height);

    static GameObject Child(GameObject parent, string name, float width = 100, float height = 100)
    {
        GameObject child = new GameObject(name);
        Size(child, width, height);
        // Passing false for worldPositionStays keeps the local values as they are set, instead of
        // adjusting them to hold a world position.
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    /// <summary>
    /// The component always goes on a new child named name, never on the parent. For example,
    /// Add&lt;Image&gt;(card, "Card Image") makes Card/Card Image.
    /// </summary>
    static T Add<T>(GameObject parent, string name) where T : Component, new() => Child(parent, name).AddComponent<T>();

    static TextMeshProUGUI Label(GameObject parent, string name) => Add<TextMeshProUGUI>(parent, name);

    /// <summary>
    /// A null onClick leaves the button without a listener. label true adds a TextMeshProUGUI child
    /// named "Text", which is where a script would write the caption.
    /// </summary>
    static GameObject Button(GameObject parent, string name, UnityAction onClick, bool label = true)
    {
        GameObject button = Child(parent, name);
        Button component = button.AddComponent<Button>();
        if (onClick != null) component.onClick.AddListener(onClick);
        if (label) Label(button, "Text");
        return button;
    }

    /// <summary>
    /// Hidden gives white at alpha 0: the object exists for lookups but shows nothing, and Show
    /// prints it as alpha=0.
    /// </summary>
    static void Hidden(GameObject parent, string name) => Add<Image>(parent, name).color = new Color(1, 1, 1, 0);

    static InputField Field(GameObject parent, string name)
    {
        InputField field = Add<InputField>(parent, name);
        // The placeholder is a legacy Text child, while the panel labels are TextMeshProUGUI.
        field.placeholder = Add<Text>(field.gameObject, "Placeholder");
        return field;
    }

    /// <summary>"Card" with its title, description and image.</summary>
    static GameObject Card(GameObject parent)
    {
        // PanelGame, PanelCard and PanelCardStore all get this same layout of Card Title, Card
        // Description and Card Image under "Card".
        GameObject card = Child(parent, "Card");
        Label(card, "Card Title");
        Label(card, "Card Description");
        Add<Image>(card, "Card Image");
        return card;
    }

    /// <summary>Marks a toggle whose ToggleGroup doesn't allow switching off: a tap leaves it on.</summary>
    public class GroupKeepsOn : Component { }

    /// <summary>The three language toggles, one on at a time as a ToggleGroup keeps them; turning one on sets its language.</summary>
    static void LanguageToggles(GameObject parent, Action<string> setLanguage)
    {
        string[] keys = { "BR", "EN", "ES" };
        Toggle[] toggles = keys.Select(key => Add<Toggle>(parent, "Button " + key)).ToArray();
        // With this marker on each toggle, Player.Click will not turn off the language toggle that
        // is on; a tap on it does nothing.
        foreach (Toggle toggle in toggles) toggle.gameObject.AddComponent<GroupKeepsOn>();
        for (int i = 0; i < keys.Length; i++)
        {
            // The copies are needed for the closure. The loop's i is one variable shared by every
            // lambda, so reading keys[i] inside a listener would see 3 and throw.
            string key = keys[i];
            Toggle toggle = toggles[i];
            toggle.onValueChanged.AddListener(on =>
            {
                // Only a switch to on acts. Any off event, including those from the loop below,
                // returns here before setLanguage.
                if (!on) return;
                // This does by hand what a ToggleGroup does. For example, tapping Button EN while
                // Button BR is on sets BR off, then calls setLanguage("EN").
                foreach (Toggle other in toggles.Where(t => t != toggle)) other.isOn = false;
                setLanguage(key);
            });
        }
    }

    static CardList CardList(GameObject parent, string name, string listType)
    {
        // Every card list is a 400 by 600 child holding a CardList of the given type, with its
        // slot prefab assigned before the method returns.
        CardList list = Child(parent, name, 400, 600).AddComponent<CardList>();
        list.ListType = listType;
        list.prefab = Engine.Build(() =>
        {
            // A slot is 100 by 150 with Content/Icon and a hidden Lock Background under Content,
            // plus a hidden Check and Lock on the slot itself.
            GameObject slot = new GameObject("Card Slot");
            Size(slot, 100, 150);
            slot.AddComponent<CardSlot>();
            slot.AddComponent<Button>();
            GameObject content = Child(slot, "Content");
            Add<Image>(content, "Icon");
            Hidden(content, "Lock Background");
            Hidden(slot, "Check");
            Hidden(slot, "Lock");
            return slot;
        });
        return list;
    }
}
