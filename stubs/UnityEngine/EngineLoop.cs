// Unity stand-in: the frame loop, which only the stand-in has. The program that plays Unity's part
// registers each scene's setup (the root objects that the scene would hold) and calls RunFrame in a
// loop; tests call it as often as they need. One frame: Time advances by a fixed step, Start runs
// for new scripts, then Update, Invoke calls, finished web requests, coroutines, the animators,
// LateUpdate, the plug-ins' frame hooks, end-of-frame coroutines, deferred destroys and a pending
// scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        sealed class Scheduled
        {
            public MonoBehaviour Target;
            public string Method;
            public float Due;
            public float Repeat;
        }

        static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        static readonly List<Scheduled> _invokes = new List<Scheduled>();
        static readonly List<KeyValuePair<Object, float>> _destroys = new List<KeyValuePair<Object, float>>();
        static readonly List<Func<bool>> _polls = new List<Func<bool>>();
        static readonly List<Action> _frameHooks = new List<Action>();
        internal static readonly Dictionary<string, Action> SceneSetups = new Dictionary<string, Action>();
        internal static readonly List<string> SceneOrder = new List<string>();
        static readonly Dictionary<string, Action<GameObject>> _prefabSetups = new Dictionary<string, Action<GameObject>>();

        /// <summary>Seconds that one frame lasts (Time.deltaTime at timeScale 1).</summary>
        public static float FrameTime = 1f / 30f;

        internal static bool AtEndOfFrame { get; private set; }

        /// <summary>What loading the named scene creates: the root objects that the scene holds.</summary>
        public static void RegisterScene(string sceneName, Action setup)
        {
            if (!SceneSetups.ContainsKey(sceneName)) SceneOrder.Add(sceneName);
            SceneSetups[sceneName] = setup;
        }

        /// <summary>
        /// What the prefab at the Resources path holds beyond its blank form (its parts, inspector values
        /// and saved listeners): set on the prefab asset once, when it loads, so every instance copies it.
        /// </summary>
        public static void RegisterPrefab(string path, Action<GameObject> setup)
        {
            if (_prefabSetups.ContainsKey(path)) throw new ArgumentException("The prefab " + path + " is registered already.", nameof(path));
            _prefabSetups.Add(path, setup);
        }

        internal static void SetUpPrefab(string path, GameObject prefab)
        {
            Action<GameObject> setup;
            if (_prefabSetups.TryGetValue(path, out setup)) setup(prefab);
        }

        internal static void Register(MonoBehaviour mb)
        {
            _behaviours.Add(mb);
        }

        /// <summary>Checks the work each frame before the coroutines step, until it says it is done.</summary>
        internal static void Poll(Func<bool> done)
        {
            _polls.Add(done);
        }

        /// <summary>A plug-in's own step of each frame (its tweens, its animations), run after LateUpdate.</summary>
        public static void AddFrameHook(Action step)
        {
            _frameHooks.Add(step);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            _destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void ScheduleInvoke(MonoBehaviour target, string method, float delay, float repeat)
        {
            _invokes.Add(new Scheduled { Target = target, Method = method, Due = Time.time + delay, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            _invokes.RemoveAll(s => s.Target == (object)target && (method == null || s.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            return _invokes.Any(s => s.Target == (object)target && s.Method == method);
        }

        /// <summary>Runs one frame.</summary>
        public static void RunFrame()
        {
            Time.Advance(FrameTime);
            _behaviours.RemoveAll(mb => mb._destroyed);

            foreach (MonoBehaviour mb in _behaviours.ToArray())
            {
                if (mb._started || mb._destroyed || !mb.isActiveAndEnabled) continue;
                mb._started = true;
                var routine = Lifecycle.Call(mb, "Start") as System.Collections.IEnumerator;
                if (routine != null && mb.isActiveAndEnabled) mb.StartCoroutine(routine);
            }

            ForEachRunning("Update");
            RunInvokes();
            foreach (Func<bool> poll in _polls.ToArray())
                if (poll()) _polls.Remove(poll);
            StepCoroutines(false);
            Animator.UpdateAll();
            ForEachRunning("LateUpdate");
            foreach (Action step in _frameHooks.ToArray()) step();

            AtEndOfFrame = true;
            StepCoroutines(true);
            AtEndOfFrame = false;

            foreach (KeyValuePair<Object, float> due in _destroys.Where(d => d.Value <= Time.time).ToList())
            {
                _destroys.Remove(due);
                if (due.Key) due.Key.DestroyNow();
            }
            SceneManager.LoadPendingScene();
        }

        /// <summary>Runs frames until the condition holds; false when it did not within the given frames.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                RunFrame();
            }
            return condition();
        }

        /// <summary>Sends an application message (OnApplicationPause, OnApplicationFocus, OnApplicationQuit) to every script.</summary>
        public static void SendApplicationMessage(string message, object value = null)
        {
            foreach (MonoBehaviour mb in _behaviours.ToArray())
                if (!mb._destroyed) Lifecycle.Invoke(mb, message, value);
        }

        static void ForEachRunning(string message)
        {
            foreach (MonoBehaviour mb in _behaviours.ToArray())
                if (mb._started && !mb._destroyed && mb.isActiveAndEnabled) Lifecycle.Invoke(mb, message);
        }

        static void RunInvokes()
        {
            foreach (Scheduled s in _invokes.Where(s => s.Due <= Time.time).ToList())
            {
                if (s.Repeat > 0f) s.Due += s.Repeat;
                else _invokes.Remove(s);
                if (s.Target && s.Target.isActiveAndEnabled) Lifecycle.Invoke(s.Target, s.Method);
            }
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (MonoBehaviour mb in _behaviours.ToArray())
            {
                if (mb._destroyed || !mb.gameObject.activeInHierarchy) continue;
                foreach (Coroutine c in mb._coroutines.ToArray())
                    if (c.Ready(endOfFrame)) c.Step();
            }
        }
    }
}
