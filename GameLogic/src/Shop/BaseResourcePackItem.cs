using Selravex.UI;
using UnityEngine;

namespace Shop
{
    /// <summary>
    /// A pack of resources in the shop: its picture, name and amount, and a buy button with the
    /// price.
    /// </summary>
    public abstract class BaseResourcePackItem : MonoBehaviour
    {
        [SerializeField]
        protected SelravexUIImage _packImage;
        [SerializeField]
        protected SelravexUIText _labelText;
        [SerializeField]
        protected SelravexUIText _amountText;
        [SerializeField]
        protected SelravexUIButton _button;
        [SerializeField]
        protected SelravexUIText _buttonText;

        public abstract void OnButtonClick();

        /// <summary>
        /// The picture, name and amount that every resource pack shows.
        /// </summary>
        protected void BaseInit(GameLogic.BaseResourcePackParam packParam)
        {
            _packImage.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.ResourcesFolder, packParam.Image + ".png");
            _labelText.Alias = packParam.Label;
            _amountText.text = packParam.Amount.ToStringNumber();
        }
    }
}
