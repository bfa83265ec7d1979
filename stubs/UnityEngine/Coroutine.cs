// Unity stand-in: coroutines and what they can wait for. A coroutine steps once a frame after the
// Updates; it understands null, WaitForSeconds, WaitForEndOfFrame, a CustomYieldInstruction, a nested
// IEnumerator, another Coroutine and an AsyncOperation.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        object _waitFor;
        int _yieldFrame;
        bool _yieldedAtEndOfFrame;
        float _resumeAt;

        internal readonly MonoBehaviour Owner;
        internal readonly IEnumerator Routine;
        internal string MethodName;
        internal bool Done { get; private set; }

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            Routine = routine;
            _stack.Push(routine);
        }

        internal void Stop()
        {
            Done = true;
            Owner._coroutines.Remove(this);
        }

        internal bool WaitsForEndOfFrame
        {
            get { return _waitFor is WaitForEndOfFrame; }
        }

        /// <summary>Whether the coroutine may go on in this phase of the current frame.</summary>
        internal bool Ready(bool endOfFrame)
        {
            if (Done) return false;
            bool laterFrame = Time.frameCount > _yieldFrame;
            if (_waitFor is WaitForEndOfFrame) return endOfFrame && (laterFrame || !_yieldedAtEndOfFrame);
            if (endOfFrame) return false;
            if (_waitFor is WaitForSeconds) return laterFrame && Time.time >= _resumeAt;
            if (_waitFor is WaitForSecondsRealtime) return laterFrame && Time.unscaledTime >= _resumeAt;
            var custom = _waitFor as CustomYieldInstruction;
            if (custom != null) return !custom.keepWaiting;
            var other = _waitFor as Coroutine;
            if (other != null) return other.Done;
            var operation = _waitFor as AsyncOperation;
            if (operation != null) return operation.isDone;
            return laterFrame;
        }

        internal void Step()
        {
            while (!Done)
            {
                IEnumerator top = _stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (!moved)
                {
                    _stack.Pop();
                    if (_stack.Count == 0)
                    {
                        Stop();
                        return;
                    }
                    continue;
                }
                object current = top.Current;
                var nested = current as IEnumerator;
                if (nested != null && !(current is CustomYieldInstruction))
                {
                    _stack.Push(nested);
                    continue;
                }
                _waitFor = current;
                _yieldFrame = Time.frameCount;
                _yieldedAtEndOfFrame = EngineLoop.AtEndOfFrame;
                var seconds = current as WaitForSeconds;
                if (seconds != null) _resumeAt = Time.time + seconds.Seconds;
                var realtime = current as WaitForSecondsRealtime;
                if (realtime != null) _resumeAt = Time.unscaledTime + realtime.waitTime;
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// Ready has no case for this type, so a coroutine that yields it resumes on the next frame
    /// after the Updates, as with null. In Unity it resumes after the next FixedUpdate, which this
    /// frame loop never runs.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float _until = -1f;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }

        public override bool keepWaiting
        {
            get
            {
                if (_until < 0f) _until = Time.unscaledTime + waitTime;
                return Time.unscaledTime < _until;
            }
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> _predicate;

        public WaitUntil(Func<bool> predicate)
        {
            _predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !_predicate(); }
        }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> _predicate;

        public WaitWhile(Func<bool> predicate)
        {
            _predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return _predicate(); }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        bool _isDone;

        public bool isDone
        {
            get { return _isDone; }
            protected internal set
            {
                if (_isDone || !value) return;
                _isDone = true;
                if (completed != null) completed(this);
            }
        }

        /// <summary>
        /// Only 0 or 1 here, and allowSceneActivation and priority change nothing in this class.
        /// Unity reports values in between, and while allowSceneActivation is false it holds a
        /// scene load at 0.9.
        /// </summary>
        public float progress
        {
            get { return _isDone ? 1f : 0f; }
        }

        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed;
    }
}
