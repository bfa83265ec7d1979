/*
 * Runs the engine's public generation on orders built by Teams.Match and checks the records it
 * returns. Halves must chain through the statistics handed from one to the next and come out the
 * same for the same order. Tutorial halves end with the result asked for, and extra time and the
 * shootout give their own record types. Further tests check outcome probabilities, balance
 * counters carried across runs, the preview of one script, and the copy made for serialisation.
 * AssertPlayed holds the checks shared by every played period.
 */
using System.Collections.Generic;
using System.Linq;
using Library11x11;
using Xunit;

/// <summary>
/// The engine's public jobs, run on the client's config.xml, triggers.xml and mult scripts.
/// </summary>
public class MatchTests
{
    /// <summary>
    /// Event types in record order; OfType drops any entry that is not a GameEvent.
    /// </summary>
    static List<GameEventType> Events(TimeRecord time)
    {
        return time.GameEvents.OfType<GameEvent>().Select(e => e.EventType).ToList();
    }

    static void AssertPlayed(TimeRecord time, int beginMinute, int endMinute)
    {
        Assert.All(time.Frames, f => Assert.Equal(22, f.FootballersInfo.Count));
        // currentGameSeconds counts from the start of the match, so a second half starts at 45 *
        // 60 = 2700.
        Assert.Equal(beginMinute * 60, time.Frames[0].currentGameSeconds);
        // The last frame may run past endMinute, so only a lower bound is checked.
        Assert.True(time.Frames.Last().currentGameSeconds >= endMinute * 60);
        for (int i = 1; i < time.Frames.Count; i++)
            Assert.True(time.Frames[i].currentGameSeconds >= time.Frames[i - 1].currentGameSeconds);
        // Played at KeyFramesByRealSecond frames a second, a half lasts between one and three
        // minutes.
        double seconds = (double)time.Frames.Count / Generator.KeyFramesByRealSecond;
        // At 8 frames a second, these bounds mean 400 to 1440 frames.
        Assert.InRange(seconds, 50, 180);
        // The score in the final frame must agree with the record's statistics.
        Assert.Equal(time.Stats.Scores.Home, time.Frames.Last().scores.Home);
        Assert.Equal(time.Stats.Scores.Guest, time.Frames.Last().scores.Guest);
    }

    [Fact]
    public void HalvesFollowEachOtherAndRepeatWithTheSeed()
    {
        MatchOrder match = Teams.Match(7);
        TimeRecord first = Generator.generateAutobalancedTime(match, TimeNumber.FIRST_TIME);
        // The players leave the first half tired, and start the second one as they left it.
        Assert.All(match.OrderHome.FirstTeam.Concat(match.OrderGuest.FirstTeam), f => Assert.True(f.Stamina < 1));
        // Handing in first.Stats lets the second half continue the first half's score, events and
        // frame count.
        TimeRecord second = Generator.generateAutobalancedTime(match, TimeNumber.SECOND_TIME, first.Stats);

        Assert.Equal(8, Generator.KeyFramesByRealSecond);
        AssertPlayed(first, 0, 45);
        AssertPlayed(second, 45, 90);
        foreach (TimeRecord time in new[] { first, second })
        {
            Assert.Contains(GameEventType.START_TIME, Events(time));
            Assert.Contains(GameEventType.END_TIME, Events(time));
            Assert.Contains(GameEventType.SHOT, Events(time));
        }
        // The statistics run on from the first half: its goals stay counted in the second.
        Assert.True(second.Stats.Scores.Home >= first.Stats.Scores.Home && second.Stats.Scores.Guest >= first.Stats.Scores.Guest);
        // Each goal gives one GOAL event in the running statistics, so the goals of both halves
        // match the GOAL events there.
        Assert.Equal(second.Stats.Scores.Home + second.Stats.Scores.Guest, second.Stats.GameEvents.Count(e => e.EventType == GameEventType.GOAL));
        // FramesCount is cumulative: the first half's frames plus the second's.
        Assert.Equal(first.Frames.Count + second.Frames.Count, second.Stats.FramesCount);

        // A fresh order is built because the first one's players were left tired; the same number
        // must give the same ball path and events.
        TimeRecord again = Generator.generateAutobalancedTime(Teams.Match(7), TimeNumber.FIRST_TIME);
        Assert.Equal(first.Frames.Select(f => f.ballCoords), again.Frames.Select(f => f.ballCoords));
        Assert.Equal(Events(first), Events(again));
    }

    [Fact]
    public void TutorialTimesEndAsAsked()
    {
        MatchOrder match = Teams.Match(3);
        TimeRecord first = Generator.generateTutorialTimeWithDraw(match, TimeNumber.FIRST_TIME);
        // With false as the third argument, the assertion below expects the guest side to come out
        // ahead.
        TimeRecord second = Generator.generateTutorialTimeWithWinner(match, TimeNumber.SECOND_TIME, false, first.Stats);

        Assert.True(first.IsTutorial);
        // The draw half must end level.
        Assert.Equal(first.Stats.Scores.Home, first.Stats.Scores.Guest);
        Assert.True(second.Stats.Scores.Guest > second.Stats.Scores.Home);
    }

    [Fact]
    public void ExtraTimeAndShootoutGiveTheirRecords()
    {
        MatchOrder match = Teams.Match(5);
        // IsType also casts, so the extra-time fields can be read below.
        ExtraTimeRecord extra = Assert.IsType<ExtraTimeRecord>(Generator.generateAutobalancedTime(match, TimeNumber.EXTRA_TIME));
        PenaltyShootoutRecord shootout = Assert.IsType<PenaltyShootoutRecord>(Generator.generateAutobalancedTime(match, TimeNumber.PENALTY_SHOOTOUT, extra.Stats));

        // Both halves of extra time are in the one record.
        AssertPlayed(extra, 90, 120);
        // The record ends after the second extra period, so it is no longer flagged as the first.
        Assert.False(extra.IsFirstExtraTime);
        Assert.Contains(GameEventType.END_FIRST_EXTRA, Events(extra));
        Assert.Contains(GameEventType.START_SECOND_EXTRA, Events(extra));

        // A shootout never ends level.
        Assert.NotEqual(shootout.scores.Home, shootout.scores.Guest);
        Assert.Equal(shootout.homeTeamAttempts.Count(a => a), shootout.scores.Home);
        Assert.Equal(shootout.guestTeamAttempts.Count(a => a), shootout.scores.Guest);
        // Each side kicks at least three times, and the kick counts differ by at most one.
        Assert.True(shootout.homeTeamAttempts.Count >= 3 && shootout.guestTeamAttempts.Count >= 3);
        Assert.InRange(shootout.homeTeamAttempts.Count - shootout.guestTeamAttempts.Count, -1, 1);
        // The overall home score adds the shootout's goals to extra time's; for example, 2 after
        // extra time and 4 in the shootout give 6.
        Assert.Equal(extra.Stats.Scores.Home + shootout.scores.Home, shootout.Stats.Scores.Home);
        PenaltyShootoutFrame last = Assert.IsType<PenaltyShootoutFrame>(shootout.Frames.Last());
        // The last frame carries the final shootout score.
        Assert.Equal(shootout.scores.Home, last.penaltyScores.Home);
        Assert.Contains(GameEventType.END_PENALTY_SHOOTOUT, Events(shootout));
    }

    [Fact]
    public void OutcomeProbabilitiesAddUpAndFavourTheStronger()
    {
        // Guest ratings below, equal to and above the home rating of 77.
        foreach (int guest in new[] { 40, 77, 120 })
        {
            OutcomeProbabilities time = Autobalance.getOutcomeProbabilities(77, guest, TimeNumber.SECOND_TIME);
            OutcomeProbabilities shootout = Autobalance.getOutcomeProbabilities(77, guest, TimeNumber.PENALTY_SHOOTOUT);

            Assert.Equal(1.0, time.winProbability + time.drawProbability + time.loseProbability, 12);
            // The shootout has no draw, so win and lose alone must sum to 1.
            Assert.Equal(1.0, shootout.winProbability + shootout.loseProbability, 12);
            Assert.Equal(0.0, shootout.drawProbability);
            // At 40 the win must exceed the loss. At 77 and at 120, 77 > guest is false, so the
            // win must not exceed the loss.
            Assert.Equal(77 > guest, time.winProbability > time.loseProbability);
        }
    }

    [Fact]
    public void BalanceTimeCountsWhatHappened()
    {
        BalanceTimeRecord first = Generator.generateBalanceTime(Teams.Match(2), TimeNumber.FIRST_TIME);
        // The second run uses another order and no previous statistics, but carries the first
        // run's balance statistics.
        BalanceTimeRecord next = Generator.generateBalanceTime(Teams.Match(4), TimeNumber.FIRST_TIME, null, first.balanceStatistic);

        BalanceStatistics stats = first.balanceStatistic;
        // triggerCounter is keyed by trigger name; one half fires Start and EndTime once each.
        Assert.Equal(1, stats.triggerCounter["Start"]);
        Assert.Equal(1, stats.triggerCounter["EndTime"]);
        Assert.True(stats.tacklings.Home + stats.tacklings.Guest > 0);
        // Successful tacklings are a subset of all tacklings.
        Assert.True(stats.successTacklings.Home + stats.successTacklings.Guest <= stats.tacklings.Home + stats.tacklings.Guest);
        Assert.NotEmpty(first.Frames);
        // A statistics object handed in is carried on, not reset.
        Assert.Equal(2, next.balanceStatistic.triggerCounter["Start"]);
        // The first record's counter still reads 1, so the second run counted into a copy and left
        // the object passed in unchanged.
        Assert.Equal(1, stats.triggerCounter["Start"]);
    }

    [Fact]
    public void MultPreviewPlaysOneScript()
    {
        // The kick-off script is read from the Resources folder copied beside the test binaries.
        string kickOff = System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", "Generator", "Mults", "StartTime.txt"));
        List<Frame> frames = Generator.generateMultFrames(Teams.Match(1), kickOff);

        Assert.All(frames, f => Assert.IsType<DebugFrame>(f));
        // The preview's frames are DebugFrames that name "TempTrigger" as the current trigger.
        Assert.Equal("TempTrigger", ((DebugFrame)frames[0]).currentTrigger);
        // Single requires exactly one frame with a START_TIME event.
        Frame kick = frames.Single(f => f.GameEvents.Any(e => e.EventType == GameEventType.START_TIME));
        // At the kick-off every player stands in the field and the ball is on the centre spot.
        Assert.All(kick.FootballersInfo.Values, u => Assert.True(System.Math.Abs(u.Coords.X) < 45 && System.Math.Abs(u.Coords.Y) < 30));
        // IndexOf(kick) - 1 needs the kick-off not to be the first frame; the ball is within 1.5
        // of x = 0 there.
        Assert.InRange(frames[frames.IndexOf(kick) - 1].ballCoords.X, -1.5, 1.5);
    }

    [Fact]
    public void SerializableOrderIsACopyWithItsRoles()
    {
        MatchOrder match = Teams.Match(9, type: Library11x11.MatchType.FRIENDLY);
        Footballer bench = match.OrderGuest.Substitutes[1];
        // Puts a substitute first in the penalty list.
        match.OrderGuest.PenaltyList.Insert(0, bench);
        MatchOrder copy = Generator.getSerializableMatchOrder(match);

        // The copy is PLAYOFF even though the order given is FRIENDLY.
        Assert.Equal(Library11x11.MatchType.PLAYOFF, copy.MatchType);
        Assert.Equal(match.Seed, copy.Seed);
        foreach (var (order, copied) in new[] { (match.OrderHome, copy.OrderHome), (match.OrderGuest, copy.OrderGuest) })
        {
            Assert.Equal(order.TeamType, copied.TeamType);
            // The tactic is shared by reference, not copied.
            Assert.Same(order.Tactic, copied.Tactic);
            Assert.Equal(order.FirstTeam.Select(f => f.Number), copied.FirstTeam.Select(f => f.Number));
            Assert.Equal(order.FirstTeam.Select(f => f.CurrentPositionOnField), copied.FirstTeam.Select(f => f.CurrentPositionOnField));
            Assert.Equal(order.FirstTeam.Select(f => f.SummarySkill), copied.FirstTeam.Select(f => f.SummarySkill));
            Assert.Equal(order.Substitutes.Select(f => f.Number), copied.Substitutes.Select(f => f.Number));
            // None of the copied players equals one of the originals.
            Assert.DoesNotContain(copied.FirstTeam, f => order.FirstTeam.Contains(f));
            // Role lists point at the copied players.
            Assert.All(copied.LeftCornerList.Concat(copied.PenaltyList), f => Assert.Contains(f, copied.FirstTeam));
            Assert.Equal(order.LeftCornerList.Select(f => f.Number), copied.LeftCornerList.Select(f => f.Number));
        }
        // A role given to a player off the field is left out of the copy.
        Assert.Equal(match.OrderGuest.PenaltyList.Skip(1).Select(f => f.Number), copy.OrderGuest.PenaltyList.Select(f => f.Number));
    }
}
