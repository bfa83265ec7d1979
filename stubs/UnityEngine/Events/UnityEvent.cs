// Unity stand-in: UnityEvent and its generic forms. An event holds the persistent calls that the editor
// saves with a scene or prefab (a target part, its method and the argument the editor gives), which are
// serialized with the object, so that Instantiate points them at the copy's own parts; and the runtime
// listeners that code adds, which are not serialized. Invoke runs the persistent calls first, then the
// listeners there were when it began (a call that removes them does not stop them), as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public enum PersistentListenerMode
    {
        EventDefined = 0,
        Void = 1,
        Object = 2,
        Int = 3,
        Float = 4,
        String = 5,
        Bool = 6
    }

    /// <summary>A call saved with the event: the method of the target part, with the event's own arguments or one given argument.</summary>
    [Serializable]
    internal class PersistentCall
    {
        internal Object m_Target;
        internal string m_MethodName;
        internal PersistentListenerMode m_Mode;
        internal Object m_ObjectArgument;
        internal int m_IntArgument;
        internal float m_FloatArgument;
        internal string m_StringArgument;
        internal bool m_BoolArgument;

        /// <summary>Calls the method on its target, unless the target has been destroyed.</summary>
        internal void Invoke(Type[] eventTypes, object[] eventArgs)
        {
            if (!m_Target) return;
            object argument = Argument;
            Type[] types = m_Mode == PersistentListenerMode.EventDefined ? eventTypes
                : m_Mode == PersistentListenerMode.Void ? Type.EmptyTypes
                : new[] { m_Mode == PersistentListenerMode.Object ? m_ObjectArgument?.GetType() ?? typeof(Object) : argument.GetType() };
            MethodInfo method = null;
            for (Type type = m_Target.GetType(); type != null && method == null; type = type.BaseType)
                method = type.GetMethod(m_MethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, types, null);
            if (method == null) throw new MissingMethodException(m_Target.GetType().Name, m_MethodName);
            method.Invoke(m_Target, m_Mode == PersistentListenerMode.EventDefined ? eventArgs : m_Mode == PersistentListenerMode.Void ? null : new[] { argument });
        }

        object Argument
        {
            get
            {
                switch (m_Mode)
                {
                    case PersistentListenerMode.Object: return m_ObjectArgument;
                    case PersistentListenerMode.Int: return m_IntArgument;
                    case PersistentListenerMode.Float: return m_FloatArgument;
                    case PersistentListenerMode.String: return m_StringArgument;
                    case PersistentListenerMode.Bool: return m_BoolArgument;
                    default: return null;
                }
            }
        }
    }

    [Serializable]
    public abstract class UnityEventBase
    {
        List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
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

        /// <summary>The listeners at the moment of the call, taken before the persistent calls run; a listener added or removed meanwhile counts from the next call.</summary>
        protected Delegate[] Listeners
        {
            get { return _listeners.ToArray(); }
        }

        /// <summary>Runs the persistent calls, each with the event's arguments or its own.</summary>
        protected void InvokePersistent(Type[] eventTypes, params object[] eventArgs)
        {
            foreach (PersistentCall call in m_PersistentCalls.ToArray())
            {
                try
                {
                    call.Invoke(eventTypes, eventArgs);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }

        /// <summary>Removes the runtime listeners; the persistent calls stay, as in Unity.</summary>
        public void RemoveAllListeners()
        {
            _listeners.Clear();
        }

        public int GetPersistentEventCount()
        {
            return m_PersistentCalls.Count;
        }

        public Object GetPersistentTarget(int index)
        {
            return m_PersistentCalls[index].m_Target;
        }

        public string GetPersistentMethodName(int index)
        {
            return m_PersistentCalls[index].m_MethodName;
        }

        internal void AddPersistentCall(Delegate call, PersistentListenerMode mode, object argument = null)
        {
            var target = call.Target as Object;
            if (ReferenceEquals(target, null)) throw new ArgumentException("A persistent call's target is a part of a scene or prefab.", nameof(call));
            var persistent = new PersistentCall { m_Target = target, m_MethodName = call.Method.Name, m_Mode = mode };
            if (argument is Object) persistent.m_ObjectArgument = (Object)argument;
            else if (argument is int) persistent.m_IntArgument = (int)argument;
            else if (argument is float) persistent.m_FloatArgument = (float)argument;
            else if (argument is string) persistent.m_StringArgument = (string)argument;
            else if (argument is bool) persistent.m_BoolArgument = (bool)argument;
            m_PersistentCalls.Add(persistent);
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddDelegate(call); }
        public void RemoveListener(UnityAction call) { RemoveDelegate(call); }

        public void Invoke()
        {
            Delegate[] listeners = Listeners;
            InvokePersistent(Type.EmptyTypes);
            foreach (Delegate d in listeners) ((UnityAction)d)();
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveDelegate(call); }

        public void Invoke(T0 arg0)
        {
            Delegate[] listeners = Listeners;
            InvokePersistent(new[] { typeof(T0) }, arg0);
            foreach (Delegate d in listeners) ((UnityAction<T0>)d)(arg0);
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { AddDelegate(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { RemoveDelegate(call); }

        public void Invoke(T0 arg0, T1 arg1)
        {
            Delegate[] listeners = Listeners;
            InvokePersistent(new[] { typeof(T0), typeof(T1) }, arg0, arg1);
            foreach (Delegate d in listeners) ((UnityAction<T0, T1>)d)(arg0, arg1);
        }
    }

    /// <summary>
    /// Stand-in only: what the editor does when a listener is added to an event in the inspector. The
    /// program that plays Unity's part saves its scenes' and prefabs' listeners with it.
    /// </summary>
    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEvent unityEvent, UnityAction call)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.Void);
        }

        /// <summary>A call with the event's own arguments (a dynamic one, in the inspector's words).</summary>
        public static void AddPersistentListener<T0>(UnityEvent<T0> unityEvent, UnityAction<T0> call)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.EventDefined);
        }

        public static void AddPersistentListener<T0, T1>(UnityEvent<T0, T1> unityEvent, UnityAction<T0, T1> call)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.EventDefined);
        }

        public static void AddVoidPersistentListener(UnityEventBase unityEvent, UnityAction call)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.Void);
        }

        public static void AddIntPersistentListener(UnityEventBase unityEvent, UnityAction<int> call, int argument)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.Int, argument);
        }

        public static void AddFloatPersistentListener(UnityEventBase unityEvent, UnityAction<float> call, float argument)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.Float, argument);
        }

        public static void AddStringPersistentListener(UnityEventBase unityEvent, UnityAction<string> call, string argument)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.String, argument);
        }

        public static void AddBoolPersistentListener(UnityEventBase unityEvent, UnityAction<bool> call, bool argument)
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.Bool, argument);
        }

        public static void AddObjectPersistentListener<T>(UnityEventBase unityEvent, UnityAction<T> call, T argument) where T : Object
        {
            unityEvent.AddPersistentCall(call, PersistentListenerMode.Object, argument);
        }
    }
}
