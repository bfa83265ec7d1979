// Game server stand-in: the starter-pack promos of the client's promo table (Resources/Parameters/promo.json).
// With each profile the club is offered the starter packs of its league and the leagues below, each for
// three days from its first offer; an offer whose time is up is not made again. While the manager is logged
// in, "promo_change" tells the offers when one ends, and when a league match takes the club to a league
// whose starter pack starts its offer. The OBMENO and World Cup packs (Infinite in the table) have promos of
// their own and are not offered here. A starter pack is bought through "make_payment", which refuses every
// purchase as unpaid, so an offer stays until its time is up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using selrizo;

namespace GameServer.Handlers
{
    public static class PromoHandlers
    {
        const string PromoChangeCmd = "promo_change";

        class StarterPack
        {
            public int PromoPackID { get; set; }
            public int League { get; set; }
            public bool Infinite { get; set; }
        }

        class StarterPacks
        {
            public List<StarterPack> Items { get; set; }
        }

        class PromoParam
        {
            public StarterPacks StarterPack { get; set; }
        }

        class PromoTable
        {
            public PromoParam Promo { get; set; }
        }

        static readonly Lazy<List<StarterPack>> Table = new Lazy<List<StarterPack>>(() =>
            JsonSerializer.Deserialize<PromoTable>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources/Parameters/promo.json"))).Promo.StarterPack.Items);

        /// <summary>When each starter pack offered to a profile ends, by pack id.</summary>
        static readonly ConditionalWeakTable<Profile, Dictionary<int, long>> _offers = new ConditionalWeakTable<Profile, Dictionary<int, long>>();

        /// <summary>How long a starter pack is on offer from its first offer: three days, unless a test shortens it for itself.</summary>
        public static TimeSpan OfferTime { get; set; } = TimeSpan.FromDays(3);

        /// <summary>The promos that the profile is offered now, for its login notifications.</summary>
        public static PromoNotification Offers(Profile profile)
        {
            long now = Club.Now;
            var offers = _offers.GetOrCreateValue(profile);
            var notification = new PromoNotification();
            foreach (var pack in Table.Value.Where(p => !p.Infinite && p.League <= Club.League(profile.Data.DetailedProfile)))
            {
                long end;
                if (!offers.TryGetValue(pack.PromoPackID, out end))
                {
                    end = now + (long)OfferTime.TotalMilliseconds;
                    offers.Add(pack.PromoPackID, end);
                    profile.At(end, () => profile.Push(PromoChangeCmd, Offers(profile)));
                }
                if (end > now)
                {
                    notification.StarterPacks.Add(new selrizo.StarterPack { PackId = pack.PromoPackID, EndTime = end });
                }
            }
            return notification;
        }

        /// <summary>The club's league rose: the starter packs of its new league start their offers, which "promo_change" tells.</summary>
        internal static void LeagueChanged(Profile profile)
        {
            var offers = _offers.GetOrCreateValue(profile);
            int offered = offers.Count;
            var notification = Offers(profile);
            if (offers.Count > offered)
            {
                profile.Push(PromoChangeCmd, notification);
            }
        }
    }
}
