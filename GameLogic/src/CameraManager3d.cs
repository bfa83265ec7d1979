/*
 * Moves this object each frame toward a point above and behind Target, with the target's X clamped
 * to MinX..MaxX and Z clamped to MinZ..MaxZ. SetSpecialMode swaps in the special height and
 * distance.
 */
using Selravex.UI;
using UnityEngine;

public class CameraManager3d : MonoBehaviour
{
	public Transform Target;

	public float CameraHeight;
	public float SpecialCameraHeight;
	public float TargetZDist;
	public float SpecialZDist;

	public float MinX;
	public float MaxX;
	public float MinZ;
	public float MaxZ;

	public float MaxDelta;
	public float MaxAcceleration;
	public float MaxSpeed;

	public float MinXAngle;
	public float MaxXAngle;
	public float MinYAngle;
	public float MaxYAngle;

	public float MaxDeltaAngle;
	public float ForwardCoff;
	private bool _isSpecialMode;

	private Vector3 _prevSpeed;
	void Start ()
	{

	}

	void Update ()
	{
		if ( Target == null )
		{
			return;
		}

		Vector3 newPosition = Target.position;

		// Unlike the 2d camera, the X limits here are fixed and do not depend on the aspect ratio.
		newPosition.x = Mathf.Clamp ( Target.position.x, MinX, MaxX );

		newPosition.y = _isSpecialMode ? SpecialCameraHeight : CameraHeight;
		float zDist = _isSpecialMode ? SpecialZDist : TargetZDist;
		newPosition.z = Mathf.Clamp ( Target.position.z - zDist, MinZ, MaxZ ); 

		// Eases 8% of the remaining gap each frame: from 0 toward a goal 10 units away the steps
		// are 0.8, then 0.736, shrinking geometrically.
		newPosition = Vector3.Lerp(transform.position - transform.forward * ForwardCoff, newPosition, 0.08f);
		// Taken off before the lerp and applied after it, so the forward offset does not build up.
		newPosition += transform.forward * ForwardCoff;

		transform.position = newPosition;
	}

	internal void SetSpecialMode(bool state)
	{
		_isSpecialMode = state;
	}
}
