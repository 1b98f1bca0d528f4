/*
 * Shows the terms for submitted ideas as a front panel with a localized title, text and button.
 * Its SetPanel closes the front panel whatever name it is given, and SetLanguage relabels the
 * panel in place.
 */
using UnityEngine;

using UnityEngine.UI;

using TMPro;

public class PanelTermOfIdea : MonoBehaviour
{
    public TextMeshProUGUI title;
    public TextMeshProUGUI text1;

    public GameObject buttonStart;
    
    public void CloseFrontPanel()
    {
        CanvasManager.Instance.CloseFrontPanel();
    }

    void Start()
    {
        ApplyLanguage();
    }

    public void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.SUGGESTION_TERMS_AND_CONDITIONS_TITLE;
        text1.text = LanguageManager.Instance.currentLanguage.SUGGESTION_TERMS_AND_CONDITIONS;
        buttonStart.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.SUGGESTION_TERMS_AND_CONDITIONS_BUTTON;
    }

    public void SetPanel(string panelName)
    {
        CanvasManager.Instance.CloseFrontPanel();
    }

    public void SetLanguage(string key)
    {
        LanguageManager.Instance.SetLanguage(key);
        ApplyLanguage();
    }
}
