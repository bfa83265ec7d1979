// Unity stand-in: the Animator. There are no clips and no state machine: it keeps its parameters
// (bools, triggers, floats) as they were set until they are set or reset again, and the
// state it was last told to Play (none at first, or after Rebind). A state has no length: it reads
// as finished (normalizedTime 1) from the frame after it was entered, unless Play gave a later time.
// A state played by name carries as tags the beginnings of its name ("PackIdleNoGlow" is tagged
// "PackIdle"); the first state, which no Play named, carries every tag. Nothing moves on its own
// and no animation event is raised; runtimeAnimatorController is null.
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
    }

    public struct AnimatorStateInfo
    {
        internal int m_FullPath;
        internal int m_Name;
        internal float m_NormalizedTime;
        internal float m_Speed;
        internal string m_StateName;
        internal bool m_Entered;

        public int fullPathHash { get { return m_FullPath; } }
        public int shortNameHash { get { return m_Name; } }
        public float normalizedTime { get { return m_NormalizedTime; } }
        public float length { get { return 0f; } }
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

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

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
            Enter(stateNameHash, stateNameHash, null, layer, normalizedTime);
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
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info;
            if (!_states.TryGetValue(layerIndex, out info)) return new AnimatorStateInfo { m_NormalizedTime = 1f, m_Speed = 1f };
            if (Time.frameCount > _enteredFrames[layerIndex] && info.m_NormalizedTime < 1f) info.m_NormalizedTime = 1f;
            return info;
        }

        /// <summary>There are no transitions.</summary>
        public bool IsInTransition(int layerIndex)
        {
            return false;
        }

        /// <summary>There are no transitions: the next state is none.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { m_Entered = true };
        }

        /// <summary>Evaluates the animator; with no clips there is nothing to apply.</summary>
        public void Update(float deltaTime)
        {
        }

        /// <summary>Back to the start: no parameter set and no state entered.</summary>
        public void Rebind()
        {
            _bools.Clear();
            _floats.Clear();
            _states.Clear();
            _enteredFrames.Clear();
        }

        /// <summary>There is no recorded playback to stop.</summary>
        public void StopPlayback()
        {
        }
    }
}
