// Stand-in for the Heyzap SDK's full-screen formats, not the SDK: Fetch loads one ad at once,
// Show plays it through to the end and uses it up.
using UnityEngine;

namespace Heyzap
{
    public class HZInterstitialAd : FullScreenAd<HZInterstitialAd>
    {
    }

    public class HZVideoAd : FullScreenAd<HZVideoAd>
    {
    }

    public class HZIncentivizedAd : FullScreenAd<HZIncentivizedAd>
    {
    }

    public class FullScreenAd<TFormat>
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        private static readonly string format = typeof(TFormat).Name;
        private static AdDisplayListener listener;
        private static bool loaded;

        public static void SetDisplayListener(AdDisplayListener displayListener)
        {
            listener = displayListener;
            Debug.Log("Heyzap: " + format + " display listener set");
        }

        /// <summary>
        /// Loads at once and tells the listener "available" during the call, whereas the Heyzap SDK
        /// fetches over the network and reports later.
        /// </summary>
        public static void Fetch()
        {
            loaded = true;
            Debug.Log("Heyzap: " + format + " fetched");
            Tell("available");
        }

        public static bool IsAvailable()
        {
            return loaded;
        }

        public static void Show()
        {
            if (!loaded)
            {
                Debug.Log("Heyzap: " + format + " not shown, none loaded");
                return;
            }
            loaded = false;
            Debug.Log("Heyzap: " + format + " shown");
            Tell("show");
            HeyzapAds.TellNetwork("show");
            if (typeof(TFormat) == typeof(HZIncentivizedAd))
            {
                Tell("incentivized_result_complete");
            }
            Tell("hide");
        }

        internal static void Reset()
        {
            listener = null;
            loaded = false;
        }

        private static void Tell(string adState)
        {
            if (listener != null)
            {
                listener(adState, "default");
            }
        }
    }
}
