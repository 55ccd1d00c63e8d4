using Xunit;

namespace BrisaLio.Tests
{
    public class FacebookTests : SceneTest
    {
        [Fact]
        public void The_app_is_activated_at_start_and_on_resume_but_not_on_pause()
        {
            UnityEngine.GameObject managers = NewObject("Managers");
            managers.AddComponent<FacebookManager>();
            // Only Awake has run, since no Start is sent, so the first activation happens while
            // the component is added.
            Assert.Equal(1, Count("Facebook: app activated"));

            // A pause with true activates nothing; the resume with false at the next step does.
            managers.SendMessage("OnApplicationPause", true);
            Assert.Equal(1, Count("Facebook: app activated"));

            managers.SendMessage("OnApplicationPause", false);
            Assert.Equal(2, Count("Facebook: app activated"));

            // This second manager is the duplicate and is destroyed, so the count must stay at 2.
            NewObject("Managers again").AddComponent<FacebookManager>();
            Assert.Equal(2, Count("Facebook: app activated"));
        }

        [Fact]
        public void Actions_are_logged_under_their_event_names_with_their_values()
        {
            FacebookAnalyticsManager analytics = NewObject("Managers").AddComponent<FacebookAnalyticsManager>();

            analytics.TrackLevelProgression(12);
            analytics.TrackRateLevel(4);
            analytics.TrackInvite(3);

            // Progression puts the level in the event name and sums 1, while rating and invites
            // each sum their own number.
            Assert.Equal(1, Count("Facebook: event Progress Level 12, value 1"));
            Assert.Equal(1, Count("Facebook: event fb_mobile_rate, value 4"));
            Assert.Equal(1, Count("Facebook: event Friends Invited, value 3"));
        }

        [Fact]
        public void A_purchase_is_priced_by_the_SKUs_place_among_the_first_four_and_others_log_none()
        {
            UnityEngine.GameObject managers = NewObject("Managers");
            // The fifth SKU and "unknown" fall outside the first four, so exactly four purchases,
            // in SKU order, are expected.
            string[] skus = { "coins_100", "coins_250", "coins_600", "coins_1500", "coins_5000" };
            managers.AddComponent<GameSettings>().IAPSkus = skus;
            FacebookAnalyticsManager analytics = managers.AddComponent<FacebookAnalyticsManager>();

            foreach (string sku in skus)
            {
                analytics.TrackIAP(sku);
            }
            analytics.TrackIAP("unknown");

            Assert.Equal(new[]
            {
                "Facebook: purchase 2.99 USD", "Facebook: purchase 3.99 USD",
                "Facebook: purchase 5.99 USD", "Facebook: purchase 9.99 USD",
            }, System.Array.FindAll(Lines, line => line.StartsWith("Facebook: purchase")));
        }
    }
}
