/*
 * An overlay image that copies a target RectTransform's size, pivot and local position, and
 * switches its tint between configured red and white colours.
 */
using UnityEngine;
using UnityEngine.UI;
using Library11x11;

using Selravex.UI;

public class FieldIndicatorObject : MonoBehaviour
{
    [SerializeField] private SelravexUIImage _indicatorImage;

    [SerializeField] private Color _indicatorGreen;

    [SerializeField] private Color _indicatorWhite;

    [SerializeField] private Color _indicatorRed;
    
    private RectTransform _thisRectTransform;

    private void Awake()
    {
        // The cast requires the object to sit on a RectTransform.
        _thisRectTransform = (RectTransform)transform;
    }

    public void SetTranformPosition(RectTransform _transform)
    {
        _thisRectTransform.sizeDelta = _transform.sizeDelta;
        _thisRectTransform.pivot = _transform.pivot;
        // localPosition is copied as is, so the indicator lines up with the target only when both
        // share the same parent space.
        _thisRectTransform.localPosition = _transform.localPosition;
    }

    public void SetRedColor()
    {
        _indicatorImage.color = _indicatorRed;
    }
    
    public void SetWhiteColor()
    {
        _indicatorImage.color = _indicatorWhite;
    }

}
