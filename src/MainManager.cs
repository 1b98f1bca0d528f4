/*
 * Static helpers that set a UI image's alpha or full color, set text color and draw random floats,
 * plus an instance method that opens a URL.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
using Soomla;

public class MainManager : MonoBehaviour
{
    public static float GetRandomNumberBetween(float minimum, float maximum)
    {
        // For floats, Unity's Random.Range can return either bound as well as any value between
        // them.
        return Random.Range(minimum, maximum);
    }

    public static void ShowImage(Image image, float alpha)
    {
        // Color is a struct, so the edited copy must be assigned back to image.color for the
        // change to show.
        Color newColor = image.color;
        newColor.a = alpha;
        image.color = newColor;
    }

    public static void HideImage(Image image)
    {
        Color newColor = image.color;
        newColor.a = 0f;
        image.color = newColor;
    }

    public static void SetTextColor(TMPro.TextMeshProUGUI text, Color newColor)
    {
        text.color = newColor;
    }

    public static void SetImageColor(Image image, float r, float g, float b, float a)
    {
        Color newColor = image.color;
        newColor.r = r;
        newColor.g = g;
        newColor.b = b;
        newColor.a = a;
        image.color = newColor;
    }

    public void OpenExternalLink(string url)
    {
        Application.OpenURL(url);
    }
}
