// DOTween stand-in: makes tweens and sequences and runs them, one step each frame of the Unity
// stand-in (a frame hook of its EngineLoop).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> _tweens = new List<Tween>();
        static bool _hooked;

        internal static T Run<T>(T tween) where T : Tween
        {
            if (!_hooked)
            {
                EngineLoop.AddFrameHook(Update);
                _hooked = true;
            }
            _tweens.Add(tween);
            return tween;
        }

        /// <summary>The tweens that run by themselves (not in a sequence) and are alive.</summary>
        internal static IEnumerable<Tween> Running
        {
            get { return _tweens.FindAll(t => t.Active && t.Owner == null); }
        }

        static void Update()
        {
            foreach (Tween tween in _tweens.ToArray())
            {
                if (!tween.Active || tween.Owner != null)
                {
                    _tweens.Remove(tween);
                    continue;
                }
                if (!tween.Playing) continue;
                if (tween.TargetDestroyed)
                {
                    tween.Kill(false);
                    continue;
                }
                tween.Goto(tween.Elapsed + (tween.CreatedFrame == Time.frameCount ? 0f : Time.deltaTime));
                if (tween.Completed) tween.Kill(false);
            }
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Run(new ValueTweener<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Run(new ValueTweener<int>(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * (double)t)));
        }

        public static Tweener To(DOGetter<long> getter, DOSetter<long> setter, long endValue, float duration)
        {
            return Run(new ValueTweener<long>(getter, setter, endValue, duration, (a, b, t) => (long)Math.Round(a + (b - a) * (double)t)));
        }

        /// <summary>
        /// This overload and the Color one below are internal in this stub, so only the float, int
        /// and long overloads of To reach code outside the assembly; DOTween declares the Vector3
        /// and Color overloads public.
        /// </summary>
        internal static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Run(new ValueTweener<Vector3>(getter, setter, endValue, duration, Vector3.LerpUnclamped));
        }

        internal static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Run(new ValueTweener<Color>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }

        public static Sequence Sequence()
        {
            return Run(new Sequence());
        }
    }
}
