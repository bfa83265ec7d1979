// Unity stand-in: UnityEvent and its generic forms. Only runtime listeners exist (no persistent
// ones from a scene); they are not serialized, so Instantiate gives a copy no listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized] readonly List<Delegate> _listeners = new List<Delegate>();

        protected void AddDelegate(Delegate call)
        {
            if (call != null) _listeners.Add(call);
        }

        protected void RemoveDelegate(Delegate call)
        {
            int index = _listeners.LastIndexOf(call);
            if (index >= 0) _listeners.RemoveAt(index);
        }

        /// <summary>The listeners at the moment of the call; a listener added or removed meanwhile counts from the next call.</summary>
        protected Delegate[] Listeners
        {
            get { return _listeners.ToArray(); }
        }

        public void RemoveAllListeners()
        {
            _listeners.Clear();
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddDelegate(call); }
        public void RemoveListener(UnityAction call) { RemoveDelegate(call); }

        public void Invoke()
        {
            foreach (Delegate d in Listeners) ((UnityAction)d)();
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveDelegate(call); }

        public void Invoke(T0 arg0)
        {
            foreach (Delegate d in Listeners) ((UnityAction<T0>)d)(arg0);
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { RemoveDelegate(call); }

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (Delegate d in Listeners) ((UnityAction<T0, T1>)d)(arg0, arg1);
        }
    }
}
