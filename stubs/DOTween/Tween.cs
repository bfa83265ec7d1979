// DOTween stand-in: a tween moves a value from what it is at the tween's first step to its end
// value over its duration, eased, on the Unity stand-in's frames (scaled time). At its end it sets
// the end value, fires onComplete and is killed, which fires onKill. A tween whose target object
// was destroyed is killed without completing.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class Tween
    {
        public TweenCallback onComplete;
        public TweenCallback onKill;
        internal object Target;
        internal float Duration;
        internal Ease EaseType = Ease.Unset;
        internal float Elapsed;
        internal bool Playing = true;
        internal bool Active = true;
        internal bool Completed;
        internal Sequence Owner;
        internal readonly int CreatedFrame = Time.frameCount;

        internal bool TargetDestroyed
        {
            get
            {
                var unityObject = Target as UnityEngine.Object;
                return !ReferenceEquals(unityObject, null) && unityObject == null;
            }
        }

        /// <summary>Applies the tween at the time from its start (0 to its duration).</summary>
        internal abstract void Apply(float time);

        /// <summary>Moves to the time; on reaching the end the first time, fires onComplete.</summary>
        internal void Goto(float time)
        {
            Elapsed = Math.Max(0f, Math.Min(time, Duration));
            Apply(Elapsed);
            if (Elapsed < Duration || Completed) return;
            Completed = true;
            Fire(onComplete);
        }

        internal void Kill(bool complete)
        {
            if (!Active) return;
            if (complete && !Completed) Goto(Duration);
            Active = false;
            Playing = false;
            Fire(onKill);
        }

        internal static void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    public abstract class Tweener : Tween
    {
    }

    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> _getter;
        readonly DOSetter<T> _setter;
        readonly T _end;
        readonly Func<T, T, float, T> _lerp;
        T _start;
        bool _started;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            _getter = getter;
            _setter = setter;
            _end = endValue;
            _lerp = lerp;
            Duration = Math.Max(0f, duration);
        }

        internal override void Apply(float time)
        {
            if (!_started)
            {
                _start = _getter();
                _started = true;
            }
            float share = Duration <= 0f ? 1f : time / Duration;
            _setter(share >= 1f ? _end : _lerp(_start, _end, EaseCurve.Evaluate(EaseType, share)));
        }
    }
}
