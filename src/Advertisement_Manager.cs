using UnityEngine;

/// <summary>
/// Keeps one instance alive across scenes. The scene sets which ad formats are enabled; the ad
/// manager counts the interstitials it was asked to show.
/// </summary>
public class Advertisement_Manager : MonoBehaviour
{
    #region Instance

    private static Advertisement_Manager instance;

    public static Advertisement_Manager Instance
    {
        get { return instance; }
    }

    #endregion

    public bool EnableBanner;
    public bool EnableInterstitial;
    public bool EnableRewardedVideo;
    public bool EnableInterstitialVideoAds;
    public int InterstitialShowed;

    #region Unity lifecycle

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    #endregion
}
