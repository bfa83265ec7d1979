/*
 * Moves this object each frame so it trails Target. The goal point takes the target's X clamped to
 * limits resolved through SelravexUtils.LerpByAspectRatio, a fixed height, and the target's Z
 * minus a distance. SetSpecialMode switches which height and distance are used.
 */
using Selravex;
using UnityEngine;

public class CameraManager2d : MonoBehaviour
{
    public Transform Target;

    public float CameraHeight;
    public float SpecialCameraHeight;
    public float TargetZDist;
    public float SpecialZDist;

    public float MinXRight;
    public float MaxXRight;
    public float MinXLeft;
    public float MaxXLeft;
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
    void Start()
    {

    }

    void Update()
    {
        if (Target == null)
        {
            return;
        }

        Vector3 newPosition = Target.position;

        // The left limit comes from MinXLeft and MaxXLeft and the right limit from MinXRight and
        // MaxXRight, each passed through LerpByAspectRatio.
        newPosition.x = Mathf.Clamp(Target.position.x, SelravexUtils.LerpByAspectRatio(MinXLeft, MaxXLeft), SelravexUtils.LerpByAspectRatio(MinXRight, MaxXRight));

        newPosition.y = _isSpecialMode ? SpecialCameraHeight : CameraHeight;
		float zDist = _isSpecialMode ? SpecialZDist : TargetZDist;
		newPosition.z = Mathf.Clamp(Target.position.z - zDist, MinZ, MaxZ); 

		// Closes 8% of the gap per frame, not per second. The offset comes off before the lerp and
		// goes back on after it, so the camera settles ForwardCoff ahead of the goal along its
		// forward axis: with ForwardCoff 2, forward (0,0,1) and goal z -10, it rests at z -8.
		newPosition = Vector3.Lerp(transform.position - transform.forward * ForwardCoff, newPosition, 0.08f);
		newPosition += transform.forward * ForwardCoff;

		transform.position = newPosition;
    }

    internal void SetSpecialMode(bool state)
    {
        _isSpecialMode = state;
    }
}
