/*
 * Places a shadow under the ball every frame. The shadow follows the ball's X and Z at a fixed
 * height, and it grows from the min scale to the max scale as the ball rises through the
 * configured height band.
 */
using UnityEngine;

public class Ball2D : MonoBehaviour
{
    [SerializeField] private Transform _shadow;
    [SerializeField, Tooltip("Max shadow scale")] private Vector3 _maxScale;
    [SerializeField, Tooltip("Min shadow scale")] private Vector3 _minScale;

    [SerializeField, Tooltip("Max height on which shadow will me max scale")] private float _maxHeight;
    [SerializeField, Tooltip("Min height on which shadow will me min scale")] private float _minHeight;
    [SerializeField, Tooltip("Shadow position shift by Y axis")] private float _shiftY;

    private void Awake()
    {
        // Detached so the shadow stops inheriting the ball's transform, and its world position can
        // be set directly.
        _shadow.parent = null;
        UpdateShadow(transform.position);
    }

    private void Update()
    {
        UpdateShadow(transform.position);
    }

    private void UpdateShadow(Vector3 ballPosition)
    {
        _shadow.position = new Vector3(ballPosition.x, _shiftY, ballPosition.z);
        _shadow.localScale = Vector3.Lerp(_minScale, _maxScale,
            Selravex.SelravexUtils.ConvertRange(Mathf.Clamp(ballPosition.y, _minHeight, _maxHeight),
            _minHeight, _maxHeight, 0, 1));
    }
}
