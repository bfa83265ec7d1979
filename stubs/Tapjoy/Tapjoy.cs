// Tapjoy offerwall SDK stand-in: connecting, the user id and placements. There is no ad network here: a
// connect attempt fails at once, so the SDK never reports itself connected, and a placement never has
// content to show.
using System;

namespace TapjoyUnity
{
    public static class Tapjoy
    {
        public delegate void OnConnectSuccessHandler();

        public delegate void OnConnectFailureHandler(string error);

        public const string NoAdNetwork = "no ad network";

        public static event OnConnectSuccessHandler OnConnectSuccess;
        public static event OnConnectFailureHandler OnConnectFailure;

        public static bool IsConnected { get; private set; }
        public static string UserId { get; private set; }

        public static void Connect(string sdkKey)
        {
            var failure = OnConnectFailure;
            if (failure != null)
            {
                failure(NoAdNetwork);
            }
        }

        public static void SetUserID(string userId)
        {
            UserId = userId;
        }
    }

    public class TJPlacement
    {
        public delegate void OnRequestFailureHandler(TJPlacement placement, string error);

        public delegate void OnContentReadyHandler(TJPlacement placement);

        public static event OnRequestFailureHandler OnRequestFailure;
        public static event OnContentReadyHandler OnContentReady;

        TJPlacement(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static TJPlacement CreatePlacement(string name)
        {
            return new TJPlacement(name);
        }

        public void RequestContent()
        {
            var failure = OnRequestFailure;
            if (failure != null)
            {
                failure(this, Tapjoy.NoAdNetwork);
            }
        }

        public bool IsContentReady()
        {
            return false;
        }

        public void ShowContent()
        {
        }
    }

    /// <summary>
    /// The callbacks that the game gives the SDK at run time; the user id of the offerwall provider.
    /// </summary>
    public abstract class TapjoyRuntimeCallbacks
    {
        public virtual string GetFyberUserId()
        {
            return string.Empty;
        }
    }
}
