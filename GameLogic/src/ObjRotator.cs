/*
 * Keeps an object turned to the camera's yaw with a fixed X tilt from _angleX, updating in
 * LateUpdate after other scripts move the camera. The camera tagged CityCamera is preferred, and
 * the main camera is the fallback.
 */
using UnityEngine;

public class ObjRotator : MonoBehaviour
{
    private const string CITY_CAMERA_TAG = "CityCamera";
    private const float ROTATION_PRECISION = 0.01f;

    [SerializeField] private float _angleX = 30f;

    private Transform _camera;
    private Vector3 _rotation = new Vector3(0f, 0f, 0f);
    private float _angleY = 0f;

    void Start()
    {
        GameObject cityCamera = GameObject.FindGameObjectWithTag(CITY_CAMERA_TAG);

        _camera = cityCamera
            ? cityCamera.transform
            : Camera.main.transform;

        _rotation.x = _angleX;

        Rotate();
    }

    void LateUpdate()
    {
        // Only reassigns the rotation when the camera yaw has moved more than 0.01 degrees since
        // the last Rotate.
        if (Mathf.Abs(_camera.rotation.eulerAngles.y - _angleY) > ROTATION_PRECISION)
        {
            Rotate();
        }
    }

    void Rotate()
    {
        _rotation.y = _camera.rotation.eulerAngles.y;
        _angleY = _rotation.y;

        this.transform.localEulerAngles = _rotation;
    }
}
