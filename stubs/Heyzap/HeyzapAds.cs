// Stand-in for the Heyzap ad SDK, not the SDK: no ad network is reached. Each call prints one
// line through Debug.Log, so a run shows what reached the ad network.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public delegate void NetworkCallbackListener(string network, string callback);

        public const int FLAG_NO_OPTIONS = 0;

        private static NetworkCallbackListener networkListener;

        public static void SetNetworkCallbackListener(NetworkCallbackListener listener)
        {
            networkListener = listener;
            Debug.Log("Heyzap: network listener set");
        }

        // A new SDK session: no ad is loaded and no display listener is set yet.
        public static void Start(string publisherId, int options)
        {
            HZInterstitialAd.Reset();
            HZVideoAd.Reset();
            HZIncentivizedAd.Reset();
            Debug.Log("Heyzap: started with publisher ID " + publisherId);
        }

        public static void HideDebugLogs()
        {
            Debug.Log("Heyzap: debug logs hidden");
        }

        public static void ShowMediationTestSuite()
        {
            Debug.Log("Heyzap: mediation test suite opened");
        }

        internal static void TellNetwork(string callback)
        {
            if (networkListener != null)
            {
                networkListener("stand-in network", callback);
            }
        }
    }
}
