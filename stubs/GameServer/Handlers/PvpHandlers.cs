// Game server stand-in: the matches, played by the server's rules with the client generating the periods.
// "pvp_league_find_bot" offers three of the server's teams (bots, negative ids) near the club's rating,
// within its league's SearchRadius and with the league's BaseTalent (Resources/Parameters/pvp.json beside
// the program, the client's own table); "start_match" sets a match up against the chosen one and hands out
// both teams; the server plays the bot's side: for each period ("start_pvp_time") it pushes the bot's
// readiness with its formation and the period's seed, and after the client's result of the period
// ("pvp_ready_to_view_time") the start of viewing; "end_view_pvp_time" opens the builder until the next
// period's deadline. "pvp_match_finish" ends the match from the score that the client reported: the
// injuries and red cards the client reported go to the stored squad (a disqualification served in this
// match is lifted), and a league match moves the rating by the Elo rule (a win also gives the league's
// Money and XP, up to MaxWinRewards wins a day, and a sponsor pack into a free slot) and the league with
// it (MinPoints); it counts for the league matches' quests. Other match types set up their opponent and
// finish through Register. Against another manager (a tournament's) the two managers share the match: the
// first to start it is the home team, a period starts once both have sent their formations for it, and
// its viewing once both have generated it; the line-up that the builder sends ("pvp_send_formation") and
// the loudspeaker's quick messages ("pvp_message") go to the other as "pvp_receive_formation_event" and
// "pvp_message_event". A match keeps its periods' time states as it goes (each one's seed and both
// formations, the next one's once the last has been watched), so that a new login restores it (RestoreHandlers).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using Google.Protobuf.WellKnownTypes;
using selrizo;
using MatchType = selrizo.MatchType;

namespace GameServer.Handlers
{
    public static class PvpHandlers
    {
        const string PvpTable = "Resources/Parameters/pvp.json";
        const int BotsOffered = 3;
        const string ReadyCmd = "pvp_league_ready_event";
        const string StartViewCmd = "pvp_start_view_event";
        /// <summary>The Elo rule's factor: the most a match moves the rating.</summary>
        const int EloFactor = 32;
        /// <summary>How long an injury takes to heal: the server's own rule, as the client's tables give no time.</summary>
        static readonly TimeSpan LightInjury = TimeSpan.FromHours(1);
        static readonly TimeSpan HeavyInjury = TimeSpan.FromHours(24);

        /// <summary>A 4-4-2 and its bench, as the client numbers the positions of one line.</summary>
        static readonly Position[] BotPositions =
        {
            Position.Gk, Position.Ld, Position.Cd12, Position.Cd22, Position.Rd, Position.Lm, Position.Cm12, Position.Cm22,
            Position.Rm, Position.Cf12, Position.Cf22, Position.Gk, Position.Cd, Position.Cm, Position.Cf, Position.Rm
        };

        /// <summary>The engine's default styles (Library11x11 PassStyle.MID, GameStyle.COMBO), which the bots play.</summary>
        const int MidPasses = 300, ComboStyle = 600;

        static readonly string[] Towns = { "Ashby", "Brook", "Corran", "Dover", "Eastham", "Fenwick", "Grange", "Holt", "Irvine", "Kirby", "Leyton", "Morley" };
        static readonly string[] Kinds = { "United", "City", "Athletic", "Rovers", "Wanderers", "Albion", "Town", "Rangers" };

        public class League
        {
            public int LeagueNumber { get; set; }
            public int MinPoints { get; set; }
            public int SearchRadius { get; set; }
            public int BaseTalent { get; set; }
            public int Money { get; set; }
            public int XP { get; set; }
        }

        public class Table
        {
            public int MaxWinRewards { get; set; }
            public int TimeoutBeforeMatchStartInSec { get; set; }
            public int TimeoutBeforeTimeStartInSec { get; set; }
            public List<League> Leagues { get; set; }

            public League For(int league)
            {
                return Leagues.FirstOrDefault(l => l.LeagueNumber == league) ?? Leagues.Last();
            }

            /// <summary>The highest league whose MinPoints the rating reaches.</summary>
            public int LeagueBy(int elo)
            {
                return Leagues.Where(l => l.MinPoints <= elo).Max(l => l.LeagueNumber);
            }
        }

        /// <summary>A match of the club: the opponent's team, its rating, and what the periods brought.</summary>
        public class PvpMatch
        {
            public long Id;
            public MatchType Type;
            public Team Opponent;
            /// <summary>The opponent's manager, or null for a team of the server.</summary>
            public Profile Rival;
            public int OpponentElo;
            /// <summary>When the match starts, in milliseconds since 1970 (UTC).</summary>
            public long KickOff;
            /// <summary>The match as it was set up: its teams, the home one first.</summary>
            public PvPTimeOrder Order;
            public long Seed;
            /// <summary>True once the club has sent its line-up for a period, the first one first.</summary>
            public bool Fielded;
            /// <summary>Against a manager: the club's formation for the period still waiting for the rival's.</summary>
            public PvPTimeInfo Ready;
            /// <summary>Against a manager: the club has generated the period and waits for the rival to view it.</summary>
            public bool Viewing;
            public PvPTimeResult LastResult;
            public bool Final;
            /// <summary>
            /// The periods as the match goes, for its restore: each one's seed and both formations from its
            /// start, and the next one's, with no formation yet, once the last one has been watched.
            /// </summary>
            public List<TimeState> Times = new List<TimeState>();
            /// <summary>When the last period's viewing started, in milliseconds since 1970 (UTC).</summary>
            public long ViewStart;
            public HashSet<int> DisqualifiedBefore = new HashSet<int>();
            public Dictionary<int, InjuryKicker> Injuries = new Dictionary<int, InjuryKicker>();
            public HashSet<int> SentOff = new HashSet<int>();

            /// <summary>A time state of the match with its seed, the club's formation and the opponent's each in its team's place.</summary>
            public TimeState Time(PvPState state, Formation club, Formation opponent)
            {
                bool first = Order.First.ProfileId != Opponent.ProfileId;
                return new TimeState { PvpState = state, TimeSeed = Seed, FirstFormation = first ? club : opponent, SecondFormation = first ? opponent : club };
            }

            /// <summary>Keeps the period's time state, in place of the one kept for it before it started.</summary>
            public void Keep(TimeState time)
            {
                Times.RemoveAll(t => t.PvpState == time.PvpState);
                Times.Add(time);
            }
        }

        class ClubState
        {
            public readonly List<PvpBotShortInfo> Offered = new List<PvpBotShortInfo>();
            public readonly Dictionary<long, Team> Bots = new Dictionary<long, Team>();
            public PvpMatch Match;
            public long RewardDay;
            public int RewardedWins;
        }

        class Rules
        {
            public Func<Profile, long, Team> Opponent;
            public Action<Profile, TeamScore, TeamScore, MatchFinish> Finish;
            public Func<Profile, long> KickOff;
        }

        static readonly ConditionalWeakTable<Profile, ClubState> _clubs = new ConditionalWeakTable<Profile, ClubState>();
        static readonly Dictionary<MatchType, Rules> _rules = new Dictionary<MatchType, Rules>();
        static Random _random = new Random();
        static Table _table;
        static long _lastMatchId;
        static long _lastBotId;

        public static Table Pvp
        {
            get { return _table ?? (_table = JsonSerializer.Deserialize<Table>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, PvpTable)))); }
        }

        /// <summary>
        /// How a match type other than the league's gets its opponent (from the opponent id the client
        /// sends; a negative profile id makes the server play its side, a manager's plays his own), what
        /// its finish adds (given the club's score and the opponent's), and when its match starts (null:
        /// the pvp table's TimeoutBeforeMatchStartInSec after it is set up).
        /// </summary>
        public static void Register(MatchType type, Func<Profile, long, Team> opponent, Action<Profile, TeamScore, TeamScore, MatchFinish> finish, Func<Profile, long> kickOff = null)
        {
            lock (_rules)
            {
                _rules[type] = new Rules { Opponent = opponent, Finish = finish, KickOff = kickOff };
            }
        }

        /// <summary>The club's match in progress, or null.</summary>
        public static PvpMatch MatchOf(Profile profile)
        {
            return _clubs.GetOrCreateValue(profile).Match;
        }

        /// <summary>Ends the club's match without its finish, as a technical result does.</summary>
        public static void Drop(Profile profile)
        {
            _clubs.GetOrCreateValue(profile).Match = null;
        }

        /// <summary>For a test's own call: the bots and the periods' seeds drawn from here on repeat with the seed.</summary>
        public static void Seed(int seed)
        {
            _random = new Random(seed);
        }

        /// <summary>A team of the server: a 4-4-2 of footballers of this talent and level, named and dressed at random.</summary>
        public static Team Bot(int talent, int level)
        {
            lock (_random)
            {
                var team = new Team
                {
                    ProfileId = -Interlocked.Increment(ref _lastBotId),
                    DisplayName = Towns[_random.Next(Towns.Length)] + " " + Kinds[_random.Next(Kinds.Length)],
                    CountryId = _random.Next(1, 17),
                    Tshirt = new Tshirt { PrimaryColor = _random.Next(0, 10), SecondaryColor = _random.Next(0, 10), TernaryColor = _random.Next(0, 10), Type = _random.Next(0, 3) },
                    Formation = new Formation { Strategy = new Strategy { GeneralTactic = 50, PassStyle = MidPasses, PlayStyle = ComboStyle }, Roles = new TeamRoles() }
                };
                for (int i = 0; i < BotPositions.Length; i++)
                {
                    var position = (Position)((int)BotPositions[i] & (int)Position.PosMask);
                    var kicker = TeamHandler.NewKicker(i + 1, position, talent, 0, team.CountryId, _random);
                    kicker.Level = level;
                    team.Kickers.Add(kicker);
                    if (i < 11)
                    {
                        team.Formation.PlayersOnField.Add(kicker.Id, BotPositions[i]);
                    }
                    else
                    {
                        team.Formation.PlayersInReserve.Add(kicker.Id);
                    }
                }
                return team;
            }
        }

        [Command("pvp_league_find_bot")]
        static PvpBotsResponse FindBots(Empty request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var league = Pvp.For(detailed.PvpLeague.LeagueLevel);
            var club = _clubs.GetOrCreateValue(profile);
            int level = detailed.Kickers.Count == 0 ? 1 : (int)Math.Round(detailed.Kickers.Average(k => k.Level));
            club.Offered.Clear();
            club.Bots.Clear();
            var response = new PvpBotsResponse();
            for (int i = 0; i < BotsOffered; i++)
            {
                var team = Bot(league.BaseTalent, level);
                int elo;
                lock (_random)
                {
                    elo = Math.Max(0, detailed.PvpLeague.Elo + _random.Next(-league.SearchRadius, league.SearchRadius + 1));
                }
                club.Bots.Add(team.ProfileId, team);
                var bot = new PvpBotShortInfo
                {
                    Id = team.ProfileId,
                    TeamName = team.DisplayName,
                    CountryId = team.CountryId,
                    Tshirt = team.Tshirt,
                    Elo = elo,
                    Top11 = team.Kickers.Take(11).Sum(k => k.Level),
                    ShortFormation = "4-4-2",
                    Strategy = team.Formation.Strategy
                };
                club.Offered.Add(bot);
                response.Bots.Add(bot);
            }
            return response;
        }

        [Command("start_match")]
        static PvPTimeOrder StartMatch(StartMatchRequest request, Profile profile)
        {
            var club = _clubs.GetOrCreateValue(profile);
            long opponentId = request.OpponentId ?? 0;
            Team opponent;
            int opponentElo = 0;
            long kickOff = 0;
            if (request.MatchType == MatchType.PvpLeague)
            {
                var offered = club.Offered.FirstOrDefault(b => b.Id == opponentId);
                if (offered == null)
                {
                    throw new CommandError(Server.BadRequest, "No such opponent " + opponentId);
                }
                opponent = club.Bots[opponentId];
                opponentElo = offered.Elo;
            }
            else
            {
                Rules rules;
                lock (_rules)
                {
                    _rules.TryGetValue(request.MatchType, out rules);
                }
                opponent = rules == null ? null : rules.Opponent(profile, opponentId);
                if (opponent == null)
                {
                    throw new CommandError(Server.BadRequest, "No " + request.MatchType + " match against " + opponentId);
                }
                if (rules.KickOff != null)
                {
                    kickOff = rules.KickOff(profile);
                }
            }
            return Start(profile, request.MatchType, opponent, opponentElo, kickOff);
        }

        /// <summary>The club as a match's first (home) team: its squad and saved formation.</summary>
        public static Team Home(Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var home = new Team
            {
                ProfileId = profile.Id,
                DisplayName = detailed.DisplayName,
                CountryId = detailed.ClubInfo.CountryId,
                Tshirt = detailed.Tshirt,
                Formation = detailed.ClubInfo.Formation
            };
            home.Kickers.Add(detailed.Kickers);
            return home;
        }

        /// <summary>
        /// Sets a match of the club up against the opponent's team, starting at kickOff (0: the pvp
        /// table's timeout from now); the club is the first (home) team, but against a manager who has set
        /// the match up already, whose match it joins. Asked again before its first period, the match
        /// set up is the answer.
        /// </summary>
        public static PvPTimeOrder Start(Profile profile, MatchType type, Team opponent, int opponentElo, long kickOff = 0)
        {
            var club = _clubs.GetOrCreateValue(profile);
            var detailed = profile.Data.DetailedProfile;
            if (club.Match != null && club.Match.Type == type && club.Match.Opponent.ProfileId == opponent.ProfileId && !club.Match.Fielded)
            {
                return club.Match.Order;
            }
            var rival = opponent.ProfileId > 0 ? Managers.Find(profile.Server, opponent.ProfileId) : null;
            var joined = rival == null ? null : MatchOf(rival);
            if (joined != null && (joined.Rival != profile || joined.Type != type))
            {
                joined = null;
            }
            club.Match = new PvpMatch
            {
                Id = joined != null ? joined.Id : Interlocked.Increment(ref _lastMatchId),
                Type = type,
                Opponent = opponent,
                Rival = rival,
                OpponentElo = opponentElo,
                KickOff = joined != null ? joined.KickOff : kickOff > 0 ? kickOff : Club.Now + Pvp.TimeoutBeforeMatchStartInSec * 1000L,
                Seed = joined != null ? joined.Seed : NewSeed()
            };
            club.Match.DisqualifiedBefore.UnionWith(detailed.Kickers.Where(k => (k.Disqual & (int)type) != 0).Select(k => k.Id));
            club.Offered.Clear();
            club.Bots.Clear();

            var home = Home(profile);
            club.Match.Order = new PvPTimeOrder
            {
                MatchId = club.Match.Id,
                State = PvPState.LineUp,
                TimeoutEnd = club.Match.KickOff,
                First = joined != null ? opponent : home,
                Second = joined != null ? home : opponent,
                TimeSeed = club.Match.Seed
            };
            return club.Match.Order;
        }

        [Command("pvp_league_leave_bot_match")]
        static Empty LeaveBotMatch(Empty request, Profile profile)
        {
            _clubs.GetOrCreateValue(profile).Match = null;
            return new Empty();
        }

        /// <summary>
        /// The club's formation for the period: the bot answers with its own and the period's seed; a
        /// manager's match starts the period once the rival has sent his, each told the other's.
        /// </summary>
        [Command("start_pvp_time")]
        static Empty StartTime(PvPTimeInfo request, Profile profile)
        {
            var match = Current(profile, request.MatchId);
            match.Fielded = true;
            if (match.Rival != null)
            {
                match.Ready = request;
                var rival = RivalMatch(match);
                if (rival != null && rival.Ready != null && rival.Ready.State == request.State)
                {
                    match.Seed = rival.Seed = NewSeed();
                    match.Keep(match.Time(request.State, request.Formation, rival.Ready.Formation));
                    rival.Keep(rival.Time(request.State, rival.Ready.Formation, request.Formation));
                    profile.Push(ReadyCmd, new PvPTimeInfo { MatchId = match.Id, State = request.State, Formation = rival.Ready.Formation, TimeSeed = match.Seed });
                    match.Rival.Push(ReadyCmd, new PvPTimeInfo { MatchId = match.Id, State = request.State, Formation = request.Formation, TimeSeed = match.Seed });
                    match.Ready = rival.Ready = null;
                }
                return new Empty();
            }
            if (request.BotFormation != null)
            {
                match.Opponent.Formation = request.BotFormation;
            }
            match.Seed = NewSeed();
            match.Keep(match.Time(request.State, request.Formation, match.Opponent.Formation));
            profile.Push(ReadyCmd, new PvPTimeInfo { MatchId = match.Id, State = request.State, Formation = match.Opponent.Formation, TimeSeed = match.Seed });
            return new Empty();
        }

        /// <summary>The builder's line-up before the match, which a manager opponent sees as it changes.</summary>
        [Command("pvp_send_formation")]
        static Empty SendFormation(PvPTimeInfo request, Profile profile)
        {
            var match = Current(profile, request.MatchId);
            if (match.Rival != null)
            {
                match.Rival.Push("pvp_receive_formation_event", new PvPTimeInfo { MatchId = match.Id, State = request.State, Formation = request.Formation });
            }
            return new Empty();
        }

        /// <summary>A quick message of the loudspeaker, shown to the manager it is sent to if he is the club's opponent.</summary>
        [Command("pvp_message")]
        static Empty Message(selrizo.PvpMessage request, Profile profile)
        {
            var match = MatchOf(profile);
            if (match != null && match.Rival != null && match.Rival.Id == request.OpponentId)
            {
                match.Rival.Push("pvp_message_event", new Int32Value { Value = request.MessageId });
            }
            return new Empty();
        }

        /// <summary>
        /// The period's result as the client generated it: injuries and red cards go to the squad, and
        /// viewing starts (against a manager, once both have generated the period).
        /// </summary>
        [Command("pvp_ready_to_view_time")]
        static Empty ReadyToView(PvPTimeView request, Profile profile)
        {
            var match = Current(profile, request.MatchId);
            match.LastResult = request.LastTimeResult;
            match.Final = request.FinalTime;
            var kickers = profile.Data.DetailedProfile.Kickers;
            foreach (var update in request.Kickers)
            {
                var kicker = kickers.FirstOrDefault(k => k.Id == update.KickerId);
                if (kicker == null)
                {
                    continue;
                }
                if (update.Injury != kicker.Injury && update.Injury != InjuryType.None)
                {
                    kicker.Injury = update.Injury;
                    kicker.InjuryUpdateTime = Club.Now + (long)(update.Injury == InjuryType.Heavy ? HeavyInjury : LightInjury).TotalMilliseconds;
                    match.Injuries[kicker.Id] = new InjuryKicker { KickerId = kicker.Id, Injury = kicker.Injury, InjuryUpdateTime = kicker.InjuryUpdateTime };
                    SquadHandlers.HealAt(profile, kicker);
                }
                if ((update.Disqual & (int)match.Type) != 0)
                {
                    match.SentOff.Add(kicker.Id);
                }
            }
            if (match.Rival != null)
            {
                match.Viewing = true;
                var rival = RivalMatch(match);
                if (rival == null || !rival.Viewing)
                {
                    return new Empty();
                }
                rival.Viewing = match.Viewing = false;
                rival.ViewStart = Club.Now;
                match.Rival.Push(StartViewCmd, new common.Timestamp { Value = rival.ViewStart });
            }
            match.ViewStart = Club.Now;
            profile.Push(StartViewCmd, new common.Timestamp { Value = match.ViewStart });
            return new Empty();
        }

        /// <summary>
        /// The period has been watched: the builder stays open until the next period's deadline, and the
        /// next period is kept with no formation yet.
        /// </summary>
        [Command("end_view_pvp_time")]
        static Empty EndView(PvPTimeView request, Profile profile)
        {
            var match = Current(profile, request.MatchId);
            if (match.Times.Count > 0 && match.Times.Last().PvpState == request.State)
            {
                match.Times.Add(new TimeState { PvpState = request.State + 1, TimeSeed = match.Seed });
            }
            profile.Push("pvp_prepare_team", new common.Timestamp { Value = Club.Now + Pvp.TimeoutBeforeTimeStartInSec * 1000L });
            return new Empty();
        }

        [Command("pvp_match_finish")]
        static MatchFinish Finish(Int64Value request, Profile profile)
        {
            var club = _clubs.GetOrCreateValue(profile);
            var match = Current(profile, request.Value);
            if (match.LastResult == null || !match.Final)
            {
                throw new CommandError(Server.BadRequest, "Match " + match.Id + " is not over");
            }
            club.Match = null;

            var detailed = profile.Data.DetailedProfile;
            bool first = match.LastResult.FirstTeamScore.ProfileId == profile.Id;
            var own = first ? match.LastResult.FirstTeamScore : match.LastResult.SecondTeamScore;
            var other = first ? match.LastResult.SecondTeamScore : match.LastResult.FirstTeamScore;
            var finish = new MatchFinish { ResourceUpdates = new ResourceUpdateList() };
            finish.KickersInjuries.Add(match.Injuries.Values);
            foreach (var kicker in detailed.Kickers)
            {
                bool served = match.DisqualifiedBefore.Contains(kicker.Id);
                bool sentOff = match.SentOff.Contains(kicker.Id);
                if (served || sentOff)
                {
                    kicker.Disqual = sentOff ? kicker.Disqual | (int)match.Type : kicker.Disqual & ~(int)match.Type;
                    finish.KickersCards.Add(new KickerCards { KickerId = kicker.Id, Reds = sentOff ? 1 : 0, Disqual = kicker.Disqual });
                }
            }

            if (match.Type == MatchType.PvpLeague)
            {
                double outcome = Outcome(own, other);
                FinishLeague(club, detailed, outcome, match.OpponentElo, finish);
                QuestHandlers.LeagueMatch(profile, outcome == 1);
                if (finish.League != null)
                {
                    PromoHandlers.LeagueChanged(profile);
                }
            }
            else
            {
                Rules rules;
                lock (_rules)
                {
                    _rules.TryGetValue(match.Type, out rules);
                }
                if (rules != null)
                {
                    rules.Finish(profile, own, other, finish);
                }
            }
            return finish;
        }

        /// <summary>1 for a won match, 0.5 for a draw, 0 for a lost one; a level score goes by the shootout.</summary>
        static double Outcome(TeamScore own, TeamScore other)
        {
            int goals = own.Score.CompareTo(other.Score);
            if (goals == 0 && own.Penalty >= 0 && other.Penalty >= 0)
            {
                goals = own.Penalty.CompareTo(other.Penalty);
            }
            return goals > 0 ? 1 : goals == 0 ? 0.5 : 0;
        }

        static void FinishLeague(ClubState club, DetailedProfile detailed, double outcome, int opponentElo, MatchFinish finish)
        {
            var pvpLeague = detailed.PvpLeague;
            double expected = 1 / (1 + Math.Pow(10, (opponentElo - pvpLeague.Elo) / 400.0));
            int elo = Math.Max(0, pvpLeague.Elo + (int)Math.Round(EloFactor * (outcome - expected)));
            if (elo != pvpLeague.Elo)
            {
                finish.ResourceUpdates.ResourceUpdates.Add(new ResourceUpdate { Type = ResourceType.Elo, ActualAmount = elo, Delta = elo - pvpLeague.Elo });
                pvpLeague.Elo = elo;
                pvpLeague.MaxElo = Math.Max(pvpLeague.MaxElo, elo);
            }

            if (outcome == 1)
            {
                pvpLeague.WinCount++;
                finish.SponsorPacks = SponsorPackHandlers.Win(detailed, pvpLeague.LeagueLevel);
                long day = Club.Now / 86400000L;
                if (club.RewardDay != day)
                {
                    club.RewardDay = day;
                    club.RewardedWins = 0;
                }
                if (club.RewardedWins < Pvp.MaxWinRewards)
                {
                    club.RewardedWins++;
                    var league = Pvp.For(pvpLeague.LeagueLevel);
                    finish.ResourceUpdates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, ResourceType.Money, league.Money));
                    finish.ResourceUpdates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, ResourceType.Xp, league.XP));
                }
                else
                {
                    finish.ResourceLimited = true;
                }
            }

            int newLeague = Pvp.LeagueBy(pvpLeague.Elo);
            if (newLeague != pvpLeague.LeagueLevel)
            {
                pvpLeague.LeagueLevel = newLeague;
                finish.League = newLeague;
            }
        }

        /// <summary>The rival manager's side of the same match, once he has set it up.</summary>
        static PvpMatch RivalMatch(PvpMatch match)
        {
            var rival = MatchOf(match.Rival);
            return rival != null && rival.Id == match.Id ? rival : null;
        }

        static PvpMatch Current(Profile profile, long matchId)
        {
            var match = _clubs.GetOrCreateValue(profile).Match;
            if (match == null || match.Id != matchId)
            {
                throw new CommandError(Server.BadRequest, "No match " + matchId);
            }
            return match;
        }

        static long NewSeed()
        {
            lock (_random)
            {
                return _random.Next(1, int.MaxValue);
            }
        }
    }
}
