/*
 * Shows the terms of use with localized labels and language toggles. On start it loads saved data,
 * turns on the toggle for the saved language and then labels the panel.
 */
using UnityEngine;

using UnityEngine.UI;

using TMPro;

public class PanelTermOfUse : MonoBehaviour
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
        // Data is loaded first, because the toggle lookup below needs the saved language.
        PersistentManager.instance.LoadData();

        // The toggle's name is Button plus the saved language value, so that value must match a
        // toggle named that way in the scene.
        GameObject.Find("Button " + PersistentManager.instance.currentData.language).GetComponent<Toggle>().isOn = true;

        ApplyLanguage();
    }

    public void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.TERM_OF_USE_TITLE;
        text1.text = LanguageManager.Instance.currentLanguage.TERM_OF_USE_TEXT;
        buttonStart.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.TERM_OF_USE_BUTTON;
    }

    public void SetPanel(string panelName)
    {
        CanvasManager.Instance.SetPanel(panelName);
    }

    public void SetLanguage(string key)
    {
        LanguageManager.Instance.SetLanguage(key);
        // SetLanguage saves the new choice, and ApplyLanguage then relabels this panel in the new
        // language.
        ApplyLanguage();
    }
}
