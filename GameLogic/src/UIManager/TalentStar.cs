/*
 * One talent star with several visual states, where each state GameObject has an animator at the
 * same index. SetState shows one state and freezes the animators on idle. Animate plays the
 * new-star animation on the chosen state's animator.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UIManager
{
    public class TalentStar : MonoBehaviour
    {
        private const string ANIMATION_STATE_NAME = "NewStar";
        private const string ANIMATION_IDLE_STATE_NAME = "Idle";

        [SerializeField] private Animator _currentAnimator;

        [SerializeField] private List<GameObject> _gameObjectStates = new List<GameObject>();
        [SerializeField] private List<Animator> _animators = new List<Animator>();

        public void SetState(int idx)
        {
            for (int i = 0; i < _gameObjectStates.Count; i++)
            {
                _gameObjectStates[i].SetActive(i == idx);
                // Checked after SetActive, so only animators that are active after the switch are
                // reset.
                if (_animators[i] != null && _animators[i].isActiveAndEnabled)
                {
                    _animators[i].Play(ANIMATION_IDLE_STATE_NAME);
                    // Update(0) applies the Idle pose at once, before the animator is disabled,
                    // leaving the star still.
                    _animators[i].Update(0);
                    _animators[i].enabled = false;
                }
            }

            // idx must be a valid index into _animators, and that list must be at least as long as
            // _gameObjectStates.
            _currentAnimator = _animators[idx];
        }

        public void Animate()
        {
            // Does nothing if SetState chose a null animator or its object is inactive.
            if (_currentAnimator != null && _currentAnimator.gameObject.activeInHierarchy)
            {
                _currentAnimator.enabled = true;
                _currentAnimator.Play(ANIMATION_STATE_NAME);
            }
        }
    }
}
