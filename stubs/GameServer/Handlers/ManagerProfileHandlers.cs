// Game server stand-in: "get_manager_profile" answers the profile of the manager with the requested id
// as other managers see it: the club's name, shirt, country, levels, top 11 and pro 11, its squad, its
// won tournaments and world tour countries, its league, rating and wins, its favourite tactic, when it
// was made and whether (or since when not) its manager is online. An unknown id is refused.
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class ManagerProfileHandlers
    {
        [Command("get_manager_profile")]
        static ManagerProfileInfo Get(Int64Value id, Profile profile)
        {
            var manager = Managers.Find(profile.Server, id.Value);
            if (manager == null || manager.Data.DetailedProfile == null)
            {
                throw new CommandError((int)RequestErrorCode.ProfileNotFound, "No manager " + id.Value);
            }
            var club = manager.Data.DetailedProfile;
            var info = new ManagerProfileInfo
            {
                ProfileId = manager.Id,
                DisplayName = club.DisplayName,
                Tshirt = club.Tshirt,
                CountryId = club.ClubInfo.CountryId,
                ManagerLevel = club.ClubInfo.ManagerLevel,
                VipLevel = club.ClubInfo.VipLevel,
                Top11 = Managers.Top11(club.Kickers),
                Pro11 = Managers.Pro11(club.Kickers),
                PvpLeagueLevel = club.PvpLeague.LeagueLevel,
                PvpLeaguePoints = club.PvpLeague.Points,
                Elo = club.PvpLeague.Elo,
                MaxElo = club.PvpLeague.MaxElo,
                PvpLeagueWinCount = club.PvpLeague.WinCount,
                WorldTourWinCount = WorldTourHandlers.WonCountries(manager),
                FavouriteTactic = club.ClubInfo.Formation == null || club.ClubInfo.Formation.Strategy == null ? 0 : club.ClubInfo.Formation.Strategy.GeneralTactic,
                CreateDate = manager.Created,
                Online = manager.Online,
                LastOnlineDate = manager.LastOnline
            };
            info.WonTournaments.Add(club.PvpTournaments.WonTournaments);
            info.Kickers.Add(club.Kickers);
            return info;
        }
    }
}
