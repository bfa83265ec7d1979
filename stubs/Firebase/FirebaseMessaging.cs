// Firebase Cloud Messaging stand-in: the token and message events, token registration and topic
// subscriptions. There is no push service here: no token and no message is ever received; the
// subscribed topics are kept so that they can be read back.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase.Messaging
{
    public static class FirebaseMessaging
    {
        static readonly HashSet<string> _topics = new HashSet<string>();

        public static event EventHandler<TokenReceivedEventArgs> TokenReceived;
        public static event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public static bool TokenRegistrationOnInitEnabled { get; set; } = true;

        /// <summary>The topics subscribed to and not unsubscribed since.</summary>
        public static IEnumerable<string> Topics
        {
            get { return _topics; }
        }

        public static Task SubscribeAsync(string topic)
        {
            _topics.Add(topic);
            return Task.CompletedTask;
        }

        public static Task UnsubscribeAsync(string topic)
        {
            _topics.Remove(topic);
            return Task.CompletedTask;
        }
    }

    public sealed class TokenReceivedEventArgs : EventArgs
    {
        public TokenReceivedEventArgs(string token)
        {
            Token = token;
        }

        public string Token { get; private set; }
    }

    public sealed class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(FirebaseMessage message)
        {
            Message = message;
        }

        public FirebaseMessage Message { get; private set; }
    }

    public sealed class FirebaseMessage
    {
        public string From { get; set; }
        public IDictionary<string, string> Data { get; set; } = new Dictionary<string, string>();
    }
}
