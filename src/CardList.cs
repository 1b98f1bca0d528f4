/*
 * Builds a grid of card slots from one of CardManager's card lists, locks the slots for cards the
 * player does not own, and lets the player toggle which cards are in CardManager.selectedCards.
 * Start picks the source list by ListType when autoBuild is set. BuildList instantiates prefab
 * copies, wires each one's button to OnCardSlotClick and stores them in cardSlots, which
 * SelectAll, ClearSelection and ClearList then walk. Selection is kept twice, in each CardSlot's
 * selected flag and in the shared selectedCards list, so every helper updates both along with the
 * colours of the "Button Edit All" and "Button Edit None" texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CardList : MonoBehaviour
{
    #region fields
    public bool autoBuild = true;
    public GameObject prefab;
    public bool editable = false;
    /// <summary>
    /// Only these three exact strings are matched in Start; any other value builds nothing.
    /// </summary>
    public string ListType = "Basic";   // Basic, Selected, Selectable
    /// <summary>
    /// Holds the instantiated slot GameObjects. It stays null until BuildList runs, and SelectAll
    /// and ClearSelection read it without a null check.
    /// </summary>
    public ArrayList cardSlots;

    #endregion
    #region methods

    // Start is called before the first frame update
    void Start()
    {
        if (autoBuild)
        {
            switch (ListType)
            {
                case "Basic":
                    BuildList(CardManager.basicCards, 4);
                    break;
                case "Selected":
                    BuildList(CardManager.selectedCards, 4);
                    break;
                case "Selectable":
                    BuildList(CardManager.selectableCards, 4);
                    break;
            }
        }
    }

    /// <summary>
    /// Rebuilds from scratch: old slots are destroyed first, then one prefab copy is laid out per
    /// card, left to right and top to bottom, columnCount per row.
    /// </summary>
    public void BuildList(ArrayList cards, Int32 columnCount)
    {

        if (cardSlots == null)
        {
            cardSlots = new ArrayList();
        }

        if (cardSlots.Count >= 1)
        {
            ClearList();
        }

        RectTransform orgRect = prefab.GetComponent<RectTransform>();
        RectTransform cardListRect = gameObject.GetComponent<RectTransform>(); // the container that holds the cards

        Card card;
        int index = 0;
        float x, y, sizeX, sizeY;
        RectTransform cardSlotRect;

        // For example, 10 cards in 4 columns gives 2.5, which is ceiled to 3 rows, so the
        // container becomes three prefab heights tall.
        float rows = (float) cards.Count / columnCount; // anzahl Zeilen
        float cardListSizeY = orgRect.rect.height * Mathf.CeilToInt(rows);
        cardListRect.sizeDelta = new Vector2(cardListRect.rect.width, cardListSizeY); // do the actual resizing of the cardlist container

        Vector3 newPos = cardListRect.localPosition;
        // Moves the container down by its full new height.
        newPos.y = - cardListSizeY;
        cardListRect.localPosition = newPos;

        int rowIndex = 0;
        for (int i = 0; i < cards.Count; i++)
        {

            // rowIndex is 1-based: it rises before the first slot of each row, so i 0 to 3 get row
            // 1 and i 4 to 7 get row 2.
            if (i % columnCount == 0)
            {
                rowIndex += 1;
            }

            GameObject cardSlot = Instantiate(prefab);

            // retrieve the card from list 
            card = cards[i] as Card;
            cardSlot.name = CardManager.GetCardNameLanguage(card);
            cardSlot.transform.SetParent(gameObject.transform, false);
            // set the sprite image (card image) of the slot
            cardSlot.transform.Find("Content").Find("Icon").GetComponent<Image>().sprite = card.sprite;
            // save a reference of the actual card for later
            cardSlot.GetComponent<CardSlot>().card = card;
            // cardSlot is declared inside the loop, so each listener captures its own slot rather
            // than the last one.
            cardSlot.GetComponent<Button>().onClick.AddListener(delegate { OnCardSlotClick(cardSlot); });
            // add to list for iteration purposes
            cardSlots.Add(cardSlot);

            // lock slot if player doenst have the card
            if (!CardManager.playerCards.Contains(card))
            {
                // Locked slots are marked blocked, which makes OnCardSlotClick and SelectAll treat
                // them differently.
                LockSlot(cardSlot);
            }

            // Resizing and positioning of card
            cardSlotRect = cardSlot.GetComponent<RectTransform>();
            sizeX = cardSlotRect.rect.width;
            sizeY = cardSlotRect.rect.height;
            // Sets the slot's bottom-left corner relative to the container centre. With a
            // 400-wide, 300-tall container and 100 by 100 slots, i = 5 is in column 1 and row 2,
            // giving x = -200 + 100 = -100 and y = 150 - 200 = -50.
            x = -cardListRect.rect.width / 2 + sizeX * (i % columnCount);
            y = cardListRect.rect.height / 2 - sizeY * rowIndex;
            cardSlotRect.offsetMin = new Vector2(x, y);
            // The top-right corner is the bottom-left corner plus the slot's measured size, so the
            // slot keeps that size.
            x = cardSlotRect.offsetMin.x + sizeX;
            y = cardSlotRect.offsetMin.y + sizeY;
            cardSlotRect.offsetMax = new Vector2(x, y);
        }
    }

    // when a card slot is clicked
    private void OnCardSlotClick(GameObject slot)
    {
        // Blocked is checked first, so a locked card only shows its preview even when the list is
        // editable.
        CardSlot cardSlot = slot.GetComponent<CardSlot>();
        // show the card if its blocked or not editable
        if (cardSlot.blocked)
        {
            CardManager.instance.ShowBlockedCard(cardSlot.card);
        } else if (!editable)
        {
            CardManager.instance.ShowCard(cardSlot.card);
        } else
        {
            // Selected slots toggle off and their card leaves selectedCards; the "None" text turns
            // red once the list is empty.
            if (cardSlot.selected == true)
            {
                CardManager.selectedCards.Remove(cardSlot.card);
                DeselectSlot(slot);
                MainManager.SetTextColor(GameObject.Find("Button Edit All").GetComponent<TextMeshProUGUI>(), Color.white);
                if (CardManager.selectedCards.Count <= 0)
                {
                    MainManager.SetTextColor(GameObject.Find("Button Edit None").GetComponent<TextMeshProUGUI>(), Color.red);
                }
            }
            else
            {
                CardManager.selectedCards.Add(cardSlot.card);
                SelectSlot(slot);
                // "All" turns green once the selected count equals the number of cards the player
                // owns.
                if (CardManager.selectedCards.Count == CardManager.playerCards.Count)
                {
                    MainManager.SetTextColor(GameObject.Find("Button Edit All").GetComponent<TextMeshProUGUI>(), Color.green);
                }
                MainManager.SetTextColor(GameObject.Find("Button Edit None").GetComponent<TextMeshProUGUI>(), Color.white);
            }
        }
    }

    // select all slots 
    public void SelectAll()
    {

        MainManager.SetTextColor(GameObject.Find("Button Edit All").GetComponent<TextMeshProUGUI>(), Color.green);
        MainManager.SetTextColor(GameObject.Find("Button Edit None").GetComponent<TextMeshProUGUI>(), Color.white);
        
        for (int i = 0; i < cardSlots.Count; i++)
        {
            GameObject card = cardSlots[i] as GameObject;
            // dont select Blocked cards
            if (!card.GetComponent<CardSlot>().selected && !card.GetComponent<CardSlot>().blocked)
            {
                CardManager.selectedCards.Add(card.GetComponent<CardSlot>().card);
                SelectSlot(cardSlots[i] as GameObject);
            }
        }
    }

    // deselect all slots
    public void ClearSelection()
    {
        MainManager.SetTextColor(GameObject.Find("Button Edit All").GetComponent<TextMeshProUGUI>(), Color.white);
        MainManager.SetTextColor(GameObject.Find("Button Edit None").GetComponent<TextMeshProUGUI>(), Color.red);

        for (int i = 0; i < cardSlots.Count; i++)
        {
            GameObject card = cardSlots[i] as GameObject;
            if (card.GetComponent<CardSlot>().selected)
            {
                DeselectSlot(cardSlots[i] as GameObject);
            }
        }
        // The shared list is cleared after the loop, which also drops cards that no slot in this
        // list shows.
        CardManager.selectedCards.Clear();
    }

    public void SelectSlot(GameObject cardSlot)
    {
        cardSlot.GetComponent<CardSlot>().selected = true;
        MainManager.ShowImage(cardSlot.transform.Find("Check").GetComponent<Image>(), 255f);
    }

    public void DeselectSlot(GameObject cardSlot)
    {
        cardSlot.GetComponent<CardSlot>().selected = false;
        MainManager.HideImage(cardSlot.transform.Find("Check").GetComponent<Image>());
    }

    public void LockSlot(GameObject cardSlot)
    {
        cardSlot.GetComponent<CardSlot>().blocked = true;
        MainManager.ShowImage(cardSlot.transform.Find("Lock").GetComponent<Image>(), 255f);
        MainManager.ShowImage(cardSlot.transform.Find("Content").Find("Lock Background").GetComponent<Image>(), 0.3f);
    }

    public void ClearList()
    {
        // Returns early when BuildList has never run.
        if (cardSlots == null)
        {
            return;
        }

        for (int i = 0; i < cardSlots.Count; i++)
        {
            GameObject card = cardSlots[i] as GameObject;
            Destroy(card);
        }
        // Destroy only takes effect at the end of the frame, but cardSlots is replaced at once, so
        // later calls no longer see the old slots.
        cardSlots = new ArrayList();
    }

    #endregion
}
