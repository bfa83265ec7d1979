// Game server stand-in: the world tour. A club plays the countries of the world tour table
// (Resources/Parameters/WorldTour.json beside the program, the client's own) in their order, in each a
// knockout of the table's participants: the club against the country's teams, whose top 11 is the
// country's Top11 plus one of its TeamTop11Summand each. A won final takes the club to the next country
// when it joins again; a lost match ends the bracket, and a new one for the same country opens once
// the cooldown (CooldownMT minutes) is over, or at once for SkipCooldownCost boosters, whose change the
// client gets as "update_resource_list" (the join's answer carries no resources). The round's
// rewards are given the first time the club wins a match of that stage in the country, a ShopPack prize
// (its Amount names the shop pack) as a bought pack is given, before the round's other prizes: the client
// applies the pack's resources first, each to its ActualAmount. The client gets the state as
// "world_tournament_schedule" after each get_profile and each played match, and as the answer to
// "world_tournament_join".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Google.Protobuf.WellKnownTypes;
using selrizo;
using MatchType = selrizo.MatchType;

namespace GameServer.Handlers
{
    public static class WorldTourHandlers
    {
        public const string Schedule = "world_tournament_schedule";
        const string ResourcesCmd = "update_resource_list";

        public class Country
        {
            public int CountryID { get; set; }
            public int Top11 { get; set; }
            public List<int> TeamTop11Summand { get; set; }
            public int Participants { get; set; }
            public List<TournamentHandlers.RoundPrize> Rounds { get; set; }
        }

        public class Options
        {
            public int CooldownMT { get; set; }
            public int SkipCooldownCost { get; set; }
        }

        public class Table
        {
            public Options Options { get; set; }
            public List<Country> Countries { get; set; }
        }

        class Tour
        {
            public int Country;
            public int Won;
            public Bracket Bracket;
            public long AvailableSince;
            public int? MaxStageReached;
        }

        static readonly ConditionalWeakTable<Profile, Tour> _tours = new ConditionalWeakTable<Profile, Tour>();

        static WorldTourHandlers()
        {
            PvpHandlers.Register(MatchType.WorldTour, Opponent, Finish);
        }

        static Table Tours
        {
            get { return Tables.Load<Table>("WorldTour"); }
        }

        /// <summary>Sends the club's world tour to its client; get_profile does so for each login.</summary>
        public static void PushSchedule(Profile profile)
        {
            profile.Push(Schedule, Message(TourOf(profile), profile));
        }

        public static int WonCountries(Profile profile)
        {
            return TourOf(profile).Won;
        }

        [Command("world_tournament_join")]
        static WorldTournament Join(BoolValue force, Profile profile)
        {
            var tour = TourOf(profile);
            var bracket = tour.Bracket;
            if (bracket.Current(profile.Id) == null)
            {
                if (!bracket.Out(profile.Id))
                {
                    tour.Country = Math.Min(tour.Won, Tours.Countries.Count - 1);
                    tour.MaxStageReached = null;
                }
                else if (tour.AvailableSince > Club.Now)
                {
                    if (!force.Value)
                    {
                        throw new CommandError((int)RejectedReason.WrongStage, "The cooldown is not over");
                    }
                    var paid = Club.Pay(profile.Data.DetailedProfile.ClubInfo, ResourceType.Boosters, Tours.Options.SkipCooldownCost, CommonError.NotEnoughBoosters);
                    profile.Push(ResourcesCmd, new ResourceUpdateList { ResourceUpdates = { paid } });
                    tour.AvailableSince = 0;
                }
                if (tour.Won < Tours.Countries.Count)
                {
                    tour.Bracket = NewBracket(Tours.Countries[tour.Country], profile);
                }
            }
            return Message(tour, profile);
        }

        /// <summary>The team of the country that the club meets in its match still to play, if that is the one asked for.</summary>
        static Team Opponent(Profile profile, long opponentId)
        {
            var bracket = TourOf(profile).Bracket;
            var match = bracket.Current(profile.Id);
            Team team;
            return match != null && Bracket.Opponent(match, profile.Id).ProfileId == opponentId && bracket.Bots.TryGetValue(opponentId, out team) ? team : null;
        }

        /// <summary>
        /// Records the club's played match with its score and the opponent's, plays the other matches
        /// of the stage, and fills the finish with the round's rewards (the first time the stage is won
        /// in the country) and the stage. A lost match starts the cooldown. The client gets the new
        /// schedule after the finish.
        /// </summary>
        static void Finish(Profile profile, TeamScore club, TeamScore opponent, MatchFinish finish)
        {
            var tour = TourOf(profile);
            var bracket = tour.Bracket;
            var match = bracket.Current(profile.Id);
            if (match == null)
            {
                return;
            }
            bool first = match.Team1.ProfileId == profile.Id;
            bracket.Finish(match, first ? club : opponent, first ? opponent : club);
            PlayStage(bracket, match.Stage);
            finish.TournamentStage = match.Stage;
            if (bracket.Out(profile.Id))
            {
                tour.AvailableSince = Club.Now + Tours.Options.CooldownMT * 60000L;
            }
            else if (match.Stage == 0)
            {
                tour.Won++;
            }
            if (!bracket.Out(profile.Id) && (tour.MaxStageReached == null || match.Stage < tour.MaxStageReached))
            {
                tour.MaxStageReached = match.Stage;
                var round = Tours.Countries[tour.Country].Rounds.First(r => r.Round == match.Stage);
                finish.ResourceUpdates = finish.ResourceUpdates ?? new ResourceUpdateList();
                foreach (var reward in round.Rewards.OrderBy(r => r.Type != "ShopPack"))
                {
                    if (reward.Type == "ShopPack")
                    {
                        finish.ShopPackReward = ShopHandlers.Open(profile.Data.DetailedProfile, ShopHandlers.ShopPackOf(reward.Amount), null);
                    }
                    else
                    {
                        finish.ResourceUpdates.ResourceUpdates.Add(Club.Add(profile.Data.DetailedProfile.ClubInfo, (ResourceType)System.Enum.Parse(typeof(ResourceType), reward.Type), reward.Amount));
                    }
                }
            }
            PushSchedule(profile);
        }

        static Tour TourOf(Profile profile)
        {
            Tour tour;
            if (!_tours.TryGetValue(profile, out tour))
            {
                tour = new Tour { Bracket = NewBracket(Tours.Countries[0], profile) };
                _tours.Add(profile, tour);
            }
            return tour;
        }

        /// <summary>
        /// The club and the country's teams, in the first round's places in that order; the teams play
        /// with the talent of the club's league.
        /// </summary>
        static Bracket NewBracket(Country country, Profile profile)
        {
            int talent = PvpHandlers.Pvp.For(profile.Data.DetailedProfile.PvpLeague.LeagueLevel).BaseTalent;
            var bracket = new Bracket(country.Participants, false);
            bracket.Add(Managers.Participant(profile, false));
            for (int i = 1; i < country.Participants; i++)
            {
                bracket.Add(Managers.Bot(country.Top11 + country.TeamTop11Summand[(i - 1) % country.TeamTop11Summand.Count], talent));
            }
            return bracket;
        }

        /// <summary>Plays the matches of the stage between the country's teams.</summary>
        static void PlayStage(Bracket bracket, int stage)
        {
            foreach (var match in bracket.Matches.Where(m => m.Stage == stage && m.State != MatchState.Finished && m.Team1.ProfileId < 0 && m.Team2.ProfileId < 0).ToList())
            {
                bracket.Play(match, bracket.Participant(match.Team1.ProfileId).PowerPoints, bracket.Participant(match.Team2.ProfileId).PowerPoints);
            }
        }

        static WorldTournament Message(Tour tour, Profile profile)
        {
            var bracket = tour.Bracket;
            var match = bracket.Current(profile.Id) ?? bracket.Last(profile.Id);
            return new WorldTournament
            {
                CountryId = Tours.Countries[tour.Country].CountryID,
                Schedule = bracket.Schedule.Clone(),
                AvailableSinceTime = tour.AvailableSince,
                MaxStageReached = tour.MaxStageReached,
                ActualStage = match.Stage,
                MaxOpponentTop11 = bracket.Schedule.Participants.Where(p => p.ProfileId != profile.Id).Max(p => p.PowerPoints),
                WonCountries = tour.Won,
                CountriesCount = Tours.Countries.Count
            };
        }
    }
}
