using Facebook.Unity;
using UnityEngine;
using System;

/// <summary>
/// Initializes the Facebook SDK and shares links.
/// </summary>
public class FacebookManager : MonoBehaviour {

    public static FacebookManager instance;

    private void Awake()
    {
        if (!FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            FB.Init(InitCallback, OnHideUnity);
        }
        else
        {
            // Already initialized, signal an app activation App Event
            FB.ActivateApp();
        }
    }

    // Use this for initialization
    void Start () {
        // instance is set only in Start, after Awake has begun init, so it is null for callers
        // that run before Start.
        instance = this;
    }

    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
            // Signal an app activation App Event
            FB.ActivateApp();
        }
        else
        {
            Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }

    /// <summary>
    /// The SDK calls this when its UI hides or shows the game; 0 freezes scaled time and 1 restores
    /// it.
    /// </summary>
    private void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

    public void ShareLink(string link)
    {
        FacebookDelegate<IShareResult> callback = ShareCallback;

        // new Uri throws if link is null or not an absolute URI.
        FB.ShareLink(
        new Uri(link), string.Empty, string.Empty, null,
        callback);
    }

    void ShareCallback(IShareResult result)
    {
        // A cancelled share is logged together with Error, which may be empty.
        if (result.Cancelled || !String.IsNullOrEmpty(result.Error))
        {
            Debug.Log("ShareLink Error: " + result.Error);
        }
        else if (!String.IsNullOrEmpty(result.PostId))
        {
            // Print post identifier of the shared content
            Debug.Log(result.PostId);
        }
        else
        {
            Debug.Log("ShareLink success!");
        }
    }
}
