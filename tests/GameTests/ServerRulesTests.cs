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
    const int ShoppingComplex = 3;

    public ServerRulesTests()
    {
        TestGame.Start();
        MatchScene.Prepare();
    }

    static selrizo.DetailedProfile Stored
    {
        get { return BuildingTests.StoredClub(); }
    }

    static WorldTournamentScheduleWindow Schedule
    {
        get { return Game.WindowsManager.GetActiveWindow<WorldTournamentScheduleWindow>(PrefabNames.WorldTournamentScheduleWindow); }
    }

    static string Progress(QuestsWindow window, int questId)
    {
        return Prefabs.Get<Text>(QuestTests.Row(window, questId), "_progressLabel").text;
    }

    [Fact]
    public void ALeagueMatchAndACollectedResourceCountForTheDailyQuests()
    {
        // The shopping complex holds 400 money; two of the money quest's three collections are done.
        BuildingTests.SetClub(c =>
        {
            c.Buildings.Add(new selrizo.Building { Id = ShoppingComplex, Level = 1, AvailableResource = 400 });
            c.Quests.Quests_.First(q => q.Id == 2).CurrentProgress = 2;
        });
        // The complex's bubble collects the money; then a league match is played to its rewards.
        var bubble = Game.BuildingPanelsHolder.GetComponentsInChildren<ResourceBubble>(true).First(b => b.ResourceType == selrizo.ResourceType.Money);
        TestGame.Require(() => bubble.gameObject.activeSelf, "the money bubble");
        bubble.OnPointerClick();
        MatchScene.PlayLeagueMatch();
        MatchScene.Rewards().RightButtonClick();
        TestGame.Require(TestGame.InMain, "Main after the match");
        Game.WindowsManager.CloseWindows();

        // The day's league matches count the match; the money quest is done, and its reward taken.
        var window = QuestTests.OpenQuests();
        TestGame.Require(() => Progress(window, 1) == "1 / 3" && Progress(window, 2) == "3 / 3", "the quests' progress");
        long money = Game.ClubInfo.Money;
        QuestTests.Row(window, 2).OnButtonClick();
        TestGame.Require(() => Game.State.Quests.DailyQuestsRewardedCount == 1, "the quest's reward");
        Assert.Equal(money + 200, Game.ClubInfo.Money);
        Assert.Contains(2, Stored.Quests.ClosedQuests);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AWonLeagueMatchBringsASponsorPackThatTheLeagueWindowOpens()
    {
        MatchScene.PlayLeagueMatch();
        Assert.Equal(GameLogic.PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
        MatchScene.Rewards().RightButtonClick();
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
    public void ALoginOfTheOldVersionGetsTheGiftAndAnotherDoesNot()
    {
        Assert.False(Game.State.OldUserGiftManager.IsOldUser);
        Assert.False(Stored.AncientMember.Linked);

        // The settings name the club's login among the old version's: its next login brings the gift.
        TestGame.Server.Settings.OldUserLogins.Add(TestGame.Login);
        TestGame.Restart();
        TestGame.Server.Settings.OldUserLogins.Remove(TestGame.Login);
        Assert.True(Game.State.OldUserGiftManager.IsOldUser);
        Game.WindowsManager.CloseWindows();
        TestGame.RunFrames(1);
        long boosters = Game.ClubInfo.Boosters;
        TestGame.Tap(Object.FindObjectOfType<GiftBanner>(), "OnBannerClick");
        TestGame.Require(() => Game.WindowsManager.GetCurrentPopup() is GetGiftPopup, "the gift's window");
        ((GetGiftPopup)Game.WindowsManager.GetCurrentPopup()).RightButtonClick();
        TestGame.Require(() => Game.ClubInfo.Boosters == boosters + 100, "the gift");
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ABoughtShopPacksPlayerPlaysAPositionOfTheSquad()
    {
        ShopTests.WireShop();
        BuildingTests.SetClub(c => c.ClubInfo.Boosters = 100);
        var positions = Stored.Kickers.Select(k => k.Position).ToList();

        // The HUD's shop button opens the shop on its packs; the first pack is bought.
        TestGame.Tap("OnShopClick");
        var shop = Game.WindowsManager.GetActiveWindow<ShopWindow>(PrefabNames.Shop);
        shop.GetComponentsInChildren<ShopPackItem>(true).First(p => Prefabs.Get<int>(p, "_id") == 1).OnButtonClick();
        TestGame.Require(() => Game.State.Team.PlayersCount == positions.Count + 1, "the pack's player");
        Assert.Contains(Stored.Kickers.Last().Position, positions);
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AWorldTourRoundWithAShopPackPrizeGivesThePack()
    {
        ShopTests.WireShop();
        WorldTournamentTests.WireSchedules();
        WorldTournamentTests.NewClub("Prize Club", c => WorldTournamentTests.Squad(c, 60, 99));

        // The first two countries' semi-finals and finals, then the third's semi-final, whose prize is a shop pack.
        int squad = Stored.Kickers.Count;
        var schedule = WorldTournamentTests.OpenSchedule();
        for (int match = 0; match < 5; match++)
        {
            if (Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Win)
            {
                schedule.OnStateBtnClick();
                TestGame.Require(() => Schedule == null && !Game.Preloader.IsShowed, "the next country joined");
                schedule = WorldTournamentTests.OpenSchedule();
            }
            schedule.OnStateBtnClick();
            TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the match");
            WorldTournamentTests.PlayFromBuilder();
            Assert.Equal(GameLogic.PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
            MatchScene.Rewards().RightButtonClick();
            TestGame.Require(() => TestGame.InMain() && Schedule != null, "the schedule after the match");
            schedule = Schedule;
        }

        // Back at the schedule the pack opens, and its player joins the club.
        Assert.Equal("country_de", Game.State.WorldTournamentManager.CurrentCountryParam.alias);
        Assert.NotNull(Game.State.WorldTournamentManager.GetShopPackRewardParams());
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<PackOpenAnimationWindow>(PrefabNames.PackOpenAnimationWindow));
        Assert.Equal(squad + 1, Stored.Kickers.Count);
        Assert.Equal(squad + 1, Game.State.Team.PlayersCount);
        Game.WindowsQueue.Clear();
        Game.WindowsManager.CloseWindows();
    }
}
