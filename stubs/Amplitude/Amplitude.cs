// Amplitude analytics SDK stand-in: one instance, initialised with an API key, that logs events and revenue.
// Nothing is sent anywhere; the event names are kept in order so that they can be read back (revenue is
// logged as the event "revenue_amount").
using System.Collections.Generic;

namespace AmplitudeAnalytics
{
    public class Amplitude
    {
        static Amplitude _instance;

        readonly List<string> _events = new List<string>();

        Amplitude()
        {
        }

        public static Amplitude Instance
        {
            get { return getInstance(); }
        }

        public static Amplitude getInstance()
        {
            return _instance ?? (_instance = new Amplitude());
        }

        public string ApiKey { get; private set; }
        public string UserId { get; private set; }

        /// <summary>The names of the events logged, oldest first.</summary>
        public IList<string> Events
        {
            get { return _events; }
        }

        public void init(string apiKey)
        {
            ApiKey = apiKey;
        }

        public void setUserId(string userId)
        {
            UserId = userId;
        }

        public void logEvent(string eventType)
        {
            _events.Add(eventType);
        }

        public void logEvent(string eventType, IDictionary<string, object> eventProperties)
        {
            _events.Add(eventType);
        }

        public void logRevenue(string productId, int quantity, double price, string receipt, string receiptSignature)
        {
            _events.Add("revenue_amount");
        }
    }
}
