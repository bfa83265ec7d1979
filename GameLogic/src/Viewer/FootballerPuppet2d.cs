/*
 * Dresses a 2D footballer's sprite layers from the player's shirt whenever Player is assigned.
 */
using GameLogic;
using UnityEngine;
using selrizo;

namespace Viewer
{
    public class FootballerPuppet2d : FootballerPuppet
    {
        [SerializeField] private SpriteRenderer _firstSprite = null;
        [SerializeField] private SpriteRenderer _secondSprite = null;
        [SerializeField] private SpriteRenderer _thirdSprite = null;

        public override Player Player
        {
            get { return base.Player; }
            set
            {
                base.Player = value;
                Tshirt tshirt = GetTShirt();
                _firstSprite.color = _shirtStyle.GetColorByIndex(tshirt.PrimaryColor);
                // The second layer's sprite is looked up by shirt type, so type 7 loads "7_2.png".
                // It is tinted with the secondary color.
                _secondSprite.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.ShirtsForMatch, string.Format("{0}_2.png", tshirt.Type));
                _secondSprite.color = _shirtStyle.GetColorByIndex(tshirt.SecondaryColor);

                // Only shirt types 100 and above use a third layer. For other types the layer is
                // hidden, and its sprite and color are left as they were.
                _thirdSprite.gameObject.SetActive(tshirt.Type >= 100);
                if (tshirt.Type >= 100)
                {
                    _thirdSprite.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.ShirtsForMatch, string.Format("{0}_3.png", tshirt.Type));
                    _thirdSprite.color = _shirtStyle.GetColorByIndex(tshirt.TernaryColor);
                }
            }
        }
    }
}
