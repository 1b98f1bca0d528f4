/*
 * Base type for language packs: one public prefix field plus a string property for each piece of
 * UI text, grouped by screen. Subclasses assign every value in their constructors. The prefix is
 * the value PersistentManager writes to the save file and passes to SetLanguage on load.
 */
using UnityEngine;

/// <summary>
/// Declares no constructor, so any property a subclass leaves unset stays null.
/// </summary>
public class Language 
{
    /// <summary>
    /// A field rather than a property; it is the language code kept in SDKGData.language.
    /// </summary>
    public string prefix;

    /// <summary>
    /// Labels for the card suggestion form.
    /// </summary>
    public string SUGGESTION_TITLE { get; set; }
    public string SUGGESTION_TEXT_NAME { get; set; }
    public string SUGGESTION_TEXT_EMAIL { get; set; }
    public string SUGGESTION_IDEA { get; set; }
    public string SUGGESTION_AGREE { get; set; }
    public string SUGGESTION_BUTTON { get; set; }

    public string SUGGESTION_TERMS_AND_CONDITIONS_TITLE { get; set; }
    public string SUGGESTION_TERMS_AND_CONDITIONS { get; set; }
    public string SUGGESTION_TERMS_AND_CONDITIONS_BUTTON { get; set; }

    /// <summary>
    /// Messages shown when a suggestion is rejected: title too short, description too short, or
    /// terms not accepted.
    /// </summary>
    public string SUGGESTION_ERROR_NAME { get; set; }
    public string SUGGESTION_ERROR_IDEIA { get; set; }
    public string SUGGESTION_ERROR_TOGGLE { get; set; }

    /// <summary>
    /// Texts for the terms-of-use screen.
    /// </summary>
    public string TERM_OF_USE_TITLE { get; set; }
    public string TERM_OF_USE_TEXT { get; set; }
    public string TERM_OF_USE_BUTTON { get; set; }

    public string PANEL_HOME_BUTTON_START { get; set; }
    public string PANEL_HOME_BUTTON_RULES { get; set; }
    public string PANEL_HOME_BUTTON_STORE { get; set; }
    public string PANEL_HOME_BUTTON_RECIPES { get; set; }

    public string PANEL_BASIC_TITLE { get; set; }
    public string PANEL_BASIC_BUTTON_START { get; set; }

    public string PANEL_MYGAME_EMPTY_TITLE { get; set; }
    public string PANEL_MYGAME_EMPTY_TEXT { get; set; }
    public string PANEL_MYGAME_EMPTY_BUTTON_ADD { get; set; }

    public string PANEL_MYGAME_TITLE { get; set; }
    public string PANEL_MYGAME_BUTTON_EDIT { get; set; }
    public string PANEL_MYGAME_BUTTON_START { get; set; }

    public string PANEL_EDIT_BUTTON_ALL { get; set; }
    public string PANEL_EDIT_BUTTON_NONE { get; set; }

    /// <summary>
    /// Title, text and the two answer labels of the surrender prompt.
    /// </summary>
    public string PANEL_SURRENDER_TITLE { get; set; }
    public string PANEL_SURRENDER_TEXT { get; set; }
    public string PANEL_SURRENDER_BUTTON_YES { get; set; }
    public string PANEL_SURRENDER_BUTTON_NO { get; set; }

    public string PANEL_RULES_TITLE { get; set; }
    public string PANEL_RULES_TEXT { get; set; }

    public string PANEL_STORE_TITLE { get; set; }
    public string PANEL_STORE_ADS { get; set; }
    public string PANEL_STORE_COMBO { get; set; }
    public string PANEL_STORE_SHARE { get; set; }
    public string PANEL_STORE_CARD { get; set; }
    public string PANEL_STORE_BUY { get; set; }
    public string PANEL_STORE_BOUGHT { get; set; }

    public string PANEL_RECIPES_TITLE { get; set; }
    public string PANEL_RECIPES_TEXT_LOADING { get; set; }

    /// <summary>
    /// Three about texts meant to be read in order; the second holds the motto.
    /// </summary>
    public string PANEL_ABOUT_TITLE { get; set; }
    public string PANEL_ABOUT_TEXT_1 { get; set; }
    public string PANEL_ABOUT_TEXT_2 { get; set; }
    public string PANEL_ABOUT_TEXT_3 { get; set; }

    /// <summary>
    /// Navigation menu labels, kept apart from the home panel buttons.
    /// </summary>
    public string PANEL_MENU_BUTTON_HOME { get; set; }
    public string PANEL_MENU_BUTTON_START { get; set; }
    public string PANEL_MENU_BUTTON_ABOUT { get; set; }
    public string PANEL_MENU_BUTTON_RULES { get; set; }
    public string PANEL_MENU_BUTTON_STORE { get; set; }
    public string PANEL_MENU_BUTTON_RECIPES { get; set; }
    public string PANEL_MENU_BUTTON_BACK { get; set; }
}
