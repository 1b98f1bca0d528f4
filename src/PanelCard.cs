/*
 * Closes the current front panel through CanvasManager when its button calls it.
 */
using UnityEngine;

using TMPro;

public class PanelCard : MonoBehaviour
{
    public void CloseFrontPanel()
    {
        CanvasManager.Instance.CloseFrontPanel();
    }
}
