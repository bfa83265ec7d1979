/*
 * Drives a camera rig over a zoned map. Each frame while dragging is allowed, it reads touch input
 * to pan, pinch-zoom and optionally rotate the rig, then clamps the rig to the current zone's
 * bounds. All limits come from CurSetings, the entry for curZoneName. GoToZone blocks input,
 * glides the rig and camera to the zone's target over time, then allows input again. Zooming past
 * the zone's maximum raises GoToParentZone, and GoToZone can raise NewZoneSelected, so a listener
 * can walk a zone tree in response.
 */
using System;
using System.Collections;
using UnityEngine;


[ExecuteInEditMode]
public class WTCameraShifter : MonoBehaviour, IWTZonesManipulator
{

	public event Action<eWZones> NewZoneSelected;
	public event Action GoToParentZone;

	public eWZones curZoneName;
	public float focusSpeedDevider = 1;

	[SerializeField]
	private CameraZoneSettings cameraZoneSettings = new CameraZoneSettings();

	public CameraZoneSettings.ZoneSettings CurSetings
	{
		get
		{
			// A missing entry is built from the current positions and added here, so reading this
			// property can change the serialized settings.
			var setting = cameraZoneSettings.Settings.Find(a => a.zoneName == curZoneName);

			if(setting == null)
			{
				setting = new CameraZoneSettings.ZoneInfo(
					curZoneName,
					new CameraZoneSettings.ZoneSettings(transform.position, CameraTr.localPosition)
				);

				cameraZoneSettings.Settings.Add(setting);
			}
			return setting.settings;
		}
	}

	public bool canWeDragCamera = true;
	public float dragSpeedMobile = 3;
	public float zoomSpeedMobile = 3;
	public float dragSpeedPC = 3;
	public float zoomSpeedPC = 3;
	public float rotationSpeedPC = 3;
	public string scrollWheelName = "Mouse ScrollWheel";

	protected bool _useRotationGesture = false;
	private Vector2 oldTouchVector;
	private float oldTouchDistance;
	private Transform _cameraTr;
	private Camera _camera;
	protected float cameraY;

	//0 - one finger
	//1 - two fingers
	private Vector2?[] oldInputPositions =
	{
		Vector2.zero,
		Vector2.zero
	};

	public Transform CameraTr
	{
		get
		{
			if(_cameraTr == null)
			{
				_cameraTr = transform.Find("Camera");
			}
			return _cameraTr;
		}
	}


	public Camera Camera
	{
		get
		{
			if(_camera == null)
				_camera = CameraTr.GetComponent<Camera>();
			return _camera;
		}
	}

	#region IWTZonesManipulator

	public eWZones CurZoneName
	{
		get { return curZoneName; }
		set { curZoneName = value; }
	}


	#endregion

	void Update()
	{
		if(!canWeDragCamera)
		{
			return;
		}

		cameraY = CameraTr.localPosition.y;

		MobileInput();

		ClampPositions();
	}

	private void StandAloneInput()
	{
		// First finger
		if(Input.GetMouseButtonDown(0))
		{
			oldInputPositions[0] = Input.mousePosition;
			oldInputPositions[1] = null;
		}
		else if(Input.GetMouseButton(0))
		{
			Vector2 newTouch = Input.mousePosition;

			DragMe(newTouch, dragSpeedPC);

			oldInputPositions[0] = newTouch;
		}
		else if(Input.GetMouseButton(1) && _useRotationGesture)
		{
			if(oldInputPositions[0] == null)
			{
				oldInputPositions[0] = Input.mousePosition;
			}
			else
			{
				Vector2 newTouch = Input.mousePosition;

				float delta = oldInputPositions[0].Value.x - newTouch.x;
				transform.eulerAngles += new Vector3(0, -delta * rotationSpeedPC, 0);

				oldInputPositions[0] = newTouch;
			}
		}
		else if(Input.GetAxis(scrollWheelName) != 0) //zoom
		{
			Vector3 backupPos = CameraTr.localPosition;

			CameraTr.Translate(new Vector3(0, 0, zoomSpeedPC * Input.GetAxis(scrollWheelName)), Space.Self);

			if(!CanWeZoom(CameraTr.position))
			{
				CameraTr.localPosition = backupPos;
			}
		}
		else
			oldInputPositions[0] = null;
	}

	private void MobileInput()
	{
		if(Input.touchCount == 0)
		{
			oldInputPositions[0] = null;
			oldInputPositions[1] = null;
		}
		else //user's fingers touch the screen
		{
			if(Input.touchCount == 1) //only one finger touch the screen
			{
				// A null slot 0 means a fresh touch, and a non-null slot 1 means the previous
				// frame had two fingers. In either case the anchor is reset, so the pan does not
				// jump.
				if(oldInputPositions[0] == null || oldInputPositions[1] != null)             //first touch
				{
					oldInputPositions[0] = Input.GetTouch(0).position;
					oldInputPositions[1] = null;
				}
				else //continue touch screen
				{
					Vector2 newTouch = Input.GetTouch(0).position;

					DragMe(newTouch, dragSpeedMobile); //move camera

					oldInputPositions[0] = newTouch;
				}
			}
			else //two fingers touch the screen (two or more)
			{
				if(oldInputPositions[1] == null) //start two fingers touch
				{
					oldInputPositions[0] = Input.GetTouch(0).position;
					oldInputPositions[1] = Input.GetTouch(1).position;

					oldTouchVector = (Vector2) (oldInputPositions[0] - oldInputPositions[1]);
					oldTouchDistance = oldTouchVector.magnitude;
				}
				else //continue two fingers touch screen
				{
					Vector2[] newTouchPositions =
					{
						Input.GetTouch(0).position,
						Input.GetTouch(1).position
					};

					Vector2 newTouchVector = newTouchPositions[0] - newTouchPositions[1];
					float newTouchDistance = newTouchVector.magnitude;

					if(_useRotationGesture)
					{
						// The 2D cross product of the old and new finger vectors, divided by both
						// lengths, is the sine of the turn between them. It is clamped to [-1, 1]
						// before Asin, and dividing by Deg2Rad converts radians to degrees for
						// Euler.
						transform.localRotation *= Quaternion.Euler(new Vector3(0, -Mathf.Asin(Mathf.Clamp(
							(                          //because asin(-1.x) - error, return Nan
								oldTouchVector.y * newTouchVector.x -
								oldTouchVector.x * newTouchVector.y) / oldTouchDistance / newTouchDistance, -1, 1)) / Mathf.Deg2Rad, 0));
					}

					// With an old spread of 200 px and a new spread of 220 px this gives -20, so
					// the camera moves 20 × zoomSpeedMobile × deltaTime along its own Z.
					float touchesPrevPosDif = oldTouchDistance - newTouchDistance;
					Vector3 backupPos = CameraTr.localPosition;

					CameraTr.Translate(new Vector3(0, 0, zoomSpeedMobile *  Time.deltaTime * -touchesPrevPosDif), Space.Self);

					if(!CanWeZoom(CameraTr.position))
					{
						CameraTr.localPosition = backupPos;
					}

					oldInputPositions[0] = newTouchPositions[0];
					oldInputPositions[1] = newTouchPositions[1];
					oldTouchVector = newTouchVector;
					oldTouchDistance = newTouchDistance;
				}
			}
		}
	}

	void OnDrawGizmos()
	{
		Gizmos.DrawLine(transform.position, GetNewCameraPos(CurSetings.cameraDistAndAngle));
	}

	private void DragMe(Vector2 newPosition, float dragSpeed)
	{
		if(oldInputPositions[0] != null)
		{
			Vector2 touchPosDif = (Vector2) (oldInputPositions[0] - newPosition);

			Vector2 touchPosDifDelta = touchPosDif * dragSpeed * Time.deltaTime;
			// The delta is the old position minus the new one, scaled by speed and frame time.
			// Screen Y maps to the rig's local -X and screen X to its local Z before the result is
			// turned into world space.
			Vector3 velocity = transform.TransformDirection(new Vector3(-touchPosDifDelta.y, 0, touchPosDifDelta.x));
			transform.localPosition += velocity;
		}
	}

	public void GoToZone(eWZones zone, bool notify = true)
	{
		canWeDragCamera = false;
		curZoneName = zone;

		// canWeDragCamera stays false until the coroutine ends, so Update ignores input during the
		// move.
		StartCoroutine(InterpolateCamera());

		// Passing false skips NewZoneSelected; the zone controller does this when it is itself
		// reacting to a zone change.
		if (notify)
			NewZoneSelected(zone);
	}


	protected IEnumerator InterpolateCamera()
	{
		canWeDragCamera = false;
		float bias = 0f;


		Vector3 myStartPos = transform.position;
		Vector3 cameraStartPos = CameraTr.position;


		while(bias <= 1)
		{
			transform.position = Vector3.Lerp(myStartPos, CurSetings.cameraTargetPos, bias);
			CameraTr.position = Vector3.Lerp(cameraStartPos, GetNewCameraPos(CurSetings.cameraDistAndAngle), bias);
			LookAt(transform.position);

			// Progress grows by frame time divided by focusSpeedDevider, so a value of 2 takes
			// about two seconds. The loop exits once bias passes 1, so the last lerp uses a bias
			// of at most 1.
			bias += Time.deltaTime / focusSpeedDevider;
			yield return new WaitForEndOfFrame();
		}

		canWeDragCamera = true;
	}

	/// <summary>
	/// x is the distance and y is an angle in degrees from straight up, with the offset in the
	/// world Y–Z plane. A distance of 10 at 60° gives (0, 5, 8.66) from the rig. Vector3 arguments
	/// lose their z when converted.
	/// </summary>
	public Vector3 GetNewCameraPos(Vector2 distAndAngle)
	{
		Vector3 diff;

		diff.x = 0;
		diff.y = Mathf.Cos(distAndAngle.y * Mathf.Deg2Rad);
		diff.z = Mathf.Sin(distAndAngle.y * Mathf.Deg2Rad);

		return transform.position + diff * distAndAngle.x;
	}


	public void SetCameraPos(Vector2 distAndAngle)
	{
		CameraTr.position = GetNewCameraPos(distAndAngle);
	}

	public void LookAt(Vector3 targetPos)
	{
		CameraTr.LookAt(targetPos, Vector3.up);
		// Keeps only the pitch from LookAt and forces a local yaw of 270 and a roll of 0.
		CameraTr.localEulerAngles = new Vector3(CameraTr.localEulerAngles.x, 270, 0);
	}

	//Fix Clamp vector
	protected void ClampPositions()
	{
		CameraTargetPositionClamp();
	}

	bool CanWeZoom(Vector3 nextPos)
	{
		float distance = Vector3.Distance(transform.position, nextPos);

		// A distance below the minimum is refused; a distance above the maximum is also refused
		// and hands control to the parent zone.
		if(distance < CurSetings.minMaxZoom.x)
		{
			return false;
		}

		if(distance > CurSetings.minMaxZoom.y)
		{
			print(distance + "   " + CurSetings.minMaxZoom.y);
			GoToParentZone();
			return false;
		}
		return true;
	}


	void CameraTargetPositionClamp()
	{
		Bounds clampZone = CurSetings.clampZone;

		// Outside the bounds, the rig snaps to the nearest point on them.
		if(!clampZone.Contains(transform.position))
		{
			transform.position = clampZone.ClosestPoint(transform.position);
		}
	}
}
