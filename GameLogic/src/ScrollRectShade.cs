using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shades over the ends of a scroll list, each shown while there is more of the list beyond that
/// end.
/// </summary>
[RequireComponent(typeof(ScrollRect))]
public class ScrollRectShade : MonoBehaviour
{
    [SerializeField] private GameObject _startShade;
    [SerializeField] private GameObject _endShade;

    private ScrollRect _scrollRect;

    private void Awake()
    {
        _scrollRect = GetComponent<ScrollRect>();
    }

    private void OnEnable()
    {
        _scrollRect.onValueChanged.AddListener(OnScroll);
        OnScroll(_scrollRect.normalizedPosition);
    }

    /// <summary>
    /// A disabled component shows no shades.
    /// </summary>
    private void OnDisable()
    {
        _scrollRect.onValueChanged.RemoveListener(OnScroll);
        _startShade.SetActive(false);
        _endShade.SetActive(false);
    }

    private void OnScroll(Vector2 position)
    {
        // Normalised position 1 is the top (or left) end of a list.
        float value = _scrollRect.vertical ? position.y : 1f - position.x;
        bool scrollable = _scrollRect.vertical
            ? _scrollRect.content.rect.height > ((RectTransform)transform).rect.height
            : _scrollRect.content.rect.width > ((RectTransform)transform).rect.width;
        _startShade.SetActive(scrollable && value < 0.99f);
        _endShade.SetActive(scrollable && value > 0.01f);
    }
}
