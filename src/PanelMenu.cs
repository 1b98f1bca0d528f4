/*
 * Labels the menu's seven buttons from the current language when it starts. Each label is a direct
 * child named Text that carries a TextMeshProUGUI.
 */
using UnityEngine;

using TMPro;

public class PanelMenu : MonoBehaviour {
    
    public GameObject buttonHome;
    public GameObject buttonStart;
    public GameObject buttonAbout;
    public GameObject buttonRules;
    public GameObject buttonStore;
    public GameObject buttonRecipes;
    public GameObject buttonBack;

    void Start ()
    {
        ApplyLanguage();
    }

    /// <summary>
    /// currentLanguage is read again for every label, so calling this after a language switch
    /// relabels all seven buttons in the new language.
    /// </summary>
    public void ApplyLanguage()
    {
        buttonHome.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MENU_BUTTON_HOME;
        buttonStart.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MENU_BUTTON_START;
        buttonAbout.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MENU_BUTTON_ABOUT;
        buttonRules.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MENU_BUTTON_RULES;
        buttonStore.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MENU_BUTTON_STORE;
        buttonRecipes.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MENU_BUTTON_RECIPES;
        buttonBack.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MENU_BUTTON_BACK;
    }
}
