/*
 * Lets the player pan a camera sideways across a shelf of cups by dragging, with inertia after
 * release, and turns taps on 3D objects into positioned hints. The drag handlers and Update move
 * the camera's x, and CheckPosition clamps it between MinPosition and MaxPosition, each narrowed
 * by its offset. Other code sets those limits and the lock flags. MoveToPosition tweens the camera
 * to a target x and then runs a callback.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HallofFameCameraShifter : MonoBehaviour, IPointerClickHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
{
	[SerializeField] private Transform _cameraTransform;
	[SerializeField] private Camera _camera3dWorld;
	[SerializeField] private Camera _cameraUI;
	[SerializeField] private RectTransform _hintTarget;
	[SerializeField] private Canvas _canvas;

	[SerializeField] private float _moveXdiv = 3.6f;
	[SerializeField] private float _cameraInertiaDemping = 0.85f;
	[SerializeField] private float _scrollToNewCupTime = 1f;

	public float MaxPosOffset = 0.75f;                           // Offsets to camera's movement
	public float MinPosOffset = 0.75f;

	private Vector3 _prevVector = Vector3.zero;
	private Vector3 _cameraInertia = Vector3.zero;               // Sets camera inertia

	private bool _isDragging;

	public bool HintLock;
	public Tooltips.TextHintCreator HintCreator;

	public Vector3 MaxPosition;
	public Vector3 MinPosition;                                  // X coordinates of detailed cups at the furthest sides

	private bool _scrollLock;
	public bool ScrollLock
	{
		// Scrolling also locks when the range does not span zero. For example, MaxPosition.x = 0.5
		// with offset 0.75 gives -0.25 <= 0, so the cups fit without panning.
		get { return MaxPosition.x - MaxPosOffset <= 0 || MinPosition.x + MinPosOffset >= 0 || _scrollLock; }
		set { _scrollLock = value; }
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		if (ScrollLock)
		{
			return;
		}
		_isDragging = true;
		_cameraInertia = Vector3.zero;
		// The start point is in the UI camera's viewport units (0..1), so drag distance does not
		// depend on screen resolution.
		_prevVector = _cameraUI.ScreenToViewportPoint(eventData.position);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		_isDragging = false;
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (ScrollLock)
		{
			return;
		}
		var v = _cameraUI.ScreenToViewportPoint(eventData.position);
		var dr = v - _prevVector;
		var cameraPos = _cameraTransform.position;
		// A full-width drag (dr.x = 1) moves the camera _moveXdiv world units (3.6 by default), in
		// the same direction as the pointer.
		cameraPos.x += dr.x * _moveXdiv;
		// The last delta is kept so that Update can keep the camera gliding after release.
		_cameraInertia = dr;
		_cameraTransform.position = cameraPos;
		_prevVector = v;
		CheckPosition();
	}

	private void Update()
	{
		if (ScrollLock)
		{
			return;
		}
		// Inertia decays geometrically. With damping 0.85, a delta of 0.01 drops below the 0.0003
		// threshold after about 22 frames.
		if (!_isDragging && Mathf.Abs(_cameraInertia.x) > 0.0003f)
		{
			var pos = _cameraTransform.position;
			pos.x += _cameraInertia.x * _moveXdiv;
			_cameraTransform.position = pos;
			_cameraInertia.x *= _cameraInertiaDemping;
			// Reaching a limit cancels the glide at once, so the camera stops at the clamp.
			if (CheckPosition())
			{
				_cameraInertia = Vector3.zero;
			}
		}
	}

	public bool CheckPosition()
	{
		// Compares X coordinates of camera and detailed cups at its furthest sides (with offsets),
		// if limit is exceeded - clamps camera to the limit.

		if (_cameraTransform.position.x < MinPosition.x + MinPosOffset)
		{
			var posClamp = _cameraTransform.position;
			posClamp.x = MinPosition.x + MinPosOffset;
			_cameraTransform.position = posClamp;
			return true;
		}
		if (_cameraTransform.position.x > MaxPosition.x - MaxPosOffset)
		{
			var posClamp = _cameraTransform.position;
			posClamp.x = MaxPosition.x - MaxPosOffset;
			_cameraTransform.position = posClamp;
			return true;
		}
		return false;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		var res = new List<RaycastResult>();
		EventSystem.current.RaycastAll(eventData, res);
		// Forwards the click to the first hit object other than this one, so elements under this
		// handler still get clicks.
		foreach (var raycastResult in res)
		{
			if (gameObject != raycastResult.gameObject)
			{
				ExecuteEvents.Execute<IPointerClickHandler>(raycastResult.gameObject, eventData, ExecuteEvents.pointerClickHandler);
				break;
			}
		}
		RaycastHit[] raycastHit = new RaycastHit[1];
		if (!HintLock)
		{
			// Only a tap that did not turn into a drag opens a hint.
			if (!eventData.dragging)
			{
				if ((Physics.RaycastNonAlloc(_camera3dWorld.ScreenPointToRay(eventData.position), raycastHit, 10000f)) > 0)
				{
					HintCreator.HintEnabled = true;
					// Maps the hit object's viewport position linearly onto the canvas rect. For
					// example, vp.x = 0.5 puts the hint target at the rect's horizontal centre.
					Vector3 vp = _camera3dWorld.WorldToViewportPoint(raycastHit[0].transform.position);
					var rect = (_canvas.transform as RectTransform).rect;
					Vector2 proportionalPosition = new Vector2(Mathf.Lerp(rect.min.x, rect.max.x, vp.x), Mathf.Lerp(rect.min.y, rect.max.y, vp.y));
					_hintTarget.localPosition = proportionalPosition;
					ExecuteEvents.Execute<IPointerClickHandler>(raycastHit[0].transform.gameObject, eventData, ExecuteEvents.pointerClickHandler);
					HintCreator.OnPointerClick(eventData);
					return;
				}
			}
		}
		// A tap that hits nothing, ends a drag, or comes while hints are locked hides the hint.
		HintCreator.HintEnabled = false;
	}

	/// <summary>
	/// Moves camera to position with DOTween, clamped to MaxPosition and MinPosition.
	/// </summary>
	/// <param name="xPos">desied position of camera X component</param>
	/// <param name="callback">some actions after movement is complette</param>
	public void MoveToPosition(float xPos, TweenCallback callback)
	{
		float posClampedToMaxMin = 0;
		// Each limit applies only when it lies on its own side of zero; otherwise xPos is used
		// unchanged.
		if (xPos > MaxPosition.x - MaxPosOffset && MaxPosition.x - MaxPosOffset > 0)
		{
			posClampedToMaxMin =  MaxPosition.x - MaxPosOffset;
		}
		else if (xPos < MinPosition.x + MinPosOffset && MinPosition.x + MinPosOffset < 0)
		{
			posClampedToMaxMin = MinPosition.x + MinPosOffset;
		}
		else
		{
			posClampedToMaxMin = xPos;
		}
		// A target of exactly 0 gets a zero duration, so the camera jumps there instead of easing.
		_cameraTransform.DOLocalMoveX(posClampedToMaxMin, posClampedToMaxMin == 0 ? 0 : _scrollToNewCupTime).SetEase(Ease.InOutCubic).OnComplete(callback);
	}
}
