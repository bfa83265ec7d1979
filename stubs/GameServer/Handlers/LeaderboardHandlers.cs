// Game server stand-in: "leaderboards_update" answers the top 100 of the managers with a club, by rating
// (elo), then top 11, pro 11 and the newer profile, as the client sorts them: all of them (global) and
// those of the caller's country (local), each row with its place at the board's last answer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class LeaderboardHandlers
    {
        const int Rows = 100;

        /// <summary>Each manager's places at the last answer, global and local.</summary>
        static readonly ConditionalWeakTable<Profile, int[]> _lastPlaces = new ConditionalWeakTable<Profile, int[]>();

        [Command("leaderboards_update")]
        static PlayerLeaderboards Update(Empty request, Profile profile)
        {
            var clubs = Managers.WithClubs(profile.Server).ToList();
            int country = profile.Data.DetailedProfile.ClubInfo.CountryId;
            return new PlayerLeaderboards
            {
                Global = Board(clubs, 0),
                Local = Board(clubs.Where(p => p.Data.DetailedProfile.ClubInfo.CountryId == country).ToList(), 1)
            };
        }

        static PlayerLeaderboard Board(List<Profile> clubs, int kind)
        {
            var ranked = clubs.OrderByDescending(p => p.Data.DetailedProfile.PvpLeague.Elo)
                .ThenByDescending(p => Managers.Top11(p.Data.DetailedProfile.Kickers))
                .ThenByDescending(p => Managers.Pro11(p.Data.DetailedProfile.Kickers))
                .ThenByDescending(p => p.Id)
                .ToList();
            var board = new PlayerLeaderboard { AllMembersCount = ranked.Count, Timestamp = Club.Now };
            for (int i = 0; i < ranked.Count; i++)
            {
                var places = _lastPlaces.GetValue(ranked[i], _ => new[] { 0, 0 });
                int place = i + 1, prevPlace = places[kind] == 0 ? place : places[kind];
                places[kind] = place;
                if (i < Rows)
                {
                    board.Rows.Add(Row(ranked[i], place, prevPlace));
                }
            }
            return board;
        }

        static LeaderboardPlayerRow Row(Profile manager, int place, int prevPlace)
        {
            var club = manager.Data.DetailedProfile;
            return new LeaderboardPlayerRow
            {
                PlayerId = manager.Id,
                Place = place,
                PrevPlace = prevPlace,
                DisplayName = club.DisplayName,
                Elo = club.PvpLeague.Elo,
                Top11 = Managers.Top11(club.Kickers),
                Pro11 = Managers.Pro11(club.Kickers),
                Country = club.ClubInfo.CountryId,
                ManagerLevel = club.ClubInfo.ManagerLevel
            };
        }
    }
}
