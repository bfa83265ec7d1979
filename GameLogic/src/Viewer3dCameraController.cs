/*
 * Lets the viewer zoom the match camera by moving it along its view direction. Mouse scroll works
 * on any platform, and a two-finger pinch works while dragging on Android and iOS; both change the
 * CameraManager's ForwardCoff within _minZoom to _maxZoom. The zoom resets to _defZoomCoff at
 * start and whenever an END_TIME event arrives through ViewerController. That listener is removed
 * on destroy.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using Viewer;
using Viewer.GameEvents;

public class Viewer3dCameraController : MonoBehaviour, IDragHandler, IBeginDragHandler, IScrollHandler, IEndDragHandler
{
	[SerializeField] private float _zoomSpeedMobile;
	[SerializeField] private float _zoomSpeedPC;
	[SerializeField] private float _maxZoom = 3.0f;
	[SerializeField] private float _minZoom = -3.0f;
	[SerializeField] private float _defZoomCoff;
	[SerializeField] private SelravexUIText _debugLbl;

	public CameraManager _camera;

	private Vector2? [] _oldInputPositions = new Vector2?[2];
	private Vector2 _oldTouchVector;
	private float _oldTouchDistance;
	private float _forwardCoff = 0;

	public void OnBeginDrag (PointerEventData eventData)
	{
		// Only the first slot is seeded. Clearing the second makes the next two-finger drag start
		// a fresh pinch baseline.
		_oldInputPositions[0] = Input.mousePosition;
		_oldInputPositions[1] = null;
	}

	public void OnDrag (PointerEventData eventData)
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			MobileInput();
		}
	}

	public void OnEndDrag (PointerEventData eventData)
	{
	}

	public void OnScroll (PointerEventData eventData)
	{
		Zoom(_zoomSpeedPC * eventData.scrollDelta.y);
	}

	private void Awake ()
	{
		Input.multiTouchEnabled = true;
	}

	private void OnDestroy ()
	{
		Input.multiTouchEnabled = false;
		ViewerController.RemoveListener(Library11x11.GameEventType.END_TIME, OnTimeEnd);
	}

	private void Start ()
	{
		_forwardCoff = _defZoomCoff;
		_camera.ForwardCoff = _defZoomCoff;
		ViewerController.AddListener(Library11x11.GameEventType.END_TIME, OnTimeEnd);
	}

	private void OnTimeEnd (Library11x11.AbstractGameEvent ev)
	{
		_forwardCoff = _defZoomCoff;
		_camera.ForwardCoff = _forwardCoff;
	}

	private void MobileInput ()
	{
		if (Input.touchCount == 0)
		{
			_oldInputPositions[0] = null;
			_oldInputPositions[1] = null;
		}
		else if (Input.touchCount > 1)
		{
			// The first update with two touches only records the baseline distance, so the zoom
			// does not jump by the whole finger spread.
			if (_oldInputPositions[1] == null)
			{
				_oldInputPositions[0] = Input.GetTouch(0).position;
				_oldInputPositions[1] = Input.GetTouch(1).position;
				_oldTouchVector = _oldInputPositions[0].Value - _oldInputPositions[1].Value;
				_oldTouchDistance = _oldTouchVector.magnitude;
			}
			else
			{
				Vector2[] input = { Input.GetTouch(0).position, Input.GetTouch(1).position };
				Vector2 touchVector = input[0] - input[1];
				float touchDistance = touchVector.magnitude;
				// Delta is positive when the fingers move together, and zoom uses the negated
				// value, so spreading the fingers raises ForwardCoff. E.g. a distance going from
				// 200 to 260 gives delta -60, so the zoom changes by +60 times _zoomSpeedMobile.
				float delta = _oldTouchDistance - touchDistance;

				Zoom(-delta * _zoomSpeedMobile);

				_oldInputPositions[0] = input[0];
				_oldInputPositions[1] = input[1];
				_oldTouchVector = touchVector;
				_oldTouchDistance = touchDistance;
			}
		}
	}

	private void Zoom (float delta)
	{
		// Clamped to the serialized limits, which default to -3 and 3; the label shows the
		// resulting value.
		_forwardCoff = Mathf.Clamp(_forwardCoff + delta, _minZoom, _maxZoom);
		_camera.ForwardCoff = _forwardCoff;
		_debugLbl.text = "Current: " + _forwardCoff;
	}
}
