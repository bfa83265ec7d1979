// Game server stand-in: the managers as other managers see them: their clubs' top 11 and pro 11 as the
// client counts them (the best goalkeeper and the ten best field players, by level with the rarity's
// bonus; the pro 11 by the rarity's and the talent's bonus levels) and their places in tournaments, and
// the server's own teams (bots, with negative ids) of a top 11 that fill a bracket.
using System;
using System.Collections.Generic;
using System.Linq;
using selrizo;

namespace GameServer.Handlers
{
    public static class Managers
    {
        /// <summary>The managers with a club (named, with players), in the order of their ids.</summary>
        public static IEnumerable<Profile> WithClubs(Server server)
        {
            return server.Profiles.Where(p => p.Data.DetailedProfile != null && p.Data.DetailedProfile.Kickers.Count > 0);
        }

        public static Profile Find(Server server, long profileId)
        {
            return server.Profiles.FirstOrDefault(p => p.Id == profileId);
        }

        public static int Top11(IEnumerable<Kicker> squad)
        {
            return Best11(squad).Sum(k => k.Level + RarityBonus(k));
        }

        public static int Pro11(IEnumerable<Kicker> squad)
        {
            return Best11(squad).Sum(k => RarityBonus(k) + (k.Talent + 4) / 5);
        }

        /// <summary>The club in a bracket, its power the top 11, or the pro 11 where pro decides (the PvP tournaments).</summary>
        public static TournamentParticipant Participant(Profile profile, bool pro)
        {
            var club = profile.Data.DetailedProfile;
            return new TournamentParticipant { ProfileId = profile.Id, DisplayName = club.DisplayName, Tshirt = club.Tshirt, PowerPoints = pro ? Pro11(club.Kickers) : Top11(club.Kickers) };
        }

        public static TournamentParticipant Participant(Team team, bool pro)
        {
            return new TournamentParticipant { ProfileId = team.ProfileId, DisplayName = team.DisplayName, Tshirt = team.Tshirt, PowerPoints = pro ? Pro11(team.Kickers) : Top11(team.Kickers) };
        }

        /// <summary>A team of the server of about this top 11: its footballers of the talent, at a level near a eleventh of it.</summary>
        public static Team Bot(int top11, int talent)
        {
            return PvpHandlers.Bot(talent, Math.Max(1, (int)Math.Round(top11 / 11.0)));
        }

        static IEnumerable<Kicker> Best11(IEnumerable<Kicker> squad)
        {
            var byLevel = squad.OrderByDescending(k => k.Level + RarityBonus(k)).ToList();
            return byLevel.Where(k => k.Position == Position.Gk).Take(1).Concat(byLevel.Where(k => k.Position != Position.Gk).Take(10));
        }

        static int RarityBonus(Kicker kicker)
        {
            var bonus = SquadTables.Players.BonusForRarity;
            return bonus[Math.Min(kicker.Rarity, bonus.Count - 1)];
        }
    }
}
