/*
 * Shows the player's custom-game panel with labels from the current language. It starts a custom
 * game through GameManager and opens the card editor as a front panel.
 */
using UnityEngine;

using TMPro;

public class PanelMyGame : MonoBehaviour
{
    public TextMeshProUGUI title;
    public GameObject buttonEdit;
    public GameObject buttonStart;

    void Start()
    {
        // With no selected cards, the panel switches to the empty variant at once, setting
        // isReturn first. It returns early and skips labelling, since it is being replaced.
        if (CardManager.selectedCards.Count <= 0)
        {
            CanvasManager.Instance.isReturn = true;
            SetPanel("PanelMyGameEmpty");
            return;
        }

        ApplyLanguage();
    }

    public void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.PANEL_MYGAME_TITLE;
        buttonEdit.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MYGAME_BUTTON_EDIT;
        buttonStart.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MYGAME_BUTTON_START;
    }

    public void StartCustomGame()
    {
        GameManager.Instance.StartCustomGame();
    }

    public void SetPanel(string panelName)
    {
        CanvasManager.Instance.SetPanel(panelName);
    }

    public void OpenPanelEdit()
    {
        CanvasManager.Instance.OpenFrontPanel("PanelEdit");
    }
}
