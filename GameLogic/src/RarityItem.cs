using Selravex.UI;
using UnityEngine;

/// <summary>
/// Rarity badge: the rarity id picks the background colour and the localised rarity name.
/// </summary>
public class RarityItem : MonoBehaviour
{
    [SerializeField]
    private UIColorStyle _colorStyle;

    [SerializeField]
    private SelravexUIText _label;

    private int _rarity;

    public int Rarity
    {
        get { return _rarity; }
        set
        {
            _rarity = value;
            _colorStyle.UpdateStyle(value);
            _label.Alias = "rarity_" + value;
        }
    }
}
