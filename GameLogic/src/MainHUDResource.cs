/*
 * Shows one resource count from game state in a text field. It either counts to the new value with
 * a tween while the Upscale animator flag is on, or sets the rounded value at once.
 */
using DG.Tweening;
using selrizo;
using Selravex.UI;
using UnityEngine;

public class MainHUDResource : MonoBehaviour {
	[SerializeField]
	private ResourceType _resource;

	[SerializeField]
	private SelravexUIText _text;

	[SerializeField]
	private Animator _animator;

	[SerializeField]
	private float _duration = 1.5f;

	[SerializeField]
	private Ease _easeType = Ease.Linear;

	private float _currentValue;

	private Tweener _tweenProgress;

	private const string UPSCALE_ANIM_KEY = "Upscale";

	public void UpdateValue(bool instantly = false) {
		// Tweens only when the object is active in the hierarchy, the update is not forced
		// instant, and the shown value differs from the state count by more than epsilon.
		if (gameObject.activeInHierarchy && !instantly) {
			if (!MathExtensions.IsEqualByEpsilon(_currentValue, Game.State.GetResourceCount(_resource))) {
				// A running tween is killed without completing, so the new tween starts from the
				// partly counted value.
				if (_tweenProgress != null) {
					_tweenProgress.Kill();
				}
				_animator.SetBoolSafe("Upscale", true);
				// The setter writes every tweened value to the text. The completion callback
				// clears the flag and the tween reference.
				_tweenProgress = DOTween.To(() => _currentValue, delegate (float x) {
					_currentValue = x;
					_text.text = _currentValue.ToStringNumber();
				}, Game.State.GetResourceCount(_resource), _duration).SetEase(_easeType);
				_tweenProgress.onComplete = delegate {
					_animator.SetBoolSafe("Upscale", false);
					_tweenProgress = null;
				};
			}
		}
		else {
			// The instant path completes any running tween first, so its callback resets the
			// upscale flag and its last write is replaced by the rounded count.
			if (_tweenProgress != null && _tweenProgress.IsPlaying()) {
				_tweenProgress.Kill(true);
			}
			_currentValue = Mathf.Round(Game.State.GetResourceCount(_resource));
			_text.text = _currentValue.ToStringNumber();
		}
	}
}
