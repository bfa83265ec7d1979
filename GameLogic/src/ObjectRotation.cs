/*
 * Lets the user spin a target transform around Y by dragging, with inertia and a delayed return.
 * During a drag, Update turns the target by the pointer's horizontal delta each frame. After
 * release the speed decays until it drops to _minStep or below. Ending a drag starts a coroutine
 * that waits _rotateBackDelaySeconds, can flip the target by 180 degrees, and then tweens it back
 * to the rest rotation. A new drag, either reset method, and enabling or disabling the component
 * all stop any pending return.
 */
using System;
using System.Collections;

using DG.Tweening;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

public class ObjectRotation : MonoBehaviour, IDragHandler, IEndDragHandler, IBeginDragHandler
{
	private const float ANGLE_TO_MIRROR = 90f;

	[FormerlySerializedAs("GameObjectTransform")] [SerializeField] private Transform _transform;
	[FormerlySerializedAs("Fading")] [SerializeField] private float _fading = 0.9f;
	[FormerlySerializedAs("MinStep")] [SerializeField] private float _minStep = 0.2f;
	[FormerlySerializedAs("RotateBackDelaySeconds")] [SerializeField] private float _rotateBackDelaySeconds = 2f;
	[FormerlySerializedAs("RotationFullTimeSeconds")] [SerializeField] private float _rotationFullTimeSeconds = 1f;
	[SerializeField] private bool _canBeMirrored = false;

	public Transform TargetTransform
	{
		get
		{
			return _transform;
		}
		set
		{
			_transform = value;
			// The rest rotation is captured here too, so assigning a new target also changes where
			// the return tween ends.
			_defaultRotation = _transform.rotation.eulerAngles;
		}
	}

	private PointerEventData _drag;
	private bool _inDrag;
	private float _lastY;
	private Vector3 _defaultRotation;
	private float _timeToStartRotationBackSeconds;
	private Tween _rotationTween;
	private Coroutine _rotationDelayCoroutine;
	private bool _isRotate;

	public void SetRotation(Vector3 eulerAngles)
	{
		if (_transform == null)
		{
			return;
		}

		_transform.eulerAngles = eulerAngles;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		StopRotationBack();
	}

	public void OnDrag(PointerEventData eventData)
	{
		_drag = eventData;
		_isRotate = true;
		_inDrag = true;
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		_inDrag = false;

		StartRotationBack();
	}

	public void StartRotationBack()
	{
		StopRotationBack();

		_rotationDelayCoroutine = StartCoroutine(DelayedRotation());
	}

	public void StopRotationBack()
	{
		if (_rotationDelayCoroutine != null)
		{
			StopCoroutine(_rotationDelayCoroutine);
		}

		if (_rotationTween != null)
		{
			_rotationTween.Kill();
		}
	}

	private IEnumerator DelayedRotation()
	{
		_timeToStartRotationBackSeconds = _rotateBackDelaySeconds;
		while (_timeToStartRotationBackSeconds > 0f)
		{
			_timeToStartRotationBackSeconds -= Time.deltaTime;
			yield return null;
		}

		if (_canBeMirrored)
		{
			// if y rotation is between 90 and 270, turn it by 180
			float angleY = _transform.eulerAngles.y - _defaultRotation.y;
			float absAngleY = Mathf.Abs(angleY);
			// For example, with rest 0 and current 200 the angle is 200, which is inside 90..270,
			// so the target is turned to 380 (20 degrees) and the tween takes a short arc back.
			if (absAngleY > ANGLE_TO_MIRROR && absAngleY < (360 - ANGLE_TO_MIRROR))
			{
				_transform.eulerAngles += new Vector3(0f, Mathf.Sign(angleY) * 180f, 0f);
			}
		}

		// OnKill and OnComplete both clear the field, so StopRotationBack only ever kills a live
		// tween.
		_rotationTween = _transform
			.DORotate(_defaultRotation,
				_rotationFullTimeSeconds)
			.OnKill(() => _rotationTween = null)
			.OnComplete(() => _rotationTween = null);
	}

	public void ResetToZeroRotation()
	{
		StopRotationBack();

		SetRotation(Vector3.zero);
	}

	public void ResetRotation()
	{
		StopRotationBack();

		SetRotation(_defaultRotation);
	}

	private void Awake()
	{
		if (_transform == null)
		{
			return;
		}

		_defaultRotation = _transform.rotation.eulerAngles;
	}

	private void Update()
	{
		if (_transform == null)
		{
			return;
		}

		if (!_isRotate)
		{
			return;
		}

		if (_inDrag)
		{
			// Negating the horizontal delta means that dragging left gives a positive yaw; the
			// value is applied as degrees per frame.
			_lastY = -_drag.delta.x;
		}
		else
		{
			// Each frame removes _fading * deltaTime of the speed. For example, 10 degrees at 0.9
			// over 1/60 s becomes 9.85.
			_lastY -= _lastY * _fading * Time.deltaTime;
			if (Math.Abs(_lastY) <= _minStep)
			{
				_isRotate = false;
			}
		}

		_transform.eulerAngles += new Vector3(0f, _lastY, 0f);
	}

	private void OnEnable()
	{
		ResetRotation();
	}

	private void OnDisable()
	{
		ResetRotation();
	}
}
