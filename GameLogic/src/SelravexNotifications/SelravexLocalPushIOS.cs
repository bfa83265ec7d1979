/*
 * Schedules iOS local notifications through NotificationServices and keeps each id's
 * LocalNotification object. Cancelling needs that object, so this lets a resend with the same id
 * replace the scheduled notification.
 */
using System;
using System.Collections.Generic;
using UnityEngine.iOS;

namespace SelravexNotifications
{
    /// <summary>
    /// iOS local notifications; registering asks the player for alerts, badges and sounds.
    /// </summary>
    public class SelravexLocalPushIOS : SelravexLocalPushBase
    {
        /// <summary>
        /// Holds only the notifications scheduled by this object since the last clear.
        /// </summary>
        private readonly Dictionary<string, LocalNotification> _scheduled = new Dictionary<string, LocalNotification>();

        public override void RegisterLocalNotification()
        {
            NotificationServices.RegisterForNotifications(NotificationType.Alert | NotificationType.Badge | NotificationType.Sound);
        }

        public override void SendLocalNotification(string id, string title, string text, DateTime date)
        {
            LocalNotification scheduled;
            if (_scheduled.TryGetValue(id, out scheduled))
            {
                NotificationServices.CancelLocalNotification(scheduled);
            }
            // A new object is made on every send, and fireDate gets the date exactly as passed.
            var notification = new LocalNotification
            {
                fireDate = date,
                alertTitle = title,
                alertBody = text
            };
            NotificationServices.ScheduleLocalNotification(notification);
            // Stored after scheduling, so the next send with this id cancels exactly this
            // notification.
            _scheduled[id] = notification;
        }

        public override void ClearAllLocalNotifications()
        {
            NotificationServices.CancelAllLocalNotifications();
            // Emptied too, so no later send tries to cancel a notification that is already gone.
            _scheduled.Clear();
        }
    }
}
