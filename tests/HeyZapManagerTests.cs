using System;
using System.Reflection;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace BrisaLio.Tests
{
    public class HeyZapManagerTests : SceneTest
    {
        /// <summary>
        /// Kept so a test can send Update to the same object after StartAds returns.
        /// </summary>
        private GameObject managers;

        private HeyZapManager StartAds(bool banner = true, bool interstitial = true, bool rewarded = true,
            bool video = true, bool showDebugLogs = false)
        {
            managers = NewObject("Managers");
            // The flags are all set before Start is sent at the end, because Start decides from
            // them which formats to fetch.
            Advertisement_Manager settings = managers.AddComponent<Advertisement_Manager>();
            settings.EnableBanner = banner;
            settings.EnableInterstitial = interstitial;
            settings.EnableRewardedVideo = rewarded;
            settings.EnableInterstitialVideoAds = video;
            HeyZapManager heyzap = managers.AddComponent<HeyZapManager>();
            // As Unity's inspector sets the serialized fields.
            SetField(heyzap, "publisherID", "test-publisher");
            SetField(heyzap, "showDebugLogs", showDebugLogs);
            managers.SendMessage("Start");
            return heyzap;
        }

        private static void SetField(HeyZapManager heyzap, string name, object value)
        {
            // GetField gives null for a field that does not exist, so a renamed field makes
            // SetValue throw here and fails the test.
            typeof(HeyZapManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(heyzap, value);
        }

        [Fact]
        public void Start_sets_the_network_listener_before_the_SDK_then_fetches_each_enabled_format()
        {
            HeyZapManager heyzap = StartAds();

            Assert.Same(heyzap, HeyZapManager.Instance);
            // The network listener must be set before HeyzapAds.Start, which the order of the two
            // printed lines checks.
            Assert.True(Array.IndexOf(Lines, "Heyzap: network listener set")
                < Array.IndexOf(Lines, "Heyzap: started with publisher ID test-publisher"));
            // showDebugLogs defaults to false in StartAds, so the debug logs are hidden once.
            Assert.Equal(1, Count("Heyzap: debug logs hidden"));
            Assert.Equal(1, Count("Heyzap: banner display listener set"));
            foreach (string format in new[] { "HZInterstitialAd", "HZIncentivizedAd", "HZVideoAd" })
            {
                Assert.Equal(1, Count("Heyzap: " + format + " display listener set"));
                Assert.Equal(1, Count("Heyzap: " + format + " fetched"));
            }
            Assert.True(heyzap.InterstitialIsReady());
            Assert.True(heyzap.RewardedVideoIsReady());
        }

        [Fact]
        public void Start_fetches_only_the_enabled_formats_and_shows_debug_logs_when_asked()
        {
            StartAds(banner: false, rewarded: false, video: false, showDebugLogs: true);

            Assert.Equal(1, Count("Heyzap: HZInterstitialAd fetched"));
            Assert.Equal(0, Count("Heyzap: HZIncentivizedAd fetched"));
            Assert.Equal(0, Count("Heyzap: HZVideoAd fetched"));
            Assert.Equal(0, Count("Heyzap: banner display listener set"));
            Assert.Equal(0, Count("Heyzap: debug logs hidden"));
        }

        [Fact]
        public void Each_interstitial_is_shown_fetched_again_and_counted()
        {
            HeyZapManager heyzap = StartAds();

            heyzap.ShowInterstitial();
            heyzap.ShowVideoInterstital();

            Assert.Equal(1, Count("Heyzap: HZInterstitialAd shown"));
            Assert.Equal(1, Count("Heyzap: HZVideoAd shown"));
            // Each format is fetched twice: once from Start and once again after its show.
            Assert.Equal(2, Count("Heyzap: HZInterstitialAd fetched"));
            Assert.Equal(2, Count("Heyzap: HZVideoAd fetched"));
            Assert.True(heyzap.InterstitialIsReady());
            // The plain interstitial and the video interstitial each add one to the shared count.
            Assert.Equal(2, Advertisement_Manager.Instance.InterstitialShowed);
        }

        [Fact]
        public void A_completed_rewarded_video_credits_on_the_next_Update_and_refreshes_the_labels()
        {
            Text shopLabel = NewObject("CoinShopText").AddComponent<Text>();
            Text worldLabel = NewObject("CoinlWorldChooserText").AddComponent<Text>();
            HeyZapManager heyzap = StartAds();
            int coins = GlobalVariables.coins;
            heyzap.onVideoHide = () => GlobalVariables.coins += 50;

            heyzap.ShowRewardedAds();
            Assert.Equal(coins, GlobalVariables.coins);
            managers.SendMessage("Update");

            Assert.Equal(1, Count("Heyzap: HZIncentivizedAd shown"));
            Assert.Equal(coins + 50, GlobalVariables.coins);
            Assert.Null(heyzap.onVideoHide);
            // Both labels get the new total as text, for example "50" when coins began at 0.
            Assert.Equal((coins + 50).ToString(), shopLabel.text);
            Assert.Equal((coins + 50).ToString(), worldLabel.text);
        }

        [Fact]
        public void A_rewarded_video_is_credited_once_only_and_Update_needs_no_labels()
        {
            // No label objects exist in this scene, so Update must cope when CoinShopText and
            // CoinlWorldChooserText are absent.
            HeyZapManager heyzap = StartAds();
            int calls = 0;
            heyzap.onVideoHide = () => calls++;

            heyzap.ShowRewardedAds();
            managers.SendMessage("Update");
            // Assigned again for the next video: one completion is not handled twice.
            heyzap.onVideoHide = () => calls++;
            managers.SendMessage("Update");

            // Only the first callback ran. The second Update finds no new completion, so the
            // reassigned callback is neither run nor cleared.
            Assert.Equal(1, calls);
            Assert.NotNull(heyzap.onVideoHide);
        }

        [Fact]
        public void No_rewarded_video_is_shown_while_disabled_or_not_loaded_and_the_callback_stays()
        {
            HeyZapManager heyzap = StartAds(rewarded: false);
            heyzap.onVideoHide = () => { };

            Advertisement_Manager.Instance.EnableRewardedVideo = true;
            heyzap.ShowRewardedAds();
            HZIncentivizedAd.Fetch();
            // Now loaded but disabled, so the video is still not shown.
            Advertisement_Manager.Instance.EnableRewardedVideo = false;
            heyzap.ShowRewardedAds();
            managers.SendMessage("Update");

            Assert.Equal(0, Count("Heyzap: HZIncentivizedAd shown"));
            Assert.Equal(0, Count("Heyzap: HZIncentivizedAd not shown, none loaded"));
            // No video finished, so the callback stays set.
            Assert.NotNull(heyzap.onVideoHide);
        }

        [Fact]
        public void The_banner_shows_at_the_position_given_then_hides_and_is_destroyed()
        {
            HeyZapManager heyzap = StartAds();

            heyzap.ShowBanner(new HZBannerShowOptions { Position = "bottom" });
            heyzap.HideBanner();
            heyzap.DestroyBanner();

            // Lines[^4..^1] takes the last three printed lines and drops the empty text after the
            // final newline.
            Assert.Equal(new[] { "Heyzap: banner shown at bottom", "Heyzap: banner hidden", "Heyzap: banner destroyed" },
                Lines[^4..^1]);
        }

        [Fact]
        public void The_mediation_test_suite_opens()
        {
            StartAds().ShowMediationTest();

            Assert.Equal(1, Count("Heyzap: mediation test suite opened"));
        }

        [Fact]
        public void A_location_fix_reaches_the_SDK_unchanged()
        {
            StartAds().UpdateLocation(38.5f, -9.25f, 5f, 3f, 80f, 1765584000d);

            Assert.Equal(1, Count("Heyzap: user location 38.5, -9.25, accuracy 5/3, altitude 80, at 1765584000"));
        }
    }
}
