/*
 * Supplies the English text for every property of Language in its constructor, under the code
 * "EN". It mirrors BR and ES group by group, so each property stands for the same screen element
 * in every language; only the wording and the code differ.
 */
using UnityEngine;

public class EN : Language
{
    public EN()
    {
        // This is the code the save file records for English and the loader passes back to
        // SetLanguage. It must stay "EN" so that saves holding it restore English.
        prefix = "EN";
        //Suggestion Panel
        SUGGESTION_TITLE = "Send your rule";
        SUGGESTION_TEXT_NAME = "Title of Card";
        SUGGESTION_TEXT_EMAIL = "Email";
        SUGGESTION_IDEA = "Description of Card";
        SUGGESTION_AGREE = "I agree to terms and conditions";
        SUGGESTION_BUTTON = "Send";

        SUGGESTION_TERMS_AND_CONDITIONS_TITLE = "Terms and conditions";
        // Each offer line follows a "\n" and starts with "- ", giving one list item per line.
        SUGGESTION_TERMS_AND_CONDITIONS = "Your idea for card will be evaluated by the developers and if it is selected you agree to assign the copyrights to the Sueca Drink Game, " +
                                            "in return you will get direct to:\n" +
                                            "- 05 promotional codes to receive your card for free with a period of use of 30 days;\n" +
                                            "- Credit with your name in the card;\n" +
                                            "- Make fun with your friends.";
        SUGGESTION_TERMS_AND_CONDITIONS_BUTTON = "Back";

        // These are the same limits of 3 and 6 characters as in the BR and ES messages, stated
        // only as text.
        SUGGESTION_ERROR_NAME = "Title should contain more than 3 characters.";
        SUGGESTION_ERROR_IDEIA = "Description should contain more than 6 characters.";
        SUGGESTION_ERROR_TOGGLE = "Necessary to accept the terms.";

        //Term of Use Panel
        TERM_OF_USE_TITLE = "TERM OF USE";
        // Each fragment keeps the trailing space that separates it from the next sentence, because
        // + inserts nothing between them.
        TERM_OF_USE_TEXT = "Before starting to play, if you are using this application means you have legal drinking age. " +
                                        "You understand that Sueca Drink Game is an application for entertainment, so use by your own risk. " +
                                        "Please use good judgment and drink responsibly.";
        TERM_OF_USE_BUTTON = "I AGREE";

        //Home Panel
        PANEL_HOME_BUTTON_START = "Start";
        PANEL_HOME_BUTTON_RULES = "Rules";
        PANEL_HOME_BUTTON_STORE = "Store";
        PANEL_HOME_BUTTON_RECIPES = "Recipes";

        // Basic Panel
        PANEL_BASIC_TITLE = "Basic";
        PANEL_BASIC_BUTTON_START = "Start";

        //MyGame Panel - Empty
        PANEL_MYGAME_EMPTY_TITLE = "My Game";
        // The "\n" puts "your cards" on a second line.
        PANEL_MYGAME_EMPTY_TEXT = "Add\nyour cards";
        PANEL_MYGAME_EMPTY_BUTTON_ADD = "Add";

        //MyGame Panel
        PANEL_MYGAME_TITLE = "My Game";
        PANEL_MYGAME_BUTTON_EDIT = "Edit";
        PANEL_MYGAME_BUTTON_START = "Start";

        //Edit Panel
        PANEL_EDIT_BUTTON_ALL = "All";
        PANEL_EDIT_BUTTON_NONE = "None";

        //Surrender Panel
        PANEL_SURRENDER_TITLE = "Will give up?";
        PANEL_SURRENDER_TEXT = "Ooops! This is how we find out who is the faint of heart in the group. If you decide to continue with this, we will be forced to generate a punishment for you. Is that what you want?";
        PANEL_SURRENDER_BUTTON_YES = "Yes";
        PANEL_SURRENDER_BUTTON_NO = "No";

        //Rules Panel
        PANEL_RULES_TITLE = "Rules";
        // The card name uses typographic quotes rather than escaped straight quotes, so no
        // backslash is needed. The 13-card count is literal text.
        PANEL_RULES_TEXT = "The game rules are very simple: the game takes place clockwise. It is not allowed to leave the game at any time, or to go to the bathroom, unless you have a “Bathroom” card. " +
                            "A random player starts by taking a card from the deck, each card has a meaning and a different action." +
                            " The basic deck contains 13 different cards. You can also customize your own deck, using the basic cards and others purchased at the store. As a player draws a new card, " +
                            "that player must fulfill the action written on it.";

        //Store Panel
        PANEL_STORE_TITLE = "Store";
        PANEL_STORE_ADS = "REMOVE ADVERTISEMENT FOR FREE!";
        PANEL_STORE_COMBO = "Take 4, pay 3.";
        PANEL_STORE_SHARE = "Take 4, share 1.";
        PANEL_STORE_CARD = "Card";
        PANEL_STORE_BUY = "Purchase";
        PANEL_STORE_BOUGHT = "Purchased";

        //Recipes Panel
        PANEL_RECIPES_TITLE = "Recipes";
        PANEL_RECIPES_TEXT_LOADING = "Loading, please wait...";

        //About Panel
        PANEL_ABOUT_TITLE = "About";
        // Unlike BR and ES, this about text is a single literal. It ends with a colon that
        // introduces the motto in PANEL_ABOUT_TEXT_2.
        PANEL_ABOUT_TEXT_1 = "Sueca - Brazilian Drink Game is a card game that can be played with or without alcoholic beverages. The main goal is to entertain by providing unique and great fun moments with friends. But remember our motto:";
        // The backslash-escaped quotes become part of the displayed motto.
        PANEL_ABOUT_TEXT_2 = "\"What happens in Sueca, stays in Sueca..\"";
        PANEL_ABOUT_TEXT_3 = "If you do not know what to drink during a game, go to the tab recipes, we have several videos teaching you how to create diverse drinks and have the right amount for the group.";

        //Menu Navigation Panel
        PANEL_MENU_BUTTON_HOME = "Home";
        // Menu labels are properties separate from the home buttons, even where the words match,
        // so either can change on its own.
        PANEL_MENU_BUTTON_START = "Start";
        PANEL_MENU_BUTTON_ABOUT = "About";
        PANEL_MENU_BUTTON_RULES = "Rules";
        PANEL_MENU_BUTTON_STORE = "Store";
        PANEL_MENU_BUTTON_RECIPES = "Recipes";
        PANEL_MENU_BUTTON_BACK = "Back";
    }
}
