// Unity stand-in: the iOS-only services. The player is no iPhone: a store review is not offered,
// and local notifications are only kept in the schedule, never shown.
using System;
using System.Collections.Generic;

namespace UnityEngine.iOS
{
    public static class Device
    {
        public static bool RequestStoreReview()
        {
            return false;
        }
    }

    [Flags]
    public enum NotificationType
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4
    }

    public sealed class LocalNotification
    {
        public DateTime fireDate { get; set; }
        public string alertTitle { get; set; }
        public string alertBody { get; set; }
    }

    public static class NotificationServices
    {
        static readonly List<LocalNotification> _scheduled = new List<LocalNotification>();

        public static NotificationType enabledNotificationTypes { get; private set; }
        public static LocalNotification[] scheduledLocalNotifications { get { return _scheduled.ToArray(); } }

        public static void RegisterForNotifications(NotificationType notificationTypes)
        {
            // Every requested type counts as enabled at once, with no prompt. On iOS, the user's
            // answer decides which types are enabled.
            enabledNotificationTypes = notificationTypes;
        }

        public static void ScheduleLocalNotification(LocalNotification notification)
        {
            _scheduled.Add(notification);
        }

        public static void CancelLocalNotification(LocalNotification notification)
        {
            _scheduled.Remove(notification);
        }

        public static void CancelAllLocalNotifications()
        {
            _scheduled.Clear();
        }
    }
}
