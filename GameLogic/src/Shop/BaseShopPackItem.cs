using Selravex.UI;
using UnityEngine;

namespace Shop
{
    /// <summary>
    /// A pack of the shop's packs tab: a buy button and an info button over the pack picture.
    /// </summary>
    public abstract class BaseShopPackItem : BasePackItem
    {
        [SerializeField]
        protected SelravexUIButton _button;
        [SerializeField]
        protected SelravexUIText _buttonText;

        public abstract void Init();

        public abstract void OnInfoClick();

        public abstract void OnButtonClick();
    }
}
