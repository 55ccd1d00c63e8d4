/*
 * Checks the Firebase event names and parameters. Spaces in string values become underscores, as
 * in "Level_Select" and "Google_Play".
 */
using Xunit;

namespace BrisaLio.Tests
{
    public class FirebaseAnalyticsManagerTests : SceneTest
    {
        [Fact]
        public void Actions_are_logged_as_Firebase_events_with_their_parameters()
        {
            FirebaseAnalyticsManager.TrackScreen("Level Select");
            FirebaseAnalyticsManager.TrackSNInvitation(3, "Google Play");
            FirebaseAnalyticsManager.TrackLevelProgression(12);
            FirebaseAnalyticsManager.TrackRated(4);

            // The last entry is the empty text that Split leaves after the final newline.
            Assert.Equal(new[]
            {
                "Firebase: event Show Screen=\"Level_Select\"",
                "Firebase: event Invitation SN=\"Google_Play\", Friends_Invited=3",
                "Firebase: event level_up level=12",
                "Firebase: event rated Rate=4",
                "",
            }, Lines);
        }
    }
}
