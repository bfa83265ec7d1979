/*
 * Rotates the object with a single-touch drag and lets it coast after release. The angles follow
 * the drag offset from where the touch began, and the vertical angle is clamped. On release, the
 * last horizontal movement becomes a force that keeps turning the object and shrinks by friction
 * each frame.
 */
using UnityEngine;

public class RotateCamera : MonoBehaviour
{
    public float yClampAngle = 1.8f;    // Example value. Set to whatever you need
    public float horizontalSpeed = 120.0f;  // Example value. Set to whatever you need
    public float verticalSpeed = 10;     // Example value. Set to whatever you need

    public float maxForce = 35.0f;
    public float friction = 1.0f;

    private Vector3 firstPoint;
    private Vector3 lastPoint;
    private Vector3 secondPoint;

    private float xAngle;
    private float yAngle;

    private float xAngStart;
    private float yAngStart;

    private float curForce;

    void Start()
    {
        xAngle = 0;
        yAngle = 0;
    }

    // Update is called once per frame

    void Update()
    {
        if (Input.touchCount > 0)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                firstPoint = Input.GetTouch(0).position;
                xAngStart = xAngle;
                yAngStart = yAngle;

            }
            if (Input.GetMouseButton(0))
            {
                secondPoint = Input.GetTouch(0).position; ;
                // Angles are relative to the start of the touch; for example, a 540 px drag on a
                // 1080 px wide screen at speed 120 adds 60 degrees.
                xAngle = xAngStart + (secondPoint.x - firstPoint.x) * horizontalSpeed / Screen.width;
                yAngle = yAngStart - (secondPoint.y - firstPoint.y) * verticalSpeed / Screen.height;

                //Clamp the vertical axis for the orbit
                if (Mathf.Abs(yAngle) > yClampAngle)
                {
                    // Keeps the sign: -3 with a clamp of 1.8 becomes -1.8.
                    yAngle = yClampAngle * (yAngle / Mathf.Abs(yAngle));
                }

                //Set the camera's rotation
                transform.rotation = Quaternion.Euler(-yAngle, -xAngle, 0);
                // The mouse position is the reference point for the release force.
                lastPoint = Input.mousePosition;
            }



            if (Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                Vector2 thirdPoint = Input.GetTouch(0).position; ;
                if (Mathf.Abs(thirdPoint.x - lastPoint.x) > 0)
                {

                    // Horizontal movement since the last recorded point, clamped to ±maxForce; for
                    // example, 50 becomes 35.
                    curForce = (thirdPoint.x - lastPoint.x);

                    if (Mathf.Abs(curForce) > maxForce)
                    {
                        curForce = maxForce * (curForce / Mathf.Abs(curForce));
                    }
                }

            }
        }

        if (curForce != 0)
        {
            xAngle += curForce * horizontalSpeed / Screen.width;

            //Set the camera's rotation
            transform.rotation = Quaternion.Euler(-yAngle, -xAngle, 0);

            // Decay is per frame, not per second: a force of 35 with friction 1 reaches 0 after 35
            // frames.
            if (Mathf.Abs(friction) > Mathf.Abs(curForce))
            {
                curForce = 0;
            }
            else
            {
                curForce -= friction * (curForce / Mathf.Abs(curForce));
            }
        }

    }
}
