// Game server stand-in: the gift of the players of the game's old version. A login that the settings name
// among the old version's (OldUserLogins) is an old user from its first get_profile on (Link): its
// AncientMember is linked and its gift waits for it for three days, pushed as "old_user_gift_event".
// "get_old_user_gift" hands the gift over within that time, 100 boosters and 5000 money, and closes it.
using System;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class GiftHandlers
    {
        const string OldUserGiftEventCmd = "old_user_gift_event";
        const long GiftTime = 3 * 86400000L;

        /// <summary>Makes the profile an old user whose gift waits for it, and tells its client.</summary>
        internal static void Link(Profile profile)
        {
            var member = profile.Data.DetailedProfile.AncientMember;
            member.Linked = true;
            member.GiftValidTillTime = Club.Now + GiftTime;
            profile.Push(OldUserGiftEventCmd, member.Clone());
        }

        [Command("get_old_user_gift")]
        static AncientGift GetOldUserGift(Empty request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var member = detailed.AncientMember;
            if (!member.Linked || member.GiftValidTillTime <= Club.Now)
            {
                throw new CommandError(Server.BadRequest, "No gift for " + profile.Login);
            }
            member.GiftValidTillTime = 0;
            var gift = new AncientGift { ResourceUpdates = new ResourceUpdateList() };
            gift.ResourceUpdates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, ResourceType.Boosters, 100));
            gift.ResourceUpdates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, ResourceType.Money, 5000));
            return gift;
        }
    }
}
