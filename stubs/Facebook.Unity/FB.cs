// Stand-in for the Facebook SDK for Unity, not the SDK: nothing reaches Facebook and nobody is
// logged in; each call prints one line with what would be logged.
using System.Globalization;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isGameShown);

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return false; }
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null,
            string authResponse = null)
        {
            IsInitialized = true;
            Debug.Log("Facebook: SDK initialised");
            onInitComplete();
        }

        public static void ActivateApp()
        {
            Debug.Log("Facebook: app activated");
        }

        public static void LogAppEvent(string logEvent, float? valueToSum = null)
        {
            Debug.Log("Facebook: event " + logEvent
                + (valueToSum == null ? "" : ", value " + valueToSum.Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static void LogPurchase(float logPurchase, string currency)
        {
            Debug.Log("Facebook: purchase " + logPurchase.ToString(CultureInfo.InvariantCulture) + " " + currency);
        }
    }

    public static class AppEventName
    {
        public const string Rated = "fb_mobile_rate";
    }
}
