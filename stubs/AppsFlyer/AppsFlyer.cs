// AppsFlyer attribution SDK stand-in: start-up, the customer user id and in-app events. Nothing is sent
// anywhere; the events are kept in order so that they can be read back.
using System.Collections.Generic;

namespace AppsFlyerSDK
{
    public static class AppsFlyer
    {
        static readonly List<KeyValuePair<string, Dictionary<string, string>>> _events = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public static string DevKey { get; private set; }
        public static string AppId { get; private set; }
        public static string CustomerUserId { get; private set; }
        public static bool IsStarted { get; private set; }

        /// <summary>The events sent, each with its values, oldest first.</summary>
        public static IList<KeyValuePair<string, Dictionary<string, string>>> Events
        {
            get { return _events; }
        }

        public static void initSDK(string devKey, string appId)
        {
            DevKey = devKey;
            AppId = appId;
        }

        public static void startSDK()
        {
            IsStarted = true;
        }

        public static void setCustomerUserId(string id)
        {
            CustomerUserId = id;
        }

        public static void sendEvent(string eventName, Dictionary<string, string> eventValues)
        {
            _events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, eventValues ?? new Dictionary<string, string>()));
        }
    }
}
