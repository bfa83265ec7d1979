/*
 * Confirmation popup for buying a resource pack. Setting Pack fills the amount, the price label
 * with the boosters icon, the pack image and, by resource type, the resource icon and header.
 * Confirming plays a sound, shows the preloader, sends the purchase request for the pack id and
 * closes the popup.
 */
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using selrizo;


public class ResourcesConfirmPopUp : UIManager.BasePopupWindow
{
    [FormerlySerializedAs("Count"), SerializeField] private SelravexUIText _count;

    [FormerlySerializedAs("ConfirmBtnText"), SerializeField] private SelravexUIText _confirmBtnText;

    [FormerlySerializedAs("PackImg"), SerializeField] private SelravexUIImage _packImg;

    [FormerlySerializedAs("ResImg"), SerializeField] private SelravexUIImage _resImg;

    [SerializeField] private SelravexUIText _header;

    [SerializeField] private ResourceNames _purchaseSound = ResourceNames.Click2Sound;

    private ResourcePackParam _pack;

    public ResourcePackParam Pack
    {
        set
        {
            _pack = value;
            _count.text = _pack.GetCurrentAmount().ToStringNumber();
            _confirmBtnText.Alias = "buy_with_currency";
            _confirmBtnText.Format(GameLogic.Utils.GetResourceIconBig(ResourceType.Boosters), value.Price.ToStringNumber());
            // The sprite is loaded from the resources folder by the pack's Image name with ".png"
            // appended, so "pack1" becomes "pack1.png".
            _packImg.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.ResourcesFolder, value.Image + ".png");

            // Only Money, Xp and ProPoints set the icon and header; any other type leaves the
            // values from an earlier pack or from the prefab.
            switch (_pack.ResourceType)
            {
                case ResourceType.Money:
                    _resImg.sprite = GameLogic.Utils.GetResourceIconNormal(ResourceType.Money);
                    _header.Alias = "shop_res_pack_money";
                    break;
                case ResourceType.Xp:
                    _resImg.sprite = GameLogic.Utils.GetResourceIconNormal(ResourceType.Xp);
                    _header.Alias = "shop_res_pack_xp";
                    break;
                case ResourceType.ProPoints:
                    _resImg.sprite = GameLogic.Utils.GetResourceIconNormal(ResourceType.ProPoints);
                    _header.Alias = "shop_res_pack_pro_points";
                    break;
            }
        }
    }

    public void OnConfirmBtnClick()
    {
        Game.SoundManager.PlaySound(_purchaseSound);
        // Pack must already be set, because _pack.Id is read on the next line; the preloader uses
        // its default blur look.
        Game.Preloader.Show();
        Game.State.ShopManager.PurchaseResourcePack(_pack.Id);
        Close();
    }

    public void OnCancelBtnClick()
    {
        Close();
    }
}
