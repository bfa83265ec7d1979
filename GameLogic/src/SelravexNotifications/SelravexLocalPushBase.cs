using System;

namespace SelravexNotifications
{
    /// <summary>
    /// Local notifications of one platform. A notification is known by its id: sending one again
    /// with the same id replaces the scheduled one.
    /// </summary>
    public abstract class SelravexLocalPushBase
    {
        /// <summary>
        /// Asks the system for the right to show notifications.
        /// </summary>
        public abstract void RegisterLocalNotification();

        /// <summary>
        /// Schedules a notification at a local time.
        /// </summary>
        public abstract void SendLocalNotification(string id, string title, string text, DateTime date);

        public abstract void ClearAllLocalNotifications();
    }
}
