// DOTween stand-in: the settings and controls of a tween or a sequence.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.EaseType = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onKill = action;
            return t;
        }

        /// <summary>Puts the tween at the end of the sequence.</summary>
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Insert(s.Duration, t);
            return s;
        }

        /// <summary>Puts the tween at the start of the one put in last.</summary>
        public static Sequence Join(this Sequence s, Tween t)
        {
            s.Insert(s.LastStart, t);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.InsertCallback(s.Duration, callback);
            return s;
        }

        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback)
        {
            s.InsertCallback(atPosition, callback);
            return s;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween for good; with complete, it first jumps to its end and completes.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            t.Kill(complete);
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t.Active) t.Playing = true;
            return t;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t.Active && t.Playing && !t.Completed;
        }
    }
}
