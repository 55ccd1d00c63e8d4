/*
 * Logs game events to Firebase Analytics through static Track methods, so callers need no
 * instance; the component itself only keeps one persistent copy alive across scenes. Event names
 * come from the private Event class, which mixes custom strings with Firebase's predefined event
 * constants. Screen and social-network names have their spaces turned into underscores before they
 * are sent as parameters.
 */
using UnityEngine;
using Firebase.Analytics;
using System;

public class FirebaseAnalyticsManager : MonoBehaviour
{

    #region Instance

    private static FirebaseAnalyticsManager instance;

    public static FirebaseAnalyticsManager Instance
    {
        get { return instance; }
    }

    #endregion

    #region Unity lifecycle

    /// <summary>
    /// The first copy becomes Instance. Later copies destroy their GameObject and return before
    /// DontDestroyOnLoad.
    /// </summary>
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

    /// <summary>
    /// Holds the event names in one place, so Track methods refer to a name instead of a literal.
    /// Login, Share, LevelCompleted, SpendVirtualCurrency and ObtainVirtualCurrency return
    /// Firebase's predefined names, and the rest return custom strings. Each getter returns its
    /// string directly and stores nothing.
    /// </summary>
    private class Event
    {
        public static string Show
        {
            get
            {
                return "Show";
            }
        }
        public static string RateShown
        {
            get
            {
                return "RateShown";
            }
        }
        public static string RateHigh
        {
            get
            {
                return "RateHigh";
            }
        }
        public static string RateLow
        {
            get
            {
                return "RateLow";
            }
        }
        public static string RateMap
        {
            get
            {
                return "RateMap";
            }
        }
        public static string RatePopup
        {
            get
            {
                return "RatePopup";
            }
        }
        public static string NewRate
        {
            get
            {
                return "NewRate";
            }
        }
        /// <summary>
        /// The custom names from here on use underscores, while the rate names above use none, for
        /// example "Rate_for_Extras" against "RateHigh".
        /// </summary>
        public static string RateForExtras
        {
            get
            {
                return "Rate_for_Extras";
            }
        }
        

        public static string RateDeclined
        {
            get
            {
                return "Rate_Declined";
            }
        }

        /// <summary>
        /// Returns Firebase's own login event name, so the event matches its predefined login
        /// event.
        /// </summary>
        public static string Login
        {
            get
            {
                return FirebaseAnalytics.EventLogin;
            }
        }

        public static string Share
        {
            get
            {
                return FirebaseAnalytics.EventShare;
            }
        }

        public static string Invite
        {
            get
            {
                return "Invitation";
            }
        }

        public static string LevelCompleted
        {
            get
            {
                return FirebaseAnalytics.EventLevelUp;
            }
        }
        public static string VideoReward
        {
            get
            {
                return "Video_Reward";
            }
        }
        public static string Interstitial
        {
            get
            {
                return "Interstitial";
            }
        }
        public static string FirstPurchase
        {
            get
            {
                return "First_Purchase";
            }
        }
        public static string SpendVirtualCurrency
        {
            get
            {
                return FirebaseAnalytics.EventSpendVirtualCurrency;
            }
        }

        public static string ObtainVirtualCurrency
        {
            get
            {
                return FirebaseAnalytics.EventEarnVirtualCurrency;
            }
        }

        public static string SkipLevel
        {
            get
            {
                return "Level_Skipped";
            }
        }

        public static string SkipLevelShow
        {
            get
            {
                return "Skip_Level_Show";
            }
        }
        public static string SkipLevelDecline
        {
            get
            {
                return "Skip_Level_Declined";
            }
        }

        public static string AddMoves
        {
            get
            {
                return "Moves_Added";
            }
        }
        public static string AddSeconds
        {
            get
            {
                return "Seconds_Added";
            }
        }
        public static string AddMovesDeclined
        {
            get
            {
                return "Moves_Declined";
            }
        }
        public static string AddMovesShow
        {
            get
            {
                return "Add_Moves_Show";
            }
        }
        public static string AddSecondsDeclined
        {
            get
            {
                return "Seconds_Declined";
            }
        }
        public static string BoosterPack
        {
            get
            {
                return "Pay_Booster_Pack";
            }
        }
        public static string FreeSpin
        {
            get
            {
                return "Free_Spin_Used";
            }
        }

        public static string DailyBonus
        {
            get
            {
                return "Daily_Bonus_Received";
            }
        }



    }

    /// <summary>
    /// Spaces become underscores before sending; for example, "Level Select" is sent as
    /// "Level_Select" in the Screen parameter of the Show event. Calling with no argument sends
    /// "Home". A null screen makes Replace throw a NullReferenceException before anything is
    /// logged.
    /// </summary>
    public static void TrackScreen(string screen = "Home")
    {
        screen = screen.Replace(" ", "_");
        FirebaseAnalytics.LogEvent(Event.Show,
  new Parameter("Screen", screen)
);

    }


    /// <summary>
    /// Logs Firebase's login event with the network name in the SN parameter, replacing spaces as
    /// TrackScreen does.
    /// </summary>
    public static void TrackSNLogin(string socialNetwork = "Social_Network")
    {
        socialNetwork = socialNetwork.Replace(" ", "_");
        FirebaseAnalytics.LogEvent(Event.Login,
new Parameter("SN", socialNetwork)
);
    }

    /// <summary>
    /// Sends both values in one Invitation event. For example, (3, "Some Network") sends
    /// SN="Some_Network" and Friends_Invited=3.
    /// </summary>
    public static void TrackSNInvitation(int friendsInvited, string socialNetwork = "Social_Network")
    {
        socialNetwork = socialNetwork.Replace(" ", "_");
        FirebaseAnalytics.LogEvent(Event.Invite,
new Parameter("SN", socialNetwork),
new Parameter("Friends_Invited", friendsInvited)
);
    }

    public static void TrackSNShare(string socialNetwork = "Social_Network")
    {
        socialNetwork = socialNetwork.Replace(" ", "_");
        FirebaseAnalytics.LogEvent(Event.Share,
new Parameter("SN", socialNetwork)
);
    }

    /// <summary>
    /// Uses Firebase's level-up event and level parameter, so the level is sent as a parameter
    /// value and not as part of the name.
    /// </summary>
    public static void TrackLevelProgression(int level)
    {
        FirebaseAnalytics.LogEvent(Event.LevelCompleted,
new Parameter(FirebaseAnalytics.ParameterLevel, level)
);
    }

    /// <summary>
    /// The events from here down carry no parameters; only the name is sent.
    /// </summary>
    public static void TrackAddMoves()
    {
        FirebaseAnalytics.LogEvent(Event.AddMoves);
    }

    public static void TrackShowRate()
    {
        FirebaseAnalytics.LogEvent(Event.RateShown);
    }
    public static void TrackHighRate()
    {
        FirebaseAnalytics.LogEvent(Event.RateHigh);
    }

    public static void TrackLowRate()
    {
        FirebaseAnalytics.LogEvent(Event.RateLow);
    }
    /// <summary>
    /// Sent under the Rate_Declined name.
    /// </summary>
    public static void TrackRateLater()
    {
        FirebaseAnalytics.LogEvent(Event.RateDeclined);
    }
    /// <summary>
    /// Uses the literal name "rated" rather than an Event entry, and sends the score in the Rate
    /// parameter.
    /// </summary>
    public static void TrackRated(int rate)
    {
        FirebaseAnalytics.LogEvent("rated",
new Parameter("Rate", rate)
);
    }
    public static void TrackRateMap()
    {
        FirebaseAnalytics.LogEvent(Event.RateMap);
    }
    public static void TrackRatePopup()
    {
        FirebaseAnalytics.LogEvent(Event.RatePopup);
    }
    public static void TrackNewRate()
    {
        FirebaseAnalytics.LogEvent(Event.NewRate);
    }
    /// <summary>
    /// Video_Reward and Interstitial are logged without any reward amount or placement.
    /// </summary>
    public static void TrackVideoReward()
    {
        FirebaseAnalytics.LogEvent(Event.VideoReward);
    }
    public static void TrackInterstitial()
    {
        FirebaseAnalytics.LogEvent(Event.Interstitial);
    }
}
