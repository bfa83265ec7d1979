// Game server stand-in: "get_profile" answers the caller's stored profile with the login notifications of
// this session (with its match to restore, if any), the day's quests and the promos on offer renewed, the
// club's world tour pushed after it; a login of the old version is linked to its gift. The club's timed
// events are armed by its stored times: its players' injuries end, its daily quests renew, its medkits
// refill (armed again at every login, each runs once). A new account gets an empty club: no players,
// buildings or resources, every part of the profile present and blank, in the country of its device
// (none), with one builder.
using System;
using System.Linq;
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
            QuestHandlers.Renew(data.DetailedProfile.Quests);
            QuestHandlers.RenewAt(profile);
            foreach (var kicker in data.DetailedProfile.Kickers.Where(k => k.Injury != InjuryType.None))
            {
                SquadHandlers.HealAt(profile, kicker);
            }
            BuildingHandlers.RefillMedkits(profile);
            if (!data.DetailedProfile.AncientMember.Linked && profile.Server.Settings.OldUserLogins.Contains(profile.Login))
            {
                GiftHandlers.Link(profile);
            }
            data.LoginNotifications = new LoginNotifications
            {
                ServerTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                PromoNotification = PromoHandlers.Offers(profile),
                PvpMatchIdToRestore = RestoreHandlers.MatchToRestore(profile)
            };
            data.DetailedProfile.Permissions = DebugHandlers.Permissions(profile);
            WorldTourHandlers.PushSchedule(profile);
            return data;
        }

        /// <summary>No one on the field yet, the balanced tactic in the engine's default styles, no set-piece takers.</summary>
        static Formation NewFormation()
        {
            return new Formation { Strategy = new Strategy { GeneralTactic = 50, PassStyle = 300, PlayStyle = 600 }, Roles = new TeamRoles() };
        }

        internal static DetailedProfile NewClub(long profileId)
        {
            return new DetailedProfile
            {
                ProfileId = profileId,
                DisplayName = string.Empty,
                FreeBuildingSlots = 1,
                ActivityInfo = new ActivityInfo(),
                FreeTrainingSlots = 1,
                FreeMasterClassSlots = 1,
                ClubInfo = new ClubInfo { Medkit = new Medkit(), ManagerLevel = 1, Formation = NewFormation(), TeamBuilderFormation = NewFormation() },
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
