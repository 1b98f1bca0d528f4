/*
 * Counts plays and rules-panel visits and asks for an ad on every 20th play and every 5th counted
 * rules visit; ShowAd skips the ad when adsEnable is false.
 */
using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsManager : MonoBehaviour
{
    public static UnityAdsManager instance;
    public bool adsEnable;

    int playAdsCounter;
    int rulesAdsCounter;


    void Start()
    {
        instance = this;
        playAdsCounter = 0;
        rulesAdsCounter = 0;
    }

    public void AddPlayAdsCounter()
    {

        playAdsCounter++;
        if (playAdsCounter >= 20)
        {
            playAdsCounter = 0;
            ShowAd();
        }
    }

    public void AddRulesAdsCounter()
    {
        // Calls made while another panel is current neither count nor reset the counter.
        if (!CanvasManager.Instance.currentPanel.name.Equals("PanelRules"))
        {
            return;
        }

        rulesAdsCounter++;
        if (rulesAdsCounter >= 5)
        {
            rulesAdsCounter = 0;
            ShowAd();
        }
    }

    public void ShowAd()
    {
        if (adsEnable)
        {
            Advertisement.Show();
        }
    }
}
