/*
 * Recipe holds one playlist video's id, title, thumbnail address and sprite, and RecipeSlot
 * attaches a Recipe to its UI slot so a click can find the video id.
 */
using UnityEngine;

using UnityEngine.UI;

using SimpleJSON;

using TMPro;

#region RecipeSlot
public class RecipeSlot : MonoBehaviour
{
    public Recipe recipe;
}
#endregion

#region Recipe
public class Recipe
{
    public string id;
    public string title;

    public string thumbURL;
    public Sprite sprite;
}
#endregion
