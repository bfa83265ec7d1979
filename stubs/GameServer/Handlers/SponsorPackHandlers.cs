// Game server stand-in: the club's sponsor packs, by the client's table (packs.json). A pack is named by
// its slot (IndexInPlayerPacksList). "sponsor_pack_open" starts one pack's opening, while no other is
// opening, to end after the pack's timer by the server's clock; "sponsor_pack_collect" hands over an
// opened pack's rewards, drawn from its league's ranges, and frees its slot; "sponsor_pack_boost" does so at
// once for boosters (Club.BoostCost of the time left, or of the whole timer for a pack not yet opening).
// Each answers the packs left; a pack's rewards taken count for the sponsor packs' quest. A won league
// match brings a pack of the table (Win) into the first free one of the league window's four slots.
using System;
using System.Linq;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class SponsorPackHandlers
    {
        /// <summary>The league window's slots, as many as its prefab shows.</summary>
        const int Slots = 4;

        static readonly Random Random = new Random();

        /// <summary>
        /// Puts a pack of the table, of one of its types and of the league's rewards, into the club's
        /// first free slot; the club's packs then, or null when every slot holds one.
        /// </summary>
        public static SponsorPacksUpdate Win(DetailedProfile detailed, int league)
        {
            int slot = Enumerable.Range(0, Slots).FirstOrDefault(i => detailed.SponsorPacks.All(p => p.IndexInPlayerPacksList != i), -1);
            if (slot < 0)
            {
                return null;
            }
            var packs = Tables.PackTable.SponsorPacks;
            var pack = packs[Random.Next(packs.Count)];
            detailed.SponsorPacks.Add(new SponsorPack { IndexInPlayerPacksList = slot, PackId = pack.Id, LeagueId = league, Type = Random.Next(pack.Type.Count) });
            var update = new SponsorPacksUpdate();
            update.Packs.Add(detailed.SponsorPacks);
            return update;
        }

        [Command("sponsor_pack_open")]
        static SponsorPacksUpdate Open(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var pack = PackIn(detailed, request.Value);
            if (pack.OpenTime != 0 || detailed.SponsorPacks.Any(p => p.OpenTime > Club.Now))
            {
                throw new CommandError(Server.BadRequest, "A pack is opening already");
            }
            pack.OpenTime = Club.Now + TableOf(pack).Timer * 1000L;
            var update = new SponsorPacksUpdate();
            update.Packs.Add(detailed.SponsorPacks);
            return update;
        }

        [Command("sponsor_pack_collect")]
        static SponsorPackCollectResult Collect(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var pack = PackIn(detailed, request.Value);
            if (pack.OpenTime == 0 || pack.OpenTime > Club.Now)
            {
                throw new CommandError(Server.BadRequest, "The pack is not open yet");
            }
            QuestHandlers.Advance(profile, "SPONSOR_PACKS", 1);
            return Rewards(detailed, pack, 0);
        }

        [Command("sponsor_pack_boost")]
        static SponsorPackCollectResult Boost(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var pack = PackIn(detailed, request.Value);
            int cost = Club.BoostCost(pack.OpenTime != 0 ? pack.OpenTime : Club.Now + TableOf(pack).Timer * 1000L);
            if (detailed.ClubInfo.Boosters < cost)
            {
                throw new CommandError((int)CommonError.NotEnoughBoosters, "Not enough boosters");
            }
            QuestHandlers.Advance(profile, "SPONSOR_PACKS", 1);
            return Rewards(detailed, pack, cost);
        }

        /// <summary>
        /// Gives the pack's rewards, takes the boosters of a boost (in one update with any boosters
        /// won) and frees the pack's slot.
        /// </summary>
        static SponsorPackCollectResult Rewards(DetailedProfile detailed, SponsorPack pack, int cost)
        {
            var reward = TableOf(pack).RewardFor(pack.LeagueId);
            var club = detailed.ClubInfo;
            var result = new SponsorPackCollectResult { ResourceUpdates = new ResourceUpdateList() };
            var updates = result.ResourceUpdates;
            ShopHandlers.Give(club, updates, reward);
            if (cost > 0)
            {
                var price = Club.Add(club, ResourceType.Boosters, -cost);
                var won = updates.ResourceUpdates.FirstOrDefault(u => u.Type == ResourceType.Boosters);
                if (won != null)
                {
                    price.Delta += won.Delta;
                    updates.ResourceUpdates.Remove(won);
                }
                updates.ResourceUpdates.Add(price);
            }
            detailed.SponsorPacks.Remove(pack);
            result.Packs.Add(detailed.SponsorPacks);
            return result;
        }

        static SponsorPack PackIn(DetailedProfile detailed, int slot)
        {
            var pack = detailed.SponsorPacks.FirstOrDefault(p => p.IndexInPlayerPacksList == slot);
            if (pack == null)
            {
                throw new CommandError(Server.BadRequest, "No pack in slot " + slot);
            }
            return pack;
        }

        static Tables.Pack TableOf(SponsorPack pack)
        {
            return Tables.PackTable.SponsorPacks.First(p => p.Id == pack.PackId);
        }
    }
}
