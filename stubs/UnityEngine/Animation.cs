// Unity stand-in: the legacy Animation component, its clips and their states, the events saved on a
// clip, and a curve of keys. A placeholder Animation holds no clip: it has no state to play, so playing
// it does nothing.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8
    }

    /// <summary>A method of the animated object that a clip calls at a time of its own, by SendMessage.</summary>
    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
    }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> _events = new List<AnimationEvent>();

        public float length { get; set; }

        public AnimationEvent[] events
        {
            get { return _events.ToArray(); }
            set
            {
                _events.Clear();
                foreach (AnimationEvent e in value) AddEvent(e);
            }
        }

        /// <summary>Adds the event among the others in the order of their times.</summary>
        public void AddEvent(AnimationEvent evt)
        {
            int i = _events.Count;
            while (i > 0 && _events[i - 1].time > evt.time) i--;
            _events.Insert(i, evt);
        }
    }

    public class AnimationState
    {
        internal AnimationState(AnimationClip clip)
        {
            this.clip = clip;
            name = clip.name;
        }

        public AnimationClip clip { get; }
        public string name { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float length { get { return clip.length; } }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> _states = new List<AnimationState>();

        public AnimationClip clip { get; set; }

        public bool isPlaying { get { return false; } }


        /// <summary>Plays the default clip; false when there is none.</summary>
        public bool Play()
        {
            return clip != null;
        }

        public bool Play(string animation)
        {
            return _states.Any(s => s.name == animation);
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public IEnumerator GetEnumerator()
        {
            return _states.ToList().GetEnumerator();
        }
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }

        public float time { get; set; }
        public float value { get; set; }
    }

    /// <summary>A curve through its keys, straight between them and flat beyond the ends; no keys give 0.</summary>
    [System.Serializable]
    public class AnimationCurve
    {
        [SerializeField] Keyframe[] m_Keys;

        public AnimationCurve() : this(new Keyframe[0])
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            m_Keys = keys.OrderBy(k => k.time).ToArray();
        }

        public Keyframe[] keys { get { return m_Keys; } }

        public float Evaluate(float time)
        {
            if (m_Keys.Length == 0) return 0f;
            if (time <= m_Keys[0].time) return m_Keys[0].value;
            for (int i = 1; i < m_Keys.Length; i++)
            {
                Keyframe a = m_Keys[i - 1], b = m_Keys[i];
                if (time <= b.time) return b.time == a.time ? b.value : Mathf.Lerp(a.value, b.value, (time - a.time) / (b.time - a.time));
            }
            return m_Keys[m_Keys.Length - 1].value;
        }
    }
}
