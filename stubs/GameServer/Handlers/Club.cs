// Game server stand-in: the club's resources as the handlers take and give them, each change answered
// with the ResourceUpdate (type, the amount now, the change) that the client applies; the server's clock;
// and the boost price of timed work, by the client's rule.
using System;
using selrizo;

namespace GameServer.Handlers
{
    public static class Club
    {
        /// <summary>The server's clock, in milliseconds since 1970 (UTC).</summary>
        public static long Now
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        }

        /// <summary>The league whose rows of the tables set prices and rewards.</summary>
        public static int League(DetailedProfile detailed)
        {
            return detailed.PvpLeague.LeagueLevel;
        }

        public static long Count(ClubInfo club, ResourceType type)
        {
            switch (type)
            {
                case ResourceType.Money: return club.Money;
                case ResourceType.Xp: return club.Xp;
                case ResourceType.Boosters: return club.Boosters;
                case ResourceType.ProPoints: return club.ProPoints;
                case ResourceType.ManagerXp: return club.ManagerXp;
                case ResourceType.Medkit: return club.Medkit.Count;
                case ResourceType.RareContract: return club.RareContracts;
                case ResourceType.UniqueContract: return club.UniqueContracts;
                case ResourceType.LegendaryContract: return club.LegendaryContracts;
                case ResourceType.SuperiorContract: return club.SuperiorContracts;
                default: throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>Adds delta (a negative one takes) to the club's resource.</summary>
        public static ResourceUpdate Add(ClubInfo club, ResourceType type, long delta)
        {
            long amount = Count(club, type) + delta;
            switch (type)
            {
                case ResourceType.Money: club.Money = amount; break;
                case ResourceType.Xp: club.Xp = amount; break;
                case ResourceType.Boosters: club.Boosters = amount; break;
                case ResourceType.ProPoints: club.ProPoints = amount; break;
                case ResourceType.ManagerXp: club.ManagerXp = amount; break;
                case ResourceType.Medkit: club.Medkit.Count = (int)amount; break;
                case ResourceType.RareContract: club.RareContracts = (int)amount; break;
                case ResourceType.UniqueContract: club.UniqueContracts = (int)amount; break;
                case ResourceType.LegendaryContract: club.LegendaryContracts = (int)amount; break;
                case ResourceType.SuperiorContract: club.SuperiorContracts = (int)amount; break;
            }
            return new ResourceUpdate { Type = type, ActualAmount = amount, Delta = delta };
        }

        /// <summary>
        /// Takes price of the resource, or refuses with error when the club has less.
        /// </summary>
        public static ResourceUpdate Pay(ClubInfo club, ResourceType type, long price, CommonError error)
        {
            if (Count(club, type) < price)
            {
                throw new CommandError((int)error, "Not enough " + type);
            }
            return Add(club, type, -price);
        }

        /// <summary>
        /// The boosters that end timed work now: none within the free cooldown, else 1 and 1 more per
        /// 600 s left, the seconds counted up to the end time as the client counts them.
        /// </summary>
        public static int BoostCost(long endTime)
        {
            long seconds = endTime / 1000 + 1 - Now / 1000;
            return seconds <= Tables.FreeCooldownSeconds ? 0 : (int)Math.Floor(1 + seconds / 600f);
        }
    }
}
