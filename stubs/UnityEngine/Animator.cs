// Unity stand-in: the Animator. It keeps its parameters (bools, triggers, floats) as they were set
// until they are set or reset again. Its controller, as the editor saved it, holds the states of the
// first layer with their clips: the default state is entered when the animator is enabled or rebound
// (a disabled animator leaves its state); a state is entered by Play, or by the parameters that lead to
// it, when the animator updates or is asked for its state (a trigger is taken as it leads there, a bool
// leads there as it turns to the state's value). A state's clip plays on the frames at the animator's
// speed and calls each event saved on it, on time, by SendMessage on the animator's object. A state
// without a clip, or with no controller, has no length: it reads as finished (normalizedTime 1) from the
// frame after it was entered, unless Play gave a later time. A state played by name carries as tags the
// beginnings of its name ("PackIdleNoGlow" is tagged "PackIdle"); the first state, which no Play named,
// carries every tag. Nothing moves and there are no transitions' blends.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AvatarTarget
    {
        Root = 0,
        Body = 1,
        LeftFoot = 2,
        RightFoot = 3,
        LeftHand = 4,
        RightHand = 5
    }

    public class RuntimeAnimatorController : Object
    {
        internal sealed class State
        {
            internal string Name;
            internal AnimationClip Clip;
            internal string Trigger;
            internal string Bool;
            internal bool Value;
        }

        internal readonly List<State> States = new List<State>();

        /// <summary>Stand-in only: the state entered when the animator is enabled or rebound; none leaves it as it was.</summary>
        public string defaultState { get; set; }

        /// <summary>
        /// Stand-in only: a state of the first layer as the editor saved it, entered by Play or, where they
        /// are given, as the trigger is set or the bool turns to the value (both: the trigger set while the
        /// bool holds the value); states are looked at in the order they were added. Returns its clip of the
        /// length, whose events are the caller's to add.
        /// </summary>
        public AnimationClip AddState(string name, float length, string trigger = null, string boolName = null, bool value = true)
        {
            var clip = new AnimationClip { name = name, length = length };
            States.Add(new State { Name = name, Clip = clip, Trigger = trigger, Bool = boolName, Value = value });
            return clip;
        }

        internal State Find(int hash)
        {
            return States.Find(s => Animator.StringToHash(s.Name) == hash || Animator.StringToHash("Base Layer." + s.Name) == hash);
        }
    }

    public struct AnimatorStateInfo
    {
        internal int m_FullPath;
        internal int m_Name;
        internal float m_NormalizedTime;
        internal float m_Speed;
        internal float m_Length;
        internal string m_StateName;
        internal bool m_Entered;

        public int fullPathHash { get { return m_FullPath; } }
        public int shortNameHash { get { return m_Name; } }
        public float normalizedTime { get { return m_NormalizedTime; } }
        public float length { get { return m_Length; } }
        public float speed { get { return m_Speed; } }
        public bool loop { get { return false; } }

        public bool IsName(string name)
        {
            int hash = Animator.StringToHash(name);
            return hash == m_Name || hash == m_FullPath;
        }

        public bool IsTag(string tag)
        {
            if (!m_Entered) return true;
            return m_StateName != null && !string.IsNullOrEmpty(tag) && m_StateName.StartsWith(tag, System.StringComparison.Ordinal);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, bool> _bools = new Dictionary<int, bool>();
        readonly Dictionary<int, float> _floats = new Dictionary<int, float>();
        readonly Dictionary<int, AnimatorStateInfo> _states = new Dictionary<int, AnimatorStateInfo>();
        readonly Dictionary<int, int> _enteredFrames = new Dictionary<int, int>();
        readonly Dictionary<int, bool> _takenBools = new Dictionary<int, bool>();
        static readonly List<Animator> _controlled = new List<Animator>();

        [NonSerialized] RuntimeAnimatorController.State _playing;
        [NonSerialized] float _time;
        [NonSerialized] bool _atStart;
        [NonSerialized] int _entries;
        RuntimeAnimatorController _controller;

        public float speed { get; set; } = 1f;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return _controller; }
            set
            {
                _controller = value;
                if (isActiveAndEnabled) Enabled();
            }
        }

        /// <summary>Unity's name hash: the CRC-32 of the name.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void SetBool(string name, bool value) { _bools[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { _bools[id] = value; }
        public bool GetBool(string name) { return GetBool(StringToHash(name)); }
        public bool GetBool(int id) { bool value; return _bools.TryGetValue(id, out value) && value; }
        public void SetTrigger(string name) { SetBool(name, true); }
        public void SetTrigger(int id) { SetBool(id, true); }
        public void ResetTrigger(string name) { SetBool(name, false); }
        public void ResetTrigger(int id) { SetBool(id, false); }
        public void SetFloat(string name, float value) { _floats[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { _floats[id] = value; }
        public void SetFloat(int id, float value, float dampTime, float deltaTime) { _floats[id] = value; }
        public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
        public float GetFloat(int id) { float value; return _floats.TryGetValue(id, out value) ? value : 0f; }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Enter(StringToHash(stateName), StringToHash("Base Layer." + stateName), stateName, layer, normalizedTime);
        }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            RuntimeAnimatorController.State state = _controller?.Find(stateNameHash);
            if (state != null) Play(state.Name, layer, normalizedTime);
            else Enter(stateNameHash, stateNameHash, null, layer, normalizedTime);
        }

        /// <summary>Enters the state on the layer (-1: the first) at the given time (none: its start).</summary>
        void Enter(int nameHash, int fullPathHash, string name, int layer, float normalizedTime)
        {
            if (layer < 0) layer = 0;
            _states[layer] = new AnimatorStateInfo
            {
                m_Name = nameHash,
                m_FullPath = fullPathHash,
                m_StateName = name,
                m_Entered = true,
                m_NormalizedTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime,
                m_Speed = 1f
            };
            _enteredFrames[layer] = Time.frameCount;
            if (layer != 0) return;
            _playing = _controller?.Find(nameHash);
            _entries++;
            if (_playing == null) return;
            _time = _states[0].m_NormalizedTime * _playing.Clip.length;
            _atStart = _time == 0f;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            TakeTransitions();
            AnimatorStateInfo info;
            if (!_states.TryGetValue(layerIndex, out info)) return new AnimatorStateInfo { m_NormalizedTime = 1f, m_Speed = 1f };
            if (layerIndex == 0 && _playing != null)
            {
                info.m_Length = _playing.Clip.length;
                info.m_NormalizedTime = info.m_Length > 0f ? _time / info.m_Length : 1f;
            }
            else if (Time.frameCount > _enteredFrames[layerIndex] && info.m_NormalizedTime < 1f) info.m_NormalizedTime = 1f;
            return info;
        }

        /// <summary>A transition is taken at once: the animator is never between two states.</summary>
        public bool IsInTransition(int layerIndex)
        {
            TakeTransitions();
            return false;
        }

        /// <summary>There are no transitions: the next state is none.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_Entered = true };
        }

        /// <summary>Evaluates the animator: it takes its transitions and plays its clip on by the time given.</summary>
        public void Update(float deltaTime)
        {
            TakeTransitions();
            if (_playing == null) return;
            float from = _time;
            _time += deltaTime * speed;
            bool atStart = _atStart;
            _atStart = false;
            int entry = _entries;
            foreach (AnimationEvent e in _playing.Clip.events)
            {
                if (e.time > _time) break;
                if (e.time < from || (e.time == from && !atStart)) continue;
                SendMessage(e.functionName);
                if (_entries != entry || !isActiveAndEnabled) return;
            }
        }

        /// <summary>Back to the start: no parameter set, and the default state entered (none without one).</summary>
        public void Rebind()
        {
            _bools.Clear();
            _floats.Clear();
            _takenBools.Clear();
            Disabled();
            if (isActiveAndEnabled) Enabled();
        }

        /// <summary>The enabled animator enters its controller's default state and plays on the frames.</summary>
        internal void Enabled()
        {
            if (_controller == null) return;
            if (!_controlled.Contains(this)) _controlled.Add(this);
            if (_controller.defaultState != null) Play(_controller.defaultState, 0, 0f);
        }

        /// <summary>The disabled animator leaves its state.</summary>
        internal void Disabled()
        {
            _states.Clear();
            _enteredFrames.Clear();
            _playing = null;
            _entries++;
        }

        /// <summary>Each frame after the coroutines, every enabled animator with a controller plays on.</summary>
        internal static void UpdateAll()
        {
            _controlled.RemoveAll(a => a._destroyed);
            foreach (Animator animator in _controlled.ToArray())
                if (animator.isActiveAndEnabled) animator.Update(Time.deltaTime);
        }

        /// <summary>Enters the first state that the parameters set since the last look lead to, taking its trigger.</summary>
        void TakeTransitions()
        {
            if (_controller == null || !isActiveAndEnabled) return;
            foreach (RuntimeAnimatorController.State state in _controller.States)
            {
                if (state.Trigger == null && state.Bool == null) continue;
                if (state.Trigger != null && !GetBool(state.Trigger)) continue;
                if (state.Bool != null)
                {
                    int id = StringToHash(state.Bool);
                    bool taken;
                    _takenBools.TryGetValue(id, out taken);
                    if (GetBool(id) != state.Value || (state.Trigger == null && taken == state.Value)) continue;
                }
                if (state.Trigger != null) ResetTrigger(state.Trigger);
                Play(state.Name, 0, 0f);
                break;
            }
            foreach (KeyValuePair<int, bool> b in _bools) _takenBools[b.Key] = b.Value;
        }

        /// <summary>There is no recorded playback to stop.</summary>
        public void StopPlayback()
        {
        }
    }
}
