// Game server stand-in: the transfer market. "init_transfers" answers the club's market, drawn anew once
// the last one's time is up: as many players as the office's CountOnTransfer bonus gives, each of a
// position, a talent in the league's range and the rarity of one of the players-generation table's
// templates, common and rare ones priced in money, the rarer in boosters; the market is pushed as
// "transfer_change" too, where the client reads it, and again with a new draw when its time is up.
// "purchase_transfer" sells a market player to a club with room in its squad, for his price (a transfer,
// for the quests).
using System;
using System.Linq;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class TransferHandlers
    {
        const string TransferChangeCmd = "transfer_change";
        /// <summary>How long a market stays before the next draw.</summary>
        const long MarketMilliseconds = 4 * 3600 * 1000L;
        /// <summary>Market players' ids start past any squad's, so the two never meet.</summary>
        const int FirstSlotId = 1000;

        static readonly Position[] Positions =
        {
            Position.Gk, Position.Ld, Position.Cd, Position.Rd, Position.Dm, Position.Lm, Position.Cm, Position.Rm, Position.Am, Position.Cf
        };

        static readonly Random _random = new Random();

        [Command("init_transfers")]
        static Transfer InitTransfers(Empty request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            if (detailed.Transfer == null || detailed.Transfer.UpdateTime <= Club.Now)
            {
                Draw(profile);
            }
            profile.Push(TransferChangeCmd, detailed.Transfer.Clone());
            return detailed.Transfer.Clone();
        }

        [Command("purchase_transfer")]
        static PurchaseKicker PurchaseTransfer(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var slot = detailed.Transfer.Kickers.FirstOrDefault(k => k.Id == request.Value);
            if (slot == null || detailed.Transfer.UpdateTime <= Club.Now)
            {
                throw new CommandError(Server.BadRequest, "No such player on the market");
            }
            if (detailed.Kickers.Count >= SquadTables.Generation.Options.PlayersTransferLimit)
            {
                throw new CommandError((int)selrizo.RequestErrorCode.TransferLimitReachecd, "The squad is full");
            }
            var paid = Club.Pay(detailed.ClubInfo, slot.PriceType, slot.Price,
                slot.PriceType == ResourceType.Money ? CommonError.NotEnoughMoney : CommonError.NotEnoughBoosters);

            detailed.Transfer.Kickers.Remove(slot);
            var kicker = slot.Kicker.Clone();
            kicker.Id = detailed.Kickers.Select(k => k.Id).DefaultIfEmpty(0).Max() + 1;
            kicker.Number = Enumerable.Range(1, 99).First(n => detailed.Kickers.All(k => k.Number != n));
            detailed.Kickers.Add(kicker);
            QuestHandlers.Advance(profile, "TRANSFER", 1);
            return new PurchaseKicker { Id = slot.Id, Kicker = kicker.Clone(), ResourceUpdate = paid };
        }

        /// <summary>A new market for the club, and its next draw when its time is up.</summary>
        static void Draw(Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var options = SquadTables.Generation.Options;
            int league = Math.Min(Club.League(detailed), options.LeagueMinTalents.Count - 1);
            var transfer = new Transfer { UpdateTime = Club.Now + MarketMilliseconds };
            int count = SquadTables.BuildingBonus(detailed, "CountOnTransfer");
            for (int i = 0; i < count; i++)
            {
                int talent = _random.Next(options.LeagueMinTalents[league], options.LeagueMaxTalents[league] + 1);
                var templates = SquadTables.Generation.PlayersTemplates;
                int rarity = templates[_random.Next(templates.Count)].Rarity;
                var kicker = TeamHandler.NewKicker(FirstSlotId + i, Positions[_random.Next(Positions.Length)], talent, rarity, detailed.ClubInfo.CountryId, _random);
                bool money = rarity < 2;
                float price = talent * SquadTables.MasterClass.RarityMultiplier[rarity] * (money ? 500 : 10);
                transfer.Kickers.Add(new TransferKicker { Id = kicker.Id, Kicker = kicker, Price = (long)price, PriceType = money ? ResourceType.Money : ResourceType.Boosters });
            }
            detailed.Transfer = transfer;

            long end = transfer.UpdateTime;
            profile.At(end, () =>
            {
                if (detailed.Transfer == transfer)
                {
                    Draw(profile);
                    profile.Push(TransferChangeCmd, detailed.Transfer.Clone());
                }
            });
        }
    }
}
