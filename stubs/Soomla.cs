// Stand-in for the Soomla store SDK (Soomla, Soomla.Store): billing answers unpaid. BuyItem of a
// known good starts a purchase that is cancelled, and balances stay 0; only a test's own call may
// set Paid, and then a purchase completes and counts. Not Soomla's code; written from the callers
// in src/.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soomla
{
    public static class SoomlaUtils
    {
        public static void LogError(string tag, string message) => Console.WriteLine(tag + ": " + message);
    }
}

namespace Soomla.Store
{
    public class PurchaseType { }

    public class PurchaseWithMarket : PurchaseType
    {
        public PurchaseWithMarket(string productId, double price) { }
    }

    public class VirtualItem
    {
        public string ItemId { get; protected set; }
    }

    public class PurchasableVirtualItem : VirtualItem { }

    public class VirtualGood : PurchasableVirtualItem { }

    public class LifetimeVG : VirtualGood
    {
        /// <summary>
        /// The name, description and purchase type are dropped here, while Soomla's LifetimeVG
        /// keeps them.
        /// </summary>
        public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
        {
            ItemId = itemId;
        }
    }

    public class VirtualCurrency : VirtualItem { }
    public class VirtualCurrencyPack : PurchasableVirtualItem { }
    public class VirtualCategory { }

    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
        LifetimeVG[] GetNonConsumableItems();
    }

    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
        public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
        public static Action<PurchasableVirtualItem> OnMarketRefund;
        public static Action<PurchasableVirtualItem, string> OnItemPurchased;
        public static Action<PurchasableVirtualItem> OnItemPurchaseStarted;
        public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
        public static Action OnRestoreTransactionsStarted;
        public static Action<bool> OnRestoreTransactionsFinished;
        public static Action OnSoomlaStoreInitialized;
        public static Action<int> OnUnexpectedStoreError;
    }

    public static class SoomlaStore
    {
        internal static Dictionary<string, VirtualGood> goods = new Dictionary<string, VirtualGood>();
        internal static Dictionary<string, int> balances = new Dictionary<string, int>();
        internal static bool Paid;

        internal static void Reset()
        {
            goods.Clear();
            balances.Clear();
            Paid = false;
            foreach (var field in typeof(StoreEvents).GetFields()) field.SetValue(null, null);
        }

        public static void Initialize(IStoreAssets storeAssets)
        {
            goods = storeAssets.GetGoods().ToDictionary(g => g.ItemId);
            StoreEvents.OnSoomlaStoreInitialized?.Invoke();
        }

        /// <summary>The device keeps no other record of purchases than the balances here.</summary>
        public static void RefreshInventory() { }

        public static void RestoreTransactions()
        {
            // Both events fire at once and report success with nothing restored, whereas Soomla
            // asks the market and reports when it answers.
            StoreEvents.OnRestoreTransactionsStarted?.Invoke();
            StoreEvents.OnRestoreTransactionsFinished?.Invoke(true);
        }
    }

    public static class StoreInventory
    {
        public static void BuyItem(string itemId)
        {
            if (!SoomlaStore.goods.TryGetValue(itemId, out VirtualGood good))
            {
                // An unknown id throws KeyNotFoundException here; Soomla's StoreInventory throws
                // its own VirtualItemNotFoundException.
                throw new KeyNotFoundException("No virtual good with id " + itemId);
            }
            StoreEvents.OnItemPurchaseStarted?.Invoke(good);
            StoreEvents.OnMarketPurchaseStarted?.Invoke(good);
            if (!SoomlaStore.Paid)
            {
                Console.WriteLine("Billing: " + itemId + " not paid");
                StoreEvents.OnMarketPurchaseCancelled?.Invoke(good);
                return;
            }
            SoomlaStore.balances[itemId] = GetItemBalance(itemId) + 1;
            StoreEvents.OnMarketPurchase?.Invoke(good, "", new Dictionary<string, string>());
            StoreEvents.OnItemPurchased?.Invoke(good, "");
        }

        public static int GetItemBalance(string itemId) => SoomlaStore.balances.TryGetValue(itemId, out int balance) ? balance : 0;
    }
}
