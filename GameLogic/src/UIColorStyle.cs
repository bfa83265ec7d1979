using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Paints entry N of its ColorStyle asset onto the Graphic beside it. Without an asset, or on an
/// object without a Graphic, nothing is painted.
/// </summary>
public class UIColorStyle : MonoBehaviour, IStyleHolder
{
    /// <summary>
    /// Entries of the shared state colour styles.
    /// </summary>
    public enum Styles
    {
        Green,
        Gray,
        Orange
    }

    public ColorStyle colorStyle;

    [SerializeField] private int _styleIndex;

    private Graphic _targetGraphic;

    public BaseUIStyle GetStyle
    {
        get { return colorStyle; }
    }

    public Graphic TargetGraphic
    {
        get
        {
            if (_targetGraphic == null)
            {
                _targetGraphic = GetComponent<Graphic>();
            }
            return _targetGraphic;
        }
    }

    public int CurStyleIdx
    {
        get { return _styleIndex; }
    }

    public string CurStyleName
    {
        get
        {
            return colorStyle != null && _styleIndex < colorStyle.stylesList.Count
                ? colorStyle.stylesList[_styleIndex].name
                : string.Empty;
        }
    }

    private void Awake()
    {
        UpdateStyle();
    }

    public void UpdateStyle()
    {
        if (colorStyle == null || colorStyle.stylesList.Count == 0 || TargetGraphic == null) return;

        TargetGraphic.color = colorStyle.GetColorByIndex(_styleIndex);
    }

    public void UpdateStyle(int newStyleIndex)
    {
        _styleIndex = newStyleIndex;
        UpdateStyle();
    }
}
