/*
 * Routes in-game events through a single lazily created MonoBehaviour that survives scene loads,
 * casting each InGameEvent to an int key in the base class's subscription table. The static
 * add/remove helpers reach that object through Instance, but only while _isAlive holds; after
 * OnDestroy they do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
    public class EventManager : ExtentionBehaviour
    {
        private static EventManager _instance = null;
        /// <summary>
        /// Starts true and is cleared only in OnDestroy, so static calls made during teardown
        /// cannot recreate the object through Instance.
        /// </summary>
        private static bool _isAlive = true; //Quiet crush protection

        public EventManager() { }
        public static EventManager Instance
        {
            get
            {
                // Unity's bool conversion treats a destroyed object as false, so a destroyed
                // instance is replaced here.
                if (_instance) return _instance;
                else
                {
                    _instance = new GameObject("_eventManager").AddComponent<EventManager>();
                    // Keeps listeners registered across scene loads.
                    DontDestroyOnLoad(_instance.GameObject);
                    return _instance;
                }
            }
        }
        
        public static void AddEventListener(InGameEvent evt, Action<ExtentionBehaviour.CallEventArgs> callback)
        {
            if (_isAlive)
                Instance.AddEventListener((int)evt, callback);
        }

        /// <summary>
        /// Registers the same callback under every listed event.
        /// </summary>
        public static void AddEventListener(InGameEvent[] evt, Action<ExtentionBehaviour.CallEventArgs> callback)
        {
            if (_isAlive)
            {
                for (int i = 0; i < evt.Length; i++)
                    Instance.AddEventListener((int)evt[i], callback);
            }
        }

        public static void RemoveEventListener(InGameEvent evt, Action<ExtentionBehaviour.CallEventArgs> callback)
        {
            if (_isAlive)
                Instance.RemoveEventListener((int)evt, callback);
        }

        public static void RemoveEventListener(InGameEvent[] evt, Action<ExtentionBehaviour.CallEventArgs> callback)
        {
            if (_isAlive)
            {
                for (int i = 0; i < evt.Length; i++)
                    Instance.RemoveEventListener((int)evt[i], callback);
            }
        }

        public void CallEvent(InGameEvent evt, System.Object content = null)
        {
            base.CallEvent((int)evt, content);
        }

        public void RemoveEvent(InGameEvent evt)
        {
            base.RemoveEvent((int)evt);
        }

        /// <summary>
        /// Creates the event's list on first use; a callback already present, by delegate equality,
        /// is not added twice and only a warning is logged.
        /// </summary>
        public override void AddEventListener(int evt, Action<ExtentionBehaviour.CallEventArgs> callback)
        {
            if (!_subscription.ContainsKey(evt))
            { _subscription.Add(evt, new List<Action<ExtentionBehaviour.CallEventArgs>>()); }
            if (!_subscription[evt].Contains(callback))
            { _subscription[evt].Add(callback); }
            else
                Debug.LogWarningFormat("EventManager.addEventListener WARNING - {0} callbacks already contain {1}", evt.ToString(), callback.Method.ToString());
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // _isAlive is never set back to true here.
            _instance = null;
            _isAlive = false;
            StopAllCoroutines();
        }
    }

}
