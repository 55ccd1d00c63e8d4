// Stand-in for Firebase Analytics for Unity, not Firebase: no event leaves the machine; LogEvent
// prints one line with the event and its parameters (string values quoted).
using UnityEngine;

namespace Firebase.Analytics
{
    public class Parameter
    {
        private readonly string text;

        public Parameter(string parameterName, string parameterValue)
        {
            text = parameterName + "=\"" + parameterValue + "\"";
        }

        public Parameter(string parameterName, long parameterValue)
        {
            text = parameterName + "=" + parameterValue;
        }

        public override string ToString()
        {
            return text;
        }
    }

    public static class FirebaseAnalytics
    {
        public const string EventLogin = "login";
        public const string EventShare = "share";
        public const string EventLevelUp = "level_up";
        public const string EventSpendVirtualCurrency = "spend_virtual_currency";
        public const string EventEarnVirtualCurrency = "earn_virtual_currency";
        public const string ParameterLevel = "level";

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            Debug.Log("Firebase: event " + name
                + (parameters.Length == 0 ? "" : " " + string.Join<Parameter>(", ", parameters)));
        }
    }
}
