/*
 * Runs the card editing panel. On start it labels the All and None buttons, fills a CardList with
 * CardManager's selectable cards and marks the slots whose card is already selected. SelectAll and
 * ClearSelection pass straight to the list. OnCardEdited saves, closes this front panel and opens
 * the My Game panel that matches the remaining selection.
 */
using UnityEngine;

using TMPro;

public class PanelEdit : MonoBehaviour {
    public TextMeshProUGUI buttonAll;
    public TextMeshProUGUI buttonNone;

    private CardList cardList;

    void Start ()
    {
        ApplyLanguage();
        Build();
    }

    public void ApplyLanguage()
    {        
        buttonAll.text = LanguageManager.Instance.currentLanguage.PANEL_EDIT_BUTTON_ALL;
        buttonNone.text = LanguageManager.Instance.currentLanguage.PANEL_EDIT_BUTTON_NONE;
    }

    private void Build()
    {
        // Only counts are compared: All turns green when the selected count equals the player-card
        // count, and None turns red when nothing is selected.
        if (CardManager.selectedCards.Count == CardManager.playerCards.Count)
        {
            MainManager.SetTextColor(buttonAll, Color.green);
        }

        if (CardManager.selectedCards.Count <= 0)
        {
            MainManager.SetTextColor(buttonNone, Color.red);
        }


        // The list must sit at Cards Scroll/Content, both direct-child lookups under this panel.
        cardList = gameObject.transform.Find("Cards Scroll").transform.Find("Content").GetComponent<CardList>();
        cardList.BuildList(CardManager.selectableCards, 4);

        for (int i = 0; i < cardList.cardSlots.Count; i++)
        {
            GameObject cardSlot = cardList.cardSlots[i] as GameObject;
            Card card = cardSlot.GetComponent<CardSlot>().card;
            // Slots are matched by their card, so a selected card missing from the selectable list
            // gets no marked slot.
            if (CardManager.selectedCards.Contains(card))
            {
                cardList.SelectSlot(cardSlot);
            }

        }
    }

    public void SelectAll()
    {
        cardList.SelectAll();
    }

    public void ClearSelection()
    {
        cardList.ClearSelection();
    }

    /// <summary>
    /// Saving comes before the panel switch. Both branches set isReturn to true before SetPanel;
    /// only the target differs, PanelMyGame if any card remains selected and PanelMyGameEmpty
    /// otherwise.
    /// </summary>
    public void OnCardEdited()
    {
        PersistentManager.instance.SaveData();
        CanvasManager.Instance.CloseFrontPanel();
        if (CardManager.selectedCards.Count > 0)
        {
            CanvasManager.Instance.isReturn = true;
            CanvasManager.Instance.SetPanel("PanelMyGame");
        }
        else
        {
            CanvasManager.Instance.isReturn = true;
            CanvasManager.Instance.SetPanel("PanelMyGameEmpty");
        }
    }
}
