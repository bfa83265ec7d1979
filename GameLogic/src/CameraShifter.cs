/*
 * Drives an orbiting map camera: pointer drags pan or rotate a pivot, scroll and pinch move the
 * camera along its local z axis, and each frame adds coasting inertia, zoom limits and a radial
 * map boundary. Input arrives through EventSystem drag, scroll and click callbacks; OnDrag sends
 * each event to a mouse or touch handler by platform, while Update samples the pivot's motion
 * during a drag and replays it with damping after release. Three transforms share the work:
 * _dragObject holds position and yaw, _shiftObject holds a focus offset and pitch, and
 * _cameraTransform holds zoom. FocusOn and UnFocus run coroutines that animate all three toward a
 * building's framing or back to the start pose, blocking input while they run; while focused,
 * drags orbit instead of panning. Clicks are passed on to world UI or building colliders under the
 * pointer.
 */
using System.Collections;
using System.Collections.Generic;
using Selravex;
using UnityEngine;
using UnityEngine.EventSystems;

public class CameraShifter : MonoBehaviour, IDragHandler, IBeginDragHandler, IScrollHandler, IEndDragHandler, IPointerClickHandler
{
    /// <summary>
    /// Mobile or PC values are chosen per drag event by OnDrag, from the runtime platform; drag
    /// speed converts screen pixels into world units per axis (x to local x, y to local z).
    /// </summary>
    [SerializeField] private Vector2 _dragSpeedMobile;
    [SerializeField] private float _rotationSpeedMobile;
    [SerializeField] private float _zoomSpeedMobile;
    [SerializeField] private Vector2 _dragSpeedPC;
    [SerializeField] private float _rotationSpeedPC;
    [SerializeField] private float _zoomSpeedPC;
    
    /// <summary>
    /// Scales the step that eases the camera back toward ZoomMin or ZoomMax while it sits inside a
    /// soft zone.
    /// </summary>
    [SerializeField] [Header("скорость замедления центрирования камеры у границ")]
    private float _zoomSoftBorderForce;
    /// <summary>
    /// Both values are added directly to the camera's local z, so they act as distances rather than
    /// fractions: x is how far past ZoomMin and y how far past ZoomMax the camera may go before it
    /// is hard-clamped.
    /// </summary>
    [SerializeField] [Header("размер зон замедления центрирования камеры у границ (%)")]
    private Vector2 _zoomSoftBorders;
    

    [Header("References")] [SerializeField]
    private Transform _cameraTransform;
    [SerializeField] private Camera _camera;
    [SerializeField] private Transform _dragObject;
    [SerializeField] private Transform _shiftObject;
    [SerializeField] private LayerMask _worldUILayer;
    [SerializeField] private LayerMask _buildingsLayer;
    /// <summary>
    /// The three damping factors multiply the remaining inertia once per frame, not per second, so
    /// coasting length depends on frame rate.
    /// </summary>
    [SerializeField] [Tooltip("Коэффициент затухания инерции при перетаскивании камеры")] private float _dragDampingCoefficient = 0.9f;
    [SerializeField] [Tooltip("Коэффициент затухания инерции при вращении камеры")] private float _rotateDampingCoefficient = 0.9f;
    [SerializeField] [Tooltip("Коэффициент затухания инерции при зуме камеры")] private float _zoomDampingCoefficient = 0.9f;
    /// <summary>
    /// Zoom inertia each frame is the previous frame's z change divided by this value, so larger
    /// values make zoom coast less.
    /// </summary>
    [SerializeField] [Tooltip("Делитель инерции при зуме камеры")][Min(0.01f)] private float _zoomInertialDivider = 3.5f;
    /// <summary>
    /// Beyond this distance from _radialCentralPoint, drags are slowed and, once input stops,
    /// ClampPositions pulls the pivot back; _softBorder is the extra band past it, and the pivot is
    /// never left farther out than the sum.
    /// </summary>
    [SerializeField] [Tooltip("Радиус возвращения камеры, если её вытянуло за границы карты")] private float _maxRadialZone = 500f;
    [SerializeField] [Tooltip("Центральная точка, от которой расчитывается радиус")] private Vector3 _radialCentralPoint = Vector3.zero;
    [SerializeField] [Tooltip("Зона плавного возвраращения камеры, если она вышла за границы карты")] private float _softBorder = 50f;
    [SerializeField] [Tooltip("Скорость плавного возвращения камеры, если она вышла за границы карты")] private float _softBorderForce = 3.5f;

    /// <summary>
    /// Positive distances; the camera's local z is kept near the negated range, roughly -100 to -50
    /// with an aspect factor of 1.
    /// </summary>
    [SerializeField] [Tooltip("Минимальное и максимальное значение по оси Z при зуме (при относительной ширине экрана 16:9)")] 
    private Vector2 _minMaxZoom = new Vector2(50, 100);
    
    /// <summary>
    /// Baseline of the two-finger pinch: the vector between the touches and its length, replaced
    /// after each pinch step.
    /// </summary>
    private Vector2 _oldTouchVector;
    private float _oldTouchDistance;
    /// <summary>
    /// True while a drag is in progress; Update samples motion for inertia while it is set and
    /// coasts once it clears.
    /// </summary>
    private bool _isInputNow = false;
    private float _lastAngle = 0;
    private float _inertialAngle = 0;
    
    private float _lastZoom = 0;
    private float _inertialZoom = 0;
    /// <summary>
    /// While dragging, the pivot's motion is sampled only after this much time has built up, so the
    /// inertia vector spans a window of time instead of a single frame.
    /// </summary>
    [SerializeField] [Tooltip("Время в секундах, через которое обновляются координаты камеры для инерции")] private float _timeScane = 0.015f;
    private float _currentTimeDelay = 0;

    /// <summary>
    /// Pose where the camera returns after a focus ends. UnFocus fills the _cameraInitial fields
    /// from the _cameraStart fields recorded in InitCamera.
    /// </summary>
    private Vector3 _oldPosition;
    private Vector3 _oldRotation;

    private bool _isFocused = false;
    public BuildingWorldView FocusTarget = null;
    [SerializeField] private float _unFocusSpeed = 2.75f;
    [SerializeField] private float _focusSpeed = 0.7f;
    [SerializeField] private float _focusRotationSpeedPC = 1f;
    [SerializeField] private float _focusRotationSpeedMobile = 1f;
    [SerializeField] private float _maxDistanceDiv = 300f;
    [SerializeField] private AnimationCurve _moveFocusSpeedCurve = new AnimationCurve();
    [SerializeField] private AnimationCurve _rotationFocusSpeedCurve = new AnimationCurve();
    [SerializeField] private AnimationCurve _cameraOffsetFocusSpeedCurve = new AnimationCurve();
    [SerializeField] private AnimationCurve _zoomFocusSpeedCurve = new AnimationCurve();
    
    private Vector3 _cameraInitialPosition;
    private Vector3 _cameraInitialZoom;
    private float _cameraInitialRotation;
    
    private Vector3 _cameraStartPosition;
    private Vector3 _cameraStartZoom;
    private float _cameraStartRotation;
    
    /// <summary>
    /// Non-null only while the return animation runs; IsUnfocusing and ResetCameraPostition check
    /// it.
    /// </summary>
    private Coroutine _unFocusCoroutine = null;
    private PointCamera _pointCamera;

    /// <summary>
    /// Cleared while a focus or return animation runs; IgnoreInput then drops all input, inertia
    /// and clamping.
    /// </summary>
    private bool _canWeDragCamera = true;
    
    /// <summary>
    /// Limits grow with the aspect factor, so at factor 1.35 the default range of 50..100 becomes
    /// 67.5..135.
    /// </summary>
    private float ZoomMax => AspectRatioZoom() * _minMaxZoom.y;
    private float ZoomMin => AspectRatioZoom() * _minMaxZoom.x;
    private bool _useRotationGesture = true;

    /// <summary>
    /// Slot 0 is the last position of the mouse or first touch, slot 1 that of the second touch;
    /// null means no baseline yet, so the next event only records a position and does not move the
    /// camera, which avoids a jump.
    /// </summary>
    private readonly Vector2?[] _oldInputPositions = new Vector2?[2];
    /// <summary>
    /// Holds last minus current pivot position, the opposite of the motion, which is why Update
    /// subtracts it.
    /// </summary>
    private Vector3 _inertialVector = Vector2.zero;
    private Vector3 _lastPosition = Vector3.zero;

    /// <summary>
    /// Sized to one, so building raycasts store only a single hit.
    /// </summary>
    private readonly RaycastHit[] _rayCasts = new RaycastHit[1];

    /// <summary>
    /// Rebases the inertia samples on the current pose so re-enabling does not read movement from
    /// before the component was disabled.
    /// </summary>
    private void OnEnable()
    {
        _lastAngle = _dragObject.transform.eulerAngles.y;
        _lastPosition = _dragObject.transform.position;
        _lastZoom = _cameraTransform.localPosition.z;
    }
    
    private void Awake()
    {
        InitCamera();
    }

    /// <summary>
    /// Multiplies the camera's serialized z by the aspect factor, records the result as the home
    /// pose used by UnFocus and ResetCameraPostition, and publishes this instance as
    /// Game.CameraShifter.
    /// </summary>
    public void InitCamera()
    {
        _cameraTransform.localPosition = new Vector3(_cameraTransform.localPosition.x,
            _cameraTransform.localPosition.y, _cameraTransform.localPosition.z * AspectRatioZoom());

        _cameraStartPosition = _dragObject.position;
        _cameraStartZoom = _cameraTransform.localPosition;
        _cameraStartRotation = _dragObject.transform.eulerAngles.y;
        _pointCamera = _dragObject.GetComponent<PointCamera>();

        Game.CameraShifter = this;
    }

    public void PlayAnimation()
    {
        _pointCamera.PlayAnimation();
    }
    
    /// <summary>
    /// Runs after every drag event and every Update. It first applies the zoom limits, then the
    /// radial limit on the pivot. Zoom: past the soft zone the camera snaps to its edge, inside it
    /// the camera eases toward the limit. Radial: only when no input is active, a pivot past the
    /// outer band snaps onto it and then moves toward the inner radius at a speed of
    /// _softBorderForce times the overshoot. Example: radius 500, force 3.5, pivot at 520, so it
    /// moves 70 units per second at first and slows as it closes in.
    /// </summary>
    protected virtual void ClampPositions()
    {
        if (!_canWeDragCamera || _isFocused)
            return;
        
        if (_cameraTransform.localPosition.z > -ZoomMin)
        {
            if (_cameraTransform.localPosition.z > -ZoomMin + _zoomSoftBorders.x)
            {
                // Clamping rewrites the whole local position, so the camera's local x and y are
                // forced to zero.
                _cameraTransform.localPosition = new Vector3(0, 0, -ZoomMin + _zoomSoftBorders.x);
            }
            else
            {
                _cameraTransform.localPosition = Vector3.MoveTowards(_cameraTransform.localPosition,
                    new Vector3(0, 0, -ZoomMin),
                    Mathf.Abs(_cameraTransform.localPosition.z - ZoomMin) * _zoomSoftBorderForce * Time.deltaTime);
            }
        }
        else if (_cameraTransform.localPosition.z < -ZoomMax)
        {
            if (_cameraTransform.localPosition.z < -ZoomMax - _zoomSoftBorders.y)
            {
                _cameraTransform.localPosition = new Vector3(0, 0, -ZoomMax - _zoomSoftBorders.y);
            }
            else
            {
                _cameraTransform.localPosition = Vector3.MoveTowards(_cameraTransform.localPosition,
                    new Vector3(0, 0, -ZoomMax),
                    Mathf.Abs(_cameraTransform.localPosition.z - ZoomMax) * _zoomSoftBorderForce * Time.deltaTime);
            }
        }

        float dist = Vector3.Distance(_radialCentralPoint, _dragObject.position);
        if (dist > _maxRadialZone && !_isInputNow)
        {
            if (dist > _maxRadialZone + _softBorder)
            {
                _dragObject.position =
                    _radialCentralPoint + ((_dragObject.position - _radialCentralPoint).normalized) * (_maxRadialZone + _softBorder);
            }
                
            float distFromBorder = Mathf.Abs(dist - _maxRadialZone);

            _dragObject.position = Vector3.MoveTowards(_dragObject.position,
                _radialCentralPoint + ((_dragObject.position - _radialCentralPoint).normalized) * _maxRadialZone,
                _softBorderForce * distFromBorder * Time.deltaTime);
        }
    }

    /// <summary>
    /// Positive scroll zooms in and negative zooms out; each is scaled by a factor that falls to
    /// zero across the matching soft zone. Zoom in with ZoomMin 50 and soft zone 10: at |z| 80 the
    /// factor is 80/40 - 1, clamped to 1, and at |z| 40 it is 0. Zoom out with ZoomMax 100 and soft
    /// zone 10: at z -105 the factor is |5/10 - 1| = 0.5, and at -110 it is 0.
    /// </summary>
    public void OnScroll(PointerEventData eventData)
    {
        if (IgnoreInput())
            return;

        if (eventData.scrollDelta.y > 0)
        {
            float coeff = 1;
            
            if (_zoomSoftBorders.x > 0)
                coeff = Mathf.Clamp01(Mathf.Abs(_cameraTransform.localPosition.z) / (ZoomMin - _zoomSoftBorders.x) - 1);
            
            Zoom(_zoomSpeedPC * eventData.scrollDelta.y * coeff);
            _inertialZoom -= _zoomSpeedPC * eventData.scrollDelta.y * coeff;
        }
        else
        {
            float coeff = 1;

            if (_zoomSoftBorders.y > 0)
                coeff = Mathf.Clamp01(Mathf.Abs(-(ZoomMax + _cameraTransform.localPosition.z) / _zoomSoftBorders.y - 1));
            
            Zoom(_zoomSpeedPC * eventData.scrollDelta.y * coeff);
            _inertialZoom -= _zoomSpeedPC * eventData.scrollDelta.y * coeff;
        }
    }

    /// <summary>
    /// Positive delta raises z toward zero, moving the camera closer to the pivot. Ignored while
    /// focused, so focus framing keeps its zoom.
    /// </summary>
    public void Zoom(float delta)
    {
        if(_isFocused)
            return;
        
        _cameraTransform.localPosition += new Vector3(0, 0, delta);
    }

    /// <summary>
    /// Runs once per drag event, not per frame. A left-button press only records a baseline.
    /// Holding left pans, or rotates yaw when focused. Holding right rotates yaw when rotation
    /// gestures are on. Otherwise the baseline and input flag are cleared. Rotation is horizontal
    /// mouse movement times the speed: moving 10 px right at speed 1 adds 10 degrees.
    /// </summary>
    private void StandaloneInput()
    {
        if (IgnoreInput())
            return;
       
        if (Input.GetMouseButtonDown(0))
        {
            _oldInputPositions[0] = Input.mousePosition;
            _oldInputPositions[1] = null;
        }
        else if (Input.GetMouseButton(0) && !_isFocused)
        {
            if (_oldInputPositions[0] == null)
            {
                _oldInputPositions[0] = Input.mousePosition;
            }
            else
            {
                var newPosition = (Vector2) Input.mousePosition;
                DragMe(newPosition, _dragSpeedPC);
                _oldInputPositions[0] = newPosition;
                _isInputNow = true;
            }
        }
        else if (Input.GetMouseButton(0) && _isFocused)
        {
            if (_oldInputPositions[0] == null)
            {
                _oldInputPositions[0] = Input.mousePosition;
            }
            else
            {
                var newPosition = (Vector2) Input.mousePosition;

                var angle = _oldInputPositions[0].Value.x - newPosition.x;

                _dragObject.eulerAngles += new Vector3(0, -angle * _focusRotationSpeedPC, 0);
                _oldInputPositions[0] = newPosition;
            }

            _isInputNow = true;
        }
        else if (Input.GetMouseButton(1) && _useRotationGesture)
        {
            if (_oldInputPositions[0] == null)
            {
                _oldInputPositions[0] = Input.mousePosition;
            }
            else
            {
                var newPosition = (Vector2) Input.mousePosition;

                var angle = _oldInputPositions[0].Value.x - newPosition.x;

                _dragObject.eulerAngles += new Vector3(0, -angle * _rotationSpeedPC, 0);
                _oldInputPositions[0] = newPosition;
            }

            _isInputNow = true;
        }
        else
        {
            _isInputNow = false;
            _oldInputPositions[0] = null;
        }
    }

    /// <summary>
    /// True while the tutorial is unfinished, a focus animation runs, or PointCamera is animating;
    /// callers then skip input and Update skips inertia and clamping.
    /// </summary>
    private bool IgnoreInput()
    {
        return !_canWeDragCamera || !Game.TutorController.IsTutorialComplete || PointCamera.AnimationProcess;
    }
    
    /// <summary>
    /// Dispatches on the current touch count. With no touches it resets. With one touch it pans, or
    /// rotates yaw when focused. With more touches it uses only the first two, for pinch zoom and
    /// twist rotation.
    /// </summary>
    private void MobileInput(PointerEventData data)
    {
        if (IgnoreInput())
            return;

        if (Input.touchCount == 0)
        {
            _oldInputPositions[0] = null;
            _oldInputPositions[1] = null;
            _isInputNow = false;
        }
        else if (Input.touchCount == 1 && !_isFocused)
        {
            // A non-null second slot means the user just lifted a finger from a pinch, so the
            // remaining finger is re-baselined instead of jumping by the distance between the
            // fingers.
            if (_oldInputPositions[0] == null || _oldInputPositions[1] != null)
            {
                _oldInputPositions[0] = Input.GetTouch(0).position;
                _oldInputPositions[1] = null;
            }
            else
            {
                var newPosition = Input.touches[0].position;
                DragMe(newPosition, _dragSpeedMobile);
                _oldInputPositions[0] = newPosition;
            }

            _isInputNow = true;
        }
        else if (Input.touchCount == 1 && _isFocused)
        {
            if (_oldInputPositions[0] == null || _oldInputPositions[1] != null)
            {
                _oldInputPositions[0] = Input.GetTouch(0).position;
                _oldInputPositions[1] = null;
            }
            else
            {
                var newPosition = Input.touches[0].position;

                var delta = _oldInputPositions[0] - newPosition;

                _dragObject.localEulerAngles -= new Vector3(0, delta.Value.x * _focusRotationSpeedMobile, 0);
                _oldInputPositions[0] = newPosition;
            }

            _isInputNow = true;
        }
        else
        {
            // First frame of a pinch: store both touches and the vector between them; rotation and
            // zoom start on the next event.
            if (_oldInputPositions[1] == null)
            {
                _oldInputPositions[0] = Input.GetTouch(0).position;
                _oldInputPositions[1] = Input.GetTouch(1).position;
                _oldTouchVector = _oldInputPositions[0].Value - _oldInputPositions[1].Value;
                _oldTouchDistance = _oldTouchVector.magnitude;
            }
            else
            {
                var newPositions = new Vector2[] {Input.GetTouch(0).position, Input.GetTouch(1).position};
                var newTouchVector = newPositions[0] - newPositions[1];
                var newTouchDistance = newTouchVector.magnitude;

                // The cross product of the old and new finger vectors, divided by both lengths, is
                // the sine of the twist angle. Clamping keeps Asin within its domain despite
                // rounding, and dividing by Deg2Rad converts the result to degrees. A 90 degree
                // twist at speed 1 turns the pivot 90 degrees the other way.
                if (_useRotationGesture)
                    _dragObject.localRotation *= Quaternion.Euler(new Vector3(0f,
                        -Mathf.Asin(Mathf.Clamp(
                                (_oldTouchVector.y * newTouchVector.x - _oldTouchVector.x * newTouchVector.y) /
                                _oldTouchDistance / newTouchDistance, -1f, 1f)) /
                        Mathf.Deg2Rad * _rotationSpeedMobile, 0f));

                // Spreading the fingers makes deltaDistance negative, so Zoom gets a positive
                // delta and moves closer.
                var deltaDistance = _oldTouchDistance - newTouchDistance;
                Zoom(-deltaDistance * _zoomSpeedMobile);

                _oldInputPositions[0] = newPositions[0];
                _oldInputPositions[1] = newPositions[1];
                _oldTouchVector = newTouchVector;
                _oldTouchDistance = newTouchDistance;
            }

            _isInputNow = true;
        }
    }

    /// <summary>
    /// Moves the pivot by the screen delta expressed in its own local axes. If the pivot is already
    /// outside the radial zone and the step would push it farther, the step is scaled by the part
    /// of the soft band that remains. Example: band 50, pivot 30 past the radius, so force is (50 -
    /// 30)/50 = 0.4; at 50 or more past it, force is 0 and outward drags stop. Inward drags are
    /// never scaled.
    /// </summary>
    private void DragMe(Vector2 newPosition, Vector2 dragSpeed)
    {
        if (_isFocused)
            return;
        
        var delta = _oldInputPositions[0] - newPosition;

        var currentDist = Vector3.Distance(_radialCentralPoint, _dragObject.position);
        var deltaVector = _dragObject.TransformDirection(new Vector3(delta.Value.x * dragSpeed.x, 0f,
            delta.Value.y * dragSpeed.y));
        var futurePosition = Vector3.Distance(_radialCentralPoint, _dragObject.position - deltaVector);

        if (futurePosition > currentDist && currentDist > _maxRadialZone)
        {
            var force = Mathf.Clamp(_softBorder - Mathf.Abs(currentDist - _maxRadialZone), 0, _softBorder) /
                        _softBorder;
            deltaVector = _dragObject.TransformDirection(new Vector3(delta.Value.x * dragSpeed.x * force, 0f,
                delta.Value.y * dragSpeed.y * force));
        }

        _dragObject.position -= deltaVector;
    }

    /// <summary>
    /// Targets the home pose from InitCamera, blocks input and drops focus mode at once, then
    /// replaces any running focus or return coroutine with the return animation.
    /// </summary>
    public void UnFocus()
    {
        _canWeDragCamera = false;
        _isFocused = false;
        _cameraInitialPosition = _cameraStartPosition;
        _cameraInitialZoom = _cameraStartZoom;
        _cameraInitialRotation = _cameraStartRotation;

        StopAllCoroutines();
        _unFocusCoroutine = StartCoroutine(UnFocusCoroutine());
    }

    public bool IsUnfocusing()
    {
        return _unFocusCoroutine != null;
    }

    /// <summary>
    /// Blends every transform from its captured start toward the home pose, driven by one progress
    /// value raised by deltaTime times _unFocusSpeed. At 2.75 that takes about 0.36 s. Each curve
    /// shapes its own channel, and the zoom channel uses LerpUnclamped, so a curve value above 1
    /// overshoots. Afterwards it snaps to the exact pose, re-baselines zoom so no zoom inertia is
    /// left, and clears the target and handle.
    /// </summary>
    private IEnumerator UnFocusCoroutine()
    {
        var from = _dragObject.position;
        var cameraShiftFrom = _shiftObject.localPosition;
        var cameraZoomFrom = _cameraTransform.localPosition;
        var angleFrom = _shiftObject.localEulerAngles.x;
        var dragAngleFrom = _dragObject.transform.eulerAngles.y;

        var cameraShiftZRotationOffset = _shiftObject.localEulerAngles.z;

        float maxBias = 0f;

        while (maxBias <= 1)
        {
            _shiftObject.localPosition = Vector3.Lerp(cameraShiftFrom, Vector3.zero,
                _cameraOffsetFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias)));
            _shiftObject.localEulerAngles = new Vector3(
                Mathf.LerpAngle(angleFrom, 30, _rotationFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias))), 180f,
                Mathf.LerpAngle(cameraShiftZRotationOffset, 0, _rotationFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias))));

            _cameraTransform.localPosition = Vector3.LerpUnclamped(cameraZoomFrom, _cameraInitialZoom,
                _zoomFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias)));
            
            _dragObject.position =
                Vector3.Lerp(from, _cameraInitialPosition, _moveFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias)));
            _dragObject.eulerAngles = new Vector3(0,
                Mathf.LerpAngle(dragAngleFrom, _cameraInitialRotation,
                    _rotationFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias))), 0);
            
            maxBias += Time.deltaTime * _unFocusSpeed;
            yield return new WaitForEndOfFrame();
        }

        _dragObject.eulerAngles = new Vector3(0, _cameraInitialRotation, 0);
        _dragObject.position = _cameraInitialPosition;
        _cameraTransform.localPosition = _cameraInitialZoom;
        _shiftObject.localEulerAngles = new Vector3(30, 180, 0);
        _shiftObject.localPosition = Vector3.zero;
        _lastZoom = _cameraTransform.localPosition.z;
        // _lastZoom equals z here, so this sets the zoom inertia to zero.
        _inertialZoom = _lastZoom - _cameraTransform.localPosition.z;

        _canWeDragCamera = true;
        FocusTarget = null;
        _unFocusCoroutine = null;
        yield return null;
    }

    /// <summary>
    /// The pose is recorded only when no target is set, so switching between buildings keeps the
    /// first pose; UnFocus overwrites it with the home pose before returning. Input stays blocked
    /// until the Focus coroutine finishes.
    /// </summary>
    public void FocusOn(BuildingWorldView target)
    {
        if (FocusTarget == null)
        {
            _cameraInitialPosition = _dragObject.position;
            _cameraInitialZoom = _cameraTransform.localPosition;
            _cameraInitialRotation = _dragObject.transform.eulerAngles.y;
        }

        _canWeDragCamera = false;

        FocusTarget = target;
        StopAllCoroutines();
        StartCoroutine(Focus(target));
    }

    /// <summary>
    /// Animates toward the building's camera point, offset, zoom, yaw and pitch and roll. Its speed
    /// is the larger of _focusSpeed and the largest distance to cover divided by _maxDistanceDiv.
    /// Example: a 600 unit move with divider 300 gives 2 per second, about 0.5 s; a 90 unit move
    /// gives 0.3, so 0.7 is used, about 1.4 s. Roll blends from 0 rather than from the current
    /// roll. At the end it snaps to the target and enters focus mode, in which drags orbit.
    /// </summary>
    private IEnumerator Focus(BuildingWorldView target)
    {
        var from = _dragObject.position;
        var to = target.CameraPoint;

        var cameraShiftFrom = _shiftObject.localPosition;
        var cameraShiftTo = new Vector3(target.CameraOffset, 0, 0);

        var cameraZoomFrom = _cameraTransform.localPosition;
        var cameraZoomTo = new Vector3(0, 0, target.CameraZoom * AspectRatioZoom());

        var cameraRotationFrom = _dragObject.transform.eulerAngles.y;
        var cameraRotationTo = target.CameraRotation;

        var cameraShiftRotationFrom = _shiftObject.localEulerAngles.x;

        var shiftDistance = Vector3.Distance(cameraShiftFrom, cameraShiftTo);
        var zoomDistance = Vector3.Distance(cameraZoomFrom, cameraZoomTo);
        var moveDistance = Vector3.Distance(from, to);
        var angleDistance = Mathf.DeltaAngle(_dragObject.transform.eulerAngles.y, target.CameraRotation);

        var distance = new List<float>() {shiftDistance, zoomDistance, moveDistance, angleDistance};

        float max = float.MinValue;

        foreach (var d in distance)
        {
            max = Mathf.Max(d, max);
        }

        float maxBias = 0f;

        while (maxBias <= 1)
        {
            _shiftObject.localPosition = Vector3.Lerp(cameraShiftFrom, cameraShiftTo,
                _cameraOffsetFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias)));
            _shiftObject.localEulerAngles = new Vector3(
                Mathf.LerpAngle(cameraShiftRotationFrom, target.CameraShiftRotation,
                    _rotationFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias))), 180f,
                Mathf.LerpAngle(0, target.CameraShiftZRotationOffset,
                    _rotationFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias))));

            _cameraTransform.localPosition = Vector3.LerpUnclamped(cameraZoomFrom, cameraZoomTo,
                _zoomFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias)));

            _dragObject.position = Vector3.Lerp(from, to, _moveFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias)));
            _dragObject.eulerAngles = new Vector3(0,
                Mathf.LerpAngle(cameraRotationFrom, cameraRotationTo,
                    _rotationFocusSpeedCurve.Evaluate(Mathf.Clamp01(maxBias))), 0);
            maxBias += Time.deltaTime * Mathf.Max(_focusSpeed, max / _maxDistanceDiv);
            yield return new WaitForEndOfFrame();
        }

        _dragObject.eulerAngles = new Vector3(0, cameraRotationTo, 0);
        _dragObject.position = to;
        _cameraTransform.localPosition = new Vector3(0, 0, target.CameraZoom * AspectRatioZoom());
        _shiftObject.localEulerAngles = new Vector3(target.CameraShiftRotation, 180f, target.CameraShiftZRotationOffset);
        _shiftObject.localPosition = cameraShiftTo;

        _canWeDragCamera = true;
        _isFocused = true;

        yield return null;
    }

    /// <summary>
    /// Starts a drag implicitly if OnBeginDrag was skipped, then handles input and clamps right
    /// away so a drag cannot leave the limits between frames.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (IgnoreInput()) return;
        if (!_isInputNow)
            OnBeginDrag(eventData);
            
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            MobileInput(eventData);
        else
            StandaloneInput();

        ClampPositions();
    }

    /// <summary>
    /// Resets the inertia samples to the current pose so the first sample measures only this drag,
    /// and takes the pointer position as the first baseline.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (IgnoreInput()) return;
        _lastAngle = _dragObject.transform.eulerAngles.y;
        _lastPosition = _dragObject.transform.position;
        _lastZoom = _cameraTransform.localPosition.z;
        
        _oldInputPositions[0] = Input.mousePosition;
        _oldInputPositions[1] = null;

        _isInputNow = true;
    }

    /// <summary>
    /// While dragging, it records yaw and position deltas over each _timeScane window. After
    /// release, it replays them with per-frame damping: the move is capped at 20 units and slowed
    /// by the remaining soft band, and the yaw is capped at 20 degrees. Zoom inertia is recomputed
    /// every frame from the last z change, whether or not a drag is active, and limits are then
    /// applied.
    /// </summary>
    private void Update()
    {
        if (IgnoreInput())
            return;
        
        if (_isInputNow)
        {
            if (_currentTimeDelay >= _timeScane)
            {
                _inertialAngle = Mathf.DeltaAngle(_lastAngle, _dragObject.transform.eulerAngles.y);
                _lastAngle = _dragObject.transform.eulerAngles.y;

                _inertialVector = _lastPosition - _dragObject.transform.position;
                _lastPosition = _dragObject.transform.position;
                _currentTimeDelay = 0;
            }
            else
            {
                _currentTimeDelay += Time.deltaTime;
            }
        }
        else
        {
            if (_inertialVector.magnitude > 0.01f)
            {
                float coeff = 1.0f;

                _inertialVector = Vector3.ClampMagnitude(_inertialVector, 20);

                var currentDist = Vector3.Distance(_radialCentralPoint, _dragObject.position);
                if (currentDist > _maxRadialZone)
                {
                    coeff = Mathf.Clamp(_softBorder - Mathf.Abs(currentDist - _maxRadialZone), 0, _softBorder) / _softBorder;
                }

                _inertialVector *= _dragDampingCoefficient;
                _dragObject.transform.position -= _inertialVector * coeff;
            }

            if (Mathf.Abs(_inertialAngle) > 0.01f)
            {
                _inertialAngle = Mathf.Clamp(_inertialAngle, -20.0f, 20.0f);
                _inertialAngle *= _rotateDampingCoefficient;
                _dragObject.eulerAngles += new Vector3(0, _inertialAngle, 0);
            }
        }

        // Because each frame's coasting zoom feeds the next sample, the step decays by damping
        // over divider per frame. Example: a 10 unit scroll gives 10/3.5 × 0.9 ≈ 2.57, then ≈
        // 0.66, and so on.
        _inertialZoom = (_lastZoom - _cameraTransform.localPosition.z) / _zoomInertialDivider;
        _lastZoom = _cameraTransform.localPosition.z;
        ZoomInertia();

        ClampPositions();
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        _isInputNow = false;
    }

    /// <summary>
    /// Applies damped zoom inertia. Outside the min/max range only a third of the step is applied,
    /// so coasting into a soft zone is slowed.
    /// </summary>
    private void ZoomInertia()
    {
        if (Mathf.Abs(_inertialZoom) > 0.001f)
        {
            _inertialZoom *= _zoomDampingCoefficient;

            if (-_cameraTransform.localPosition.z > ZoomMin && -_cameraTransform.localPosition.z < ZoomMax)
                Zoom(-_inertialZoom);
            else
                Zoom(-_inertialZoom / 3f);
        }
    }

    /// <summary>
    /// Closes the active building window through its own close handler; does nothing if none is
    /// open.
    /// </summary>
    private static void CloseBuildingWindow()
    {
        var buildingController = Game.WindowsManager.GetActiveWindow<Buildings.BuildingWindow>(PrefabNames.BuildingWindow);
        if (buildingController != null)
            buildingController.OnCloseClick();
    }

    #region OnCliick

    /// <summary>
    /// The first raycast hit on the world UI layer gets the click and stops further handling.
    /// Otherwise, if input is allowed: a non-drag click while focused closes the building window; a
    /// hit on the buildings layer, when PointCamera is not animating, gets the click; any other
    /// non-drag click closes the main menu. PointCamera's animation speed is changed on every
    /// click, even when UI takes it.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        var haveUIContainer = false;
        
        var raycasts = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, raycasts);
        foreach (var e in raycasts)
        {
            if (_worldUILayer.ContainsLayer(e.gameObject.layer))
            {
                ExecuteEvents.Execute(e.gameObject, eventData, ExecuteEvents.pointerClickHandler);
                haveUIContainer = true;
                break;
            }
        }

        if (!haveUIContainer && _canWeDragCamera)
        {
            if (_isFocused && !eventData.dragging)
            {
                CloseBuildingWindow();
            }
            else if (Physics.RaycastNonAlloc(_camera.ScreenPointToRay(eventData.position), _rayCasts,
                10000f, _buildingsLayer) > 0 && !PointCamera.AnimationProcess)
            {
                ExecuteEvents.Execute(_rayCasts[0].transform.gameObject, eventData, ExecuteEvents.pointerClickHandler);
            }
            else if (!eventData.dragging)
            {
                Game.WindowsManager.CloseMainMenu();
            }
        }

        _pointCamera.ChangeAnimationSpeed();
    }

    #endregion

    /// <summary>
    /// Does nothing while the return animation runs or when the pivot is already within 1 unit and
    /// 1 degree of home and zoom is within 1 unit. With a window open it snaps to home at once,
    /// re-baselining the inertia samples so the jump does not coast; otherwise it animates through
    /// UnFocus.
    /// </summary>
    public void ResetCameraPostition()
    {
        if (_unFocusCoroutine != null || CheckHomeDelta() && _unFocusCoroutine == null)
        {
            return;
        }

        if (Game.WindowsManager.HasOpenedWindow(false))
        {
            _dragObject.eulerAngles = new Vector3(0, _cameraStartRotation, 0);
            _dragObject.position = _cameraStartPosition;
            _cameraTransform.localPosition = _cameraStartZoom;
            _shiftObject.localEulerAngles = new Vector3(30, 180, 0);
            _shiftObject.localPosition = Vector3.zero;
            _lastAngle = _dragObject.eulerAngles.y;
            _lastPosition = _dragObject.position;
            _lastZoom = _cameraTransform.localPosition.z;

            _canWeDragCamera = true;
            _isFocused = false;
            FocusTarget = null;
        }
        else
        {
            UnFocus();
        }
    }

    private bool CheckHomeDelta()
    {
        return Mathf.Abs(Mathf.DeltaAngle(_cameraStartRotation, _dragObject.eulerAngles.y)) < 1 &&
               (_dragObject.position - _cameraStartPosition).magnitude < 1
               && (_cameraTransform.localPosition - _cameraStartZoom).magnitude < 1;
    }

    /// <summary>
    /// Shared multiplier for InitCamera's zoom, the zoom limits and focus zoom, taken between 1 and
    /// 1.35 from the screen aspect ratio.
    /// </summary>
    private static float AspectRatioZoom()
    {
        return SelravexUtils.LerpByAspectRatio(1f, 1.35f);
    }

    public void EnableUpdate(bool enable)
    {
    }
}
