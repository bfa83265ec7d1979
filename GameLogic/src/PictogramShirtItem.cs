using Selravex.UI;
using UnityEngine;

/// <summary>
/// Small flat shirt icon, as shown next to team names: the type's pictogram in the primary colour
/// with its pattern in the secondary colour.
/// </summary>
public class PictogramShirtItem : BaseShirtItem
{
    [SerializeField] private SelravexUIImage _base;
    [SerializeField] private SelravexUIImage _pattern;
    [SerializeField] private SelravexUIImage _extraPattern;
    [SerializeField] private ColorStyle _shirtStyle;

    public override void UpdateShirt(selrizo.Tshirt shirt)
    {
        if (shirt == null)
        {
            return;
        }
        UpdateShirt(shirt.Type, shirt.PrimaryColor, shirt.SecondaryColor, shirt.TernaryColor);
    }

    public void UpdateShirt(int type, int primaryColor, int secondaryColor, int ternaryColor)
    {
        _base.color = GetShirtColor(_shirtStyle, primaryColor);
        _pattern.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PictogramShirt, string.Format("{0}_2.png", type));
        _pattern.color = GetShirtColor(_shirtStyle, secondaryColor);

        // Only types from 100 up have the third layer.
        _extraPattern.gameObject.SetActive(type >= 100);
        if (type >= 100)
        {
            _extraPattern.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PictogramShirt, string.Format("{0}_3.png", type));
            _extraPattern.color = GetShirtColor(_shirtStyle, ternaryColor);
        }
    }
}
