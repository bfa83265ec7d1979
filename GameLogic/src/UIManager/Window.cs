using System;
using System.Collections;
using UnityEngine;

namespace UIManager
{
	/// <summary>
	/// A screen or popup opened through WindowsManager. Open shows it; EndOpening starts the open
	/// animation. Close starts the close animation and OnCloseAnimationEnd hides the window and raises
	/// OnClose. A window whose animator has no controller, or is inactive, skips both animations:
	/// the close then ends at once and the open ends on the next frame.
	/// </summary>
	public class Window : MonoBehaviour
	{
		private const string OPEN_TRIGGER = "Open";
		private const string CLOSE_TRIGGER = "Close";
		private const float SPEED_UP_FACTOR = 3f;

		[SerializeField] protected Animator _animator;

		/// <summary>
		/// Set by WindowsManager to the prefab this instance came from.
		/// </summary>
		[NonSerialized] public PrefabNames prefabName;

		public bool FullScreen;
		public bool IgnoreStack;
		public bool DestroyOnClose;
		public bool closeOtherWindowsOnOpen;
		public bool fullBottomMenu = true;
		public WindowsManager.HideElements hideElements;

		/// <summary>
		/// While false, the back action does nothing.
		/// </summary>
		[NonSerialized] public bool BackIsActive = true;

		protected bool _isActive;
		protected bool _onCloseRemoveFromStackValue;

		private Coroutine _animationWait;
		private IConfig _config;

		/// <summary>
		/// Raised once the window is hidden; the second argument tells whether it leaves the stack.
		/// The subscribers are dropped after each close, so each open subscribes anew.
		/// </summary>
		public event Action<Window, bool> OnClose;
		public event Action<Window> OnBeginClosing;
		public event Action OnBack;

		public bool IsActive
		{
			get { return _isActive; }
		}

		public RectTransform RectTransform
		{
			get { return (RectTransform)transform; }
		}

		public virtual void Open()
		{
			Show();
		}

		public virtual void Open(params object[] args)
		{
			Show();
		}

		public virtual void ReOpen(object[] args)
		{
			Show();
		}

		/// <summary>
		/// The last step of an open, after Open or ReOpen and Configure: plays the open animation.
		/// </summary>
		public virtual void EndOpening(bool reopen)
		{
			if (HasAnimation())
			{
				_animator.SetTrigger(OPEN_TRIGGER);
			}
		}

		public virtual void Close(bool removeFromStack = true)
		{
			if (!_isActive) return;

			_onCloseRemoveFromStackValue = removeFromStack;
			BeginClosing();
		}

		/// <summary>
		/// Back is ignored while the window is closed.
		/// </summary>
		public virtual void Back()
		{
			if (!_isActive) return;

			OnBackReaction();
		}

		public virtual void Configure(IConfig config)
		{
			_config = config;
		}

		public virtual IConfig GetConfig()
		{
			return _config;
		}

		/// <summary>
		/// Arguments to keep in the stack in place of the ones the window was opened with; null
		/// keeps those.
		/// </summary>
		public virtual object[] GetOpenParams()
		{
			return null;
		}

		/// <summary>
		/// The stack entry of this window is gone, and with it the configuration it kept.
		/// </summary>
		public virtual void OnWindowStackClear()
		{
			_config = null;
		}

		protected virtual void OnBackReaction()
		{
			if (BackIsActive)
			{
				RiseOnBack();
				Close();
			}
		}

		protected void RiseOnBack()
		{
			if (OnBack != null)
			{
				OnBack();
			}
		}

		protected virtual void BeginClosing()
		{
			if (OnBeginClosing != null)
			{
				OnBeginClosing(this);
			}

			if (HasAnimation() && gameObject.activeInHierarchy)
			{
				_animator.SetTrigger(CLOSE_TRIGGER);
				WaitForAnimation(() =>
				{
					OnOpenCloseAnimationEnded();
					OnCloseAnimationEnd();
				});
			}
			else
			{
				OnCloseAnimationEnd();
			}
		}

		protected virtual void OnCloseAnimationEnd()
		{
			StopAnimationWait();
			_isActive = false;
			gameObject.SetActive(false);

			Action<Window, bool> onClose = OnClose;
			OnClose = null;
			if (onClose != null)
			{
				onClose(this, _onCloseRemoveFromStackValue);
			}
		}

		/// <summary>
		/// Called when an open or a close animation has played to its end.
		/// </summary>
		protected virtual void OnOpenCloseAnimationEnded()
		{
		}

		/// <summary>
		/// Plays the window's animation faster until the next open.
		/// </summary>
		protected void SpeedUpAnimation()
		{
			if (_animator != null)
			{
				_animator.speed = SPEED_UP_FACTOR;
			}
		}

		/// <summary>
		/// Called each time an open or reopen has made the window active.
		/// </summary>
		protected virtual void OnActivateWindow()
		{
		}

		private void Show()
		{
			_isActive = true;
			gameObject.SetActive(true);
			if (_animator != null)
			{
				_animator.speed = 1f;
			}
			OnActivateWindow();

			if (gameObject.activeInHierarchy)
			{
				WaitForAnimation(OnOpenCloseAnimationEnded);
			}
			else
			{
				OnOpenCloseAnimationEnded();
			}
		}

		private bool HasAnimation()
		{
			return _animator != null && _animator.isActiveAndEnabled && _animator.runtimeAnimatorController != null;
		}

		private void WaitForAnimation(Action onEnd)
		{
			StopAnimationWait();
			_animationWait = StartCoroutine(AnimationWait(onEnd));
		}

		private void StopAnimationWait()
		{
			if (_animationWait != null)
			{
				StopCoroutine(_animationWait);
				_animationWait = null;
			}
		}

		/// <summary>
		/// Waits a frame, so a trigger set meanwhile is taken, then until the animator has left its
		/// transitions and played its state to the end.
		/// </summary>
		private IEnumerator AnimationWait(Action onEnd)
		{
			yield return null;

			while (HasAnimation() &&
				   (_animator.IsInTransition(0) || _animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f))
			{
				yield return null;
			}

			_animationWait = null;
			onEnd();
		}
	}
}
