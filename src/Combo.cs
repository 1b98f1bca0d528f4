/*
 * Runs one store bundle made of four card tiles and one combo tile. Start fills the child slots
 * from the four card ids and wires their click handlers, and UpdateCombo refreshes the ownership
 * checks and rebuilds the description text. Clicking a card opens a detail panel whose button
 * calls Soomla's BuyItem with "card_" plus the card id. Clicking the combo opens a panel that
 * either buys comboId or, in share mode, shares a link through the Facebook SDK. On a successful
 * share, ShareCallback grants the cards through AddCombo, saves and refreshes the store.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


using TMPro;


using Facebook.Unity;

public class Combo : MonoBehaviour {

	/// <summary>
	/// Indexes into CardManager.cards. They choose the slot cards, the names in the description and
	/// the cards AddCombo grants.
	/// </summary>
	public int cardSlot1ID;
	public int cardSlot2ID;
	public int cardSlot3ID;
	public int cardSlot4ID;
	public Sprite comboSprite;
	/// <summary>
	/// Soomla item id passed to BuyItem. It must equal an ItemId declared in StoreModel, such as
	/// combo_dc1.
	/// </summary>
	public string comboId;
	/// <summary>
	/// When true, the combo panel shows the share button instead of the buy button.
	/// </summary>
	public bool shareMode;

	public bool purchased;
	private string comboDescription;
	private CardSlotStore cardSlot1;
	private CardSlotStore cardSlot2;
	private CardSlotStore cardSlot3;
	private CardSlotStore cardSlot4;
	private ComboSlotStore comboSlot;

	/// <summary>
	/// Each slot's button calls OnSlotCliked with that slot. The lambdas capture the fields, which
	/// are assigned above before any click can happen.
	/// </summary>
	void Start () {
		cardSlot1 = transform.Find ("CardSlotStore 1").GetComponent<CardSlotStore> ();
		cardSlot2 = transform.Find ("CardSlotStore 2").GetComponent<CardSlotStore> ();
		cardSlot3 = transform.Find ("CardSlotStore 3").GetComponent<CardSlotStore> ();
		cardSlot4 = transform.Find ("CardSlotStore 4").GetComponent<CardSlotStore> ();

		comboSlot = transform.Find ("ComboSlotStore").GetComponent<ComboSlotStore> ();

		cardSlot1.SetCard (cardSlot1ID);
		cardSlot1.GetComponent<Button> ().onClick.AddListener(() => OnSlotCliked(cardSlot1));

		cardSlot2.SetCard (cardSlot2ID);
		cardSlot2.GetComponent<Button> ().onClick.AddListener(() => OnSlotCliked(cardSlot2));

		cardSlot3.SetCard (cardSlot3ID);
		cardSlot3.GetComponent<Button> ().onClick.AddListener(() => OnSlotCliked(cardSlot3));

		cardSlot4.SetCard (cardSlot4ID);
		cardSlot4.GetComponent<Button> ().onClick.AddListener(() => OnSlotCliked(cardSlot4));

		comboSlot.SetSprite (comboSprite);

		// The combo counts as purchased at start only when all four cards are already owned.
		// SetCard has just refreshed each slot's selected flag.
		if (cardSlot1.selected && cardSlot2.selected && cardSlot3.selected && cardSlot4.selected) {
			
			purchased = true;
			comboSlot.SelectSlot ();
		}

		comboSlot.GetComponent<Button> ().onClick.AddListener(() => OnComboCliked (comboSlot));

		UpdateCombo ();
	}

	public void UpdateCombo () {

		// Atualiza slots
		if (cardSlot1 != null) {
			cardSlot1.UpdateSlot ();
			cardSlot2.UpdateSlot ();
			cardSlot3.UpdateSlot ();
			cardSlot4.UpdateSlot ();

			// When all four cards are owned, the method returns before rebuilding the description.
			// OnComboCliked exits early on a selected combo, so the description is not shown in
			// that state.
			if (cardSlot1.selected && cardSlot2.selected && cardSlot3.selected && cardSlot4.selected) {

				// Desbloqueia slot de combo
				comboSlot.SelectSlot ();
				return;
			} else {

				// Bloqueia slot de combo
				if (cardSlot1.selected || cardSlot2.selected || cardSlot3.selected || cardSlot4.selected) {
					comboSlot.DisableSlot (true);
				} else {
					comboSlot.LockSlot ();	
				}
			}
		}

		// Builds four lines of the form "<PANEL_STORE_CARD> <card name>" joined by newlines, with
		// no newline after the fourth. Each name comes from the card id fields, not from the
		// slots.
		comboDescription = LanguageManager.Instance.currentLanguage.PANEL_STORE_CARD + " " + CardManager.GetCardNameLanguage (CardManager.cards [cardSlot1ID]) + "\n";
		comboDescription += LanguageManager.Instance.currentLanguage.PANEL_STORE_CARD + " " + CardManager.GetCardNameLanguage (CardManager.cards [cardSlot2ID]) + "\n";
		comboDescription += LanguageManager.Instance.currentLanguage.PANEL_STORE_CARD + " " + CardManager.GetCardNameLanguage (CardManager.cards [cardSlot3ID]) + "\n";
		comboDescription += LanguageManager.Instance.currentLanguage.PANEL_STORE_CARD + " " + CardManager.GetCardNameLanguage (CardManager.cards [cardSlot4ID]);
	}

	private void OnSlotCliked (CardSlotStore cardSlot) {

		Card card = cardSlot.card;

		// Card ids 45 through 56 open the combo panel instead of the single-card panel.
		if (card.id >= 45 && card.id <= 56) {
			OnComboCliked (comboSlot);
			return;
		}

		CanvasManager.Instance.OpenFrontPanel ("PanelCardStore");

		GameObject cardObject = CanvasManager.Instance.currentFrontPanel.transform.Find ("Card").gameObject;
		GameObject button = CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Card Store").gameObject;

		cardObject.transform.Find ("Card Title").GetComponent<TextMeshProUGUI> ().text = CardManager.GetCardNameLanguage (card);
		cardObject.transform.Find ("Card Description").GetComponent<TextMeshProUGUI> ().text = CardManager.GetCardDescriptionLanguage(card);
		cardObject.transform.Find ("Card Image").GetComponent<Image> ().sprite = card.sprite;

		// An owned card's button reads PANEL_STORE_BOUGHT; its click then only closes the panel.
		if (cardSlot.selected) {
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Card Store").Find("Text").GetComponent<TextMeshProUGUI> ().text = LanguageManager.Instance.currentLanguage.PANEL_STORE_BOUGHT;
		} else {
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Card Store").Find ("Text").GetComponent<TextMeshProUGUI> ().text = LanguageManager.Instance.currentLanguage.PANEL_STORE_BUY;
		}

		// Both handlers clear the listeners of the card image and of the buy button before
		// closing. The panel objects are reused, so handlers from earlier clicks would otherwise
		// pile up and fire together.
		cardObject.GetComponent<Button> ().onClick.AddListener (() => {
			cardObject.GetComponent<Button> ().onClick.RemoveAllListeners ();

			button.GetComponent<Button> ().onClick.RemoveAllListeners ();

			CanvasManager.Instance.CloseFrontPanel ();
		});

		button.GetComponent<Button> ().onClick.AddListener (() => {
			cardObject.GetComponent<Button> ().onClick.RemoveAllListeners ();

			button.GetComponent<Button> ().onClick.RemoveAllListeners ();

			// The panel closes right after BuyItem is called. Ownership changes later, through
			// SOOMLAManager.onItemPurchased.
			if (!cardSlot.selected) {
				BuyCard (card);
			}

			CanvasManager.Instance.CloseFrontPanel ();
		});
	}
	private void OnComboCliked (ComboSlotStore comboSlot) {

		// Caso esteja bloqueado
		if (comboSlot.disabled || comboSlot.selected) {
			return;
		}

		CanvasManager.Instance.OpenFrontPanel ("PanelCombo");

		GameObject comboImage = CanvasManager.Instance.currentFrontPanel.transform.Find ("Combo Image").gameObject;
		GameObject background = CanvasManager.Instance.currentFrontPanel.transform.Find ("Background").gameObject;
		// The panel image copies the sprite currently on the combo slot's icon, which Start set
		// from comboSprite.
		comboImage.GetComponent<Image> ().sprite = comboSlot.gameObject.transform.Find ("Content").transform.Find ("Icon").GetComponent<Image> ().sprite;

		if (shareMode) {
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Combo Title").GetComponent<TextMeshProUGUI> ().text = LanguageManager.Instance.currentLanguage.PANEL_STORE_SHARE;
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Buy Combo").gameObject.SetActive (false);
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Share Combo").gameObject.SetActive (true);

			GameObject buttonShare = CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Share Combo").gameObject;

			// Compartilhar
			buttonShare.GetComponent<Button> ().onClick.AddListener (() => {
				buttonShare.GetComponent<Button> ().onClick.RemoveAllListeners ();

				FacebookDelegate<IShareResult> callback = new FacebookDelegate<IShareResult> (ShareCallback);

				FB.ShareLink (
					new System.Uri ("http://www.share-site.example/"),
					string.Empty,
					string.Empty,
					null,
					callback);
			});
		} else {
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Combo Title").GetComponent<TextMeshProUGUI> ().text = LanguageManager.Instance.currentLanguage.PANEL_STORE_COMBO;
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Buy Combo").gameObject.SetActive (true);
			CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Share Combo").gameObject.SetActive (false);

			GameObject buttonBuy = CanvasManager.Instance.currentFrontPanel.transform.Find ("Button Buy Combo").gameObject;

			// Comprar
			buttonBuy.GetComponent<Button> ().onClick.AddListener (() => {
				buttonBuy.GetComponent<Button> ().onClick.RemoveAllListeners ();

				BuyCombo ();
			});
		}

		CanvasManager.Instance.currentFrontPanel.transform.Find ("Combo Description").GetComponent<TextMeshProUGUI> ().text = comboDescription;

		comboImage.GetComponent<Button> ().onClick.AddListener (() => {
			comboImage.GetComponent<Button> ().onClick.RemoveAllListeners ();

			CanvasManager.Instance.CloseFrontPanel();
		});

		// Clicking either the combo image or the background closes the panel. Each clears only its
		// own listeners.
		background.GetComponent<Button> ().onClick.AddListener (() => {
			background.GetComponent<Button> ().onClick.RemoveAllListeners ();

			CanvasManager.Instance.CloseFrontPanel();
		});
	}

	// Facebook Share Callback
	void ShareCallback (IShareResult result) {
		// A cancelled share or one with an error is only logged. A result with a post id is also
		// only logged and grants nothing.
		if (result.Cancelled || !string.IsNullOrEmpty(result.Error)) {
			Debug.Log("ShareLink Error: "+result.Error);
		} else if (!string.IsNullOrEmpty(result.PostId)) {
			// Print post identifier of the shared content
			Debug.Log(result.PostId);
		} else {
			// Share succeeded without postID
			Debug.Log("ShareLink success!");

			// Adiciona combo ao jodador
			AddCombo ();
			// Only a success without a post id reaches here. AddCombo changes
			// CardManager.playerCards, then the data is saved and the store UI rebuilt from it.
			CanvasManager.Instance.CloseFrontPanel();

			// Save
			PersistentManager.instance.SaveData ();

			// Atualiza janela de loja
			StoreManager.instance.UpdateStore ();
		}
	}

	// Buy combinação
	private void BuyCombo () {
		// Any exception from BuyItem is logged and swallowed, so a failed request changes no state
		// here.
		try {

			// Do purchase
			Soomla.Store.StoreInventory.BuyItem (comboId);
		} catch (System.Exception e) {
			Debug.LogError (e.Message);
		}
	}

	/// <summary>
	/// Marks the combo purchased and adds each of the four cards the player lacks. The Contains
	/// checks keep playerCards free of duplicates, so if two slot ids name the same card it is
	/// added once. It neither saves nor refreshes the UI.
	/// </summary>
	public void AddCombo () {
		purchased = true;

		if (!CardManager.playerCards.Contains (CardManager.cards [cardSlot1ID])) {
			CardManager.playerCards.Add (CardManager.cards [cardSlot1ID]);
		}

		if (!CardManager.playerCards.Contains (CardManager.cards [cardSlot2ID])) {
			CardManager.playerCards.Add (CardManager.cards [cardSlot2ID]);
		}

		if (!CardManager.playerCards.Contains (CardManager.cards [cardSlot3ID])) {
			CardManager.playerCards.Add (CardManager.cards [cardSlot3ID]);
		}

		if (!CardManager.playerCards.Contains (CardManager.cards [cardSlot4ID])) {
			CardManager.playerCards.Add (CardManager.cards [cardSlot4ID]);
		}
	}

	private void BuyCard (Card card) {
		try {

			// Do purchase.
			Soomla.Store.StoreInventory.BuyItem ("card_" + card.id);
		} catch (System.Exception e) {
			Debug.LogError (e.Message);
		}
	}
}
