/*
 * Sets the store panel's title from the current language when it starts.
 */
using UnityEngine;

using TMPro;

public class PanelStore : MonoBehaviour
{
    public TextMeshProUGUI title;

    void Start()
    {
        ApplyLanguage();
    }

    public void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.PANEL_STORE_TITLE;
    }
}
