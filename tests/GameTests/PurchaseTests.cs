using System.Collections.Generic;
using System.Linq;
using GameLogic;
using Shop;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests
{
    public PurchaseTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void ABoosterPackThatTheStoreRefusesAsUnpaidGrantsNothing()
    {
        var item = BoosterPack();
        int ended = Ended().Count;

        TestGame.Tap(item, "OnButtonClick");
        TestGame.RunFrames(1);
        Assert.Equal("purchase_error", TestGame.Popup.UiText.Alias);
        // The store refused it, so the server was never asked.
        Assert.Equal(ended, Ended().Count);
        AssertNothingGranted();
    }

    [Fact]
    public void APaidPurchaseThatTheServerRefusesGrantsNothingAndEnds()
    {
        var item = BoosterPack();
        // Only a test's own call makes the store take a payment; the server still refuses it.
        StandardPurchasingModule.Instance().SucceedNextPurchase(Prefabs.Get<InAppPackParam>(item, "_boosterPackParam").ProductId);

        TestGame.Tap(item, "OnButtonClick");
        TestGame.Require(() => TestGame.Popup != null && TestGame.Popup.UiText.Alias == "purchase_error", "the server's refusal");
        AssertNothingGranted();
        // The refusal ends the store's pending purchase, so the store stops delivering it.
        Assert.Contains(Prefabs.Get<InAppPackParam>(item, "_boosterPackParam").ProductId, Ended().Values);
        Assert.Empty(StandardPurchasingModule.Instance().PendingTransactions);
    }

    /// <summary>The shop's first booster pack, for a club with 5 boosters, in the shop that the HUD's boosters counter opens.</summary>
    static BoosterPackItem BoosterPack()
    {
        BuildingTests.SetClub(c => c.ClubInfo.Boosters = 5);
        TestGame.Tap("OnBoosterClick");
        var shop = Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop);
        Assert.Equal((int)ShopTabType.Boosters, Prefabs.Get<TabsMenu>(shop, "_menu").CurrentIndex);
        return shop.GetComponentsInChildren<BoosterPackItem>(true).First();
    }

    /// <summary>The purchases that the payment manager has ended, by transaction.</summary>
    static Dictionary<string, string> Ended()
    {
        return Prefabs.Get<Dictionary<string, string>>(Game.PaymentManager, "_verifiedTransactions");
    }

    static void AssertNothingGranted()
    {
        Assert.False(Game.Preloader.IsShowed);
        Assert.Equal(5, Game.ClubInfo.Boosters);
        Assert.Equal(5, BuildingTests.StoredClub().ClubInfo.Boosters);
        Game.WindowsManager.CloseWindows();
    }
}
