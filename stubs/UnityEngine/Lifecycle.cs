// Unity stand-in: the messages of a MonoBehaviour (Awake, OnEnable, OnDisable, OnDestroy ...),
// found by name on the script's class and its bases, and raised when Unity raises them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string), MethodInfo[]> _methods = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] Find(Type type, string name)
        {
            lock (_methods)
            {
                MethodInfo[] found;
                if (_methods.TryGetValue((type, name), out found)) return found;
                found = new MethodInfo[0];
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    MethodInfo[] declared = t.GetMethods(Flags).Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition).ToArray();
                    if (declared.Length > 0)
                    {
                        found = declared;
                        break;
                    }
                }
                _methods[(type, name)] = found;
                return found;
            }
        }

        /// <summary>Calls the message on the target; returns what it returned.</summary>
        internal static object Call(object target, string name, object arg = null)
        {
            object result;
            TryCall(target, name, arg, out result);
            return result;
        }

        internal static bool Invoke(object target, string name, object arg = null)
        {
            object result;
            return TryCall(target, name, arg, out result);
        }

        internal static bool TryCall(object target, string name, object arg, out object result)
        {
            result = null;
            MethodInfo[] methods = Find(target.GetType(), name);
            MethodInfo method = methods.FirstOrDefault(m => m.GetParameters().Length == (arg == null ? 0 : 1))
                                ?? methods.FirstOrDefault(m => m.GetParameters().Length == 0)
                                ?? methods.FirstOrDefault();
            if (method == null) return false;
            object[] args = method.GetParameters().Length == 0 ? null : new[] { arg };
            try
            {
                result = method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }

        internal static void Awaken(Component component)
        {
            (component as Animator)?.Enabled();
            var mb = component as MonoBehaviour;
            if (mb == null || mb._awoken) return;
            mb._awoken = true;
            EngineLoop.Register(mb);
            Invoke(mb, "Awake");
            if (mb.enabled && !mb._destroyed && mb.gameObject.activeInHierarchy) Enable(mb);
        }

        static void Enable(MonoBehaviour mb)
        {
            mb._onEnableCalled = true;
            Invoke(mb, "OnEnable");
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb._onEnableCalled) return;
            mb._onEnableCalled = false;
            Invoke(mb, "OnDisable");
        }

        /// <summary>Raises what a change of a GameObject's active state in the hierarchy raises.</summary>
        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            bool nowActive = go.activeInHierarchy;
            if (!wasActive && nowActive)
            {
                foreach (GameObject g in go.SelfAndDescendants(false).ToList())
                {
                    foreach (MonoBehaviour mb in g.ComponentList.OfType<MonoBehaviour>().ToList())
                    {
                        if (mb._destroyed || !g.activeInHierarchy) continue;
                        if (!mb._awoken) Awaken(mb);
                        else if (mb.enabled && !mb._onEnableCalled) Enable(mb);
                    }
                    foreach (Animator animator in g.ComponentList.OfType<Animator>().ToList())
                        if (animator.isActiveAndEnabled) animator.Enabled();
                }
            }
            else if (wasActive && !nowActive)
            {
                foreach (GameObject g in go.SelfAndDescendants(true).ToList())
                {
                    foreach (MonoBehaviour mb in g.ComponentList.OfType<MonoBehaviour>().ToList())
                    {
                        Disable(mb);
                        mb.StopAllCoroutines();
                    }
                    foreach (Animator animator in g.ComponentList.OfType<Animator>()) animator.Disabled();
                }
            }
        }

        internal static void EnabledChanged(Behaviour behaviour)
        {
            var animator = behaviour as Animator;
            if (animator != null && animator.gameObject != null && animator.gameObject.activeInHierarchy)
            {
                if (animator.enabled) animator.Enabled();
                else animator.Disabled();
            }
            var mb = behaviour as MonoBehaviour;
            if (mb == null || mb.gameObject == null || !mb.gameObject.activeInHierarchy) return;
            if (!mb._awoken) Awaken(mb);
            else if (mb.enabled) Enable(mb);
            else Disable(mb);
        }

        internal static void DestroyComponent(Component component)
        {
            if (component._destroyed) return;
            // Destroying a Transform here destroys its whole GameObject. Unity instead refuses the
            // call with an error and leaves the object as it was.
            if (component is Transform)
            {
                DestroyGameObject(component.gameObject);
                return;
            }
            var mb = component as MonoBehaviour;
            if (mb != null)
            {
                Disable(mb);
                if (mb._awoken) Invoke(mb, "OnDestroy");
                mb.StopAllCoroutines();
                EngineLoop.CancelInvoke(mb, null);
            }
            component._destroyed = true;
            component.gameObject?.ComponentList.Remove(component);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go._destroyed) return;
            List<GameObject> all = go.SelfAndDescendants(true).ToList();
            foreach (GameObject g in all)
                foreach (MonoBehaviour mb in g.ComponentList.OfType<MonoBehaviour>().ToList())
                    Disable(mb);
            foreach (GameObject g in all)
                foreach (MonoBehaviour mb in g.ComponentList.OfType<MonoBehaviour>().ToList())
                {
                    if (mb._awoken && !mb._destroyed) Invoke(mb, "OnDestroy");
                    mb.StopAllCoroutines();
                    EngineLoop.CancelInvoke(mb, null);
                    mb._destroyed = true;
                }
            go.transform.Detach();
            foreach (GameObject g in all)
            {
                foreach (Component c in g.ComponentList) c._destroyed = true;
                g._destroyed = true;
            }
        }
    }
}
