/*
 * Plays a league match against a chosen bot over two periods through MatchScene, then checks the
 * post-match statistics window against the game's own match record. The checks cover the header
 * scores and opponent name, the stats tab's figures, the timeline's rows and bar marks, and both
 * line-up grids. The window's private fields are read by name through Prefabs.Get, and its tabs,
 * rows and buttons are driven by TestGame.Tap. The test then leaves through the rewards window to
 * the main screen and closes every window, so the next test starts from the main screen.
 */
using System.Collections.Generic;
using System.Linq;
using GameLogic;
using Library11x11;
using Selravex.UI;
using UnityEngine;
using Viewer.UI;
using Viewer.UI.Statistics;
using Xunit;

public class MatchStatisticsTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so TestGame.Start runs before every test method.
    /// </summary>
    public MatchStatisticsTests()
    {
        TestGame.Start();
    }

    /// <summary>
    /// The event types the timeline must show a row for. Events of other types in the match record
    /// are filtered out before counting, so a type missing here would make the counts differ.
    /// </summary>
    static readonly GameEventType[] Listed =
    {
        GameEventType.GOAL, GameEventType.MINOR_INJURY, GameEventType.RED_CARD, GameEventType.SECOND_YELLOW_CARD,
        GameEventType.SERIUOS_INJURY, GameEventType.SUBSTITUTION, GameEventType.YELLOW_CARD, GameEventType.PENALTY
    };

    [Fact]
    public void TheStatisticsAfterTheMatchShowItsRecordsInTheTimelineStatsAndLineUps()
    {
        // A first period is played and continued past, and the builder starts the next one. Only
        // the last PlayPeriod's record is kept, and its Stats are compared below as the whole
        // match's figures.
        MatchScene.InLeague(0, 0);
        MatchScene.Choose(MatchScene.FindBots(), 0);
        MatchScene.StartFromBuilder();
        MatchScene.PlayPeriod();
        MatchScene.Continue();
        MatchScene.StartFromBuilder();
        var record = MatchScene.PlayPeriod();
        var match = Game.State.Match;
        var window = MatchScene.Statistics;
        Assert.True(window.IsPostTimeStats);
        // The player's club is on the left; it is at home when the opponent is the guest.
        bool home = match.OpponentTeam.IsGuest;
        var stats = record.Stats;
        // Home/guest figures are mapped to the club's view. For example, if the club is at home
        // with Scores.Home 2 and Scores.Guest 1, own is 2 and other is 1. The test needs the club
        // to have won, so it asserts own > other instead of assuming it.
        int own = home ? stats.Scores.Home : stats.Scores.Guest, other = home ? stats.Scores.Guest : stats.Scores.Home;
        Assert.True(own > other);

        var hat = Prefabs.Get<StatisticHatInfo>(window, "_hatInfo");
        // The header's left side is the club and its right side the opponent, so the two scores
        // compare to own and other.
        Assert.Equal(own.ToString(), Prefabs.Get<StatisticHatInfoRefs>(hat, "_leftSide").Score.text);
        Assert.Equal(other.ToString(), Prefabs.Get<StatisticHatInfoRefs>(hat, "_rightSide").Score.text);
        Assert.Equal(match.OpponentTeam.Name, Prefabs.Get<StatisticHatInfoRefs>(hat, "_rightSide").Name.text);

        // Stats: the whole match's figures, each side's own; its tab hides the timeline.
        TestGame.Tap(window, "StatsTabClick");
        Assert.False(Prefabs.Get<TimeLineTab>(window, "_timeLineTab").gameObject.activeSelf);
        var left = Prefabs.Get<TimeStatisticUIReference>(Prefabs.Get<StatsTab>(window, "_statsTab"), "_leftRefs");
        var right = Prefabs.Get<TimeStatisticUIReference>(Prefabs.Get<StatsTab>(window, "_statsTab"), "_rightRefs");
        Assert.True(Prefabs.Get<StatsTab>(window, "_statsTab").gameObject.activeSelf);
        Assert.Equal(own.ToString(), left.Goals.text);
        Assert.Equal(other.ToString(), right.Goals.text);
        // The left cell reads "shots / shots on goal". For example, 7 shots with 3 on goal give "7
        // / 3".
        Assert.Equal(string.Format("{0} / {1}", home ? stats.Shots.Home : stats.Shots.Guest, home ? stats.ShotsOnGoal.Home : stats.ShotsOnGoal.Guest), left.ShotsOnGoal.text);
        // The right side's fouls are the opponent's, which is the guest's count when the club is
        // at home.
        Assert.Equal((home ? stats.Fouls.Guest : stats.Fouls.Home).ToString(), right.Fouls.text);
        // Each possession text is parsed after trimming spaces and the percent sign. The two must
        // sum to between 99 and 101, so a one-point rounding difference either way still passes.
        Assert.InRange(int.Parse(left.BallPossesion.text.TrimEnd(' ', '%')) + int.Parse(right.BallPossesion.text.TrimEnd(' ', '%')), 99, 101);

        // Timeline: a row for each listed event of both halves, at its minute, the goals with the score
        // then on the scorer's side; a mark on the bar for each but the substitutions.
        var events = match.TimeRecords.SelectMany(t => t.GameEvents.OfType<GameEvent>().Select(e => new { Time = t.TimeNumber, Event = e })).Where(e => Listed.Contains(e.Event.EventType)).ToList();
        var tab = Prefabs.Get<TimeLineTab>(window, "_timeLineTab");
        // The list's private dictionary maps each GameEvent to its row, so rows are looked up by
        // the very event objects taken from the match record. Equal counts plus these lookups give
        // one row per listed event.
        var rows = Prefabs.Get<Dictionary<GameEvent, RowEvent>>(Prefabs.Get<StatisticEventList>(tab, "_eventList"), "_eventRows");
        Assert.Equal(events.Count, rows.Count);
        foreach (var e in events)
        {
            // The time text must equal Utils.FormatEventTime of the event's minute and the
            // TimeNumber of the time record it came from.
            Assert.Equal(Utils.FormatEventTime(e.Event.GameEventParams.Minute, e.Time), Prefabs.Get<UnityEngine.UI.Text>(rows[e.Event], "_time").text);
            var goal = e.Event.GameEventParams as GoalEventParams;
            if (goal != null)
            {
                // A goal is the club's when its initiator is the club's home/guest side, and its
                // running score is turned to the club's view. For example, a home club conceding
                // at Scores 1-2 shows "1-2" in the opponent's half of the row.
                bool ours = goal.InitiatorTeam == (home ? TeamType.HOME : TeamType.GUEST);
                var side = Prefabs.Get<EventRowTeamData>(rows[e.Event], ours ? "_homeData" : "_opponentData");
                Assert.Equal(string.Format("{0}-{1}", home ? goal.Scores.Home : goal.Scores.Guest, home ? goal.Scores.Guest : goal.Scores.Home), side.GoalCount.text);
            }
        }
        // The bar gets no mark for substitutions, so the expected count is the listed events minus
        // the substitutions.
        var marks = Prefabs.Get<List<TimelineEventItem>>(Prefabs.Get<TimelineController>(tab, "_timeline"), "_timelineEventList");
        Assert.Equal(events.Count(e => e.Event.EventType != GameEventType.SUBSTITUTION), marks.Count);
        // Back on the timeline's tab, a goal's row lights its mark on the bar.
        TestGame.Tap(window, "TimeLineTabClick");
        Assert.True(tab.gameObject.activeSelf);
        // own > other means at least one goal was scored, which First relies on. The earliest goal
        // in record order is tapped.
        var scored = events.First(e => e.Event.EventType == GameEventType.GOAL).Event;
        TestGame.Tap(rows[scored], "OnRowEventClick");
        // The mark is found by reference to the same GameEvent, and its animator's HightLight bool
        // must be set.
        Assert.True(Prefabs.Get<Animator>(marks.First(m => m.GameEvent == scored), "_animator").GetBool("HightLight"));

        // Line-ups: each team's eleven in its grid, each under its position.
        TestGame.Tap(window, "LineupsTabClick");
        var lineups = Prefabs.Get<LineupsTab>(window, "_lineupsTab");
        Assert.True(lineups.gameObject.activeSelf);
        // Both grids are checked the same way. Each pairs a grid field with the team whose
        // half-time formation fills it.
        foreach (var side in new[] { new { Grid = "_playerGrid", Team = (BaseTeam)match.PlayerTeam }, new { Grid = "_opponentGrid", Team = (BaseTeam)match.OpponentTeam } })
        {
            var grid = Prefabs.Get<Transform>(lineups, side.Grid);
            // Passing true includes inactive cells, so hidden extra cells would also count against
            // the number on the field.
            var cards = grid.GetComponentsInChildren<PlayerCellShort>(true);
            // Players are resolved from the HalfTimeFormation's ids. Last names are compared
            // sorted because the grid orders cells by position.
            var onField = side.Team.HalfTimeFormation.PlayersOnField.Keys.Select(id => side.Team.GetPlayer(id)).ToList();
            Assert.Equal(onField.Count, cards.Length);
            Assert.Equal(onField.Select(p => p.LastName).OrderBy(n => n), cards.Select(c => Prefabs.Get<UnityEngine.UI.Text>(c, "_lastName").text).OrderBy(n => n));
            // The keeper is checked by place: the grid's child named GK must hold his cell.
            var keeper = onField.First(p => p.CurrentPositionOnField == Positions.GK);
            Assert.Equal(keeper.LastName, Prefabs.Get<UnityEngine.UI.Text>(grid.Find("GK").GetComponentInChildren<PlayerCellShort>(), "_lastName").text);
        }

        // Continue leaves the statistics and the rewards window's right button goes on. Require
        // waits until the main screen is reached.
        MatchScene.Continue();
        TestGame.Tap(MatchScene.Rewards(), "RightButtonClick");
        TestGame.Require(TestGame.InMain, "Main after the match");
        Game.WindowsManager.CloseWindows();
    }
}
