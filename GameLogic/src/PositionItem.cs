using Library11x11;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// Badge with a position's short name; NONE hides the badge.
/// </summary>
public class PositionItem : MonoBehaviour
{
    [SerializeField]
    private SelravexUIText _label;

    private Positions _position = Positions.NONE;

    public virtual Positions Position
    {
        get { return _position; }
        set
        {
            _position = value;
            gameObject.SetActive(value != Positions.NONE);
            if (value != Positions.NONE)
            {
                _label.Alias = "position_" + value;
            }
        }
    }
}
