/*
 * Fills the About panel's title and three text blocks from the current language when the panel
 * starts.
 */
using UnityEngine;

using TMPro;

public class PanelAbout : MonoBehaviour {

    public TextMeshProUGUI title;
    public TextMeshProUGUI text1;
    public TextMeshProUGUI text2;
    public TextMeshProUGUI text3;

    void Start ()
    {
        ApplyLanguage();
    }

    public void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.PANEL_ABOUT_TITLE;
        text1.text = LanguageManager.Instance.currentLanguage.PANEL_ABOUT_TEXT_1;
        text2.text = LanguageManager.Instance.currentLanguage.PANEL_ABOUT_TEXT_2;
        text3.text = LanguageManager.Instance.currentLanguage.PANEL_ABOUT_TEXT_3;
    }
}
