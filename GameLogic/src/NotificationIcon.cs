/*
 * Badge that shows a red or green count, or a short string, and hides itself when there is nothing
 * to show. It refreshes through UpdateValues whenever one of its in-game or server events fires,
 * reading red, green and text from the delegate set with SetUpdateNotificationAction. While the
 * badge is visible, a changed value is not written at once: it is stored, a change animation is
 * triggered, and TextChangeAnimationEnd applies it. _firstRun lets the very first value appear
 * without animation. SetValue prefers the string, then red, then green, and with none of them
 * plays the close animation.
 */
using System;
using GameLogic;
using Selravex.UI;
using UnityEngine;

public class NotificationIcon : MonoBehaviour
{
	public bool ManualUpdate;

	public delegate void UpdateNotificationDelegate (out int red, out int green, out string str);

	[SerializeField]
	SelravexUIText _valueLabel;

	[SerializeField]
	SelravexUIImage _bg;

	[SerializeField]
	SelravexUIImage _rim;

	[SerializeField]
	Animator _animator;

	[Header("Widths")]
	[SerializeField]
	int _normalWidth;

	[SerializeField]
	int _bigWidth;

	[Header("Colors")]
	[SerializeField]
	Color32 _redColor;

	[SerializeField]
	Color32 _greenColor;

	[SerializeField]
	Color32 _redTextColor;

	[SerializeField]
	Color32 _greenTextColor;

	const string OPEN_KEY       = "Open";
	const string CHANGE_START_KEY = "ChangeUpStart";
	const string CLOSE_KEY      = "Close";

	bool _firstRun = true;

	[SerializeField]
	InGameEvent[] _events;

	[SerializeField]
	ServerEvent[] _serverEvents;

	public GameObject Parent;

	UpdateNotificationDelegate _updateNotificationAction;

	RectTransform _rect;
	RectTransform Rect
	{
		get
		{
			if (_rect == null)
			{
				_rect = GetComponent<RectTransform>();
			}
			return _rect;
		}
	}

	/// <summary>
	/// Last count written by SetIntValue, used to detect when the count crosses the two- to
	/// three-digit boundary.
	/// </summary>
	int _value;
	bool _isClosingAnimation;

	bool _isRed = false;
	bool _isBig = false;
	bool _changeAnimationInProgress = false;

	void Awake()
	{
		EventManager.AddEventListener(_events, UpdateValues);
		EventManager.AddEventListener(InGameEvent.UpdateNotificationIcon, UpdateValues);
		Game.ServerEventSystem.Add(_serverEvents, UpdateValues, ServerConnection.ServerEventPriority.Default);
	}

	/// <summary>
	/// On first run the badge starts hidden, and UpdateValues decides whether to show it.
	/// </summary>
	void Start()
	{
		if (_firstRun)
		{
			gameObject.SetActive(false);
		}
		UpdateValues();
	}

	void OnEnable()
	{
		_changeAnimationInProgress = false;
	}

	/// <summary>
	/// Old listeners are removed before the array is replaced; otherwise the handler would stay
	/// attached to the previous events.
	/// </summary>
	public void SetEvents(params InGameEvent[] events)
	{
		EventManager.RemoveEventListener(_events, UpdateValues);
		_events = events;
		EventManager.AddEventListener(_events, UpdateValues);
	}

	public void SetServerEvents(params ServerEvent[] events)
	{
		Game.ServerEventSystem.Remove(_serverEvents, UpdateValues);
		_serverEvents = events;
		Game.ServerEventSystem.Add(_serverEvents, UpdateValues, ServerConnection.ServerEventPriority.Default);
	}

	public void SetUpdateNotificationAction(UpdateNotificationDelegate del)
	{
		_updateNotificationAction = del;
	}

	public void SetBgColor(bool isRed)
	{
		Color color = isRed ? _redColor : _greenColor;
		_rim.color = color;
		_bg.color = color;
		_valueLabel.color = isRed ? _redTextColor : _greenTextColor;
	}

	public void SetIntValue(int newValue)
	{
		if (newValue > 0)
		{
			if (!newValue.ToString().Equals(_valueLabel.text))
			{
				// Width changes only when the count crosses 100 in either direction, e.g. 99 to
				// 100 switches to _bigWidth and 100 to 42 switches back to _normalWidth.
				if ((newValue > 99 && _value < 100) || (newValue < 100 && _value > 99))
				{
					float newWidth = newValue > 99? _bigWidth : _normalWidth;
					Rect.sizeDelta = new Vector2(newWidth, Rect.sizeDelta.y);
				}

				_value = newValue;
				_valueLabel.text = newValue.ToString();
			}
		}
		else
		{
			Debug.LogWarning("WARNING: Notification icon SetValue: value is less than zero!");
		}
	}

	public void SetTextValue(string textValue)
	{
		// Any string longer than one character uses the wide size.
		float newWidth = textValue.Length > 1 ? _bigWidth : _normalWidth;
		Rect.sizeDelta = new Vector2(newWidth, Rect.sizeDelta.y);
		_valueLabel.text = textValue;
	}

	public void UpdateValues(object arg = null)
	{
		// Until the tutorial is complete, the badge stays hidden regardless of its values.
		if (!Game.TutorController.IsTutorialComplete)
		{
			gameObject.SetActive(false);
			return;
		}

		// With ManualUpdate set, events do nothing and the owner must call SetValue itself.
		// Without a delegate, the badge is hidden.
		if (!ManualUpdate)
		{
			if (_updateNotificationAction != null)
			{
				int red;
				int green;
				string str;
				_updateNotificationAction(out red, out green, out str);

				SetValue(red, green, str);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
	}

	public void SetValue(int red = 0, int green = 0, string str = "")
	{
		if (!str.IsNullOrEmpty())
		{
			gameObject.SetActive(true);
			SetAnimatedStringValue(str);
			SetBgColor(red > 0);
		}
		else if (red > 0)
		{
			if (gameObject.activeSelf)
			{
				SetAnimatedIntValue(red);
			}
			else
			{
				gameObject.SetActive(true);
				SetIntValue(red);
			}
			SetBgColor(true);
		}
		else if (green > 0)
		{
			if (gameObject.activeSelf)
			{
				SetAnimatedIntValue(green);
			}
			else
			{
				gameObject.SetActive(true);
				SetIntValue(green);
			}
			SetBgColor(false);
		}
		else if (gameObject.activeInHierarchy)
		{
			_isClosingAnimation = true;
			_animator.SetTrigger(CLOSE_KEY);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Pending values held while a change animation runs; TextChangeAnimationEnd applies and clears
	/// them.
	/// </summary>
	string tmpString;
	int? tmpValue;
	void SetAnimatedStringValue(string value)
	{
		tmpString = value;
		if (_animator.isActiveAndEnabled
		    && gameObject.activeSelf
		    && !value.Equals(_valueLabel.text)
		    && !_firstRun && !_changeAnimationInProgress)
		{
			_changeAnimationInProgress = true;
			// While the Close state is playing, TextChange is started directly instead of through
			// the trigger.
			if (_animator.GetCurrentAnimatorStateInfo(0).IsName("Close"))
			{
				_animator.Play("TextChange");
			}
			else
			{
				_animator.ResetTrigger(CLOSE_KEY);
				_animator.SetTrigger(CHANGE_START_KEY);
			}
		}
		else if (!_changeAnimationInProgress)
		{
			_firstRun = false;
			SetTextValue(value);
		}
	}

	void SetAnimatedIntValue(int value)
	{
		tmpValue = value;
		if (_animator.enabled
		    && gameObject.activeInHierarchy
		    && !value.ToString().Equals(_valueLabel.text)
		    && !_firstRun
		    && !_changeAnimationInProgress)
		{
			_changeAnimationInProgress = true;
			if (_isClosingAnimation)
			{
				_animator.Play("TextChange");
				_isClosingAnimation = false;
			}
			else
			{
				_animator.ResetTrigger(CLOSE_KEY);
				_animator.SetTrigger(CHANGE_START_KEY);
			}
		}
		else if (!_changeAnimationInProgress)
		{
			// If the same value arrives during closing, the closing state is cancelled and
			// TextChange is played for the unchanged value.
			if (value.ToString().Equals(_valueLabel.text) && _isClosingAnimation)
			{
				_animator.Play("TextChange");
				_isClosingAnimation = false;
			}
			else
			{
				_firstRun = false;
				SetIntValue(value);
			}
		}
	}

	public void TextChangeAnimationEnd()
	{
		if (tmpValue != null)
		{
			SetIntValue(tmpValue.Value);
			tmpValue = null;
		}
		if (!string.IsNullOrEmpty(tmpString))
		{
			SetTextValue(tmpString);
			tmpString = null;
		}
		_changeAnimationInProgress = false;
	}

	public void ClearListeners(bool destroy = false)
	{
		EventManager.RemoveEventListener(_events, UpdateValues);
		EventManager.RemoveEventListener(InGameEvent.UpdateNotificationIcon, UpdateValues);
		Game.ServerEventSystem.Remove(_serverEvents, UpdateValues);
		// With destroy false the event arrays are also emptied, so a later SetEvents or
		// SetServerEvents starts from nothing.
		if (!destroy)
		{
			_events = new InGameEvent[0];
			_serverEvents = new ServerEvent[0];
		}
	}

	public void OnCloseAnimationEnd()
	{
		_animator.ResetTrigger(CLOSE_KEY);
		_isClosingAnimation = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Returns to the initial state: the next value is shown without animation and any pending
	/// value is dropped.
	/// </summary>
	public void ResetValue()
	{
		_firstRun = true;
		_isClosingAnimation = false;
		_changeAnimationInProgress = false;

		_valueLabel.text = string.Empty;
		tmpValue = null;
		tmpString = null;

		gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		ClearListeners(true);
	}
}
