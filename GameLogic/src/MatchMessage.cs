/*
 * Shows and hides a match message by toggling an Animator bool, and passes the end of its fade
 * animation on to subscribers.
 */
using System;
using UnityEngine;

public class MatchMessage : MonoBehaviour {

    private Animator _animator;
    private const string AnimationTriggerName = "on";

    /// <summary>
    /// The empty default handler lets OnFadeAnimationEnd raise the event without a null check.
    /// </summary>
    public event Action<MatchMessage> OnFadeAnimationEndEvent = message => {
    };

    private void Awake() {
        _animator = GetComponent<Animator>();
    }

    public virtual void Show(int messageId) {
        _animator.SetBool(AnimationTriggerName, true);
    }

    public void Hide() {
        _animator.SetBool(AnimationTriggerName, false);
    }

    public void OnFadeAnimationEnd() {
        OnFadeAnimationEndEvent(this);
    }

}
