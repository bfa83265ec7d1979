// Android local notifications plug-in stand-in: schedules a notification with the app's icon after a delay,
// and cancels one or all. There is no Android here: the scheduled notifications are kept by id, none is shown.
using System;
using System.Collections.Generic;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public sealed class Notification
        {
            public TimeSpan Delay;
            public string Title;
            public string Message;
        }

        static readonly Dictionary<int, Notification> _scheduled = new Dictionary<int, Notification>();
        static int _lastId;

        public static IDictionary<int, Notification> Scheduled
        {
            get { return _scheduled; }
        }

        /// <summary>Returns the id of the scheduled notification.</summary>
        public static int SendWithAppIcon(TimeSpan delay, string title, string message)
        {
            _scheduled.Add(++_lastId, new Notification { Delay = delay, Title = title, Message = message });
            return _lastId;
        }

        public static void Cancel(int id)
        {
            _scheduled.Remove(id);
        }

        public static void CancelAll()
        {
            _scheduled.Clear();
        }
    }
}
