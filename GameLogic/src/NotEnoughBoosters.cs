/*
 * Popup that offers boosters either through the Tapjoy offerwall or through the shop's Boosters
 * tab. Awake shows the free-booster and buy buttons only when Tapjoy is connected, otherwise just
 * buyBtnFull. Each click handler closes the popup before opening its destination.
 */
using GameLogic;
using Selravex.UI;
using UnityEngine;

public class NotEnoughBoosters : UIManager.BasePopupWindow
{
    public GameObject freeBoosterBtn;
    public GameObject buyBtn;
    public GameObject buyBtnFull;

    protected override void Awake()
    {
        base.Awake();
        if (TapjoyHandler.IsConnected)
        {
            freeBoosterBtn.SetActive(true);
            buyBtn.SetActive(true);
            buyBtnFull.SetActive(false);
        }
        else
        {
            freeBoosterBtn.SetActive(false);
            buyBtn.SetActive(false);
            buyBtnFull.SetActive(true);
        }
    }

    public void OnFreeBoosterClick()
    {
        Close(true);
        TapjoyHandler.ShowOfferwall();
    }

    public void OnBuyBtnClick()
    {
        Close(true);
        Utils.ShowShopWindow(ShopTabType.Boosters);
    }

}
