/*
 * Shows the custom-game panel for an empty selection, with a button that opens the card editor. It
 * is the counterpart of PanelMyGame.
 */
using UnityEngine;

using TMPro;

public class PanelMyGameEmpty : MonoBehaviour {

    public TextMeshProUGUI title;
    public TextMeshProUGUI text;
    public GameObject buttonAdd;

    void Start ()
    {
        // When cards are selected it switches to PanelMyGame, but it does not return here, so its
        // own labels are still applied afterwards.
        if (CardManager.selectedCards.Count > 0)
        {
            CanvasManager.Instance.isReturn = true;
            SetPanel("PanelMyGame");
        }
        ApplyLanguage();
    }

    public void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.PANEL_MYGAME_EMPTY_TITLE;
        text.text = LanguageManager.Instance.currentLanguage.PANEL_MYGAME_EMPTY_TEXT;
        buttonAdd.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_MYGAME_EMPTY_BUTTON_ADD;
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
