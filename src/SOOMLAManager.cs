/*
 * Connects the Soomla store to the game. Start registers handlers for every store event, then
 * initializes the store with the StoreModel assets. Once the store reports it is ready, the combo
 * and card item ids are copied into arrays and the persistent data is saved. Completed purchases
 * are routed to StoreManager by checking the item id against the no-ads good and those arrays.
 */
using Soomla.Store;
using Soomla.Store.Model;
using Soomla;
using System.Collections.Generic;
using System;
using UnityEngine;


public class SOOMLAManager : MonoBehaviour {

	public static SOOMLAManager instance;

	public string[] combos;
	public string[] cards;

	/// <summary>
	/// The handlers are added before Initialize so that onSoomlaStoreInitialized is in place when
	/// initialization completes.
	/// </summary>
	private void Start () {
		instance = this;

		/** Setting up event handlers **/

		StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketRefund += onMarketRefund;
		StoreEvents.OnItemPurchased += onItemPurchased;
		StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
		StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
		StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;

		SoomlaStore.Initialize(new StoreModel());
	}

	/** Event Handlers **/
	public void onSoomlaStoreInitialized() {

		// onItemPurchased looks up item ids in these arrays, so every purchasable combo and card
		// must be listed here as well as in StoreModel.GetGoods.
		combos = new string[] {
			StoreModel.COMBO_DC1.ItemId,
			StoreModel.COMBO_DC2.ItemId,
			StoreModel.COMBO_DC3.ItemId,
			StoreModel.COMBO_IMITACAO.ItemId,
			StoreModel.COMBO_ASTRAL.ItemId,
			StoreModel.COMBO_18.ItemId,
		};

		cards = new string[] {
			StoreModel.CARD_13.ItemId,
			StoreModel.CARD_14.ItemId,
			StoreModel.CARD_15.ItemId,
			StoreModel.CARD_16.ItemId,
			StoreModel.CARD_17.ItemId,
			StoreModel.CARD_18.ItemId,
			StoreModel.CARD_19.ItemId,
			StoreModel.CARD_20.ItemId,
			StoreModel.CARD_21.ItemId,
			StoreModel.CARD_22.ItemId,
			StoreModel.CARD_23.ItemId,
			StoreModel.CARD_24.ItemId,
			StoreModel.CARD_25.ItemId,
			StoreModel.CARD_26.ItemId,
			StoreModel.CARD_27.ItemId,
			StoreModel.CARD_28.ItemId,
			StoreModel.CARD_29.ItemId,
			StoreModel.CARD_30.ItemId,
			StoreModel.CARD_31.ItemId,
			StoreModel.CARD_32.ItemId,
			StoreModel.CARD_33.ItemId,
			StoreModel.CARD_34.ItemId,
			StoreModel.CARD_35.ItemId,
			StoreModel.CARD_36.ItemId,
			StoreModel.CARD_37.ItemId,
			StoreModel.CARD_38.ItemId,
			StoreModel.CARD_39.ItemId,
			StoreModel.CARD_40.ItemId
		};

		// Update persisten data
		PersistentManager.instance.SaveData ();
	}

	public void onUnexpectedStoreError(int errorCode) {
		SoomlaUtils.LogError("ExampleEventHandler", "error with code: " + errorCode);
	}

	public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {}
	public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
	}
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {}
	public void onMarketRefund(PurchasableVirtualItem pvi) {}
	/// <summary>
	/// Each check runs on its own. An id is routed once to each category it matches, and ids in no
	/// category are ignored.
	/// </summary>
	public void onItemPurchased(PurchasableVirtualItem pvi, string payload) {

		if (pvi.ItemId == StoreModel.NO_ADS_LTVG.ItemId) {
			StoreManager.instance.OnAdsPurchased ();
		}

		if (Array.IndexOf (combos, pvi.ItemId) > -1) {
			StoreManager.instance.OnComboPurchased (pvi.ItemId);
		}

		if (Array.IndexOf (cards, pvi.ItemId) > -1) {
			StoreManager.instance.OnCardPurchased (pvi.ItemId);
		}
	}
	public void onItemPurchaseStarted(PurchasableVirtualItem pvi) {}
	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {}
	public void onRestoreTransactionsStarted() {}
	public void onRestoreTransactionsFinished(bool success) {}

	/// <summary>
	/// Both methods only forward to SoomlaStore. Their results come back through the event handlers
	/// registered in Start.
	/// </summary>
	public void RefreshInventory () {
		SoomlaStore.RefreshInventory ();
	}

	public void RestoreTransactions () {
		SoomlaStore.RestoreTransactions();
	}

}
