using System.Collections.Generic;
using System.Linq;
using Animations;
using Builder;
using GameLogic;
using UIManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using Viewer;
using Viewer.UI.Statistics;
using Xunit;

public class LeagueMatchTests
{
    public LeagueMatchTests()
    {
        TestGame.Start();
    }

    static selrizo.DetailedProfile Stored
    {
        get { return TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile; }
    }

    [Fact]
    public void ALeagueMatchAgainstABotIsPlayedThroughToItsRewards()
    {
        MatchScene.InLeague(0, 0);
        long money = Game.ClubInfo.Money, xp = Game.ClubInfo.Xp;
        int elo = Game.State.LeagueManager.CurrentElo;

        var choose = MatchScene.FindBots();
        var offered = MatchScene.Offered(choose);
        Assert.Equal(3, offered.Count);
        Assert.True(offered.All(name => !string.IsNullOrEmpty(name)));
        MatchScene.Choose(choose, 1);
        Assert.Equal(MatchType.PvPLeague, Game.State.Match.Type);
        Assert.Equal(offered[1], Game.State.Match.OpponentTeam.Name);
        Assert.True(Game.State.Match.PlayWithBot);

        MatchScene.StartFromBuilder();
        Assert.Equal(Scenes.Viewer, SceneManager.GetActiveScene().name);
        // In the training league a stronger club is given the win: a level first half, then its goals.
        Assert.True(Game.State.Team.GetTopAndPro(Game.State.Team.HalfTimeFormation).Key > Game.State.Match.OpponentTeam.GetTopAndPro(Game.State.Match.OpponentTeam.HalfTimeFormation).Key);
        var first = MatchScene.PlayPeriod();
        Assert.Equal(first.Stats.Scores.Home, first.Stats.Scores.Guest);
        MatchScene.Continue();
        MatchScene.StartFromBuilder();
        // The player bar went with the first period; a tap on the pitch brings it back, and its pause
        // button stops the period and lets it go on.
        MatchScene.WatchPreTimeInfo();
        var viewer = UnityEngine.Object.FindObjectOfType<ViewerController>();
        TestGame.Require(() => !viewer.Pause, "the second period on screen");
        var bar = UnityEngine.Object.FindObjectOfType<ViewerPlayerController>();
        var pause = TestGame.Control(bar, "OnPauseClick");
        Assert.False(pause.gameObject.activeInHierarchy);
        TestGame.Tap(UnityEngine.Object.FindObjectOfType<MatchUiController>(), "OnBlankSpaceClick");
        TestGame.Tap(pause);
        Assert.True(viewer.Pause);
        Assert.True(Prefabs.Get<GameObject>(bar, "_playIcon").activeSelf);
        TestGame.Tap(pause);
        Assert.False(viewer.Pause);
        Assert.True(Prefabs.Get<GameObject>(bar, "_pauseIcon").activeSelf);
        var second = MatchScene.PlayPeriod();
        Assert.True(Game.State.Match.IsItLastTime);
        MatchScene.Continue();

        var rewards = MatchScene.Rewards();
        Assert.Equal(PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
        Assert.Equal("win", rewards.PopupHeader.Alias);
        Assert.True(second.Stats.Scores.Home > second.Stats.Scores.Guest);
        var league = Game.Parameters.LeaguesParameters.GetLeagueParam(0);
        Assert.Equal(money + league.Money, Game.ClubInfo.Money);
        Assert.Equal(xp + league.XP, Game.ClubInfo.Xp);
        Assert.InRange(Game.State.LeagueManager.CurrentElo, elo + 1, elo + 32);
        Assert.Equal(Stored.PvpLeague.Elo, Game.State.LeagueManager.CurrentElo);
        Assert.Equal(Stored.ClubInfo.Money, Game.ClubInfo.Money);

        TestGame.Tap(rewards, "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the rewards");
        Assert.Equal(MatchType.None, Game.State.Match.Type);
        Assert.NotNull(Game.WindowsManager.GetActiveWindow<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void AWinThatReachesTheNextLeaguesPointsShowsTheLeagueChange()
    {
        MatchScene.InLeague(0, Game.Parameters.LeaguesParameters.GetLeagueParam(1).MinPoints - 1);

        MatchScene.PlayLeagueMatch();
        var rewards = MatchScene.Rewards();
        Assert.Equal(1, Game.State.LeagueManager.CurrentLeague);
        Assert.Equal(1, Stored.PvpLeague.LeagueLevel);
        TestGame.Tap(rewards, "RightButtonClick");

        var change = Game.WindowsManager.GetActiveWindow<LeagueChangeWindow>(PrefabNames.LeagueChangeWindow);
        Assert.NotNull(change);
        Assert.Equal("league_up", Prefabs.Get<Selravex.UI.SelravexUIText>(change, "_leagueTitle").Alias);
        Assert.Equal("upper_league_1", Prefabs.Get<Selravex.UI.SelravexUIText>(change, "_leagueRank").Alias);
        TestGame.Tap(change, "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the league change");
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ADisqualificationIsServedInTheNextLeagueMatchAndTheMatchsInjuriesReachTheSquad()
    {
        var banned = Stored.Kickers.First(k => k.Position != selrizo.Position.Gk);
        banned.Disqual = (int)MatchType.PvPLeague;
        MatchScene.InLeague(0, 0, restart: true);
        Assert.True(Game.State.Team.GetPlayer(banned.Id).IsDisqualified(MatchType.PvPLeague));

        MatchScene.FindBots();
        MatchScene.Choose(Game.WindowsManager.GetActiveWindow<ChooseOpponentWindow>(PrefabNames.ChooseOpponentWindow), 0);
        MatchScene.StartFromBuilder();
        Assert.False(Game.State.Team.HalfTimeFormation.PlayersOnField.ContainsKey(banned.Id));
        var injured = new List<Library11x11.Footballer>();
        while (true)
        {
            var period = MatchScene.PlayPeriod();
            injured.AddRange(period.Stats.SeriousInjuredFootballers.Concat(period.Stats.MinorInjuredFootballers).Where(f => Game.State.Team.TeamList.Contains((Player)f)));
            bool last = Game.State.Match.IsItLastTime;
            MatchScene.Continue();
            if (last)
            {
                break;
            }
            MatchScene.StartFromBuilder();
        }
        TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the match");

        Assert.False(Game.State.Team.GetPlayer(banned.Id).IsDisqualified(MatchType.PvPLeague));
        Assert.Equal(0, Stored.Kickers.First(k => k.Id == banned.Id).Disqual & (int)MatchType.PvPLeague);
        foreach (Player player in injured)
        {
            Assert.NotEqual(selrizo.InjuryType.None, player.Injury);
            Assert.Equal(player.Injury, Stored.Kickers.First(k => k.Id == player.PlayerId).Injury);
            Assert.True(player.InjuryTime > 0);
        }
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void LeavingTheBuilderBeforeTheMatchLeavesTheBotMatch()
    {
        MatchScene.Choose(MatchScene.FindBots(), 2);
        var builder = Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder);
        Assert.Equal(BuilderType.BeforeMatch, builder.BuilderType);

        TestGame.Tap(builder, "OnCloseButtonClick");
        TestGame.Require(() => GameServer.Handlers.PvpHandlers.MatchOf(TestGame.Server.FindProfile(TestGame.Login)) == null, "the match left on the server");
        Assert.Equal(MatchType.None, Game.State.Match.Type);
        Assert.Null(Game.State.Match.OpponentTeam);
        Game.WindowsManager.CloseWindows();
    }
}

/// <summary>
/// A match as the manager plays it, by taps: the bottom menu's play button and the league window's,
/// an opponent's button, the builder's start before each period, the viewer's skip at each period, the
/// statistics' continue after it, the rewards.
/// </summary>
static class MatchScene
{
    /// <summary>
    /// The club in the league with the rating, as the server keeps them; the client logs in again to
    /// learn them when they differ from what it shows, or when restart is set.
    /// </summary>
    public static void InLeague(int league, int elo, bool restart = false)
    {
        var pvpLeague = TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.PvpLeague;
        pvpLeague.LeagueLevel = league;
        pvpLeague.Elo = elo;
        if (restart || Game.State.LeagueManager.CurrentLeague != league || Game.State.LeagueManager.CurrentElo != elo)
        {
            TestGame.Restart();
        }
    }

    public static PvpLeagueWindow League
    {
        get { return Game.WindowsManager.GetActiveWindow<PvpLeagueWindow>(PrefabNames.PvpLeagueWindow); }
    }

    /// <summary>The bottom menu's play button, unless the league window shows, and the window's play button: the opponents the server found.</summary>
    public static ChooseOpponentWindow FindBots()
    {
        if (League == null)
        {
            TestGame.TapBottomMenu(PrefabNames.PvpLeagueWindow);
        }
        TestGame.Tap(League, "PlayOnClick");
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow<ChooseOpponentWindow>(PrefabNames.ChooseOpponentWindow) != null, "the opponents");
        return Game.WindowsManager.GetActiveWindow<ChooseOpponentWindow>(PrefabNames.ChooseOpponentWindow);
    }

    public static List<string> Offered(ChooseOpponentWindow choose)
    {
        return Prefabs.Get<List<Selravex.UI.SelravexUIText>>(choose, "_teamNames").Where(t => t.gameObject.activeInHierarchy).Select(t => t.text).ToList();
    }

    /// <summary>The opponent's button: the match is set up and the builder opens before it.</summary>
    public static void Choose(ChooseOpponentWindow choose, int index)
    {
        TestGame.Tap(Prefabs.Get<List<SelravexUIButton>>(choose, "_chooseButtons")[index]);
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the match");
    }

    /// <summary>The builder's best line-up and its start button; the next period is generated and shown.</summary>
    public static void StartFromBuilder()
    {
        var builder = Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder);
        var time = Game.State.Match.NextTimeNumber;
        if (builder.BuilderType == BuilderType.BeforeMatch)
        {
            TestGame.Tap(Prefabs.Get<WindowButton>(builder, "_btnFirst"));
        }
        TestGame.Tap(Prefabs.Get<WindowButton>(builder, "_btnSecond"));
        TestGame.Require(() => SceneManager.GetActiveScene().name == Scenes.Viewer && Game.State.Match.TimeRecords.Any(t => t.TimeNumber == time), "the generated " + time);
    }

    /// <summary>
    /// Waits for the viewer to play the period, skips it with the HUD's skip button as a manager does
    /// (a tournament's HUD has none: its period is watched to the end), and waits for the statistics
    /// after it; the period's record.
    /// </summary>
    public static Library11x11.TimeRecord PlayPeriod()
    {
        var viewer = UnityEngine.Object.FindObjectOfType<ViewerController>();
        WatchPreTimeInfo();
        TestGame.Require(() => !viewer.Pause, "the period on screen");
        var record = Game.State.Match.CurrentTimeRecord;
        if (Game.State.Match.Type != MatchType.PvPTournament)
        {
            var skip = TestGame.Control(UnityEngine.Object.FindObjectOfType<MatchUiController>(), "OnSkipClick");
            TestGame.Require(() => skip.gameObject.activeInHierarchy, "the skip button");
            TestGame.Tap(skip);
        }
        TestGame.Require(() => Statistics != null && Statistics.IsPostTimeStats, "the statistics after " + record.TimeNumber);
        return record;
    }

    /// <summary>Waits while the teams' info before the period shows, until its close clip has hidden it: the match's HUD comes up.</summary>
    public static void WatchPreTimeInfo()
    {
        var info = UnityEngine.Object.FindObjectOfType<MatchUiController>().GetComponentInChildren<Viewer3d.PreTimeInfo>(true);
        TestGame.Require(() => !info.gameObject.activeInHierarchy, "the info before the period closed");
    }

    public static MatchStatisticWindow Statistics
    {
        get { return Game.WindowsManager.GetActiveWindow<MatchStatisticWindow>(PrefabNames.MatchStatisticWindow); }
    }

    /// <summary>The statistics' continue button: the half-time builder, or the rewards after the last period.</summary>
    public static void Continue()
    {
        TestGame.Tap(Statistics, "OnContinueClick");
        TestGame.Require(() => Statistics == null && !Game.Preloader.IsShowed, "the statistics closed");
    }

    public static MatchRewardsWindow Rewards()
    {
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow<MatchRewardsWindow>(PrefabNames.MatchRewardsWindow) != null, "the rewards");
        return Game.WindowsManager.GetActiveWindow<MatchRewardsWindow>(PrefabNames.MatchRewardsWindow);
    }

    /// <summary>A league match against the first opponent offered, played to its rewards.</summary>
    public static void PlayLeagueMatch()
    {
        Choose(FindBots(), 0);
        StartFromBuilder();
        while (true)
        {
            PlayPeriod();
            bool last = Game.State.Match.IsItLastTime;
            Continue();
            if (last)
            {
                return;
            }
            StartFromBuilder();
        }
    }
}
