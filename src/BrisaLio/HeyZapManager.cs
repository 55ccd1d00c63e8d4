/*
 * Wraps the Heyzap ads SDK in one persistent component. Start passes publisherID to the SDK, then
 * registers a display listener and fetches a first ad for each ad kind switched on in
 * Advertisement_Manager. The Show methods display an ad and then fetch the next one, and
 * interstitial shows are counted on Advertisement_Manager. A completed rewarded video is handled
 * in two steps: the listener only sets rewardReceived, and the next Update runs the one-shot
 * onVideoHide handler and refreshes the coin labels from GlobalVariables.coins. Start reads
 * Advertisement_Manager.Instance, so that manager must exist by then.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.UI;

namespace BrisaLio
{
    public class HeyZapManager : MonoBehaviour, IAdManager
    {
        /// <summary>
        /// Set in the Inspector and passed unchanged to HeyzapAds.Start; if nothing is assigned it
        /// stays null.
        /// </summary>
        [Header("Publisher Settings")]
        [SerializeField]
        private string publisherID = null;
        [SerializeField]
        private bool showDebugLogs;
        private string bannerPosition;
        /// <summary>
        /// Set by the rewarded listener and cleared by Update, so several completions that arrive
        /// before one Update are handled only once.
        /// </summary>
        private bool rewardReceived;

        /// <summary>
        /// One-shot reward callback. Update invokes it after a completed rewarded video and then
        /// sets it to null, so a caller must assign it again before each video. A null handler is
        /// skipped.
        /// </summary>
        public RewardEventHandler onVideoHide;

        enum AdType
        {
            Interstitial,
            Video,
            Incentivized,
            Banner
        }

        /// <summary>
        /// Set by the first Awake. Later copies destroy their GameObject, so Instance is the first
        /// surviving manager, or null before any Awake has run.
        /// </summary>
        private static HeyZapManager instance;

        public static HeyZapManager Instance
        {
            get { return instance; }
        }



        /// <summary>
        /// Forwards the position, both accuracies, the altitude and the timestamp unchanged to
        /// HZDemographics.
        /// </summary>
        public void UpdateLocation(float latitude, float longitude, float horizAcc, float vertAcc, float alt, double timestamp)
        {
            HZDemographics.SetUserLocation(latitude, longitude,
                horizAcc, vertAcc, alt,
                timestamp);
        }

        #region Unity events

        void Awake()
        {
            if (instance == null)
            {
                instance = this;
            }
            else if (instance != this)
            {
                // A second manager removes its whole GameObject and returns before
                // DontDestroyOnLoad, so only the first copy persists.
                Destroy(this.gameObject);
                return;
            }
            DontDestroyOnLoad(this.gameObject);
        }

        void Update()
        {
            // Example: the listener receives "incentivized_result_complete" and sets the flag. On
            // the next frame this block runs the handler, writes the coin count into each label it
            // finds, and clears the flag.
            if (rewardReceived)
            {
                if (onVideoHide != null)
                {
                    onVideoHide();
                    onVideoHide = null;
                }

                // Each label is looked up by name and updated only if the loaded scene contains
                // it, so this works in any scene.
                if (GameObject.Find("CoinShopText"))
                {
                    GameObject.Find("CoinShopText").GetComponent<Text>().text = GlobalVariables.coins.ToString();
                }

                if (GameObject.Find("CoinlWorldChooserText"))
                {
                    GameObject.Find("CoinlWorldChooserText").GetComponent<Text>().text = GlobalVariables.coins.ToString();
                }

                rewardReceived = false;

            }
        }

        #endregion


        // Use this for initialization
        void Start()
        {
            // Receives callbacks from every mediated network, but only the "show" callback is
            // logged.
            HeyzapAds.NetworkCallbackListener listener = (network, callback) =>
            {
                if (callback.Equals("show"))
                {
                    Debug.Log("The network: " + network + " showed an ad");
                }
            };

            HeyzapAds.SetNetworkCallbackListener(listener);

            // The SDK is started before any listener or fetch, so each listener is in place before
            // the first Fetch of its ad kind.
            HeyzapAds.Start(publisherID, HeyzapAds.FLAG_NO_OPTIONS);

            if (!showDebugLogs)
            {
                HeyzapAds.HideDebugLogs();
            }

            // An ad kind gets a listener and a prefetch only when its Advertisement_Manager flag
            // is on.
            if (Advertisement_Manager.Instance.EnableBanner)
            {
                bannerPosition = "top";
                SetBannerListeners();
            }

            if (Advertisement_Manager.Instance.EnableInterstitial)
            {
                SetInterstitialListeners();
                HZInterstitialAd.Fetch();
            }

            if (Advertisement_Manager.Instance.EnableRewardedVideo)
            {
                SetRewardedVideoListeners();
                HZIncentivizedAd.Fetch();
            }

            if (Advertisement_Manager.Instance.EnableInterstitialVideoAds)
            {
                SetVideoInterstitialListeners();
                HZVideoAd.Fetch();
            }
        }

        private void SetVideoInterstitialListeners()
        {
            HZVideoAd.AdDisplayListener listener = (string adState, string adTag) =>
            {
                if (adState.Equals("show"))
                {
                }
                if (adState.Equals("hide"))
                {
                }
                if (adState.Equals("click"))
                {
                }
                if (adState.Equals("failed"))
                {
                }
                if (adState.Equals("available"))
                {
                }
                if (adState.Equals("fetch_failed"))
                {
                }
                if (adState.Equals("audio_starting"))
                {
                }
                if (adState.Equals("audio_finished"))
                {
                }
            };


            HZVideoAd.SetDisplayListener(listener);
        }

        private void SetRewardedVideoListeners()
        {
            // Every state is logged, but only "incentivized_result_complete" has an effect: it
            // sets rewardReceived for Update to act on.
            HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag)
            {
                Debug.Log("State" + adState);
                if (adState.Equals("incentivized_result_complete"))
                {
                    rewardReceived = true;
                }
                if (adState.Equals("incentivized_result_incomplete"))
                {
                }
                if (adState.Equals("hide"))
                {
                }
            };
            HZIncentivizedAd.SetDisplayListener(listener);
        }

        private static void AddVideoReward()
        {
        }

        private void SetInterstitialListeners()
        {
            HZInterstitialAd.AdDisplayListener listener = (string adState, string adTag) =>
            {
                if (adState.Equals("show"))
                {
                }
                if (adState.Equals("hide"))
                {
                }
                if (adState.Equals("click"))
                {
                }
                if (adState.Equals("failed"))
                {
                }
                if (adState.Equals("available"))
                {
                }
                if (adState.Equals("fetch_failed"))
                {
                }
                if (adState.Equals("audio_starting"))
                {
                }
                if (adState.Equals("audio_finished"))
                {
                }
            };
            HZInterstitialAd.SetDisplayListener(listener);
        }

        private void SetBannerListeners()
        {

            HZBannerAd.AdDisplayListener listener = delegate (string adState, string adTag)
            {
                Rect bannerRect = new Rect();
                HZBannerAd.GetCurrentBannerDimensions(ref bannerRect);

                if (adState == "loaded")
                {
                }
                if (adState == "error")
                {
                }
                if (adState == "click")
                {
                }
            };

            HZBannerAd.SetDisplayListener(listener);
        }

        #region Button methods

        public void ShowMediationTest()
        {
            HeyzapAds.ShowMediationTestSuite();
        }

        /// <summary>
        /// Returns the component's tag, or "default" when the tag is null, empty or only
        /// whitespace; for example, a tag of " " trims to length 0 and gives "default".
        /// </summary>
        private string adTag()
        {
            if (this.tag == null || this.tag.Trim().Length == 0)
            {
                return "default";
            }
            else
            {
                return this.tag;
            }
        }

        /// <summary>
        /// Shows the current video ad, starts fetching the next one, and adds to the same
        /// InterstitialShowed total that ShowInterstitial uses.
        /// </summary>
        public void ShowVideoInterstital()
        {
            HZVideoAd.Show();
            HZVideoAd.Fetch();
            Advertisement_Manager.Instance.InterstitialShowed += 1;
        }

        public void ShowInterstitial()
        {
            HZInterstitialAd.Show();
            HZInterstitialAd.Fetch();
            Advertisement_Manager.Instance.InterstitialShowed += 1;
        }

        public bool InterstitialIsReady()
        {
            return HZInterstitialAd.IsAvailable();
        }

        public bool RewardedVideoIsReady()
        {
            return HZIncentivizedAd.IsAvailable();
        }

        /// <summary>
        /// Does nothing unless rewarded video is enabled and an ad is available. After showing, it
        /// starts a fetch at once so the next ad is preloaded; the reward itself arrives later
        /// through the listener and Update.
        /// </summary>
        public void ShowRewardedAds()
        {
            if (Advertisement_Manager.Instance.EnableRewardedVideo)
            {
                if (HZIncentivizedAd.IsAvailable())
                {
                    HZIncentivizedAd.Show();
                    HZIncentivizedAd.Fetch();
                }
            }
        }

        /// <summary>
        /// Builds new options that carry only the Position from the given options.
        /// </summary>
        public void ShowBanner(HZBannerShowOptions options)
        {
            HZBannerAd.ShowWithOptions(new HZBannerShowOptions { Position = options.Position });
        }

        public void HideBanner()
        {
            HZBannerAd.Hide();
        }

        public void DestroyBanner()
        {
            HZBannerAd.Destroy();
        }

        #endregion
    }
}
