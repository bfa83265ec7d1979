// Spine runtime stand-in: the animation tracks of a skeleton. There is no skeleton data, so every
// animation lasts no time (AnimationEnd 0) unless set otherwise. Track time moves by the frame time
// times the entry's TimeScale, once its delay has run; when it reaches AnimationEnd the entry
// completes (raising Complete) and, unless it loops, ends (raising End) and leaves its track. An
// entry that another replaces on its track ends too. A paused entry (TimeScale 0) stays.
using System.Collections.Generic;

namespace Spine
{
    public class TrackEntry
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        internal TrackEntry(int trackIndex, string animationName, bool loop)
        {
            TrackIndex = trackIndex;
            AnimationName = animationName;
            Loop = loop;
        }

        public int TrackIndex { get; }
        public string AnimationName { get; }
        public bool Loop { get; set; }
        public float Delay { get; set; }
        public float TrackTime { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float AnimationEnd { get; set; }
        public bool IsComplete { get { return TrackTime >= AnimationEnd; } }

        public event TrackEntryDelegate Complete;
        public event TrackEntryDelegate End;

        internal void RaiseComplete()
        {
            if (Complete != null) Complete(this);
        }

        internal void RaiseEnd()
        {
            if (End != null) End(this);
        }
    }

    public class AnimationState
    {
        readonly Dictionary<int, TrackEntry> _tracks = new Dictionary<int, TrackEntry>();

        public float TimeScale { get; set; } = 1f;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry previous;
            if (_tracks.TryGetValue(trackIndex, out previous)) previous.RaiseEnd();
            var entry = new TrackEntry(trackIndex, animationName, loop);
            _tracks[trackIndex] = entry;
            return entry;
        }


        /// <summary>Moves every track on by the time; raises what the entries reach.</summary>
        public void Update(float delta)
        {
            foreach (TrackEntry entry in new List<TrackEntry>(_tracks.Values))
            {
                float step = delta * TimeScale * entry.TimeScale;
                if (entry.Delay > 0f)
                {
                    entry.Delay -= step;
                    if (entry.Delay > 0f) continue;
                    step = -entry.Delay;
                    entry.Delay = 0f;
                }
                if (step <= 0f) continue;
                entry.TrackTime += step;
                if (entry.Loop)
                {
                    if (entry.AnimationEnd <= 0f || entry.TrackTime < entry.AnimationEnd) continue;
                    entry.TrackTime %= entry.AnimationEnd;
                    entry.RaiseComplete();
                    continue;
                }
                if (!entry.IsComplete) continue;
                entry.RaiseComplete();
                if (_tracks.TryGetValue(entry.TrackIndex, out TrackEntry current) && current == entry) _tracks.Remove(entry.TrackIndex);
                entry.RaiseEnd();
            }
        }
    }
}
