/*
 * Buys and opens the shop's packs through the game's own windows, then checks that the client and
 * the club stored on the server agree. Each test first writes the club's resources on the server
 * with BuildingTests.SetClub. It then taps handlers by name and waits with TestGame.Require until
 * the server's answer reaches the client. Finally it compares counts, prices and shown texts with
 * the stored profile and the game's parameters. ShopPack opens the shop from the HUD and finds a
 * pack by its private id. CutOpen drags across a pack's cut zone and is also called from other
 * test classes to get past an opening. Most tests close all windows at the end, so the next test
 * starts from Main.
 */
using System.Collections.Generic;
using System.Linq;
using Animations;
using GameLogic;
using selrizo;
using Shop;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ShopTests
{
    public ShopTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void ABoughtShopPackOpensAndShowsWhatCame()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Boosters = 100;
            // Money is set to zero so that any money present afterwards came from the pack.
            c.ClubInfo.Money = 0;
        });
        int players = Game.State.Team.PlayersCount;
        var item = ShopPack(1);

        TestGame.Tap(item, "OnButtonClick");
        // The extra player is the sign that the server has answered the purchase.
        TestGame.Require(() => Game.State.Team.PlayersCount == players + 1, "the pack's player");
        // Boosters drop by exactly the pack's current price; for example, a price of 30 would
        // leave 70.
        Assert.Equal(100 - Game.Parameters.PacksParameters.GetShopPack(1).GetCurrentPrice(), Game.ClubInfo.Boosters);
        var opening = Game.WindowsManager.GetActiveWindow<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow);
        var pack = Prefabs.Get<BasePackItem>(opening, "_pack");
        Assert.IsType<ShopPackItem>(pack);
        // The pack sparkles while it waits for the cut.
        TestGame.Require(() => Prefabs.Get<Animator>(pack, "_animator").GetBool("IdleSpark"), "the pack's idle sparkle");

        // Cut across, the pack lets its picture fly off; the opening's last clip closes it, and the queue
        // then shows each resource, each window closing at its clip's end, and the player.
        CutOpen(opening);
        // After the cut, the pack's Spine hangs directly under the opening window's transform.
        Assert.Same(opening.transform, pack.Spine.transform.parent);
        var shown = new HashSet<string>();
        ResourcePackRewardWindow reward = null;
        FootballerAnimationWindow footballer = null;
        TestGame.Require(() =>
        {
            // The ?? keeps the last reward window that was seen, so it is still at hand after it
            // closes, for the contract counter read below.
            reward = Game.WindowsManager.GetActiveWindow<ResourcePackRewardWindow>(PrefabNames.ResourcePackRewardWindow) ?? reward;
            if (reward != null && reward.IsActive)
            {
                var value = Prefabs.Get<Selravex.UI.SelravexUIText>(reward, "_resourceValueText");
                // Each shown resource is recorded as its alias plus its first replacement. Because
                // the set is a HashSet, repeated polls of the same window add nothing new.
                shown.Add(value.Alias + " " + value.LastReplacement[0]);
            }
            // The wait ends once the footballer window is up, and that window comes after the
            // rewards.
            return (footballer = Game.WindowsManager.GetActiveWindow<FootballerAnimationWindow>(PrefabNames.FootballerAnimationWindow)) != null;
        }, "the pack's player after its rewards");
        Assert.False(opening.IsActive);
        var stored = BuildingTests.StoredClub();
        // The club started with no money, so the money shown must equal the stored total.
        Assert.Contains("Money_reward " + stored.ClubInfo.Money.ToStringNumber(), shown);
        Assert.Equal(stored.ClubInfo.Money, Game.ClubInfo.Money);
        // The contracts' counter has counted up to the club's contracts from its text popup.
        var counter = Prefabs.Get<AnimatedContractCounterItem>(reward, "_contractCounter");
        Assert.Equal(stored.ClubInfo.RareContracts.ToStringNumber(), Prefabs.Get<Selravex.UI.SelravexUIText>(counter, "_contractsValueText").text);
        // The pack's player is the last of the stored kickers.
        var player = Game.State.Team.GetPlayer(stored.Kickers.Last().Id);
        Assert.Equal(player.FirstName + " " + player.LastName, Prefabs.Get<Selravex.UI.SelravexUIText>(footballer, "_playerName").text);

        // Its button goes back to the shop.
        TestGame.Tap(footballer, "ContinueBuying");
        // ContinueBuying closes the footballer window and leaves the shop open.
        Assert.Null(Game.WindowsManager.GetActiveWindow<FootballerAnimationWindow>(PrefabNames.FootballerAnimationWindow));
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheAchievementsFreePackIsTakenAndOpened()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Boosters = 0;
            c.Quests.NextShopPackRewardIndex = 0;
            // Setting the reached achievements to the first queue entry's Count makes the first
            // free pack ready to claim.
            c.Quests.AchievementsReached = Game.Parameters.PacksParameters.AchievPackQueue[0].Count;
        });
        int players = Game.State.Team.PlayersCount;
        var quests = QuestTests.OpenQuests();

        TestGame.Tap(Prefabs.Get<AchievementsQuestsPanel>(quests, "_achievementsPanel"), "GetPackClick");
        TestGame.Require(() => Game.State.Team.PlayersCount == players + 1, "the free pack's player");
        // Boosters stay at zero, so the free pack cost nothing.
        Assert.Equal(0, Game.ClubInfo.Boosters);
        // The reward index moves from 0 to 1 both in the client's quests and on the server.
        Assert.Equal(1, Game.State.Quests.ShopPackRewardIndex);
        Assert.Equal(1, BuildingTests.StoredClub().Quests.NextShopPackRewardIndex);
        var opening = Game.WindowsManager.GetActiveWindow<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow);
        Assert.IsType<ShopPackItem>(Prefabs.Get<BasePackItem>(opening, "_pack"));
        // The queue is cleared so the rewards waiting behind the opening do not show up in the
        // next test.
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AResourcePackIsBoughtForBoosters()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Boosters = 100;
            c.ClubInfo.Money = 0;
        });
        // The money counter opens the shop on the money packs.
        TestGame.Tap("OnMoneyClick");
        var shop = Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop);
        // The first money pack in the parameters, which is expected to be the item in the first
        // slot of the money group.
        var pack = Game.Parameters.ResourcePacksParameters.ResourcePacks.First(p => p.ResourceType == ResourceType.Money);
        var item = Prefabs.Get<ResourcePackGroup>(shop.GetComponentInChildren<ResourcePacksPanel>(true), "_moneyPacks").PackItems[0];

        TestGame.Tap(item, "OnButtonClick");
        // The pack is bought only once the confirm popup is accepted.
        TestGame.Tap(Game.WindowsManager.GetActiveWindow<ResourcesConfirmPopUp>(PrefabNames.ResourcesConfirmPopUp), "OnConfirmBtnClick");
        TestGame.Require(() => Game.ClubInfo.Money > 0, "the pack's money");
        Assert.Equal(pack.GetCurrentAmount(), Game.ClubInfo.Money);
        // Money was zero before, so it now equals the pack's current amount, and boosters have
        // dropped by the pack's price.
        Assert.Equal(100 - pack.Price, Game.ClubInfo.Boosters);
        var reward = Game.WindowsManager.GetActiveWindow<ResourcePackRewardWindow>(PrefabNames.ResourcePackRewardWindow);
        Assert.Equal(pack.GetCurrentAmount().ToStringNumber(), Prefabs.Get<Selravex.UI.SelravexUIText>(reward, "_resourceValueText").LastReplacement[0]);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void MissingMoneyIsBoughtForBoostersAndTheBuildGoesOn()
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Money = 1000;
            c.ClubInfo.Boosters = 100;
        });
        var building = Game.State.BuildingsManager.GetBuildingByID(BuildingTests.Base);
        // The money is below the build's price, so the tap opens the exchange window a frame later
        // instead of starting the build.
        TestGame.Tap(BuildingTests.ClickBuilding(BuildingTests.Base), "OnButtonClick");
        TestGame.RunFrames(1);
        var exchange = Game.WindowsManager.GetActiveWindow<ExchangeCurrency>(PrefabNames.ExchangeCurrency);

        TestGame.Tap(exchange, "RightButtonClick");
        // A build time above zero shows that the build started once the money was bought.
        TestGame.Require(() => building.BuildTimeLeft > 0, "the build after the exchange");
        // 500 money at the first league's rate of 0.02 boosters each.
        Assert.Equal(90, Game.ClubInfo.Boosters);
        // The 1000 money held and the 500 bought are both spent, leaving none.
        Assert.Equal(0, Game.ClubInfo.Money);
        Assert.Null(Game.WindowsManager.GetActiveWindow<ExchangeCurrency>(PrefabNames.ExchangeCurrency));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ContractsSignAPlayerOfTheirRarity()
    {
        BuildingTests.SetClub(c => c.ClubInfo.RareContracts = 12);
        int players = Game.State.Team.PlayersCount;
        // The team window's contracts tab, the rare contracts' plate and its info.
        TestGame.TapBottomMenu(PrefabNames.TeamWindow);
        var team = Game.WindowsManager.GetActiveWindow<TeamWindow>(PrefabNames.TeamWindow);
        TestGame.Tap(Prefabs.Get<TabsMenu>(team, "_menu").Buttons[1]);
        // Of the tab's plates, this is the one whose private contract type is the rare contract.
        var plate = team.GetComponentsInChildren<ContractPlayerPlate>(true).First(p => Prefabs.Get<ResourceType>(p, "_contractType") == ResourceType.RareContract);
        TestGame.Tap(plate, "OnInfoClick");
        var window = Game.WindowsManager.GetActiveWindow<ContractInfoWindow>(PrefabNames.ContractInfoWindow);

        TestGame.Tap(window, "OnButtonClick");
        TestGame.Require(() => Game.State.Team.PlayersCount == players + 1, "the signed player");
        // The club had 12 contracts before and has 2 after, so the signing took 10.
        Assert.Equal(2, Game.ClubInfo.RareContracts);
        var signed = Game.State.Team.GetPlayer(BuildingTests.StoredClub().Kickers.Last().Id);
        Assert.Equal(1, signed.RarityId);
        // The team window, still open, shows the player it has signed, whose profile is a tap away.
        TestGame.RunFrames(1);
        var footballer = Game.WindowsManager.GetActiveWindow<FootballerAnimationWindow>(PrefabNames.FootballerAnimationWindow);
        Assert.Equal(signed.FirstName + " " + signed.LastName, Prefabs.Get<Selravex.UI.SelravexUIText>(footballer, "_playerName").text);
        TestGame.Tap(footballer, "OpenProfile");
        var profile = Game.WindowsManager.GetActiveWindow<TeamPlayerProfileWindow>(PrefabNames.PlayerProfileWindow);
        // Assert.Same checks that the profile holds the very Player object from the team.
        Assert.Same(signed, Prefabs.Get<Player>(profile, "_player"));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AShopPackWithoutTheBoostersOffersBoosters()
    {
        BuildingTests.SetClub(c => c.ClubInfo.Boosters = 10);
        int players = Game.State.Team.PlayersCount;
        // The pack's picture tells what it holds, with a buy button.
        TestGame.Tap(ShopPack(1), "OnInfoClick");
        var window = Game.WindowsManager.GetActiveWindow<ShopPackWindow>(PrefabNames.ShopPackWindow);

        TestGame.Tap(window, "RightButtonClick");
        // Five frames give the refused purchase time to show its window.
        TestGame.RunFrames(5);
        var offer = Game.WindowsManager.GetActiveWindow<NotEnoughBoosters>(PrefabNames.NotEnoughBoosters);
        Assert.NotNull(offer);
        // No buy request left the window, so boosters and the squad are unchanged.
        Assert.False(window.BuyRequestSent);
        Assert.Equal(10, Game.ClubInfo.Boosters);
        Assert.Equal(players, Game.State.Team.PlayersCount);

        // With no offerwall, its one buy button turns the shop to the booster packs.
        TestGame.Tap(offer.buyBtnFull.transform);
        var shop = Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop);
        Assert.Equal((int)ShopTabType.Boosters, Prefabs.Get<TabsMenu>(shop, "_menu").CurrentIndex);
        Assert.Null(Game.WindowsManager.GetActiveWindow<NotEnoughBoosters>(PrefabNames.NotEnoughBoosters));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void TheBenefitsButtonTurnsTheShopToTheVipPage()
    {
        // The HUD's boosters counter opens the shop on the booster packs, whose page has the button.
        TestGame.Tap("OnBoosterClick");
        var shop = Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop);
        var menu = Prefabs.Get<TabsMenu>(shop, "_menu");
        Assert.Equal((int)ShopTabType.Boosters, menu.CurrentIndex);
        var panel = Prefabs.Get<RectTransform>(Prefabs.Get<ScrollMenuTransitionController>(menu, "_scrollTransitionController"), "_panel");
        var page = menu.Contents[(int)ShopTabType.Boosters];
        // The booster page's position on screen is its own anchored x plus the scrolling panel's
        // anchored x.
        float shown = page.anchoredPosition.x + panel.anchoredPosition.x;

        TestGame.Tap(menu.Contents[(int)ShopTabType.Boosters], "OnBenefitsClick");
        var vip = menu.Contents[(int)ShopTabType.Vip];
        // The VIP page is in view once its sum reaches the value the booster page had. The wait
        // lasts as long as the scroll takes.
        TestGame.Require(() => vip.anchoredPosition.x + panel.anchoredPosition.x == shown, "the VIP page in view");
        Assert.Equal((int)ShopTabType.Vip, menu.CurrentIndex);
        // Only the VIP tab's toggle is on.
        Assert.True(menu.Buttons[(int)ShopTabType.Vip].Toggle.isOn);
        Assert.False(menu.Buttons[(int)ShopTabType.Boosters].Toggle.isOn);
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>The shop's pack of that id, in the shop that the HUD's shop button opens.</summary>
    static ShopPackItem ShopPack(int id)
    {
        TestGame.Tap("OnShopClick");
        var shop = Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop);
        return shop.GetComponentsInChildren<ShopPackItem>(true).First(p => Prefabs.Get<int>(p, "_id") == id);
    }

    /// <summary>Drags across the opening's cut zone, from just left of it to its right edge, and lets go.</summary>
    internal static void CutOpen(PackOpenAnimationWindow opening)
    {
        var zone = Prefabs.Get<RectTransform>(opening, "_cutZone");
        var drag = new PointerEventData(EventSystem.current);
        // The points are in the zone's local space: 10 left of its pivot, 10 right, the middle and
        // the full width. Each one is turned into a world point.
        foreach (float x in new[] { -10f, 10f, zone.sizeDelta.x / 2, zone.sizeDelta.x })
        {
            Vector2 position = zone.TransformPoint(new Vector3(x, 0));
            // Each delta is taken from the previous event's position; the first one starts from
            // the event's default position.
            drag.delta = position - drag.position;
            drag.position = position;
            ExecuteEvents.Execute(zone.gameObject, drag, ExecuteEvents.dragHandler);
            // A frame after each drag step lets the window take in each move before the next one.
            TestGame.RunFrames(1);
        }
        // The end-drag event goes to the same zone, carrying the last position, at the right edge.
        ExecuteEvents.Execute(zone.gameObject, drag, ExecuteEvents.endDragHandler);
        TestGame.RunFrames(1);
    }
}
