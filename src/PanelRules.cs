/*
 * Labels the rules panel's title and text from the current language when it starts, and forwards
 * panel changes to CanvasManager.
 */
using UnityEngine;

using TMPro;

public class PanelRules : MonoBehaviour {

    public TextMeshProUGUI title;
    public TextMeshProUGUI text1;

    public GameObject buttonSuggestion;

    void Start ()
    {
        ApplyLanguage();
    }

    private void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.PANEL_RULES_TITLE;
        text1.text = LanguageManager.Instance.currentLanguage.PANEL_RULES_TEXT;
    }

    public void SetPanel(string panelName)
    {
        CanvasManager.Instance.SetPanel(panelName);
    }
}
