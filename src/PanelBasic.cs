/*
 * Labels the basic-game panel from the current language and forwards its buttons: starting a game
 * goes to GameManager, and panel changes go to CanvasManager.
 */
using UnityEngine;

using TMPro;

public class PanelBasic : MonoBehaviour {

    public TextMeshProUGUI title;
    public GameObject buttonStart;

    void Start ()
    {
        ApplyLanguage();
    }
    
    private void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.PANEL_BASIC_TITLE;
        // The button's label must be a direct child named Text that carries a TextMeshProUGUI.
        buttonStart.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_BASIC_BUTTON_START;
    }

    public void StartBasicGame()
    {
        GameManager.Instance.StartBasicGame();
    }
    public void SetPanel(string panelName)
    {
        // A request for PanelMyGame is routed by selection count, so with zero selected cards the
        // empty-state panel opens instead.
        if (panelName.Equals("PanelMyGame"))
        {
            if (CardManager.selectedCards.Count > 0)
            {
                CanvasManager.Instance.SetPanel("PanelMyGame");
            }
            else
            {
                CanvasManager.Instance.SetPanel("PanelMyGameEmpty");
            }
        }
        else
        {
            CanvasManager.Instance.SetPanel(panelName);
        }        
    }

}
