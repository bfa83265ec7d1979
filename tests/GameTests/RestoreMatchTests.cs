/*
 * Checks that a league match interrupted by TestGame.Restart is restored by the next login at the
 * stage it had reached. The three stages are the before-match builder, the first period in the
 * viewer, and the half-time builder. After restoring, each test plays the match on and checks that
 * the server no longer holds a match for the profile. Builder and InViewer are read afresh on
 * every access and serve as wait conditions for the restart. RewardedOnce checks that the league's
 * money arrived exactly once and that client and server agree on the total.
 */
using System.Linq;
using Builder;
using GameLogic;
using Library11x11;
using UnityEngine;
using UnityEngine.SceneManagement;
using Viewer;
using Xunit;

public class RestoreMatchTests
{
    public RestoreMatchTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void AMatchSetUpBeforeANewLoginIsRestoredToItsBuilderAndPlayedOn()
    {
        MatchScene.InLeague(0, 0);
        var choose = MatchScene.FindBots();
        // The first offered opponent's name is saved before choosing it, so the restored match can
        // be compared against it.
        string opponent = MatchScene.Offered(choose)[0];
        MatchScene.Choose(choose, 0);

        // The game starts over, as after a lost connection; the login brings the match back.
        TestGame.Restart();
        // Waits until the builder is open and the preloader has gone, because the restore happens
        // during login.
        TestGame.Require(() => Builder != null && !Game.Preloader.IsShowed, "the restored builder");
        Assert.Equal(Scenes.Main, SceneManager.GetActiveScene().name);
        Assert.Equal(BuilderType.BeforeMatch, Builder.BuilderType);
        Assert.Equal(GameLogic.MatchType.PvPLeague, Game.State.Match.Type);
        Assert.Equal(opponent, Game.State.Match.OpponentTeam.Name);
        // The restored match carries the same id as the match the server holds for this profile.
        Assert.Equal(GameServer.Handlers.PvpHandlers.MatchOf(TestGame.Server.FindProfile(TestGame.Login)).Id, Game.State.Match.CurrentMatchId);

        WorldTournamentTests.PlayFromBuilder();
        TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the rewards");
        Assert.Null(GameServer.Handlers.PvpHandlers.MatchOf(TestGame.Server.FindProfile(TestGame.Login)));
        Game.WindowsManager.CloseWindows();
    }

    [Fact]
    public void ALeagueMatchInItsFirstPeriodIsRestoredToTheViewerAndPlayedToItsRewards()
    {
        MatchScene.InLeague(0, 0);
        long money = Game.ClubInfo.Money;
        MatchScene.Choose(MatchScene.FindBots(), 0);
        MatchScene.StartFromBuilder();
        // The first period's record is kept so its score can be compared with the one generated
        // again after the restart.
        var first = Game.State.Match.CurrentTimeRecord;
        MatchScene.WatchPreTimeInfo();
        TestGame.Require(() => !Object.FindObjectOfType<ViewerController>().Pause, "the first period on screen");

        // The login brings the match back into the viewer: its first period generated again, on screen.
        TestGame.Restart(until: () => InViewer && Game.State.Match.TimeRecords.Any());
        Assert.Equal(TimeNumber.FIRST_TIME, Game.State.Match.CurrentTimeRecord.TimeNumber);
        // The first period replayed after the login has the same home and guest score as before
        // the restart.
        Assert.Equal(first.Stats.Scores.Home, Game.State.Match.CurrentTimeRecord.Stats.Scores.Home);
        Assert.Equal(first.Stats.Scores.Guest, Game.State.Match.CurrentTimeRecord.Stats.Scores.Guest);
        MatchScene.PlayPeriod();
        MatchScene.Continue();
        WorldTournamentTests.PlayFromBuilder();
        RewardedOnce(money);
    }

    [Fact]
    public void ALeagueMatchAtItsHalfTimeBuilderIsRestoredThereAndPlayedToItsRewards()
    {
        MatchScene.InLeague(0, 0);
        long money = Game.ClubInfo.Money;
        MatchScene.Choose(MatchScene.FindBots(), 0);
        MatchScene.StartFromBuilder();
        MatchScene.PlayPeriod();
        MatchScene.Continue();
        // The match is now at the half-time builder, which is the stage the restart must bring
        // back.
        Assert.Equal(BuilderType.HalfTime, Builder.BuilderType);

        // The login brings the viewer back, its first period played, and the half-time builder over it.
        TestGame.Restart(until: () => InViewer && Builder != null);
        Assert.Equal(BuilderType.HalfTime, Builder.BuilderType);
        // Only the first period is recorded, and the second period is next.
        Assert.Equal(new[] { TimeNumber.FIRST_TIME }, Game.State.Match.TimeRecords.Select(t => t.TimeNumber));
        Assert.Equal(TimeNumber.SECOND_TIME, Game.State.Match.NextTimeNumber);
        WorldTournamentTests.PlayFromBuilder();
        RewardedOnce(money);
    }

    /// <summary>
    /// Requires all three at once: the Viewer scene active, a loaded profile and no preloader
    /// showing. This is what tells the restart that the login has finished bringing the match back.
    /// </summary>
    static bool InViewer
    {
        get { return SceneManager.GetActiveScene().name == Scenes.Viewer && Game.Profile != null && !Game.Preloader.IsShowed; }
    }

    /// <summary>The restored match's win, its league money once on the client and the server; the rewards' button goes to Main.</summary>
    static void RewardedOnce(long money)
    {
        var rewards = MatchScene.Rewards();
        Assert.Equal(PlayerMatchResult.Victory, Game.State.Match.LastMatchInfo.Result);
        // Money is the pre-match amount plus league 0's money parameter added once, so the reward
        // was not paid twice across the restart.
        Assert.Equal(money + Game.Parameters.LeaguesParameters.GetLeagueParam(0).Money, Game.ClubInfo.Money);
        // The client's money matches the server's stored money.
        Assert.Equal(TestGame.Server.FindProfile(TestGame.Login).Data.DetailedProfile.ClubInfo.Money, Game.ClubInfo.Money);
        TestGame.Tap(rewards, "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the rewards");
        Assert.Null(GameServer.Handlers.PvpHandlers.MatchOf(TestGame.Server.FindProfile(TestGame.Login)));
        Game.WindowsManager.CloseWindows();
    }

    static TeamBuilder Builder
    {
        get { return Game.WindowsManager.GetActiveWindow<TeamBuilder>(PrefabNames.TeamBuilder); }
    }
}
