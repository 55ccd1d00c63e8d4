// The start: plays Unity's part (builds the scene, sends Start, Update and OnApplicationPause)
// and the player's (presses the buttons). What reaches the stand-ins is printed.
using System;
using System.Reflection;
using BrisaLio;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;

// The scene objects are built by hand and, as in Unity, each AddComponent call runs that
// component's Awake at once.
GameObject managers = new GameObject("Managers");
Advertisement_Manager ads = managers.AddComponent<Advertisement_Manager>();
// HeyZapManager's Start reads these flags to choose which formats to fetch, so all four are set
// before Start is sent.
ads.EnableBanner = ads.EnableInterstitial = ads.EnableRewardedVideo = ads.EnableInterstitialVideoAds = true;
// TrackIAP prices a SKU by its place in this array, so "coins_250", the second, logs a 3.99 USD
// purchase below.
managers.AddComponent<GameSettings>().IAPSkus = new[] { "coins_100", "coins_250", "coins_600", "coins_1500" };
HeyZapManager heyzap = managers.AddComponent<HeyZapManager>();
// Unity's inspector writes the serialized private field.
typeof(HeyZapManager).GetField("publisherID", BindingFlags.Instance | BindingFlags.NonPublic)
    .SetValue(heyzap, "example-publisher-id");
managers.AddComponent<FacebookManager>();
FacebookAnalyticsManager facebookAnalytics = managers.AddComponent<FacebookAnalyticsManager>();
managers.AddComponent<FirebaseAnalyticsManager>();
// The rewarded-video Update writes the coin total into objects found by these exact names, so both
// must exist before it runs.
new GameObject("CoinShopText").AddComponent<Text>();
new GameObject("CoinlWorldChooserText").AddComponent<Text>();

managers.SendMessage("Start");

heyzap.ShowInterstitial();
heyzap.ShowVideoInterstital();

heyzap.onVideoHide = () => GlobalVariables.coins += 50;
heyzap.ShowRewardedAds();
// The reward is credited here, not inside ShowRewardedAds; coins start at 0, so the label then
// reads "50".
managers.SendMessage("Update");
Console.WriteLine("CoinShopText: " + GameObject.Find("CoinShopText").GetComponent<Text>().text);

heyzap.ShowBanner(new HZBannerShowOptions { Position = "bottom" });
heyzap.HideBanner();
heyzap.DestroyBanner();
heyzap.ShowMediationTest();
heyzap.UpdateLocation(38.72f, -9.14f, 5f, 3f, 80f, 1765584000d);

managers.SendMessage("OnApplicationPause", true);
managers.SendMessage("OnApplicationPause", false);

facebookAnalytics.TrackLevelProgression(12);
facebookAnalytics.TrackIAP("coins_250");
FirebaseAnalyticsManager.TrackScreen("Level Select");

// Prints 2: the plain and the video interstitial are each counted.
Console.WriteLine("InterstitialShowed = " + Advertisement_Manager.Instance.InterstitialShowed);
