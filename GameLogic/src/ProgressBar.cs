/*
 * Sets the bar width to progress times the background width read at Awake. For example, 0.5 on a
 * 300-wide background gives 150. Progress is not clamped.
 */
using UnityEngine;

public class ProgressBar : MonoBehaviour
{
    [SerializeField] private RectTransform _bg;
    [SerializeField] RectTransform _bar;

    private float _totalWidth;
    private int _total;
    private int _current;
   
    private void Awake()
    {
        _totalWidth = _bg.rect.width;
    }

    public void SetProgress(float progress)
    {
        float barWidth = progress * _totalWidth;
        _bar.sizeDelta = new Vector2(barWidth, _bar.sizeDelta.y);
    }
}
