/*
 * Shows one card as a store tile. SetCard looks the card up by index in CardManager.cards, shows
 * its sprite, then calls UpdateSlot.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardSlotStore : MonoBehaviour {

	public bool selected;
	public bool locked;

	public Card card;

	private Image icon;

	void Start () {
		icon = transform.Find ("Content").Find ("Icon").GetComponent<Image> ();
	}

	/// <summary>
	/// Shows the "Check" image at full alpha when the player owns the card, and hides it (alpha 0)
	/// when they do not.
	/// </summary>
	public void UpdateSlot () {
		if (CardManager.playerCards.Contains (card)) {
			SelectSlot ();
		} else {
			LockSlot ();
		}
	}

	public void SetCard (int id) {
		card = CardManager.cards [id];
		icon.sprite = card.sprite;
		UpdateSlot ();
	}

	public void SelectSlot () {
		selected = true;
		MainManager.ShowImage (transform.Find ("Check").GetComponent<Image> (), 255);
	}

	public void LockSlot () {
		locked = true;
		MainManager.ShowImage (transform.Find ("Check").GetComponent<Image> (), 0);
	}

}
