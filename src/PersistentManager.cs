/*
 * Saves and restores player state as JSON in Application.persistentDataPath: the ads flag, the IDs
 * of owned and selected cards, and the language code. Start sets the instance, optionally wipes
 * the file, then loads. Read turns each saved ID into a Card through CardManager.cards and
 * replaces the card lists. Write does the reverse, using Card.id and the current language prefix.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

public class PersistentManager : MonoBehaviour
{
    public static PersistentManager instance;
    public SDKGData currentData;

    /// <summary>
    /// When true, Start first writes a default record. The load that follows then finds a file with
    /// empty card lists and does not add the basic cards.
    /// </summary>
    public bool clearData;

    private void Start()
    {
        instance = this;

        if (clearData)
        {
            ClearSDKGData();
        }

        LoadData();
    }

    public void LoadData()
    {
        if(File.Exists(Application.persistentDataPath + "/SDKGData.gd"))
        {
            string json = File.ReadAllText(Application.persistentDataPath + "/SDKGData.gd");
            SDKGData data = JsonUtility.FromJson<SDKGData>(json);
            Read(data);
        }
        else
        {
            // With no file, ads are enabled and the owned cards become the basic cards. Selected
            // cards and the language stay as they are.
            UnityAdsManager.instance.adsEnable = true;

            // LoadData runs again from the terms panel; the basic cards are owned once.
            CardManager.playerCards.Clear();
            for (int i = 0; i < CardManager.basicCards.Count; i++)
            {
                    CardManager.playerCards.Add(CardManager.basicCards[i]);
            }
        }
    }

    private void Read(SDKGData SDKGData)
    {
        currentData = SDKGData;

        UnityAdsManager.instance.adsEnable = SDKGData.adsEnabled;

        ArrayList currentPlayerCards = new ArrayList();

        for (int i = 0; i < SDKGData.playerCardsIDs.Count; i++)
        {
            int id = SDKGData.playerCardsIDs[i];
            // Each ID must select, in CardManager.cards, the card whose id it is, because Write
            // saves c.id.
            Card card = CardManager.cards[id];
            currentPlayerCards.Add(card);
        }

        // Clear empties the old list object before the field is pointed at the new one, so any
        // other reference to the old list sees it empty.
        CardManager.playerCards.Clear();
        CardManager.playerCards = currentPlayerCards;

        ArrayList currentSelectedCards = new ArrayList();

        for (int i = 0; i < SDKGData.selectedCardsIDs.Count; i++)
        {
            int id = SDKGData.selectedCardsIDs[i];
            Card card = CardManager.cards[id];
            currentSelectedCards.Add(card);
        }

        CardManager.selectedCards.Clear();
        CardManager.selectedCards = currentSelectedCards;

        // The language is applied after both card lists are set.
        LanguageManager.Instance.SetLanguage(SDKGData.language);
    }

    public void SaveData()
    {
        SDKGData SDKGData = Write();
        // The whole file is rewritten on every save.
        File.WriteAllText(Application.persistentDataPath + "/SDKGData.gd", JsonUtility.ToJson(SDKGData));
    }

    private SDKGData Write()
    {
        SDKGData SDKGData = new SDKGData();
        SDKGData.adsEnabled = UnityAdsManager.instance.adsEnable;

        List<int> currentPlayerCards = new List<int>();

        for (int i = 0; i < CardManager.playerCards.Count; i++)
        {
            Card c = CardManager.playerCards[i] as Card;
            currentPlayerCards.Add(c.id);
        }

        SDKGData.playerCardsIDs = currentPlayerCards;

        List<int> currentSelectedCards = new List<int>();

        for (int i = 0; i < CardManager.selectedCards.Count; i++)
        {
            Card c = CardManager.selectedCards[i] as Card;
            currentSelectedCards.Add(c.id);
        }

        SDKGData.selectedCardsIDs = currentSelectedCards;
        SDKGData.language = LanguageManager.Instance.currentLanguage.prefix;

        return SDKGData;
    }

    public void ClearSDKGData()
    {
        SDKGData SDKGData = new SDKGData();
        // Writes defaults instead of deleting the file, so LoadData then takes the Read path.
        File.WriteAllText(Application.persistentDataPath + "/SDKGData.gd", JsonUtility.ToJson(SDKGData));

        Debug.Log("Persistent Data cleanned.");
    }
}

[System.Serializable]
public class SDKGData
{
    public bool adsEnabled;
    public string language;

    public List<int> playerCardsIDs;
    public List<int> selectedCardsIDs;

    /// <summary>
    /// Defaults: ads on, language "BR", and empty ID lists.
    /// </summary>
    public SDKGData()
    {
        adsEnabled = true;
        language = "BR";

        playerCardsIDs = new List<int>();
        selectedCardsIDs = new List<int>();
    }
}
