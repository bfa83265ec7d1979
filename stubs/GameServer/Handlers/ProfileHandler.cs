// Game server stand-in: "get_profile" answers the caller's stored profile with the login notifications of
// this session. A new account gets an empty club: no players, buildings or resources, every part of the
// profile present and blank, in the country of its device (none).
using System;
using selrizo;

namespace GameServer.Handlers
{
    public static class ProfileHandler
    {
        [Command("get_profile")]
        public static selrizo.Profile GetProfile(AccountRequest request, Profile profile)
        {
            var data = profile.Data;
            if (data.DetailedProfile == null)
            {
                data.DetailedProfile = NewClub(profile.Id);
            }
            data.LoginNotifications = new LoginNotifications
            {
                ServerTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                PromoNotification = new PromoNotification()
            };
            return data;
        }

        static DetailedProfile NewClub(long profileId)
        {
            return new DetailedProfile
            {
                ProfileId = profileId,
                DisplayName = string.Empty,
                ActivityInfo = new ActivityInfo(),
                ClubInfo = new ClubInfo { Medkit = new Medkit() },
                Transfer = new Transfer(),
                Quests = new Quests(),
                Tshirt = new Tshirt(),
                PvpLeague = new ProfilePvPLeague(),
                PvpTournaments = new PvPTournaments(),
                Championship = new ChampionshipDivision(),
                AncientMember = new AncientMember()
            };
        }
    }
}
