/*
 * Keeps one scene-wide GameManager and signs in to Firebase anonymously on Awake. Once sign-in and
 * the dependency check succeed, it subscribes to a messaging topic and logs each message that
 * arrives. Starting a game shows an ad, copies either the basic or the selected card list into
 * deck, and switches the canvas to "PanelGame".
 */
using System.Collections.Generic;

using Firebase;
using Firebase.Auth;
using Firebase.Messaging;

using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    /// <summary>
    /// Filled only by StartBasicGame or StartCustomGame, as a typed copy of a card list.
    /// </summary>
    public Card[] deck;

    /// <summary>
    /// Starts as unavailable and is overwritten only after a successful sign-in.
    /// </summary>
    DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;
    string topic = "Topic";

    void Awake()
    {
        //Singleton instance
        if (Instance == null)
            Instance = this;
        else
        {
            // Destroy(this) removes only this component, not its GameObject. The early return
            // keeps a duplicate from signing in again.
            Destroy(this);
            return;
        }

        FirebaseAuth auth = FirebaseAuth.DefaultInstance;
        auth.SignInAnonymouslyAsync().ContinueWith(task =>
        {
            if (task.IsCanceled)
            {
                Debug.LogError("SignInAnonymouslyAsync was canceled.");
                return;
            }
            // A cancelled or faulted sign-in returns here, so messaging is never initialized in
            // that session.
            if (task.IsFaulted)
            {
                Debug.LogError("SignInAnonymouslyAsync encountered an error: " + task.Exception);
                return;
            }

            FirebaseUser newUser = task.Result;
            Debug.LogFormat("User signed in successfully: {0} ({1})",
                newUser.DisplayName, newUser.UserId);

            dependencyStatus = FirebaseApp.CheckDependencies();
            if (dependencyStatus != DependencyStatus.Available)
            {
                // After the fix attempt the status is checked again, and messaging starts only if
                // it is now Available.
                FirebaseApp.FixDependenciesAsync().ContinueWith(task1 =>
                {
                    dependencyStatus = FirebaseApp.CheckDependencies();
                    if (dependencyStatus == DependencyStatus.Available)
                        InitializeFirebase();
                    else
                        Debug.LogError("Could not resolve all Firebase dependencies: " + dependencyStatus);
                });
            }
            else
            {
                InitializeFirebase();
            }
        });
    }

    void InitializeFirebase()
    {
        // Handlers are attached here and detached in OnDestroy.
        FirebaseMessaging.MessageReceived += OnMessageReceived;
        FirebaseMessaging.TokenReceived += OnTokenReceived;

        FirebaseMessaging.Subscribe(topic);

        Debug.LogError("Firebase Messaging Initialized");
    }

    public void OnMessageReceived(object sender, MessageReceivedEventArgs e)
    {
        Debug.LogError("Received a new message");
        var notification = e.Message.Notification;

        if (notification != null)
        {
            Debug.LogError("title: " + notification.Title);
            Debug.LogError("body: " + notification.Body);
        }

        // Each part of the message is logged only when it is present.
        if (e.Message.From.Length > 0)
            Debug.LogError("from: " + e.Message.From);

        if (e.Message.Data.Count > 0)
        {
            Debug.LogError("data:");
            foreach (KeyValuePair<string, string> iter in e.Message.Data)
                Debug.LogError("  " + iter.Key + ": " + iter.Value);
        }
    }

    public void OnTokenReceived(object sender, TokenReceivedEventArgs token)
    {
        Debug.LogError("Received Registration Token: " + token.Token);
    }

    public void OnDestroy()
    {
        FirebaseMessaging.MessageReceived -= OnMessageReceived;
        FirebaseMessaging.TokenReceived -= OnTokenReceived;
    }

    public void StartBasicGame()
    {
        UnityAdsManager.instance.ShowAd();
        // ToArray(typeof(Card)) builds a new typed array, so later changes to basicCards do not
        // alter the deck in play.
        deck = (Card[])CardManager.basicCards.ToArray(typeof(Card));
        CanvasManager.Instance.SetPanel("PanelGame");
    }

    public void StartCustomGame()
    {
        UnityAdsManager.instance.ShowAd();
        // An empty selection gives an empty deck, and the panel still switches.
        deck = (Card[])CardManager.selectedCards.ToArray(typeof(Card));
        CanvasManager.Instance.SetPanel("PanelGame");
    }

    public void ToggleSurrender()
    {
        // Expects the current panel to carry a PanelGame component, so call this only while the
        // game panel is shown.
        CanvasManager.Instance.currentPanel.gameObject.GetComponent<PanelGame>().ToggleSurrender();
    }
}
