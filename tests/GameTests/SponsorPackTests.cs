/*
 * Takes the league window's sponsor packs through their states: not started, opening, opened, and
 * waiting while another pack opens. Each test writes the club's boosters and packs on the server
 * through SetPacks, then taps a pack's slot. It waits for the client's pack list to shrink, which
 * is the sign of the server's answer. AssertRewardsShown then checks the rewards window against
 * the stored club and closes it. Open times are Unix milliseconds taken from the clock, so the
 * checks on time left and on boosters allow a small range rather than an exact value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Animations;
using GameLogic;
using UIManager;
using UnityEngine;
using Xunit;

public class SponsorPackTests
{
    /// <summary>
    /// Every pack in these tests uses this id; its timer and boost cost come from the parameters.
    /// </summary>
    const int Bronze = 4;

    public SponsorPackTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void APackIsOpenedThenBoostedAndShowsItsRewards()
    {
        SetPacks(10, new selrizo.SponsorPack { IndexInPlayerPacksList = 0, PackId = Bronze });
        // The play button's badge tells of the pack to open, and closes once it opens.
        var badge = UnityEngine.Object.FindObjectsOfType<MainBottomMenuWindowButton>().First(b => b.WindowName == PrefabNames.PvpLeagueWindow).NotificationIcon;
        TestGame.Require(() => badge.gameObject.activeSelf, "the play button's badge");
        var league = OpenLeague();
        var slot = Prefabs.Get<List<UISponsorPack>>(league, "_uiSponsorPacks")[0];
        // A pack with no open time has not started opening.
        Assert.Equal(PackState.OpeningNotStarted, slot.Pack.GetPackState());

        TestGame.Tap(slot, "SignOnClick");
        TestGame.Require(() => slot.InOpen, "the pack's opening");
        TestGame.Require(() => !badge.gameObject.activeSelf, "the play button's badge closed");
        long timer = Game.Parameters.PacksParameters.GetSponsorPack(Bronze).Timer;
        // The time left is close to the full timer, allowing two units already gone and one of
        // rounding.
        Assert.InRange(slot.Pack.GetOpenTimeLeft(), timer - 2, timer + 1);
        Assert.True(BuildingTests.StoredClub().SponsorPacks[0].OpenTime > 0);

        TestGame.Tap(slot, "SkipOnClick");
        // Boosting finishes the pack; the empty list shows that its rewards have come.
        TestGame.Require(() => Game.State.SponsorPacksManager.SponsorPacks.Count == 0, "the boosted pack's rewards");
        AssertRewardsShown(league);
        // The boost's price, less any boosters the pack brought.
        Assert.InRange(Game.ClubInfo.Boosters, 10 - Game.State.GetSponsorPackBoostCost(timer), 10 - Game.State.GetSponsorPackBoostCost(timer) + 1);
    }

    [Fact]
    public void AnOpenedPackIsCollected()
    {
        // One minute ago, in Unix milliseconds. The state check below needs the pack's timer to
        // have run out by then.
        long opened = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 60000;
        SetPacks(10, new selrizo.SponsorPack { IndexInPlayerPacksList = 0, PackId = Bronze, OpenTime = opened });
        var league = OpenLeague();
        var slot = Prefabs.Get<List<UISponsorPack>>(league, "_uiSponsorPacks")[0];
        Assert.Equal(PackState.OpeningComplete, slot.Pack.GetPackState());

        // Its button reads "open" once the opening has ended.
        TestGame.Tap(slot, "SignOnClick");
        TestGame.Require(() => Game.State.SponsorPacksManager.SponsorPacks.Count == 0, "the collected pack's rewards");
        AssertRewardsShown(league);
        // No boost was paid, so boosters stay at 10, or reach 11 if the pack brought one.
        Assert.InRange(Game.ClubInfo.Boosters, 10, 11);
    }

    [Fact]
    public void WhileAnotherPackOpensAPackIsOfferedForItsWholeTime()
    {
        // Ten minutes after now, which keeps the first pack in its opening.
        long opening = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 600000;
        SetPacks(10, new selrizo.SponsorPack { IndexInPlayerPacksList = 0, PackId = Bronze, OpenTime = opening },
            new selrizo.SponsorPack { IndexInPlayerPacksList = 1, PackId = Bronze, Type = 1 });
        var league = OpenLeague();

        // Only one pack opens at a time: the second one's button shows its offer instead.
        TestGame.Tap(Prefabs.Get<List<UISponsorPack>>(league, "_uiSponsorPacks")[1], "SignOnClick");
        var offer = Game.WindowsManager.GetActiveWindow<SponsorPackWindow>(PrefabNames.SponsorPackWindow);
        Assert.Equal("another_contract_sponsor", Prefabs.Get<Selravex.UI.SelravexUIText>(offer, "_statusLabel").Alias);
        int cost = Game.State.GetSponsorPackBoostCost(Game.Parameters.PacksParameters.GetSponsorPack(Bronze).Timer);
        // The boost cost is the second replacement in the button's text.
        Assert.Equal(cost, offer.RightButtonText.LastReplacement[1]);
        // Showing the offer did not start the second pack; its stored open time is still 0.
        Assert.Equal(0, BuildingTests.StoredClub().SponsorPacks[1].OpenTime);

        TestGame.Tap(offer, "RightButtonClick");
        // One pack is left: the boosted second pack is gone, and the first, at index 0, is still
        // opening.
        TestGame.Require(() => Game.State.SponsorPacksManager.SponsorPacks.Count == 1, "the boosted pack's rewards");
        Assert.Equal(0, Game.State.SponsorPacksManager.SponsorPacks[0].IndexInPlayerPacksList);
        Assert.InRange(Game.ClubInfo.Boosters, 10 - cost, 10 - cost + 1);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<SponsorPackRewardsWindow>(PrefabNames.SponsorPackRewardsWindow));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ABoostWithoutTheBoostersOffersBoosters()
    {
        long opening = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 600000;
        SetPacks(0, new selrizo.SponsorPack { IndexInPlayerPacksList = 0, PackId = Bronze, OpenTime = opening });
        var league = OpenLeague();

        TestGame.Tap(Prefabs.Get<List<UISponsorPack>>(league, "_uiSponsorPacks")[0], "SkipOnClick");
        TestGame.RunFrames(1);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<NotEnoughBoosters>(PrefabNames.NotEnoughBoosters));
        // The open time stored on the server is unchanged, so nothing was boosted.
        Assert.Equal(opening, BuildingTests.StoredClub().SponsorPacks[0].OpenTime);
        Game.WindowsManager.CloseWindows();
    }

    /// <summary>The league window, by the bottom menu's play button.</summary>
    static PvpLeagueWindow OpenLeague()
    {
        TestGame.TapBottomMenu(PrefabNames.PvpLeagueWindow);
        return MatchScene.League;
    }

    /// <summary>The club's boosters and sponsor packs, set on the server before the game starts over.</summary>
    static void SetPacks(int boosters, params selrizo.SponsorPack[] packs)
    {
        BuildingTests.SetClub(c =>
        {
            c.ClubInfo.Boosters = boosters;
            c.ClubInfo.Money = 0;
            // The list is cleared first so that the club holds only the packs given.
            c.SponsorPacks.Clear();
            c.SponsorPacks.Add(packs);
        });
    }

    /// <summary>The rewards window of the pack, its money the money that the club got; the slot left empty; its button closes it.</summary>
    static void AssertRewardsShown(PvpLeagueWindow league)
    {
        var stored = BuildingTests.StoredClub();
        // The club started with no money, so money above zero came from the pack.
        Assert.True(Game.ClubInfo.Money > 0);
        Assert.Equal(stored.ClubInfo.Money, Game.ClubInfo.Money);
        Assert.Equal(stored.ClubInfo.Boosters, Game.ClubInfo.Boosters);
        var rewards = Game.WindowsManager.GetActiveWindow<SponsorPackRewardsWindow>(PrefabNames.SponsorPackRewardsWindow);
        var money = Prefabs.Get<AnimationResourceRewardItem>(rewards, "_moneyReward");
        Assert.Equal(Game.ClubInfo.Money.ToStringNumber(), Prefabs.Get<Selravex.UI.SelravexUIText>(money, "_valueText").text);
        // The first slot's empty-pack object is shown now that the pack is gone.
        Assert.True(Prefabs.Get<List<GameObject>>(league, "_emptyPacks")[0].activeSelf);
        // Its button closes it, back to the league.
        TestGame.Tap(rewards, "RightButtonClick");
        Assert.Null(Game.WindowsManager.GetActiveWindow<SponsorPackRewardsWindow>(PrefabNames.SponsorPackRewardsWindow));
        Assert.NotNull(MatchScene.League);
        Game.WindowsManager.CloseWindows();
    }
}
