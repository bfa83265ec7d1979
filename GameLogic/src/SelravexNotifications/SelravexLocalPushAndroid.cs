/*
 * Schedules Android notifications with the app's icon through NotificationManager. It keeps the
 * number returned for each id, so a later send with the same id cancels the earlier notification
 * first.
 */
using System;
using System.Collections.Generic;
using Assets.SimpleAndroidNotifications;

namespace SelravexNotifications
{
    /// <summary>
    /// Android notifications with the app's icon. Android needs no permission for them.
    /// </summary>
    public class SelravexLocalPushAndroid : SelravexLocalPushBase
    {
        /// <summary>
        /// Holds only the notifications sent by this object since the last clear.
        /// </summary>
        private readonly Dictionary<string, int> _scheduled = new Dictionary<string, int>();

        public override void RegisterLocalNotification()
        {
        }

        public override void SendLocalNotification(string id, string title, string text, DateTime date)
        {
            int scheduledId;
            if (_scheduled.TryGetValue(id, out scheduledId))
            {
                NotificationManager.Cancel(scheduledId);
            }
            // The library takes a delay, not a date. For example, a date ten minutes ahead of now
            // gives a ten-minute delay.
            _scheduled[id] = NotificationManager.SendWithAppIcon(date - DateTime.Now, title, text);
        }

        public override void ClearAllLocalNotifications()
        {
            NotificationManager.CancelAll();
            _scheduled.Clear();
        }
    }
}
