using System.Linq;
using GameLogic;
using GameServer.Handlers;
using Library11x11;
using Tournament;
using Xunit;

public class ExtraTimeTests
{
    /// <summary>
    /// The game server's seed: its bots and each period's seed repeat with it (the world tour's bracket
    /// is drawn at the new club's first login, so it is seeded before); with this one the club's
    /// semi-final is level after extra time.
    /// </summary>
    const int ServerSeed = 33;

    public ExtraTimeTests()
    {
        TestGame.Start();
    }

    [Fact]
    public void AKnockoutMatchLevelAfterTheSecondPeriodGoesToExtraTimeAndThePenaltyShootout()
    {
        // A club of a keeper and defenders that hardly let a goal in and forwards that hardly score,
        // every footballer set here (nothing of the generated squad's draws is left).
        PvpHandlers.Seed(ServerSeed);
        WorldTournamentTests.NewClub("Stalemate", c =>
        {
            foreach (var kicker in c.Kickers)
            {
                kicker.FirstNameEn = kicker.FirstNameRu = "Player";
                kicker.LastNameEn = kicker.LastNameRu = kicker.Id.ToString();
                kicker.Talent = 1;
                kicker.Rarity = 0;
                kicker.Race = selrizo.RaceType.CaucasoidNord;
                kicker.HeadParts.Clear();
                kicker.HeadParts.Add(new[] { 1, 1, 1, 1, 1, 1 });
                var skills = kicker.Skill;
                bool keeper = kicker.Position == selrizo.Position.Gk;
                skills.OneOnOne = skills.Reaction = skills.GkTechnical = keeper ? 99 : 1;
                skills.Positioning = 99;
                skills.Tackling = keeper ? 1 : 99;
                skills.Shooting = skills.Passing = skills.Dribbling = keeper ? 1 : 10;
                skills.Athleticism = 10;
            }
        });
        TestGame.Tap(WorldTournamentTests.OpenSchedule(), "OnStateBtnClick");
        TestGame.Require(() => Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder) != null && !Game.Preloader.IsShowed, "the builder before the match");
        Assert.Equal(Library11x11.MatchType.PLAYOFF, Game.State.Match.TypeMatch);
        WorldTournamentTests.PlayFromBuilder();

        // Each period was generated and shown: the second level, extra time as one record and level
        // too, then the shootout, whose kicks decide.
        var times = Game.State.Match.TimeRecords.ToList();
        Assert.Equal(new[] { TimeNumber.FIRST_TIME, TimeNumber.SECOND_TIME, TimeNumber.EXTRA_TIME, TimeNumber.PENALTY_SHOOTOUT }, times.Select(t => t.TimeNumber));
        Assert.Equal(times[1].Stats.Scores.Home, times[1].Stats.Scores.Guest);
        Assert.IsType<ExtraTimeRecord>(times[2]);
        Assert.Equal(times[2].Stats.Scores.Home, times[2].Stats.Scores.Guest);
        var shootout = Assert.IsType<PenaltyShootoutRecord>(times[3]);
        Assert.NotEqual(shootout.scores.Home, shootout.scores.Guest);
        Assert.True(shootout.Frames.Count > 0);
        Assert.Equal(shootout.homeTeamAttempts.Count(a => a), shootout.scores.Home);
        Assert.Equal(shootout.guestTeamAttempts.Count(a => a), shootout.scores.Guest);

        // The club is the home side: the shootout's score is the result, in the rewards too.
        Assert.True(Game.State.Match.OpponentTeam.IsGuest);
        bool won = shootout.scores.Home > shootout.scores.Guest;
        Assert.Equal(won ? PlayerMatchResult.Victory : PlayerMatchResult.Defeat, Game.State.Match.LastMatchInfo.Result);
        var rewards = MatchScene.Rewards();
        Assert.Equal(won ? "win" : "lose", rewards.PopupHeader.Alias);
        TestGame.Tap(rewards.RightButton);
        TestGame.Require(() => TestGame.InMain() && Schedule != null, "the schedule after the match");
        Assert.Equal(won ? TournamentPlayerStatus.InGame : TournamentPlayerStatus.Lose, Game.State.WorldTournamentManager.CurrentPlayerStatus);
        Game.WindowsManager.CloseWindows();
    }

    static WorldTournamentScheduleWindow Schedule
    {
        get { return Game.WindowsManager.GetActiveWindow<WorldTournamentScheduleWindow>(PrefabNames.WorldTournamentScheduleWindow); }
    }
}
