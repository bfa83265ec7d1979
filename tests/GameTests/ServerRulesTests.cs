using System.Collections.Generic;
using System.Linq;
using Animations;
using Buildings;
using Shop;
using Tournament;
using UIManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>What the game server gives for what the club does, as the started program shows it.</summary>
public class ServerRulesTests
{
    public ServerRulesTests()
    {
        TestGame.Start();
    }

    static selrizo.DetailedProfile Stored
    {
        get { return BuildingTests.StoredClub(); }
    }

    static WorldTournamentScheduleWindow Schedule
    {
        get { return Game.WindowsManager.GetActiveWindow<WorldTournamentScheduleWindow>(PrefabNames.WorldTournamentScheduleWindow); }
    }

    [Fact]
    public void AWonLeagueMatchBringsASponsorPackThatTheLeagueWindowOpens()
    {
        MatchScene.PlayLeagueMatch();
        Assert.Equal(GameLogic.PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
        TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the match");

        // The league window that the rewards lead back to shows the pack in the first slot.
        var league = Game.WindowsManager.GetActiveWindow<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow);
        var slot = Prefabs.Get<List<UISponsorPack>>(league, "_uiSponsorPacks")[0];
        var pack = Stored.SponsorPacks.Single();
        Assert.True(slot.gameObject.activeSelf);
        Assert.Equal(pack.PackId, slot.Pack.PackId);
        Assert.Equal(0, pack.LeagueId);

        TestGame.Tap(slot, "SignOnClick");
        TestGame.Require(() => slot.InOpen, "the pack's opening");
        Assert.True(Stored.SponsorPacks[0].OpenTime > 0);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ABoughtShopPacksPlayerPlaysAPositionOfTheSquad()
    {
        BuildingTests.SetClub(c => c.ClubInfo.Boosters = 100);
        var positions = Stored.Kickers.Select(k => k.Position).ToList();

        // The HUD's shop button opens the shop on its packs; the first pack is bought.
        TestGame.Tap("OnShopClick");
        var shop = Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop);
        TestGame.Tap(shop.GetComponentsInChildren<ShopPackItem>(true).First(p => Prefabs.Get<int>(p, "_id") == 1), "OnButtonClick");
        TestGame.Require(() => Game.State.Team.PlayersCount == positions.Count + 1, "the pack's player");
        Assert.Contains(Stored.Kickers.Last().Position, positions);
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AWorldTourRoundWithAShopPackPrizeGivesThePack()
    {
        WorldTournamentTests.NewClub("Prize Club", c => WorldTournamentTests.Squad(c, 60, 99));

        // The first two countries' semi-finals and finals, then the third's semi-final, whose prize is a shop pack.
        int squad = Stored.Kickers.Count;
        var schedule = WorldTournamentTests.OpenSchedule();
        for (int match = 0; match < 5; match++)
        {
            if (Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Win)
            {
                TestGame.Tap(schedule, "OnStateBtnClick");
                TestGame.Require(() => Schedule == null && !Game.Preloader.IsShowed, "the next country joined");
                schedule = WorldTournamentTests.OpenSchedule();
            }
            TestGame.Tap(schedule, "OnStateBtnClick");
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the match");
            WorldTournamentTests.PlayFromBuilder();
            Assert.Equal(GameLogic.PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
            TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
            TestGame.Require(() => TestGame.InMain() && Schedule != null, "the schedule after the match");
            schedule = Schedule;
        }

        // Back at the schedule the pack opens, and its player joins the club.
        Assert.Equal("country_de", Game.State.WorldTournamentManager.CurrentCountryParam.alias);
        Assert.NotNull(Game.State.WorldTournamentManager.GetShopPackRewardParams());
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow));
        Assert.Equal(squad + 1, Stored.Kickers.Count);
        Assert.Equal(squad + 1, Game.State.Team.PlayersCount);

        // Cut open, its rewards follow to its player; the client's money and xp are then the stored ones.
        ShopTests.CutOpen(Game.WindowsManager.GetActiveWindow<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow));
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow<FootballerAnimationWindow>(PrefabNames.FootballerAnimationWindow) != null, "the pack's player after its rewards");
        Assert.Equal(Stored.ClubInfo.Money, Game.ClubInfo.Money);
        Assert.Equal(Stored.ClubInfo.Xp, Game.ClubInfo.Xp);
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }
}
