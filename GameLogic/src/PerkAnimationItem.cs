/*
 * Perk cell for the opening animation. For Perk.NONE the setter shows a silver-framed plus
 * placeholder; otherwise it shows the icon through the base setter and turns on extra animation
 * objects only when the pair's Second value is above 1, so 2 shows them and 1 hides them.
 */
using UnityEngine;
using UnityEngine.UI;
using Library11x11;
using Selravex.UI;

public class PerkAnimationItem : PerkItem
{
    public override Pair<Perk, int> Perk
    {
        get
        {
            return base.Perk;
        }
        set
        {
            // The NONE case assigns _perk directly, skipping the base setter's visuals, and hides
            // every special element.
            if (value.First == Library11x11.Perk.NONE)
            {
                _perk = value;
                _icon.gameObject.SetActive(false);
                _plusText.gameObject.SetActive(true);
                _back.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PerkFrame);
                _style.UpdateStyle((int)OpeningPerkFrame.SilverFrame);

                foreach (var visualObject in _specialAnimationElements)
                {
                    visualObject.gameObject.SetActive(false);
                }                     
            }
            else
            {
                _icon.gameObject.SetActive(true);
                _plusText.gameObject.SetActive(false);
                
                base.Perk = value;

                foreach (var visualObject in _specialAnimationElements)
                {
                    visualObject.gameObject.SetActive(_perk.Second > 1);
                }
                 
            }
        }
    }

    [SerializeField]
    private SelravexUIText _plusText;
    [SerializeField]
    private GameObject[] _specialAnimationElements;
}
