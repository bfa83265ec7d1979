using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MonoBehaviour with a small event bus: listeners are kept per int key and called in the order
/// they were added.
/// </summary>
public class ExtentionBehaviour : MonoBehaviour
{
    public class CallEventArgs
    {
        /// <summary>
        /// The key the event was called with.
        /// </summary>
        public int Event;
        public object Content;

        public CallEventArgs(int evt, object content)
        {
            Event = evt;
            Content = content;
        }
    }

    protected Dictionary<int, List<Action<CallEventArgs>>> _subscription = new Dictionary<int, List<Action<CallEventArgs>>>();

    public GameObject GameObject
    {
        get { return gameObject; }
    }

    public virtual void AddEventListener(int evt, Action<CallEventArgs> callback)
    {
        List<Action<CallEventArgs>> callbacks;
        if (!_subscription.TryGetValue(evt, out callbacks))
        {
            callbacks = new List<Action<CallEventArgs>>();
            _subscription.Add(evt, callbacks);
        }
        callbacks.Add(callback);
    }

    public virtual void RemoveEventListener(int evt, Action<CallEventArgs> callback)
    {
        List<Action<CallEventArgs>> callbacks;
        if (_subscription.TryGetValue(evt, out callbacks))
        {
            callbacks.Remove(callback);
        }
    }

    /// <summary>
    /// The listeners are called from a copy, so a listener may add or remove listeners, itself
    /// included, while the event runs.
    /// </summary>
    public virtual void CallEvent(int evt, object content = null)
    {
        List<Action<CallEventArgs>> callbacks;
        if (!_subscription.TryGetValue(evt, out callbacks) || callbacks.Count == 0)
        {
            return;
        }

        var args = new CallEventArgs(evt, content);
        foreach (Action<CallEventArgs> callback in callbacks.ToArray())
        {
            callback(args);
        }
    }

    public virtual void RemoveEvent(int evt)
    {
        _subscription.Remove(evt);
    }

    public void RemoveAllEventListener()
    {
        _subscription.Clear();
    }

    protected virtual void OnDestroy()
    {
        _subscription.Clear();
    }
}
