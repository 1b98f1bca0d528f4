/*
 * These tests open the store after start, or after a save file written first, and check its slots,
 * purchases and restores. SoomlaStore.Paid and the SoomlaStore.balances dictionary set what
 * billing reports. SavedData reads the save file back to confirm what was persisted.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>The store's rules over billing; these tests and the ads job's set billing to paid.</summary>
public class StoreTests : SceneTest
{
    /// <summary>
    /// Ids come in CardManager's order, so the tests sort them before comparing with a range.
    /// </summary>
    static int[] Owned => CardManager.playerCards.Cast<Card>().Select(c => c.id).ToArray();

    string Store()
    {
        Start();
        return Run("click Button Store");
    }

    [Fact]
    public void Slots_CheckOwnedCardsAndTheComboSlotWhenAllFourAreOwnedGreyWhenSome()
    {
        // Of the saved cards, 17 to 20 fill combo 2, which must show as selected, while combo 1 is
        // only partly owned and must be greyed out.
        Save(new SDKGData { language = "EN", playerCardsIDs = { 0, 13, 14, 17, 18, 19, 20 } });
        string store = Store();

        // The first slot of combo 1 shows its check at alpha 255 and the third hides it at 0;
        // tapping an owned slot shows Purchased instead of buying.
        Assert.Contains("Combo 1\n        CardSlotStore 1\n          Content\n            Icon sprite=Sprites/card14\n          Check alpha=255", store.Replace("\r", ""));
        Assert.Contains("CardSlotStore 3\n          Content\n            Icon sprite=Sprites/card16\n          Check alpha=0", store.Replace("\r", ""));
        Assert.True(GameObject.Find("Combo 1").transform.Find("ComboSlotStore").GetComponent<ComboSlotStore>().disabled);
        Assert.True(GameObject.Find("Combo 2").transform.Find("ComboSlotStore").GetComponent<ComboSlotStore>().selected);
        Assert.Contains("Text \"Purchased\"", Run("click Combo 1/CardSlotStore 1"));
    }

    [Fact]
    public void PaidCardPurchase_UnlocksTheCardSavesAndRefreshes()
    {
        Store();
        // Paid is set after the store opens, and the purchase must then update memory, the save
        // file and the slot, and close the front panel.
        SoomlaStore.Paid = true;
        Run("click Combo 1/CardSlotStore 1", "click Button Card Store");

        Assert.Contains(13, Owned);
        Assert.Contains(13, SavedData.playerCardsIDs);
        Assert.True(GameObject.Find("Combo 1").transform.Find("CardSlotStore 1").GetComponent<CardSlotStore>().selected);
        Assert.Null(CanvasManager.Instance.currentFrontPanel);
    }

    [Fact]
    public void PaidComboPurchase_UnlocksItsFourCardsWithoutCountingOneTwice()
    {
        Store();
        SoomlaStore.Paid = true;
        // Starting from cards 0 to 12, combo 1 adds 13 to 16, giving 17 ids; reopening the store
        // must not add them a second time.
        Run("click Combo 1/ComboSlotStore", "click Button Buy Combo");
        Assert.Equal(Enumerable.Range(0, 17), Owned.OrderBy(id => id));

        Run("click Button Back", "click Button Store");
        Assert.Equal(Enumerable.Range(0, 17), Owned.OrderBy(id => id));
        Assert.Equal(17, SavedData.playerCardsIDs.Count);
        Assert.True(GameObject.Find("Combo 1").GetComponent<Combo>().purchased);
        Assert.True(GameObject.Find("Combo 1").transform.Find("ComboSlotStore").GetComponent<ComboSlotStore>().selected);
    }

    [Fact]
    public void OpeningTheStore_RestoresWhatBillingHoldsAsBought()
    {
        Start();
        // The balances are set before the store opens; opening it must restore combo_dc2 as 17 to
        // 20 and card_25 as 25, on top of the starting 0 to 12.
        SoomlaStore.balances["combo_dc2"] = 1;
        SoomlaStore.balances["card_25"] = 1;
        Run("click Button Store");

        Assert.Equal(Enumerable.Range(0, 13).Concat(new[] { 17, 18, 19, 20, 25 }), SavedData.playerCardsIDs.OrderBy(id => id));
    }
}
