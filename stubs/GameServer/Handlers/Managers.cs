// Game server stand-in: the managers as other managers see them: their clubs' top 11 and pro 11 as the
// client counts them (the best goalkeeper and the ten best field players, by level with the rarity's
// bonus; the pro 11 by the rarity's and the talent's bonus levels), their places in tournaments, and
// the server's own teams (bots, with negative ids) that fill a bracket.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using selrizo;

namespace GameServer.Handlers
{
    public static class Managers
    {
        static readonly string[] Towns = { "Ashford", "Bexley", "Carlow", "Dunmore", "Elgin", "Fairport", "Glenwood", "Harlow", "Inverly", "Kelso", "Linden", "Marston" };
        static readonly string[] Kinds = { "United", "City", "Athletic", "Rovers", "Wanderers", "Albion", "Town", "Rangers" };
        static readonly Random _random = new Random();
        static long _lastBotId;

        class Progress
        {
            public List<int> BonusForRarity { get; set; }
        }

        /// <summary>The managers with a club (named, with players), in the order of their ids.</summary>
        public static IEnumerable<Profile> WithClubs(Server server)
        {
            return server.Profiles.Where(p => p.Data.DetailedProfile != null && p.Data.DetailedProfile.Kickers.Count > 0);
        }

        public static Profile Find(Server server, long profileId)
        {
            return server.Profiles.FirstOrDefault(p => p.Id == profileId);
        }

        public static int Top11(DetailedProfile club)
        {
            return Best11(club).Sum(k => k.Level + RarityBonus(k));
        }

        public static int Pro11(DetailedProfile club)
        {
            return Best11(club).Sum(k => RarityBonus(k) + (k.Talent + 4) / 5);
        }

        public static TournamentParticipant Participant(Profile profile)
        {
            var club = profile.Data.DetailedProfile;
            return new TournamentParticipant { ProfileId = profile.Id, DisplayName = club.DisplayName, Tshirt = club.Tshirt, PowerPoints = Top11(club) };
        }

        /// <summary>A team of the server with this top 11, its name and shirt drawn.</summary>
        public static TournamentParticipant Bot(int top11)
        {
            lock (_random)
            {
                return new TournamentParticipant
                {
                    ProfileId = -Interlocked.Increment(ref _lastBotId),
                    DisplayName = Towns[_random.Next(Towns.Length)] + " " + Kinds[_random.Next(Kinds.Length)],
                    Tshirt = new Tshirt { PrimaryColor = _random.Next(0, 10), SecondaryColor = _random.Next(0, 10), Type = _random.Next(0, 3) },
                    PowerPoints = top11
                };
            }
        }

        static IEnumerable<Kicker> Best11(DetailedProfile club)
        {
            var byLevel = club.Kickers.OrderByDescending(k => k.Level + RarityBonus(k)).ToList();
            return byLevel.Where(k => k.Position == Position.Gk).Take(1).Concat(byLevel.Where(k => k.Position != Position.Gk).Take(10));
        }

        static int RarityBonus(Kicker kicker)
        {
            var bonus = TourTables.Load<Progress>("playersProgress").BonusForRarity;
            return bonus[Math.Min(kicker.Rarity, bonus.Count - 1)];
        }
    }
}
