// Game server stand-in: the shop, by the client's tables (packs.json, resourcePacks.json,
// resourcePrices.json, playersGeneration.json, playersProgress.json). "purchase_shop_pack" sells a shop pack
// for its league's price in boosters; "get_free_shop_pack" gives the achievements' next pack once enough
// achievements are rewarded. A pack brings resources drawn from its league's ranges and a player of one of
// its rarities. "buy_resource_pack" sells a resource pack, its amount scaled by the league's rate as the
// client shows it; "get_contracted_player" signs a player of a contract's rarity for its cap of contracts;
// "exchange_boosters" buys a missing amount of a resource for boosters at the league's rate. A new player
// plays one of the positions of a new club's squad (TeamHandler); a club at the transfer limit gets none.
// A pack bought and a player signed with contracts count for their quests.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class ShopHandlers
    {
        static readonly Random Random = new Random();

        [Command("purchase_shop_pack")]
        static ShopPack PurchaseShopPack(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var pack = ShopPackOf(request.Value);
            var reward = pack.RewardFor(Club.League(detailed));
            CheckRoom(detailed);
            var price = Club.Pay(detailed.ClubInfo, ResourceType.Boosters, reward.PackPrice, CommonError.NotEnoughBoosters);
            QuestHandlers.Advance(profile, "SHOP_PACKS", 1);
            return Open(detailed, pack, price);
        }

        [Command("get_free_shop_pack")]
        static ShopPack GetFreeShopPack(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var quests = detailed.Quests;
            var queue = Tables.PackTable.AchievPackQueue;
            int index = quests.NextShopPackRewardIndex;
            if (request.Value != index || index >= queue.Count || quests.AchievementsReached < queue[index].Count)
            {
                throw new CommandError(Server.BadRequest, "No free pack to take");
            }
            CheckRoom(detailed);
            quests.NextShopPackRewardIndex++;
            return Open(detailed, ShopPackOf(queue[index].Id), null);
        }

        [Command("buy_resource_pack")]
        static ResourceUpdateList BuyResourcePack(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var pack = Tables.ResourcePacks.FirstOrDefault(p => p.Id == request.Value);
            if (pack == null)
            {
                throw new CommandError(Server.BadRequest, "Unknown resource pack " + request.Value);
            }
            var type = (ResourceType)System.Enum.Parse(typeof(ResourceType), pack.Type);
            int amount = RoundUpToFirstDigits(Math.Max(1, (int)(pack.Amount / Rate(type, Club.League(detailed)))), 2);
            var updates = new ResourceUpdateList();
            updates.ResourceUpdates.Add(Club.Pay(detailed.ClubInfo, ResourceType.Boosters, pack.Price, CommonError.NotEnoughBoosters));
            updates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, type, amount));
            return updates;
        }

        [Command("get_contracted_player")]
        static ContractedKicker GetContractedPlayer(EnumValue request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var type = (ResourceType)request.Number;
            var rarity = Tables.Rarities.FirstOrDefault(r => r.Resource == type.ToString());
            if (rarity == null)
            {
                throw new CommandError(Server.BadRequest, type + " signs no player");
            }
            int cap = Tables.PackTable.CapContracts[rarity.Id];
            if (Club.Count(detailed.ClubInfo, type) < cap)
            {
                throw new CommandError(Server.BadRequest, "Fewer than " + cap + " " + type);
            }
            CheckRoom(detailed);
            QuestHandlers.Advance(profile, "TEAM_CONTRACTS", 1);
            return new ContractedKicker { ResourceUpdate = Club.Add(detailed.ClubInfo, type, -cap), Kicker = NewKicker(detailed, rarity.Id) };
        }

        [Command("exchange_boosters")]
        static ResourceUpdateList ExchangeBoosters(ExchangeBoosters request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            if (request.Currency <= 0)
            {
                throw new CommandError(Server.BadRequest, "Nothing to exchange");
            }
            int price = Math.Max(1, (int)Math.Floor(Rate(request.Type, Club.League(detailed)) * (int)request.Currency));
            var updates = new ResourceUpdateList();
            updates.ResourceUpdates.Add(Club.Pay(detailed.ClubInfo, ResourceType.Boosters, price, CommonError.NotEnoughBoosters));
            updates.ResourceUpdates.Add(Club.Add(detailed.ClubInfo, request.Type, request.Currency));
            return updates;
        }

        /// <summary>What a shop pack brings: its price paid, if any, the resources of its league's ranges and a player.</summary>
        internal static ShopPack Open(DetailedProfile detailed, Tables.Pack pack, ResourceUpdate price)
        {
            var reward = pack.RewardFor(Club.League(detailed));
            var updates = new ResourceUpdateList();
            if (price != null)
            {
                updates.ResourceUpdates.Add(price);
            }
            Give(detailed.ClubInfo, updates, reward);
            return new ShopPack { Id = pack.Id, ResourceUpdates = updates, Kicker = NewKicker(detailed, Random.Next(pack.MinRarity, pack.MaxRarity + 1)) };
        }

        /// <summary>Gives each resource of a reward row, an amount drawn from its range.</summary>
        internal static void Give(ClubInfo club, ResourceUpdateList updates, Tables.Reward reward)
        {
            Give(club, updates, ResourceType.Money, reward.Money);
            Give(club, updates, ResourceType.Xp, reward.XP);
            Give(club, updates, ResourceType.ProPoints, reward.ProPoints);
            Give(club, updates, ResourceType.RareContract, reward.RareContract);
            Give(club, updates, ResourceType.UniqueContract, reward.UniqueContract);
            Give(club, updates, ResourceType.LegendaryContract, reward.LegendaryContract);
            Give(club, updates, ResourceType.Boosters, reward.Boosters);
        }

        /// <summary>Gives an amount drawn from the range [from, to] of a reward row; an empty range or a zero gives nothing.</summary>
        internal static void Give(ClubInfo club, ResourceUpdateList updates, ResourceType type, List<int> range)
        {
            int amount = range.Count < 2 ? 0 : Random.Next(range[0], range[1] + 1);
            if (amount > 0)
            {
                updates.ResourceUpdates.Add(Club.Add(club, type, amount));
            }
        }

        /// <summary>
        /// A new player of the rarity, at one of a squad's positions, with a talent of the league's range,
        /// who joins the club.
        /// </summary>
        static Kicker NewKicker(DetailedProfile detailed, int rarity)
        {
            var options = Tables.Generation;
            int league = Math.Min(Club.League(detailed), options.LeagueMinTalents.Count - 1);
            int id = detailed.Kickers.Count == 0 ? 1 : detailed.Kickers.Max(k => k.Id) + 1;
            var kicker = TeamHandler.NewKicker(id, TeamHandler.SquadPositions[Random.Next(TeamHandler.SquadPositions.Length)],
                Random.Next(options.LeagueMinTalents[league], options.LeagueMaxTalents[league] + 1), rarity, detailed.ClubInfo.CountryId, Random);
            detailed.Kickers.Add(kicker);
            return kicker.Clone();
        }

        static void CheckRoom(DetailedProfile detailed)
        {
            if (detailed.Kickers.Count >= Tables.Generation.PlayersTransferLimit)
            {
                throw new CommandError((int)RequestErrorCode.TransferLimitReachecd, "The club is at the transfer limit");
            }
        }

        internal static Tables.Pack ShopPackOf(int id)
        {
            var pack = Tables.PackTable.ShopPacks.FirstOrDefault(p => p.Id == id);
            if (pack == null)
            {
                throw new CommandError(Server.BadRequest, "Unknown shop pack " + id);
            }
            return pack;
        }

        /// <summary>Boosters for one unit of the resource in the league.</summary>
        static float Rate(ResourceType type, int league)
        {
            var prices = Tables.Prices;
            switch (type)
            {
                case ResourceType.Money: return prices.BoostersForOneGold.For(league);
                case ResourceType.Xp: return prices.BoostersForOneExp.For(league);
                case ResourceType.ProPoints: return prices.BoostersForOneUnionPoint.For(league);
                case ResourceType.Medkit: return prices.BoostersForOneMedkit.For(league);
                default: throw new CommandError(Server.BadRequest, type + " is not sold for boosters");
            }
        }

        /// <summary>Rounds up to the first digits, as the shop shows amounts: 4567 to 2 digits is 4600.</summary>
        static int RoundUpToFirstDigits(float x, int digits)
        {
            int power = (int)Math.Log10(x);
            float multiple = (float)Math.Pow(10, power - (digits - 1));
            return (int)((float)Math.Ceiling(x / multiple) * multiple);
        }
    }
}
