// Stand-in for the Heyzap SDK's banner, not the SDK: nothing is drawn; it prints where it shows.
using UnityEngine;

namespace Heyzap
{
    public class HZBannerShowOptions
    {
        public string Position;
    }

    public static class HZBannerAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        private static AdDisplayListener listener;
        private static bool shown;

        public static void SetDisplayListener(AdDisplayListener displayListener)
        {
            listener = displayListener;
            Debug.Log("Heyzap: banner display listener set");
        }

        /// <summary>
        /// Reports "loaded" during the call and draws nothing, whereas the Heyzap SDK loads the
        /// banner over the network and reports later.
        /// </summary>
        public static void ShowWithOptions(HZBannerShowOptions options)
        {
            shown = true;
            Debug.Log("Heyzap: banner shown at " + options.Position);
            if (listener != null)
            {
                listener("loaded", "default");
            }
        }

        // A standard banner is 320 by 50; the rect is left as it is while none is shown.
        public static void GetCurrentBannerDimensions(ref Rect banner)
        {
            if (shown)
            {
                banner = new Rect(0, 0, 320, 50);
            }
        }

        public static void Hide()
        {
            shown = false;
            Debug.Log("Heyzap: banner hidden");
        }

        public static void Destroy()
        {
            shown = false;
            Debug.Log("Heyzap: banner destroyed");
        }
    }

    public static class HZDemographics
    {
        public static void SetUserLocation(float latitude, float longitude, float horizAccuracy,
            float vertAccuracy, float altitude, double timestamp)
        {
            Debug.Log(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "Heyzap: user location {0}, {1}, accuracy {2}/{3}, altitude {4}, at {5}",
                latitude, longitude, horizAccuracy, vertAccuracy, altitude, timestamp));
        }
    }
}
