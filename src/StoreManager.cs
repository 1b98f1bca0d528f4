/*
 * Keeps the store screen in step with purchases. Start caches the remove-ads button and ten combo
 * objects by scene name, refreshes their display, then replays goods the player already owns
 * according to store balances. Each purchase handler unlocks the matching combo, card or ad-free
 * state, then closes the front panel, saves and redraws the store. A positive balance of a
 * purchased good turns ads off, adds combos or puts cards into the player's collection.
 */
using UnityEngine;
using Soomla.Store;
using Soomla.Store.Model;


public class StoreManager : MonoBehaviour
{
    public static StoreManager instance;

    GameObject buttonAds;

    /// <summary>
    /// Filled in Start from scene objects named "Combo 1" to "Combo 10".
    /// </summary>
    GameObject combo1;
    GameObject combo2;
    GameObject combo3;
    GameObject combo4;
    GameObject combo5;
    GameObject combo6;
    GameObject combo7;
    GameObject combo8;
    GameObject combo9;
    GameObject combo10;

    void Start()
    {
        instance = this;

        // GameObject.Find only finds active objects, so every named object must exist and be
        // active when Start runs, or the lookup and later calls on these fields hit a null
        // reference.
        buttonAds = GameObject.Find("Button Remove Ads").gameObject;
        combo1 = GameObject.Find("Combo 1").gameObject;
        combo2 = GameObject.Find("Combo 2").gameObject;
        combo3 = GameObject.Find("Combo 3").gameObject;
        combo4 = GameObject.Find("Combo 4").gameObject;
        combo5 = GameObject.Find("Combo 5").gameObject;
        combo6 = GameObject.Find("Combo 6").gameObject;
        combo7 = GameObject.Find("Combo 7").gameObject;
        combo8 = GameObject.Find("Combo 8").gameObject;
        combo9 = GameObject.Find("Combo 9").gameObject;
        combo10 = GameObject.Find("Combo 10").gameObject;

        // UpdateStore reads the fields cached above, so it must run after the lookups.
        CanvasManager.Instance.CloseFrontPanel();
        PersistentManager.instance.SaveData();
        instance.UpdateStore();

        LoadPurchasedItems();
    }

    /// <summary>
    /// Any good with a balance above zero counts as owned. Each owned combo or card goes through
    /// the same handler as a new purchase, so each one also saves and redraws, with one more save
    /// at the end.
    /// </summary>
    void LoadPurchasedItems()
    {
        if (StoreInventory.GetItemBalance(StoreModel.NO_ADS_LTVG.ItemId) > 0)        
        {
            UnityAdsManager.instance.adsEnable = false;
        }

        // Verifica itens já comprados (combos)
        for (int i = 0; i < SOOMLAManager.instance.combos.Length; i++)
        {
            if (StoreInventory.GetItemBalance(SOOMLAManager.instance.combos[i]) > 0)
            {
                OnComboPurchased(SOOMLAManager.instance.combos[i]);
            }
        }

        // Verifica itens já comprados (cards)
        for (int i = 0; i < SOOMLAManager.instance.cards.Length; i++)
        {
            if (StoreInventory.GetItemBalance(SOOMLAManager.instance.cards[i]) > 0)
            {
                OnCardPurchased(SOOMLAManager.instance.cards[i]);
            }
        }

        PersistentManager.instance.SaveData();
    }

    public void UpdateStore()
    {
        buttonAds.transform.Find("Text Button Remove Ads").GetComponent<TMPro.TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_STORE_ADS;

        // The check mark shows only once ads are turned off.
        if (UnityAdsManager.instance.adsEnable)
        {
            buttonAds.transform.Find("Check").gameObject.SetActive(false);
        }
        else
        {
            buttonAds.transform.Find("Check").gameObject.SetActive(true);
        }

        combo1.GetComponent<Combo>().UpdateCombo();
        combo2.GetComponent<Combo>().UpdateCombo();
        combo3.GetComponent<Combo>().UpdateCombo();
        combo4.GetComponent<Combo>().UpdateCombo();
        combo5.GetComponent<Combo>().UpdateCombo();
        combo6.GetComponent<Combo>().UpdateCombo();
        combo7.GetComponent<Combo>().UpdateCombo();
        combo8.GetComponent<Combo>().UpdateCombo();
        combo9.GetComponent<Combo>().UpdateCombo();
        combo10.GetComponent<Combo>().UpdateCombo();
    }

    public void OnComboPurchased(string comboId)
    {
        // An unknown id matches no case, but the panel still closes, data is saved and the store
        // is redrawn.
        switch (comboId)
        {
            case "combo_dc1":
                combo1.GetComponent<Combo>().AddCombo();
                break;
            case "combo_dc2":
                combo2.GetComponent<Combo>().AddCombo();
                break;
            case "combo_dc3":
                combo3.GetComponent<Combo>().AddCombo();
                break;
            case "combo_imitacao":
                combo4.GetComponent<Combo>().AddCombo();
                break;
            case "combo_astral":
                combo5.GetComponent<Combo>().AddCombo();
                break;
            case "combo_18":
                combo6.GetComponent<Combo>().AddCombo();
                break;
            case "combo_social":
                combo7.GetComponent<Combo>().AddCombo();
                break;
            // One "zodiaco" purchase unlocks the last three combo slots together.
            case "zodiaco":
                combo8.GetComponent<Combo>().AddCombo();
                combo9.GetComponent<Combo>().AddCombo();
                combo10.GetComponent<Combo>().AddCombo();
                break;
        }
        CanvasManager.Instance.CloseFrontPanel();
        PersistentManager.instance.SaveData();
        instance.UpdateStore();
    }

    /// <summary>
    /// Maps a card id to an index into CardManager.cards by removing "card_", so "card_5" gives 5;
    /// int.Parse throws if what remains is not a whole number.
    /// </summary>
    public void OnCardPurchased(string cardId)
    {
        // Exemplo: "card_5"
        int index = int.Parse(cardId.Replace("card_", string.Empty));
        Card card = CardManager.cards[index];

        // The Contains check keeps a card from being added twice when owned cards are replayed at
        // start.
        if (!CardManager.playerCards.Contains(card))
        {
            CardManager.playerCards.Add(card);
        }

        CanvasManager.Instance.CloseFrontPanel();
        PersistentManager.instance.SaveData();
        instance.UpdateStore();
    }

    public void OnButtonRemoveAdsPressed()
    {
        // Only starts the purchase through the store; this method changes no game state itself.
        StoreInventory.BuyItem(StoreModel.NO_ADS_LTVG.ItemId);
    }

    public void OnAdsPurchased()
    {
        UnityAdsManager.instance.adsEnable = false;
        CanvasManager.Instance.CloseFrontPanel();
        PersistentManager.instance.SaveData();
        instance.UpdateStore();
    }
}
