// Game server stand-in: the PvP tournaments of the client's tables (Resources/Parameters/pvp_tournaments.json
// and tournamentsEvents.json beside the program). "pvp_tournaments_join" enters the club into its event's
// open bracket at the tier after the highest it has won there: a day's DailyFreeEntries are free, each
// further entry costs the tier's EntryPrice boosters. A bracket waits for managers until it is full or
// its start time (SearchSeconds after it opened) comes; then the server's teams of about the first
// manager's top 11 take the places left, the first round is set TimeoutBeforeMatchStart seconds ahead,
// and its managers get "pvp_tournament_start"; a club's power there is its pro 11, as in the match. The server's teams play each other at once; a manager
// who is offline when a match of his is set loses it by a technical result, and a manager who meets
// him wins it so ("auto_tech_win", with the round's rewards). The club's matches against the server's
// teams and against the other managers are played through the match flow (PvpHandlers.Register), starting
// at their set time; each result moves the bracket on, sets the next match TimeoutBeforeNextTime seconds
// ahead and goes to its managers as "pvp_tournament_change". A manager who has fielded no line-up
// LineUpGraceSeconds after his match's start loses it by a technical result ("pvp_tech_loss"), and a
// manager who met him having fielded his wins it so ("pvp_tech_win", with the round's rewards). A won
// match gives the round's rewards, a won final the tier (WonTournament).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Google.Protobuf.WellKnownTypes;
using selrizo;
using MatchType = selrizo.MatchType;

namespace GameServer.Handlers
{
    public static class TournamentHandlers
    {
        /// <summary>How long a bracket waits for managers before the server's teams fill it.</summary>
        const int SearchSeconds = 60;
        /// <summary>How long after its start a match waits for its managers' line-ups, their clocks and the network being what they are.</summary>
        const int LineUpGraceSeconds = 3;
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public class Reward
        {
            public string Type { get; set; }
            public int Amount { get; set; }
        }

        public class RoundPrize
        {
            public int Round { get; set; }
            public List<Reward> Rewards { get; set; }
        }

        public class Stage
        {
            public int Participants { get; set; }
            public List<RoundPrize> Rounds { get; set; }
        }

        public class TierTable
        {
            public int Tier { get; set; }
            public int EntryPrice { get; set; }
            public List<Stage> Stages { get; set; }
        }

        public class Tournament
        {
            public int Id { get; set; }
            public int DailyFreeEntries { get; set; }
            public List<TierTable> Tiers { get; set; }
        }

        public class Options
        {
            public int TimeoutBeforeMatchStart { get; set; }
            public int TimeoutBeforeNextTime { get; set; }
        }

        public class Table
        {
            public Options Options { get; set; }
            public List<Tournament> Tournaments { get; set; }
        }

        public class Event
        {
            public int EventId { get; set; }
            public int TournamentId { get; set; }
            public string StartDate { get; set; }
            public string StopDate { get; set; }

            public bool Active(long now)
            {
                return Time(StartDate) <= now && now <= Time(StopDate);
            }

            static long Time(string date)
            {
                return new DateTimeOffset(DateTime.ParseExact(date, DateFormat, CultureInfo.InvariantCulture), TimeSpan.Zero).ToUnixTimeMilliseconds();
            }
        }

        public class Events
        {
            public List<Event> PvpTournamentsEvents { get; set; }
        }

        /// <summary>A bracket of an event's tier and the managers in it.</summary>
        class Cup
        {
            public long ScheduleId;
            public int EventId;
            public Tournament Tournament;
            public int Tier;
            public Bracket Bracket;
            public long StartTime;
            public bool Started;
            public readonly List<Profile> Managers = new List<Profile>();
        }

        /// <summary>Guards the brackets: the handlers, the timer's starts and a test's StartWaiting.</summary>
        static readonly object _sync = new object();
        static readonly ConditionalWeakTable<Server, List<Cup>> _open = new ConditionalWeakTable<Server, List<Cup>>();
        static readonly ConditionalWeakTable<Profile, Cup> _entries = new ConditionalWeakTable<Profile, Cup>();
        static long _lastScheduleId;

        static TournamentHandlers()
        {
            PvpHandlers.Register(MatchType.PvpTournament, Opponent, Finish, KickOff);
        }

        static Table Tours
        {
            get { return Tables.Load<Table>("pvp_tournaments"); }
        }

        /// <summary>
        /// Seconds from a bracket's start to its first round's matches: the table's TimeoutBeforeMatchStart,
        /// unless a test sets a shorter time for itself (null restores the table's).
        /// </summary>
        public static int? MatchStartSeconds { get; set; }

        [Command("pvp_tournaments_join")]
        static TournamentJoinResponse Join(Int32Value eventId, Profile profile)
        {
            lock (_sync)
            {
                return JoinCup(eventId.Value, profile);
            }
        }

        static TournamentJoinResponse JoinCup(int eventId, Profile profile)
        {
            var club = profile.Data.DetailedProfile;
            var tournaments = club.PvpTournaments;
            var response = new TournamentJoinResponse();
            Cup cup;
            if (!_entries.TryGetValue(profile, out cup))
            {
                var ev = Tables.Load<Events>("tournamentsEvents").PvpTournamentsEvents.FirstOrDefault(e => e.EventId == eventId);
                if (ev == null || !ev.Active(Club.Now))
                {
                    throw new CommandError((int)RejectedReason.NotExistedTournament, "No tournament of event " + eventId);
                }
                var tournament = Tours.Tournaments.First(t => t.Id == ev.TournamentId);
                int won;
                tournaments.EventTiers.TryGetValue(ev.EventId, out won);
                var tier = tournament.Tiers.FirstOrDefault(t => t.Tier == won + 1) ?? tournament.Tiers.First(t => t.Tier == won);

                if (Club.Now >= tournaments.NextResetTime)
                {
                    tournaments.DailyAttempts.Clear();
                    tournaments.NextResetTime = (Club.Now / 86400000L + 1) * 86400000L;
                }
                int attempts;
                tournaments.DailyAttempts.TryGetValue(ev.EventId, out attempts);
                if (attempts >= tournament.DailyFreeEntries)
                {
                    response.ResourceUpdate = Club.Pay(club.ClubInfo, ResourceType.Boosters, tier.EntryPrice, CommonError.NotEnoughBoosters);
                }
                tournaments.DailyAttempts[ev.EventId] = attempts + 1;
                cup = Enter(profile, ev, tournament, tier.Tier);
            }
            response.Tournament = Message(cup);
            response.DailyAttempts.Add(tournaments.DailyAttempts);
            response.NextResetTime = tournaments.NextResetTime;
            if (!cup.Started && cup.Bracket.Full)
            {
                Start(cup);
            }
            return response;
        }

        /// <summary>Starts every bracket of the server still waiting for managers, as their start times do.</summary>
        public static void StartWaiting(Server server)
        {
            lock (_sync)
            {
                foreach (var cup in _open.GetOrCreateValue(server).ToList())
                {
                    Start(cup);
                }
            }
        }

        /// <summary>The event tier's open bracket takes the manager; a new one opens if none waits.</summary>
        static Cup Enter(Profile profile, Event ev, Tournament tournament, int tier)
        {
            var open = _open.GetOrCreateValue(profile.Server);
            var cup = open.FirstOrDefault(c => c.EventId == ev.EventId && c.Tier == tier);
            if (cup == null)
            {
                cup = new Cup
                {
                    ScheduleId = Interlocked.Increment(ref _lastScheduleId),
                    EventId = ev.EventId,
                    Tournament = tournament,
                    Tier = tier,
                    Bracket = new Bracket(TierOf(tournament, tier).Stages[0].Participants, true),
                    StartTime = Club.Now + SearchSeconds * 1000L
                };
                open.Add(cup);
                var opened = cup;
                profile.At(cup.StartTime, () =>
                {
                    lock (_sync)
                    {
                        Start(opened);
                    }
                });
            }
            cup.Managers.Add(profile);
            cup.Bracket.Add(Managers.Participant(profile, true));
            _entries.Add(profile, cup);
            return cup;
        }

        /// <summary>
        /// The server's teams of about the first manager's top 11 take the places left; the first round
        /// is set, its managers told, and the matches that need no manager decided.
        /// </summary>
        static void Start(Cup cup)
        {
            if (cup.Started)
            {
                return;
            }
            cup.Started = true;
            var first = cup.Managers[0];
            _open.GetOrCreateValue(first.Server).Remove(cup);
            var club = first.Data.DetailedProfile;
            int talent = PvpHandlers.Pvp.For(club.PvpLeague.LeagueLevel).BaseTalent;
            while (!cup.Bracket.Full)
            {
                cup.Bracket.Add(Managers.Bot(Managers.Top11(club.Kickers), talent));
            }
            foreach (var match in cup.Bracket.FirstRound)
            {
                match.StartTime = Club.Now + (MatchStartSeconds ?? Tours.Options.TimeoutBeforeMatchStart) * 1000L;
                AwaitLineUps(cup, match);
            }
            Push(cup, "pvp_tournament_start");
            if (Settle(cup))
            {
                Push(cup, "pvp_tournament_change");
            }
        }

        /// <summary>The server's team that the club meets in its match still to play, if that is the one asked for.</summary>
        static Team Opponent(Profile profile, long opponentId)
        {
            lock (_sync)
            {
                return OpponentOf(profile, opponentId);
            }
        }

        static Team OpponentOf(Profile profile, long opponentId)
        {
            Cup cup;
            if (!_entries.TryGetValue(profile, out cup) || !cup.Started)
            {
                return null;
            }
            var match = cup.Bracket.Current(profile.Id);
            if (match == null || Bracket.Opponent(match, profile.Id).ProfileId != opponentId)
            {
                return null;
            }
            Team team;
            if (cup.Bracket.Bots.TryGetValue(opponentId, out team))
            {
                return team;
            }
            var manager = cup.Managers.FirstOrDefault(m => m.Id == opponentId);
            return manager == null ? null : PvpHandlers.Home(manager);
        }

        /// <summary>When the club's match still to play starts.</summary>
        static long KickOff(Profile profile)
        {
            lock (_sync)
            {
                Cup cup;
                var match = _entries.TryGetValue(profile, out cup) ? cup.Bracket.Current(profile.Id) : null;
                return match == null ? 0 : match.StartTime;
            }
        }

        /// <summary>Records the club's played match, gives a won one's rewards, and moves the bracket on.</summary>
        static void Finish(Profile profile, TeamScore club, TeamScore opponent, MatchFinish finish)
        {
            lock (_sync)
            {
                Record(profile, club, opponent, finish);
            }
        }

        /// <summary>
        /// The match between the club and its opponent is decided by the score, unless the opponent's
        /// manager has recorded it already; the club gets its result.
        /// </summary>
        static void Record(Profile profile, TeamScore club, TeamScore opponent, MatchFinish finish)
        {
            Cup cup;
            if (!_entries.TryGetValue(profile, out cup))
            {
                return;
            }
            var match = cup.Bracket.Matches.FirstOrDefault(m => Bracket.Side(m, profile.Id).ProfileId == profile.Id && Bracket.Opponent(m, profile.Id).ProfileId == opponent.ProfileId);
            if (match == null)
            {
                return;
            }
            if (match.State != MatchState.Finished)
            {
                bool first = match.Team1.ProfileId == profile.Id;
                Decide(cup, match, () => cup.Bracket.Finish(match, first ? club : opponent, first ? opponent : club));
            }
            Result(cup, profile, match, finish);
            Settle(cup);
            Push(cup, "pvp_tournament_change");
        }

        /// <summary>Arms the technical results of the match's managers who field no line-up in time.</summary>
        static void AwaitLineUps(Cup cup, TournamentMatch match)
        {
            var manager = cup.Managers.FirstOrDefault(m => m.Id == match.Team1.ProfileId || m.Id == match.Team2.ProfileId);
            if (manager != null)
            {
                manager.At(match.StartTime + LineUpGraceSeconds * 1000L, () =>
                {
                    lock (_sync)
                    {
                        TechResults(cup, match);
                    }
                });
            }
        }

        /// <summary>
        /// A match not played yet whose managers have not all fielded a line-up: each who has not loses
        /// it, and the other side wins it (the first team if neither fielded one); its managers are told,
        /// with their results, and their matches end.
        /// </summary>
        static void TechResults(Cup cup, TournamentMatch match)
        {
            if (match.State == MatchState.Finished)
            {
                return;
            }
            var managers = cup.Managers.Where(m => m.Id == match.Team1.ProfileId || m.Id == match.Team2.ProfileId).ToList();
            var absent = managers.Where(m => !Fielded(m, Bracket.Opponent(match, m.Id).ProfileId)).ToList();
            if (absent.Count == 0)
            {
                return;
            }
            bool firstAbsent = absent.Any(m => m.Id == match.Team1.ProfileId), secondAbsent = absent.Any(m => m.Id == match.Team2.ProfileId);
            long winnerId = firstAbsent && !secondAbsent ? match.Team2.ProfileId : match.Team1.ProfileId;
            Decide(cup, match, () => cup.Bracket.TechWin(match, winnerId));
            foreach (var manager in managers)
            {
                var finish = new MatchFinish { ResourceUpdates = new ResourceUpdateList() };
                Result(cup, manager, match, finish);
                PvpHandlers.Drop(manager);
                manager.Push(manager.Id == winnerId ? "pvp_tech_win" : "pvp_tech_loss", finish);
            }
            Settle(cup);
            Push(cup, "pvp_tournament_change");
        }

        /// <summary>True once the manager has sent his line-up for his match against the opponent.</summary>
        static bool Fielded(Profile manager, long opponentId)
        {
            var match = PvpHandlers.MatchOf(manager);
            return match != null && match.Opponent.ProfileId == opponentId && match.Fielded;
        }

        /// <summary>
        /// Plays the matches between the server's teams and gives the technical results of those with
        /// an offline manager, as long as there are such; true if any was decided.
        /// </summary>
        static bool Settle(Cup cup)
        {
            bool decided = false;
            while (true)
            {
                var match = cup.Bracket.Matches.Where(m => m.State != MatchState.Finished && m.Team1.ProfileId != 0 && m.Team2.ProfileId != 0)
                    .OrderByDescending(m => m.Stage)
                    .FirstOrDefault(m => m.Team1.ProfileId < 0 && m.Team2.ProfileId < 0 || Absent(cup, m.Team1.ProfileId) || Absent(cup, m.Team2.ProfileId));
                if (match == null)
                {
                    return decided;
                }
                decided = true;
                if (match.Team1.ProfileId < 0 && match.Team2.ProfileId < 0)
                {
                    Decide(cup, match, () => cup.Bracket.Play(match, cup.Bracket.Participant(match.Team1.ProfileId).PowerPoints, cup.Bracket.Participant(match.Team2.ProfileId).PowerPoints));
                    continue;
                }
                long winnerId = Absent(cup, match.Team1.ProfileId) ? match.Team2.ProfileId : match.Team1.ProfileId;
                Decide(cup, match, () => cup.Bracket.TechWin(match, winnerId));
                foreach (var manager in cup.Managers.Where(m => m.Id == match.Team1.ProfileId || m.Id == match.Team2.ProfileId))
                {
                    var finish = new MatchFinish { ResourceUpdates = new ResourceUpdateList() };
                    Result(cup, manager, match, finish);
                    if (manager.Id == winnerId)
                    {
                        manager.Push("auto_tech_win", finish);
                    }
                }
            }
        }

        /// <summary>Decides the match; the one it feeds is set TimeoutBeforeNextTime ahead once both its sides are known.</summary>
        static void Decide(Cup cup, TournamentMatch match, Action result)
        {
            result();
            var next = cup.Bracket.Matches.FirstOrDefault(m => m.FirstPrev == match || m.SecondPrev == match);
            if (next != null && next.Team1.ProfileId != 0 && next.Team2.ProfileId != 0)
            {
                next.StartTime = Club.Now + Tours.Options.TimeoutBeforeNextTime * 1000L;
                AwaitLineUps(cup, next);
            }
        }

        /// <summary>
        /// The manager's decided match: a won one gives its round's rewards, a won final the tier; a
        /// manager out of the bracket or through its final leaves it.
        /// </summary>
        static void Result(Cup cup, Profile manager, TournamentMatch match, MatchFinish finish)
        {
            finish.TournamentStage = match.Stage;
            bool won = Bracket.Winner(match).ProfileId == manager.Id;
            if (won)
            {
                var club = manager.Data.DetailedProfile;
                var round = TierOf(cup.Tournament, cup.Tier).Stages[0].Rounds.First(r => r.Round == match.Stage);
                foreach (var reward in round.Rewards)
                {
                    ResourceType type;
                    if (System.Enum.TryParse(reward.Type, out type))
                    {
                        finish.ResourceUpdates.ResourceUpdates.Add(Club.Add(club.ClubInfo, type, reward.Amount));
                    }
                }
                if (match.Stage == 0)
                {
                    finish.WonTournament = new WonTournament { Id = cup.Tournament.Id, Tier = cup.Tier };
                    var tournaments = club.PvpTournaments;
                    int best;
                    tournaments.EventTiers[cup.EventId] = tournaments.EventTiers.TryGetValue(cup.EventId, out best) ? Math.Max(best, cup.Tier) : cup.Tier;
                    tournaments.WonTournaments[cup.Tournament.Id] = tournaments.WonTournaments.TryGetValue(cup.Tournament.Id, out best) ? Math.Max(best, cup.Tier) : cup.Tier;
                }
            }
            if (!won || match.Stage == 0)
            {
                _entries.Remove(manager);
            }
        }

        static bool Absent(Cup cup, long profileId)
        {
            var manager = cup.Managers.FirstOrDefault(m => m.Id == profileId);
            return manager != null && !manager.Online;
        }

        static TierTable TierOf(Tournament tournament, int tier)
        {
            return tournament.Tiers.First(t => t.Tier == tier);
        }

        static void Push(Cup cup, string cmd)
        {
            foreach (var manager in cup.Managers)
            {
                manager.Push(cmd, Message(cup));
            }
        }

        static PvPTournament Message(Cup cup)
        {
            return new PvPTournament
            {
                ScheduleId = cup.ScheduleId,
                EventId = cup.EventId,
                TournamentId = cup.Tournament.Id,
                Tier = cup.Tier,
                Schedule = cup.Bracket.Schedule.Clone(),
                StartTime = cup.StartTime
            };
        }
    }
}
