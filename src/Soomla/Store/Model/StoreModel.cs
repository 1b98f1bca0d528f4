/*
 * Declares the asset list that SOOMLAManager hands to SoomlaStore.Initialize. It has no virtual
 * currencies, packs or categories, only lifetime goods bought with real money. The goods are one
 * no-ads item, six combos and the cards 13 through 40. Each good uses the same string as its
 * Soomla item id and its market product id. Those ids have to match the strings the game builds
 * elsewhere. Combo.BuyCard builds "card_" plus a card id, Combo.comboId holds a combo id, and
 * SOOMLAManager copies the ItemIds into its routing arrays.
 */
using Soomla.Store;

namespace Soomla.Store.Model {
	public class StoreModel : IStoreAssets {
		/// <summary>
		/// Asset version reported to Soomla.
		/// </summary>
		public int GetVersion() {
			return 1;
		}

		/// <summary>
		/// There is no virtual currency, so every good here is bought through the market.
		/// </summary>
		public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[]{};
		}

		/// <summary>
		/// The static goods are shared by all StoreModel instances. SOOMLAManager reads their
		/// ItemId values directly, without going through GetGoods. This one is compared in
		/// onItemPurchased to call StoreManager.OnAdsPurchased.
		/// </summary>
		public static VirtualGood NO_ADS_LTVG =
			new LifetimeVG (
				"", "", "no_ads",
				new PurchaseWithMarket ("no_ads", 3));

		/// <summary>
		/// The combo goods carry a market price of 3, and each card good carries 1. A Combo
		/// object's comboId must be one of these ids for BuyCombo to name a known item.
		/// </summary>
		public static VirtualGood COMBO_DC1 =
			new LifetimeVG (
				"", "", "combo_dc1",
				new PurchaseWithMarket ("combo_dc1", 3));

		public static VirtualGood COMBO_DC2 =
			new LifetimeVG (
				"", "", "combo_dc2",
				new PurchaseWithMarket ("combo_dc2", 3));

		public static VirtualGood COMBO_DC3 =
			new LifetimeVG (
				"", "", "combo_dc3",
				new PurchaseWithMarket ("combo_dc3", 3));

		public static VirtualGood COMBO_IMITACAO =
			new LifetimeVG (
				"", "", "combo_imitacao",
				new PurchaseWithMarket ("combo_imitacao", 3));

		public static VirtualGood COMBO_ASTRAL =
			new LifetimeVG (
				"", "", "combo_astral",
				new PurchaseWithMarket ("combo_astral", 3));

		public static VirtualGood COMBO_18 =
			new LifetimeVG (
				"", "", "combo_18",
				new PurchaseWithMarket ("combo_18", 3));

		/// <summary>
		/// Card goods follow the pattern card_N, so card id 13 maps to "card_13". Adding a card
		/// means declaring it here, adding it to GetGoods and adding its ItemId to SOOMLAManager's
		/// cards array.
		/// </summary>
		public static VirtualGood CARD_13 =
			new LifetimeVG (
				"", "", "card_13",
				new PurchaseWithMarket ("card_13", 1));

		public static VirtualGood CARD_14 =
			new LifetimeVG (
				"", "", "card_14",
				new PurchaseWithMarket ("card_14", 1));

		public static VirtualGood CARD_15 =
			new LifetimeVG (
				"", "", "card_15",
				new PurchaseWithMarket ("card_15", 1));

		public static VirtualGood CARD_16 =
			new LifetimeVG (
				"", "", "card_16",
				new PurchaseWithMarket ("card_16", 1));

		public static VirtualGood CARD_17 =
			new LifetimeVG (
				"", "", "card_17",
				new PurchaseWithMarket ("card_17", 1));

		public static VirtualGood CARD_18 =
			new LifetimeVG (
				"", "", "card_18",
				new PurchaseWithMarket ("card_18", 1));

		public static VirtualGood CARD_19 =
			new LifetimeVG (
				"", "", "card_19",
				new PurchaseWithMarket ("card_19", 1));

		public static VirtualGood CARD_20 =
			new LifetimeVG (
				"", "", "card_20",
				new PurchaseWithMarket ("card_20", 1));

		public static VirtualGood CARD_21 =
			new LifetimeVG (
				"", "", "card_21",
				new PurchaseWithMarket ("card_21", 1));

		public static VirtualGood CARD_22 =
			new LifetimeVG (
				"", "", "card_22",
				new PurchaseWithMarket ("card_22", 1));

		public static VirtualGood CARD_23 =
			new LifetimeVG (
				"", "", "card_23",
				new PurchaseWithMarket ("card_23", 1));

		public static VirtualGood CARD_24 =
			new LifetimeVG (
				"", "", "card_24",
				new PurchaseWithMarket ("card_24", 1));

		public static VirtualGood CARD_25 =
			new LifetimeVG (
				"", "", "card_25",
				new PurchaseWithMarket ("card_25", 1));

		public static VirtualGood CARD_26 =
			new LifetimeVG (
				"", "", "card_26",
				new PurchaseWithMarket ("card_26", 1));

		public static VirtualGood CARD_27 =
			new LifetimeVG (
				"", "", "card_27",
				new PurchaseWithMarket ("card_27", 1));

		public static VirtualGood CARD_28 =
			new LifetimeVG (
				"", "", "card_28",
				new PurchaseWithMarket ("card_28", 1));

		public static VirtualGood CARD_29 =
			new LifetimeVG (
				"", "", "card_29",
				new PurchaseWithMarket ("card_29", 1));

		public static VirtualGood CARD_30 =
			new LifetimeVG (
				"", "", "card_30",
				new PurchaseWithMarket ("card_30", 1));

		public static VirtualGood CARD_31 =
			new LifetimeVG (
				"", "", "card_31",
				new PurchaseWithMarket ("card_31", 1));

		public static VirtualGood CARD_32 =
			new LifetimeVG (
				"", "", "card_32",
				new PurchaseWithMarket ("card_32", 1));

		public static VirtualGood CARD_33 =
			new LifetimeVG (
				"", "", "card_33",
				new PurchaseWithMarket ("card_33", 1));

		public static VirtualGood CARD_34 =
			new LifetimeVG (
				"", "", "card_34",
				new PurchaseWithMarket ("card_34", 1));

		public static VirtualGood CARD_35 =
			new LifetimeVG (
				"", "", "card_35",
				new PurchaseWithMarket ("card_35", 1));

		public static VirtualGood CARD_36 =
			new LifetimeVG (
				"", "", "card_36",
				new PurchaseWithMarket ("card_36", 1));

		public static VirtualGood CARD_37 =
			new LifetimeVG (
				"", "", "card_37",
				new PurchaseWithMarket ("card_37", 1));

		public static VirtualGood CARD_38 =
			new LifetimeVG (
				"", "", "card_38",
				new PurchaseWithMarket ("card_38", 1));

		public static VirtualGood CARD_39 =
			new LifetimeVG (
				"", "", "card_39",
				new PurchaseWithMarket ("card_39", 1));

		public static VirtualGood CARD_40 =
			new LifetimeVG (
				"", "", "card_40",
				new PurchaseWithMarket ("card_40", 1));

		/// <summary>
		/// Soomla receives exactly the goods in this list. The no-ads item comes first, then the
		/// six combos, then the twenty-eight cards. A good declared above but left out of this list
		/// would not be known to the store.
		/// </summary>
		public VirtualGood[] GetGoods() {
			return new VirtualGood[] {
				NO_ADS_LTVG,
				COMBO_DC1,
				COMBO_DC2,
				COMBO_DC3,
				COMBO_IMITACAO,
				COMBO_ASTRAL,
				COMBO_18,

				CARD_13,
				CARD_14,
				CARD_15,
				CARD_16,
				CARD_17,
				CARD_18,
				CARD_19,
				CARD_20,
				CARD_21,
				CARD_22,
				CARD_23,
				CARD_24,
				CARD_25,
				CARD_26,
				CARD_27,
				CARD_28,
				CARD_29,
				CARD_30,
				CARD_31,
				CARD_32,
				CARD_33,
				CARD_34,
				CARD_35,
				CARD_36,
				CARD_37,
				CARD_38,
				CARD_39,
				CARD_40
			};
		}

		/// <summary>
		/// No currency packs are offered, since GetCurrencies is empty.
		/// </summary>
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{};
		}

		/// <summary>
		/// No categories are declared, so goods are not grouped.
		/// </summary>
		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[] {};
		}

		/// <summary>
		/// Returns an empty list. The lifetime goods are all supplied through GetGoods.
		/// </summary>
		public LifetimeVG[] GetNonConsumableItems() {
			return new LifetimeVG[]{};
		}
	}
}
