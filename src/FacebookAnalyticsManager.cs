/*
 * Turns game events into calls to FB.LogAppEvent and FB.LogPurchase. Each event has a fixed name
 * and a value of 1, unless a count, level or price is passed instead. One copy persists across
 * scenes through Instance.
 */
using UnityEngine;
using Facebook.Unity;

public class FacebookAnalyticsManager : MonoBehaviour
{
    #region Instance

    private static FacebookAnalyticsManager instance;

    public static FacebookAnalyticsManager Instance
    {
        get { return instance; }
    }

    #endregion

    #region Unity lifecycle

    /// <summary>
    /// The first instance is kept. A later one removes only this component, and its GameObject is
    /// still marked to persist.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(this);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    #endregion

    public void TrackScreen(string screenName)
    {
        FB.LogAppEvent(screenName, 1);
    }

    public void TrackLogin()
    {
        FB.LogAppEvent("Login", 1);
    }

    public void TrackInvite(int amount)
    {
        FB.LogAppEvent("Friends Invited", amount);
    }

    public void TrackShare()
    {
        FB.LogAppEvent("Share", 1);
    }

    public void TrackLevelProgression(int currentLevel)
    {
        // The level is part of the event name, so each level is a separate event; for example,
        // level 7 gives "Progress Level 7".
        FB.LogAppEvent("Progress Level " + currentLevel, 1);
    }

    public void TrackMovesAdded()
    {
        FB.LogAppEvent("Moves Added", 1);
    }

    public void TrackShowRate()
    {
        FB.LogAppEvent("Rate Showed", 1);
    }

    public void TrackRateLater()
    {
        FB.LogAppEvent("Rate_Later", 1);
    }

    public void TrackRateLevel(int level)
    {
        // Sends the level as the value of AppEventName.Rated, while TrackNewRate sends that same
        // name with no value.
        FB.LogAppEvent(AppEventName.Rated, level);
    }

    public void TrackHighRate()
    {
        FB.LogAppEvent("Rate High", 1);
    }

    public void TrackLowRate()
    {
        FB.LogAppEvent("Rate Low", 1);
    }

    public void TrackRateMap()
    {
        FB.LogAppEvent("Rate_Map", 1);
    }
    public void TrackRatePopup()
    {
        FB.LogAppEvent("Rate_Popup", 1);
    }
    public void TrackNewRate()
    {
        FB.LogAppEvent(AppEventName.Rated);
    }

    /// <summary>
    /// Finds the price from the SKU's position in GameSettings.Instance.IAPSkus: index 0 is 2.99, 1
    /// is 3.99, 2 is 5.99 and 3 is 9.99, all in USD. A SKU that matches none of them is only logged
    /// as a warning. The list needs four entries for an unmatched SKU to get through every check.
    /// </summary>
    public void TrackIAP(string sku)
    {
        Debug.LogWarning("Tracking sku = " + sku);
        if (sku == GameSettings.Instance.IAPSkus[0])
        {
            FB.LogPurchase(2.99f, "USD");
        }
        else if (sku == GameSettings.Instance.IAPSkus[1])
        {
            FB.LogPurchase(3.99f, "USD");
        }
        else if (sku == GameSettings.Instance.IAPSkus[2])
        {
            FB.LogPurchase(5.99f, "USD");
        }
        else if (sku == GameSettings.Instance.IAPSkus[3])
        {
            FB.LogPurchase(9.99f, "USD");
        }
    }
    public void TrackInterstitial()
    {
        FB.LogAppEvent("Ads Interstitial"
            , 1);
    }
    public void TrackRewardedVideo()
    {
        FB.LogAppEvent("Ads Rewarded", 1);
    }


}
