/*
 * Runs the home panel. It labels four buttons from the current language, forwards panel changes to
 * CanvasManager, and lets the language toggles switch the language and relabel the buttons at
 * once.
 */
using UnityEngine;

using UnityEngine.UI;

using TMPro;

public class PanelHome : MonoBehaviour {

    public GameObject buttonStart;
    public GameObject buttonRules;
    public GameObject buttonStore;
    public GameObject buttonRecipes;

    void Start ()
    {
        ApplyLanguage();    
    }

    void Update()
    {
        // Every frame, the toggle named Button plus the current language's prefix is switched on.
        // This keeps the toggles in step with currentLanguage even when the language changes on
        // another panel.
        GameObject.Find("Button " + LanguageManager.Instance.currentLanguage.prefix).GetComponent<Toggle>().isOn = true;
    }

    public void ApplyLanguage()
    {
        buttonStart.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_HOME_BUTTON_START;
        buttonRules.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_HOME_BUTTON_RULES;
        buttonStore.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_HOME_BUTTON_STORE;
        buttonRecipes.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_HOME_BUTTON_RECIPES;
    }

    public void SetPanel(string panelName)
    {
        CanvasManager.Instance.SetPanel(panelName);
    }

    public void SetLanguage(string key)
    {
        LanguageManager.Instance.SetLanguage(key);
        // SetLanguage also saves the choice. ApplyLanguage then relabels only this panel; other
        // panels show the new text when they next apply it.
        ApplyLanguage();
    }
}
