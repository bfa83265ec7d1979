using Selravex.UI;
using UnityEngine;

/// <summary>
/// Full shirt in three layers: the base in the primary colour, the type's pattern in the secondary
/// colour and, for types from 100 up, a third layer in the ternary colour.
/// </summary>
public class ShirtItem : BaseShirtItem
{
    [SerializeField] private SelravexUIImage _firstLayer;
    [SerializeField] private SelravexUIImage _secondLayer;
    [SerializeField] private SelravexUIImage _thirdLayer;
    [SerializeField] private ColorStyle _shirtStyle;

    public override void UpdateShirt(selrizo.Tshirt shirt)
    {
        // A missing shirt (no team data yet) leaves the picture as it is.
        if (shirt == null)
        {
            return;
        }

        _firstLayer.color = GetShirtColor(_shirtStyle, shirt.PrimaryColor);
        _secondLayer.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.Shirts, string.Format("{0}_2.png", shirt.Type));
        _secondLayer.color = GetShirtColor(_shirtStyle, shirt.SecondaryColor);

        _thirdLayer.gameObject.SetActive(shirt.Type >= 100);
        if (shirt.Type >= 100)
        {
            _thirdLayer.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.Shirts, string.Format("{0}_3.png", shirt.Type));
            _thirdLayer.color = GetShirtColor(_shirtStyle, shirt.TernaryColor);
        }
    }
}
