using System;
using System.Collections.Generic;
using UnityEngine;

namespace SelravexNotifications
{
    /// <summary>
    /// Desktop and web builds have no system notifications: the schedule is only kept in memory,
    /// where it can be read back, and logged.
    /// </summary>
    public class SelravexLocalPushStandalone : SelravexLocalPushBase
    {
        public class Notification
        {
            public string Title;
            public string Text;
            public DateTime Date;
        }

        private readonly Dictionary<string, Notification> _scheduled = new Dictionary<string, Notification>();

        public IDictionary<string, Notification> Scheduled
        {
            get { return _scheduled; }
        }

        public override void RegisterLocalNotification()
        {
        }

        public override void SendLocalNotification(string id, string title, string text, DateTime date)
        {
            _scheduled[id] = new Notification { Title = title, Text = text, Date = date };
            Debug.Log("Local notification " + id + " at " + date);
        }

        public override void ClearAllLocalNotifications()
        {
            _scheduled.Clear();
        }
    }
}
