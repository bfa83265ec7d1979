/*
 * Moves this object each frame to follow Target. The followed point has its x clamped between
 * bounds that depend on the screen aspect ratio, its height fixed, and its z pulled back by a set
 * distance and then clamped. SetSpecialMode swaps in a second pair of height and distance values.
 * The camera eases toward that point instead of jumping to it, and ForwardCoff shifts it along its
 * own view direction.
 */
using Selravex;
using UnityEngine;

public class CameraManager : MonoBehaviour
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
    
    bool _isSpecialMode;
    Vector3 _prevSpeed;

    void Start()
    {}

    void Update()
    {
        if (Target == null)
        {
            return;
        }

        var target = Target.position; 
        target.x = Mathf.Clamp(Target.position.x, SelravexUtils.LerpByAspectRatio(MinXLeft, MaxXLeft), SelravexUtils.LerpByAspectRatio(MinXRight, MaxXRight));
        target.y = _isSpecialMode ? SpecialCameraHeight : CameraHeight;

        var backCoef = _isSpecialMode ? SpecialZDist : TargetZDist;
        target.z = Mathf.Clamp(Target.position.z - backCoef, MinZ, MaxZ);

        // Taking the forward offset off before easing and adding it back afterwards makes the
        // camera ease toward the target plus ForwardCoff along its view direction. Each frame
        // closes 8% of the gap, so a 10-unit gap becomes 9.2.
        target = Vector3.Lerp(transform.position - transform.forward * ForwardCoff, target, 0.08f);
        target += transform.forward * ForwardCoff;
        transform.position = target;
    }

    internal void SetSpecialMode(bool state)
    {
        _isSpecialMode = state;
    }
}
