// Game server stand-in: the client's own tuning tables (Resources/Parameters/<name>.json beside the
// program), read once each, so that the server asks the prices, times and rewards that the client shows.
// Only the fields the handlers use are read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace GameServer.Handlers
{
    public static class Tables
    {
        const string Folder = "Resources/Parameters";

        static readonly Dictionary<string, object> _loaded = new Dictionary<string, object>();
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };

        public class IdLevel
        {
            public int Id { get; set; }
            public int Level { get; set; }
        }

        public class AllowedUpgrades
        {
            public List<IdLevel> NecessaryBuildings { get; set; } = new List<IdLevel>();
            public List<IdLevel> Upgrades { get; set; } = new List<IdLevel>();
        }

        public class Upgrade
        {
            public int Level { get; set; }
            public int Price { get; set; }
            public int ConstructionTime { get; set; }
            public List<IdLevel> NecessaryBuildings { get; set; } = new List<IdLevel>();
            public AllowedUpgrades AllowedUpgrades { get; set; } = new AllowedUpgrades();
            public int CapacityBonus { get; set; }
            public int GrowthBonus { get; set; }
            public List<SquadTables.Bonus> BuildingBonuses { get; set; }
        }

        public class Building
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Type { get; set; }
            public List<Upgrade> Upgrades { get; set; }
        }

        public class ComplexPart
        {
            public int Id { get; set; }
            public List<Upgrade> Upgrades { get; set; }
        }

        public class Complex
        {
            public int BuildingId { get; set; }
            public string Resource { get; set; }
            public List<ComplexPart> UpgradesList { get; set; }
        }

        public class Reward
        {
            public int League { get; set; }
            public int PackPrice { get; set; }
            public List<int> Money { get; set; } = new List<int>();
            public List<int> XP { get; set; } = new List<int>();
            public List<int> ProPoints { get; set; } = new List<int>();
            public List<int> RareContract { get; set; } = new List<int>();
            public List<int> UniqueContract { get; set; } = new List<int>();
            public List<int> LegendaryContract { get; set; } = new List<int>();
            public List<int> Boosters { get; set; } = new List<int>();
        }

        public class Pack
        {
            public int Id { get; set; }
            public int MinRarity { get; set; }
            public int MaxRarity { get; set; }
            public int Timer { get; set; }
            /// <summary>A sponsor pack's looks, one of which each pack given has.</summary>
            public List<string> Type { get; set; }
            public List<Reward> Rewards { get; set; }

            /// <summary>The reward row of the league; leagues past the table take its last row.</summary>
            public Reward RewardFor(int league)
            {
                return Rewards.FirstOrDefault(r => r.League == league) ?? Rewards.Last();
            }
        }

        public class AchievementPack
        {
            public int Id { get; set; }
            public int Count { get; set; }
        }

        public class Packs
        {
            public List<int> CapContracts { get; set; }
            public List<AchievementPack> AchievPackQueue { get; set; }
            public List<Pack> ShopPacks { get; set; }
            public List<Pack> SponsorPacks { get; set; }
        }

        public class ResourcePack
        {
            public int Id { get; set; }
            public string Type { get; set; }
            public int Amount { get; set; }
            public int Price { get; set; }
        }

        public class LeagueRates
        {
            public List<float> Leagues { get; set; }

            /// <summary>The rate of the league; leagues past the list take its last rate.</summary>
            public float For(int league)
            {
                return Leagues[Math.Min(league, Leagues.Count - 1)];
            }
        }

        public class ResourcePrices
        {
            public LeagueRates BoostersForOneGold { get; set; }
            public LeagueRates BoostersForOneExp { get; set; }
            public LeagueRates BoostersForOneUnionPoint { get; set; }
            public LeagueRates BoostersForOneMedkit { get; set; }
        }

        public class GenerationOptions
        {
            public List<int> LeagueMinTalents { get; set; }
            public List<int> LeagueMaxTalents { get; set; }
            public int PlayersTransferLimit { get; set; }
        }

        class BuildingsTable
        {
            public List<Building> Buildings { get; set; }
        }

        class ComplexesTable
        {
            public List<Complex> ComplexesUpgrades { get; set; }
        }

        class ResourcePacksTable
        {
            public List<ResourcePack> ResourcePacks { get; set; }
        }

        public static List<Building> Buildings
        {
            get { return Load<BuildingsTable>("buildings").Buildings; }
        }

        public static List<Complex> Complexes
        {
            get { return Load<ComplexesTable>("complexUpgrades").ComplexesUpgrades; }
        }

        public static Packs PackTable
        {
            get { return Load<Packs>("packs"); }
        }

        public static List<ResourcePack> ResourcePacks
        {
            get { return Load<ResourcePacksTable>("resourcePacks").ResourcePacks; }
        }

        public static ResourcePrices Prices
        {
            get { return Load<ResourcePrices>("resourcePrices"); }
        }

        public static GenerationOptions Generation
        {
            get { return SquadTables.Generation.Options; }
        }

        /// <summary>The players' rarities and the contracts that sign a player of each.</summary>
        public static List<SquadTables.Rarity> Rarities
        {
            get { return SquadTables.Players.Progress.RarePlayers; }
        }

        public static int FreeCooldownSeconds
        {
            get { return SquadTables.Global.FreeCooldownSeconds; }
        }

        /// <summary>The table of that name read into the reader class, once for each pair.</summary>
        internal static T Load<T>(string name)
        {
            lock (_loaded)
            {
                object table;
                string key = name + " " + typeof(T).FullName;
                if (!_loaded.TryGetValue(key, out table))
                {
                    table = JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, Folder, name + ".json")), Options);
                    _loaded.Add(key, table);
                }
                return (T)table;
            }
        }
    }
}
