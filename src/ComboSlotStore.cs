/*
 * Shows the combo tile in a store bundle. SelectSlot and LockSlot show or hide its check image and
 * set the selected flag. DisableSlot greys out the icon and its background and sets the disabled
 * flag that Combo reads before opening its panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComboSlotStore : MonoBehaviour {

	public bool selected;
	public bool disabled;

	private Image image;
	private Image contentImage;

	void Start () {
		image = transform.Find ("Content").Find ("Icon").GetComponent<Image> ();
		contentImage = transform.Find ("Content").GetComponent<Image> ();
	}

	public void SelectSlot () {
		selected = true;
		MainManager.ShowImage (transform.Find ("Check").GetComponent<Image> (), 255);
	}

	public void LockSlot () {
		selected = false;
		MainManager.ShowImage (transform.Find ("Check").GetComponent<Image> (), 0);
	}

	/// <summary>
	/// True tints both images to 0.8 grey, and false restores them to white. The alpha argument is
	/// 255 in both cases.
	/// </summary>
	public void DisableSlot (bool status) {
		disabled = status;

		// Disable
		if (status) {
			MainManager.SetImageColor (contentImage, 0.8f, 0.8f, 0.8f, 255);
			MainManager.SetImageColor (image, 0.8f, 0.8f, 0.8f, 255);
		} else {

			// Enable
			MainManager.SetImageColor (contentImage, 1f, 1f, 1f, 255);
			MainManager.SetImageColor (image, 1f, 1f, 1f, 255);
		}
	}

	public void SetSprite (Sprite sprite) {
		image.sprite = sprite;
	}

}
