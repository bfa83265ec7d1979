// Game server stand-in: a knockout bracket as the client draws it (TournamentSchedule). The final is stage
// 0, the two matches that feed it stage 1, and so on down to the first round, whose pairs take the
// participants two by two in the order they came. A place still open has profile id 0, a score not played
// is -1 (the penalty too, when no shootout decided the match); a played match moves its winner into the
// match it feeds. The teams of the server (bots) that take places are kept with it; they play each other
// at once, the stronger (by top 11, or by pro 11 in a bracket where pro decides) likelier to win.
using System;
using System.Collections.Generic;
using System.Linq;
using selrizo;

namespace GameServer.Handlers
{
    public class Bracket
    {
        static readonly Random _random = new Random();

        public Bracket(int participants, bool pro)
        {
            Pro = pro;
            Schedule = new TournamentSchedule { Playoff = NewMatch(0, (int)Math.Round(Math.Log(participants, 2))) };
        }

        public TournamentSchedule Schedule { get; private set; }

        /// <summary>True where the pro 11 decides a match, as in the PvP tournaments.</summary>
        public bool Pro { get; private set; }

        /// <summary>The teams of the server in the bracket, by their ids.</summary>
        public Dictionary<long, Team> Bots { get; } = new Dictionary<long, Team>();

        public bool Full
        {
            get { return Schedule.Participants.Count == FirstRound.Count() * 2; }
        }

        /// <summary>The matches, the final first, each followed by those that feed it.</summary>
        public IEnumerable<TournamentMatch> Matches
        {
            get { return Walk(Schedule.Playoff); }
        }

        public IEnumerable<TournamentMatch> FirstRound
        {
            get { return Matches.Where(m => m.FirstPrev == null); }
        }

        /// <summary>Takes the participant into the first open place of the first round.</summary>
        public void Add(TournamentParticipant participant)
        {
            Schedule.Participants.Add(participant);
            var match = FirstRound.First(m => m.Team1.ProfileId == 0 || m.Team2.ProfileId == 0);
            (match.Team1.ProfileId == 0 ? match.Team1 : match.Team2).ProfileId = participant.ProfileId;
        }

        public void Add(Team bot)
        {
            Bots.Add(bot.ProfileId, bot);
            Add(Managers.Participant(bot, Pro));
        }

        public TournamentParticipant Participant(long profileId)
        {
            return Schedule.Participants.FirstOrDefault(p => p.ProfileId == profileId);
        }

        /// <summary>The participant's match still to play, or null once it is out or has won the final.</summary>
        public TournamentMatch Current(long profileId)
        {
            return Matches.FirstOrDefault(m => m.State != MatchState.Finished && (m.Team1.ProfileId == profileId || m.Team2.ProfileId == profileId));
        }

        /// <summary>The participant's last played match, or null before its first.</summary>
        public TournamentMatch Last(long profileId)
        {
            return Matches.Where(m => m.State == MatchState.Finished && (m.Team1.ProfileId == profileId || m.Team2.ProfileId == profileId)).OrderBy(m => m.Stage).FirstOrDefault();
        }

        /// <summary>True once the participant has lost a match.</summary>
        public bool Out(long profileId)
        {
            var last = Last(profileId);
            return last != null && Winner(last).ProfileId != profileId;
        }

        public static TeamScore Winner(TournamentMatch match)
        {
            return match.Team1.Score + match.Team1.Penalty > match.Team2.Score + match.Team2.Penalty ? match.Team1 : match.Team2;
        }

        public static TeamScore Opponent(TournamentMatch match, long profileId)
        {
            return match.Team1.ProfileId == profileId ? match.Team2 : match.Team1;
        }

        public static TeamScore Side(TournamentMatch match, long profileId)
        {
            return match.Team1.ProfileId == profileId ? match.Team1 : match.Team2;
        }

        /// <summary>Records the score and moves the winner into the match this one feeds.</summary>
        public void Finish(TournamentMatch match, TeamScore first, TeamScore second)
        {
            match.Team1 = first;
            match.Team2 = second;
            match.State = MatchState.Finished;
            var next = Matches.FirstOrDefault(m => m.FirstPrev == match || m.SecondPrev == match);
            if (next != null)
            {
                (next.FirstPrev == match ? next.Team1 : next.Team2).ProfileId = Winner(match).ProfileId;
            }
        }

        /// <summary>The result of a match that one side won without playing: 3:0.</summary>
        public void TechWin(TournamentMatch match, long winnerId)
        {
            Finish(match, Score(match.Team1.ProfileId, match.Team1.ProfileId == winnerId ? 3 : 0), Score(match.Team2.ProfileId, match.Team2.ProfileId == winnerId ? 3 : 0));
        }

        /// <summary>
        /// Plays a match between teams of these powers: each side wins with the share of its strength,
        /// by one to three goals.
        /// </summary>
        public void Play(TournamentMatch match, int power1, int power2)
        {
            bool firstWins = _random.NextDouble() * (Math.Max(power1, 1) + Math.Max(power2, 1)) < Math.Max(power1, 1);
            int loser = _random.Next(0, 3), winner = loser + _random.Next(1, 4);
            Finish(match, Score(match.Team1.ProfileId, firstWins ? winner : loser), Score(match.Team2.ProfileId, firstWins ? loser : winner));
        }

        public static TeamScore Score(long profileId, int score, int penalty = -1)
        {
            return new TeamScore { ProfileId = profileId, Score = score, Penalty = penalty };
        }

        static TournamentMatch NewMatch(int stage, int stages)
        {
            var match = new TournamentMatch { Stage = stage, Team1 = Score(0, -1), Team2 = Score(0, -1) };
            if (stage + 1 < stages)
            {
                match.FirstPrev = NewMatch(stage + 1, stages);
                match.SecondPrev = NewMatch(stage + 1, stages);
            }
            return match;
        }

        static IEnumerable<TournamentMatch> Walk(TournamentMatch match)
        {
            yield return match;
            if (match.FirstPrev != null)
            {
                foreach (var m in Walk(match.FirstPrev).Concat(Walk(match.SecondPrev)))
                {
                    yield return m;
                }
            }
        }
    }
}
