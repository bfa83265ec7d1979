/*
 * Holds one named tutorial chain as an ordered list of steps and tracks which step is current.
 * Completion flags live only at runtime. CurrentStateInfo picks the first incomplete step on first
 * use and caches it. CompleteCurrentAndGiveNextState marks that cached step as done, moves to the
 * next incomplete one, and returns null once every step is complete.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Tutorial
{
    [Serializable]
    public class TutorChain
    {
        public string Name = string.Empty;
        [NonSerialized]
        public bool Complete;

        public string OnChainRestorMethod = string.Empty;
        [SerializeField]
        List<TutorStateInfo> _states = new List<TutorStateInfo>();
        TutorStateInfo _currentStateInfo;


        public TutorStateInfo CurrentStateInfo
        {
            get
            {
                if (_currentStateInfo == null)
                {
                    _currentStateInfo = FirstIncompleteState();
                }

                return _currentStateInfo;
            }
        }


        public TutorStateInfo CompleteCurrentAndGiveNextState()
        {
            // If CurrentStateInfo was never read, nothing is marked and the first incomplete step
            // is returned.
            if (_currentStateInfo != null)
            {
                _currentStateInfo.Complete = true;
            }

            var state = FirstIncompleteState();
            _currentStateInfo = state;
            return _currentStateInfo;
        }


        TutorStateInfo FirstIncompleteState()
        {
            foreach (var tutorState in _states)
            {
                if (!tutorState.Complete)
                {
                    return tutorState;
                }
            }

            return null;
        }
    }
}
