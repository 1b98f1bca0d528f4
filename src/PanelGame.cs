/*
 * Drives the in-game panel. OpenCard draws a card from GameManager's deck and shows it on
 * cardObject. The surrender overlay toggles with a sound and a sprite swap on the chicken button.
 * OpenSurrenderCard draws from CardManager's surrender cards and shows the result in a front
 * panel. Deck draws shuffle a copy of the deck and take the first card whose weight is at least a
 * roll from MainManager.GetRandomNumberBetween(0f, 10f). cardIsOpen and surrenderIsOpen record
 * which overlays are showing.
 */
using UnityEngine;

using UnityEngine.UI;

using TMPro;

public class PanelGame : MonoBehaviour
{
    public GameObject cardObject;
    public bool cardIsOpen;

    public Sprite buttonChickenSpriteOut;
    public Sprite buttonChickenSpriteOver;

    private GameObject buttonChicken;

    public bool surrenderIsOpen;
    private GameObject panelSurrender;

    private AudioSource audioSource;
    public AudioClip audioButtonSurrender;

    void Start ()
    {
        // Button Chicken is looked up by name across the whole scene, while Panel Surrender must
        // be a direct child of this panel.
        buttonChicken = GameObject.Find("Button Chicken").gameObject;
        panelSurrender = gameObject.transform.Find("Panel Surrender").gameObject;

        audioSource = gameObject.GetComponent<AudioSource>();
    }

    public void OpenCard()
    {
        // The ad counter goes up on every call, even when no card ends up drawn.
        UnityAdsManager.instance.AddPlayAdsCounter();

        // The card view is enabled only on the first draw; later draws keep it open and only
        // replace its contents.
        if (!cardIsOpen)
        {
            cardIsOpen = true;
            CanvasManager.Instance.EnableCanvasGroup(cardObject);
        }

        Handheld.Vibrate();

        int attempts = 0;

        Card card = null;

        // SelectCard returns null when no card passes its roll, so the draw is retried. An empty
        // deck, or 100 attempts, ends the loop with card still null, and the card already on
        // screen stays as it was.
        while (card == null)
        {
            attempts++;

            if (GameManager.Instance.deck.Length >= 1)
            {
                card = SelectCard();
            }
            else
            {
                break;
            }

            if (attempts >= 100)
            {
                Debug.Log("ERROR Attempts limmit (" + attempts + ").");
                break;
            }
        }

        if (card != null)
        {
            cardObject.transform.Find("Card Title").GetComponent<TextMeshProUGUI>().text = CardManager.GetCardNameLanguage(card);
            cardObject.transform.Find("Card Description").GetComponent<TextMeshProUGUI>().text = CardManager.GetCardDescriptionLanguage(card);
            cardObject.transform.Find("Card Image").GetComponent<Image>().sprite = card.sprite;
        }
    }

    /// <summary>
    /// Each card is checked in shuffled order and the first one whose weight is at least its roll
    /// is returned. Example: for shuffled weights [2, 8], the first card is taken on a roll of 2 or
    /// less, otherwise the second on a roll of 8 or less, otherwise null.
    /// </summary>
    private Card SelectCard()
    {
        Card[] shuffledCards = KnuthShuffle(GameManager.Instance.deck);

        for (int i = 0; i < shuffledCards.Length; i++)
        {
            if (MainManager.GetRandomNumberBetween(0f, 10f) <= shuffledCards[i].weight)
            {
                return shuffledCards[i];
            }
        }

        return null;
    }


    /// <summary>
    /// This is a Fisher–Yates shuffle on a clone, so GameManager's deck keeps its order.
    /// Random.Range with int arguments excludes its upper bound, so r runs from i to Length - 1,
    /// and a card may swap with itself.
    /// </summary>
    private Card[] KnuthShuffle(Card[] array)
    {
        Card[] shuffledCards = (Card[])array.Clone();

        for (int i = 0; i < shuffledCards.Length; i++)
        {
            Card t = shuffledCards[i];
            int r = Random.Range(i, shuffledCards.Length);
            shuffledCards[i] = shuffledCards[r];
            shuffledCards[r] = t;
        }

        return shuffledCards;
    }

    private void PrintCardArray(Card[] array)
    {
        string stringArray = "Cards:\n";

        for (int i = 0; i < array.Length; i++)
        {
            Card card = array[i];
            stringArray += "[" + i + "] " + card.id + "\n";
        }

        Debug.Log(stringArray);
    }

    public void ToggleSurrender()
    {
        // The surrender sound plays only on opening, not on closing.
        if (surrenderIsOpen)
        {
            CloseSurrender();
        }
        else
        {
            audioSource.clip = audioButtonSurrender;
            audioSource.Play();

            OpenSurrender();
        }
    }

    public void OpenSurrender()
    {
        CanvasManager.Instance.EnableCanvasGroup(panelSurrender);
        surrenderIsOpen = true;

        // GameObject.Find only finds active objects, so these named labels must be active once the
        // panel is enabled. They are refilled on every open, so a language change shows the next
        // time the panel opens.
        GameObject.Find("Text Surrender Title").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_SURRENDER_TITLE;
        GameObject.Find("Text Surrender Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_SURRENDER_TEXT;
        GameObject.Find("Button Surrender Yes").transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_SURRENDER_BUTTON_YES;
        GameObject.Find("Button Surrender No").transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_SURRENDER_BUTTON_NO;

        // The chicken button shows the Over sprite while the surrender panel is open and the Out
        // sprite after it closes.
        buttonChicken.transform.Find("Background").GetComponent<Image>().sprite = buttonChickenSpriteOver;
    }

    public void CloseSurrender()
    {
        CanvasManager.Instance.DisableCanvasGroup(panelSurrender);
        surrenderIsOpen = false;

        buttonChicken.transform.Find("Background").GetComponent<Image>().sprite = buttonChickenSpriteOut;
    }

    public void OpenSurrenderCard()
    {
        Card card = null;

        // Each pass checks every surrender card and keeps the last one that passes its roll, so a
        // later passing card replaces an earlier one. If both of two cards pass in a pass, the
        // second is shown. Whole passes repeat until one picks a card.
        do
        {
            for (int i = 0; i < CardManager.surrenderCards.Count; i++)
            {
                Card currentCard = CardManager.surrenderCards[i] as Card;

                if (MainManager.GetRandomNumberBetween(0f, 10f) <= currentCard.weight)
                {
                    card = currentCard;
                }
            }

        } while (card == null);
        
        Handheld.Vibrate();

        CanvasManager.Instance.OpenFrontPanel("PanelCard");
        // The card view is read from currentFrontPanel right after OpenFrontPanel, as a direct
        // child named Card.
        GameObject panelCard = CanvasManager.Instance.currentFrontPanel.transform.Find("Card").gameObject;

        panelCard.transform.Find("Card Title").GetComponent<TextMeshProUGUI>().text = CardManager.GetCardNameLanguage(card);
        panelCard.transform.Find("Card Description").GetComponent<TextMeshProUGUI>().text = CardManager.GetCardDescriptionLanguage(card);
        panelCard.transform.Find("Card Image").GetComponent<Image>().sprite = card.sprite;
    }
}
