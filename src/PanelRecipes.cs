/*
 * Loads a YouTube playlist through the Data API, turns each item into a Recipe and downloads every
 * thumbnail. Only after that does it lay out one clickable slot per recipe in a scroll view. The
 * work chains coroutines: GetVideosFromPlayList fills recipes, LoadThumbs starts one DownloadThumb
 * per recipe, and each finished download raises thumbsLoaded until the last one calls BuildList.
 * The loading text stays until the list is built, or is replaced by the request's error.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;

using TMPro;

using SimpleJSON;

public class PanelRecipes : MonoBehaviour
{
    public TextMeshProUGUI title;

    public GameObject textRecipes;
    public GameObject videoScrollContent;
    public GameObject recipeSlotPrefab;

    /// <summary>
    /// Counts finished thumbnail downloads; LoadThumbs resets it and DownloadThumb compares it with
    /// recipes.Count.
    /// </summary>
    private int thumbsLoaded;

    private ArrayList recipes;

    private string APIKey = "YOUR_YOUTUBE_API_KEY";

    /// <summary>
    /// Sent as maxResults, so one request returns at most this many playlist items, and no further
    /// pages are requested.
    /// </summary>
    public int maxResults = 30;

    void Start()
    {
        ApplyLanguage();
        LoadPlaylist();
    }

    #region Cataloging videos info from API
    private void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.PANEL_RECIPES_TITLE;
    }

    public void LoadPlaylist()
    {
        textRecipes.GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_RECIPES_TEXT_LOADING;
        StartCoroutine(GetVideosFromPlayList("YOUR_PLAYLIST_ID"));
    }

    private IEnumerator GetVideosFromPlayList(string playlistID)
    {
        WWW call = new WWW("https://www.googleapis.com/youtube/v3/playlistItems?key=" + APIKey + "&part=id,snippet,contentDetails,status&playlistId=" + playlistID + "&maxResults=" + maxResults);

        yield return call;

        // Offline or refused: the error replaces the loading text.
        if (call.error != null)
        {
            textRecipes.GetComponent<TextMeshProUGUI>().text = call.error;
            yield break;
        }

        JSONNode response = JSON.Parse(call.text);

        // The items array is parsed again from its JSON text. Each item's snippet supplies the
        // video id, from resourceId.videoId, and the title.
        JSONNode data = JSON.Parse(response["items"].ToString());

        recipes = new ArrayList();

        for (int i = 0; i < data.Count; i++)
        {
            JSONNode snippet = JSON.Parse(data[i]["snippet"].ToString());
            Recipe recipe = new Recipe();
            recipe.id = snippet["resourceId"]["videoId"];
            recipe.title = snippet["title"];
            // The thumbnail address is built from the video id, using the maxresdefault image,
            // rather than taken from the response.
            recipe.thumbURL = "http://img.youtube.com/vi/" + recipe.id + "/maxresdefault.jpg";
            recipes.Add(recipe);
        }

        LoadThumbs();
    }

    void LoadThumbs()
    {
        thumbsLoaded = 0;

        // An empty playlist starts no download, so the empty list is built here.
        if (recipes.Count == 0)
        {
            BuildList();
        }

        for (int i = 0; i < recipes.Count; i++)
        {
            Recipe recipe = (recipes[i] as Recipe);
            // All downloads start at once and may finish in any order; each one writes its sprite
            // only to its own recipe.
            StartCoroutine(DownloadThumb(recipe.thumbURL, recipe));
        }
    }

    IEnumerator DownloadThumb(string url, Recipe recipe)
    {
        WWW www = new WWW(url);
        yield return www;

        Texture2D texture = www.texture;
        // The sprite covers the whole downloaded texture, with its pivot at the centre.
        recipe.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));

        thumbsLoaded++;

        // With 3 recipes, the third download to finish makes thumbsLoaded 3 and builds the list;
        // earlier finishes do nothing more.
        if (thumbsLoaded >= recipes.Count)
        {
            BuildList();
        }
    }

    private void BuildList()
    {
        RectTransform videoSlotRT = recipeSlotPrefab.GetComponent<RectTransform>();

        // Content height is the slot prefab's height plus 10.5 for each recipe. For example, a
        // 200-unit slot and 3 recipes give (200 + 10.5) × 3 = 631.5.
        float scrollSize = (videoSlotRT.rect.height + 10.5f) * recipes.Count;

        RectTransform scrollContentRT = videoScrollContent.GetComponent<RectTransform>();
        scrollContentRT.sizeDelta = new Vector2(scrollContentRT.rect.width, scrollSize);

        for (int i = 0; i < recipes.Count; i++)
        {
            GameObject recipeSlot = Instantiate(recipeSlotPrefab);
            recipeSlot.transform.SetParent(videoScrollContent.transform, false);

            Recipe recipe = (recipes[i] as Recipe);

            recipeSlot.name = recipe.title;
            recipeSlot.transform.Find("Image").GetComponent<Image>().sprite = recipe.sprite;
            recipeSlot.GetComponent<RecipeSlot>().recipe = recipe;

            // recipeSlot is a new local on each pass, so each button's delegate opens its own
            // slot's video.
            recipeSlot.GetComponent<Button>().onClick.AddListener(delegate { OnRecipeClick(recipeSlot); });

            RectTransform recipeSlotRT = recipeSlot.GetComponent<RectTransform>();

            Vector3 recipeSlotPosition = recipeSlotRT.localPosition;
            recipeSlotPosition.x = -scrollContentRT.rect.width / 2;
            // Slots are placed by hand: x is half the content width to the left of its centre, and
            // y steps down by slot height plus 10. With a height of 200, slot 0 sits at -210 and
            // slot 1 at -420.
            recipeSlotPosition.y = -(recipeSlotRT.rect.height + 10) * (i + 1);

            recipeSlotRT.localPosition = recipeSlotPosition;
        }

        // Hiding the text ends the loading state; for an empty playlist it is hidden with no slots
        // added.
        textRecipes.SetActive(false);
    }
    #endregion

    private void OnRecipeClick(GameObject recipeSlot)
    {
        // Opens the watch page for the video id stored on the clicked slot's RecipeSlot.
        Application.OpenURL("https://www.youtube.com/watch?v=" + recipeSlot.GetComponent<RecipeSlot>().recipe.id);
    }
}
