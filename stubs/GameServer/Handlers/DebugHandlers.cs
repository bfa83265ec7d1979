// Game server stand-in: the testers' cheats. The logins that the settings list (CheatLogins) get the cheat
// permission with their profile, which shows them the client's cheat panel; "debug" adds the resources that
// its request names to such a club, or resets the profile to a new, empty club. Other accounts are refused.
using System.Linq;
using selrizo;

namespace GameServer.Handlers
{
    public static class DebugHandlers
    {
        /// <summary>The profile's permission bit that lets its manager cheat (bit 14).</summary>
        public const int CheatsPermission = 1 << 14;

        /// <summary>The permissions of the profile's account: the cheats for a listed login, else none.</summary>
        public static int Permissions(Profile profile)
        {
            return profile.Server.Settings.CheatLogins.Contains(profile.Login) ? CheatsPermission : 0;
        }

        [Command("debug")]
        static DebugResourcesResponse Debug(DebugResources request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            if ((detailed.Permissions & CheatsPermission) == 0)
            {
                throw new CommandError(Server.BadRequest, "No cheats for " + profile.Login);
            }
            var club = detailed.ClubInfo;
            var reply = new DebugResourcesResponse { ResourceUpdates = new ResourceUpdateList() };
            var resources = new[]
            {
                ResourceType.Money, ResourceType.Xp, ResourceType.Boosters, ResourceType.ProPoints, ResourceType.Medkit,
                ResourceType.RareContract, ResourceType.UniqueContract, ResourceType.LegendaryContract, ResourceType.SuperiorContract
            };
            if (request.Reset)
            {
                // The new club has none of the old one's resources, sponsor packs or timed work.
                var amounts = resources.Where(type => Club.Count(club, type) != 0).ToDictionary(type => type, type => Club.Count(club, type));
                profile.ClearWork();
                profile.Data.DetailedProfile = ProfileHandler.NewClub(profile.Id);
                profile.Data.DetailedProfile.Permissions = detailed.Permissions;
                foreach (var amount in amounts)
                {
                    reply.ResourceUpdates.ResourceUpdates.Add(new ResourceUpdate { Type = amount.Key, ActualAmount = 0, Delta = -amount.Value });
                }
                reply.SponsorPacksUpdate = new SponsorPacksUpdate();
                return reply;
            }

            var added = new long[]
            {
                request.Money, request.Xp, request.Boosters, request.ProPoints, request.Medkit,
                request.RareContracts, request.UniqueContracts, request.LegendaryContracts, request.SuperiorContracts
            };
            for (int i = 0; i < resources.Length; i++)
            {
                if (added[i] != 0)
                {
                    reply.ResourceUpdates.ResourceUpdates.Add(Club.Add(club, resources[i], added[i]));
                }
            }
            return reply;
        }
    }
}
