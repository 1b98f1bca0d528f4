/*
 * Component holding one Card and two flags; it has no behaviour.
 */
using UnityEngine;

public class CardSlot : MonoBehaviour
{
    public Card card;

    public bool selected;
    public bool blocked;
}
