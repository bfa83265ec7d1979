using System.Collections.Generic;
using System.Linq;
using Animations;
using GameServer.Handlers;
using MatchCentre;
using Selravex.UI;
using Tournament;
using UnityEngine;
using Xunit;

public class PvpTournamentTests
{
    const int EightClubs = 1, FourClubs = 2;

    public PvpTournamentTests()
    {
        TestGame.Start();
        // No bracket of an earlier test still waits for managers.
        TournamentHandlers.StartWaiting(TestGame.Server);
    }

    [Fact]
    public void AJoinedTournamentFindsItsOpponentsAndItsFirstRoundIsPlayed()
    {
        // Players of the top talent at level 1: the pro 11 that decides a tournament's match is far above
        // that of the server's teams of the club's top 11.
        WorldTournamentTests.NewClub("Contenders", c =>
        {
            foreach (var kicker in c.Kickers)
            {
                kicker.Talent = 15;
            }
        });
        var window = OpenSchedule(EightClubs);
        Assert.Equal("pvp_tour_1", Prefabs.Get<SelravexUIText>(window, "_title").Alias);
        Assert.Equal("free_attempt", StateText(window));
        Assert.Equal("join", StateButton(window));

        TestGame.Tap(window, "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the joined tournament");
        Assert.Equal("searching_for_opponents", StateText(window));
        Assert.False(Manager.IsParticipantsReady());
        Assert.Equal(0, Manager.GetFreeAttempts(EightClubs));
        Assert.Equal(1, BuildingTests.StoredClub().PvpTournaments.DailyAttempts[EightClubs]);

        // The bracket's start: its other places taken by the server's teams, the first round set.
        TournamentHandlers.StartWaiting(TestGame.Server);
        TestGame.Require(() => Manager.IsParticipantsReady(), "the full bracket");
        var opponent = Manager.PlayerOpponent.TeamInfo;
        Assert.Equal(2, Manager.PlayerLastStage);
        Assert.Equal(opponent.DisplayName, Prefabs.Get<SelravexUIText>(Prefabs.Get<TournamentOpponentInfoBox>(window, "_opponentInfo"), "_name").text);
        Assert.Equal("start_match_timer", StateButton(window));

        // The builder opens by itself as the round's time comes near.
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the round");
        Assert.Equal(GameLogic.MatchType.PvPTournament, Game.State.Match.Type);
        Assert.Equal(opponent.DisplayName, Game.State.Match.OpponentTeam.Name);
        long money = Game.ClubInfo.Money;
        WorldTournamentTests.PlayFromBuilder();
        Assert.Equal(GameLogic.PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
        int prize = Manager.CurrentTournamentTierParam.Stages[0].Rounds[2].Rewards.First(r => r.ResourceType == selrizo.ResourceType.Money).Amount;
        Assert.Equal(money + prize, Game.ClubInfo.Money);

        TestGame.Tap(MatchScene.Rewards().RightButton);
        TestGame.Require(() => TestGame.InMain() && Schedule != null, "the schedule after the round");
        Assert.Equal(1, Manager.PlayerLastStage);
        Assert.True(Manager.GetStageRewarded(2));
        Assert.All(Enumerable.Range(3, 4).Select(Manager.GetPair), p => Assert.Equal(selrizo.MatchState.Finished, p.MatchState));
        Assert.NotNull(Manager.PlayerOpponent.TeamInfo);

        // Left by its back button, the schedule is what the bottom menu's button opens while the club
        // is in the tournament.
        TestGame.Tap(Schedule, "Back");
        Assert.Null(Schedule);
        Assert.True(Manager.IsInTournament);
        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        Assert.NotNull(Schedule);
        Assert.Null(Game.WindowsManager.GetActiveWindow(PrefabNames.MatchCentre));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AnOpponentWhoIsNotThereGivesTheClubATechnicalWin()
    {
        WorldTournamentTests.NewClub("Absentees", null);
        TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the first manager's tournament");
        Game.WindowsManager.CloseWindows();
        WorldTournamentTests.NewClub("Attendees", null);
        TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the second manager's tournament");
        Assert.Equal("Absentees", Manager.PlayerOpponent.TeamInfo.DisplayName);

        long money = Game.ClubInfo.Money;
        TournamentHandlers.StartWaiting(TestGame.Server);
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.MatchRewardsWindow) != null, "the technical win");

        var info = Game.State.Match.LastMatchInfo;
        Assert.Equal(GameLogic.MatchResultType.TechWin, info.ResultType);
        Assert.Equal(GameLogic.PlayerMatchResult.Victory, info.Result);
        Assert.Equal(1, info.MatchStateInfo);
        int prize = Manager.CurrentTournamentTierParam.Stages[0].Rounds[1].Rewards.First(r => r.ResourceType == selrizo.ResourceType.Money).Amount;
        Assert.Equal(money + prize, Game.ClubInfo.Money);
        TestGame.Require(() => Manager.PlayerLastStage == 0, "the final");
        var pair = Manager.GetPair(1);
        Assert.Equal(selrizo.MatchState.Finished, pair.MatchState);
        Assert.Equal("3", pair.GetPlayer().GetScoreString);
        Assert.Equal("0", pair.GetPlayerOpponent().GetScoreString);
        Assert.True(Manager.PlayerOpponent.TeamInfo.ProfileId < 0);
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void OnceTheDaysFreeEntryIsUsedAnEntryCostsTheTiersBoosters()
    {
        WorldTournamentTests.NewClub("Regulars", c =>
        {
            c.PvpTournaments.DailyAttempts[FourClubs] = 1;
            c.PvpTournaments.NextResetTime = System.DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds();
            c.ClubInfo.Boosters = 10;
        });
        var window = OpenSchedule(FourClubs);
        int price = Manager.CurrentTournamentTierParam.EntryPrice;
        Assert.Equal("free_attempt_tomorrow", StateText(window));
        Assert.Equal("pvp_tournament_skip_btn", StateButton(window));

        TestGame.Tap(window, "OnStateBtnClick");
        TestGame.RunFrames(1);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow(PrefabNames.NotEnoughBoosters));
        Assert.False(Manager.IsInTournament);
        Game.WindowsManager.CloseWindows();

        MatchCentreTests.SetClub(3, c => c.ClubInfo.Boosters = price);
        TestGame.Tap(OpenSchedule(FourClubs), "OnStateBtnClick");
        TestGame.Require(() => Manager.IsInTournament, "the paid entry");
        Assert.Equal(0, Game.State.GetResourceCount(selrizo.ResourceType.Boosters));
        Assert.Equal(0, BuildingTests.StoredClub().ClubInfo.Boosters);
        Assert.Equal(2, BuildingTests.StoredClub().PvpTournaments.DailyAttempts[FourClubs]);
        Game.WindowsManager.CloseWindows();
    }

    static PvPTournamentManager Manager
    {
        get { return Game.State.PvPTournamentManager; }
    }

    static PvPTournamentScheduleWindow Schedule
    {
        get { return Game.WindowsManager.GetActiveWindow<PvPTournamentScheduleWindow>(PrefabNames.TournamentScheduleWindow); }
    }

    /// <summary>The bottom menu's tournaments button and the match centre's card of the event: its tournament's schedule at the club's tier.</summary>
    internal static PvPTournamentScheduleWindow OpenSchedule(int eventId)
    {
        TestGame.TapBottomMenu(PrefabNames.MatchCentre);
        var centre = Game.WindowsManager.GetActiveWindow<MatchCentreWindow>(PrefabNames.MatchCentre);
        TestGame.Tap(centre.GetComponentsInChildren<PvPTourCard>().First(c => c.EventID == eventId), "OnClick");
        TestGame.Require(() => Schedule != null, "the tournament's schedule");
        return Schedule;
    }

    static string StateText(Component window)
    {
        return Prefabs.Get<SelravexUIText>(window, "_stateText").Alias;
    }

    static string StateButton(Component window)
    {
        return Prefabs.Get<SelravexUIText>(window, "_stateBtnText").Alias;
    }
}
