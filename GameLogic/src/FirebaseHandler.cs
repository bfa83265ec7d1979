using Firebase.Messaging;
using UnityEngine;

/// <summary>
/// Remote push notifications: registers with Firebase Cloud Messaging once the player has allowed
/// notifications, and follows the notifications setting afterwards.
/// </summary>
public static class FirebaseHandler
{
    private const string TOPIC = "all";

    private static bool _initialized;

    public static void Init()
    {
        if (_initialized)
        {
            return;
        }
        _initialized = true;
        FirebaseMessaging.TokenReceived += OnTokenReceived;
        FirebaseMessaging.MessageReceived += OnMessageReceived;
        UpdateStatus();
    }

    /// <summary>
    /// Subscribes to the game's notifications while the setting is on and unsubscribes while it
    /// is off; before Init there is nothing to change.
    /// </summary>
    public static void UpdateStatus()
    {
        if (!_initialized)
        {
            return;
        }
        bool on = Game.Settings.NotificationsOn;
        FirebaseMessaging.TokenRegistrationOnInitEnabled = on;
        if (on)
        {
            FirebaseMessaging.SubscribeAsync(TOPIC);
        }
        else
        {
            FirebaseMessaging.UnsubscribeAsync(TOPIC);
        }
    }

    private static void OnTokenReceived(object sender, TokenReceivedEventArgs token)
    {
        Debug.Log("FirebaseHandler: registration token received");
    }

    private static void OnMessageReceived(object sender, MessageReceivedEventArgs e)
    {
        Debug.Log("FirebaseHandler: message from " + e.Message.From);
    }
}
