// Game server stand-in: the client's tables that the squad's and the transfer market's rules read
// (Resources/Parameters/<name>.json beside the program: players' progress, master classes, medkits,
// buildings' bonuses, global parameters, players' generation), read through Tables.Load, and the rules
// that the client computes from them too (a player's level with its bonuses, a level's training, the
// master classes' prices and times). Only the fields the handlers use are read.
using System;
using System.Collections.Generic;
using System.Linq;
using selrizo;

namespace GameServer.Handlers
{
    public static class SquadTables
    {
        public class Threshold
        {
            public int Level { get; set; }
            public int Experience { get; set; }
            public int Bonus { get; set; }
            public int TrainingTime { get; set; }
        }

        public class TalentLevel
        {
            public int Talent { get; set; }
            public int MaxLevel { get; set; }
        }

        public class SecondPositions
        {
            public int Step { get; set; }
            public List<string> Positions { get; set; }
        }

        public class AllowedPosition
        {
            public string MainPosition { get; set; }
            public List<SecondPositions> SecondPositions { get; set; }
        }

        public class PositionPerks
        {
            public string Position { get; set; }
            public List<string> Perks { get; set; }
        }

        public class Progress
        {
            public float TrainDiscountForTalent { get; set; }
            public List<TalentLevel> MaxLevelForTalent { get; set; }
            public List<Threshold> Thresholds { get; set; }
            public PositionCombinations PositionCombination { get; set; }
            public List<PositionPerks> PositionPerks { get; set; }
            public List<Rarity> RarePlayers { get; set; }
        }

        public class PositionCombinations
        {
            public List<AllowedPosition> AllowedPositions { get; set; }
        }

        public class Rarity
        {
            public int Id { get; set; }
            public string Resource { get; set; }
        }

        public class SaleContracts
        {
            public int RarityGive { get; set; }
            public int RarityGet { get; set; }
            public int Amount { get; set; }
        }

        public class TalentPoints
        {
            public int Talent { get; set; }
            public int Points { get; set; }
        }

        public class RarityMultiplier
        {
            public int Rarity { get; set; }
            public float Multiplier { get; set; }
        }

        public class SaleProPoints
        {
            public List<TalentPoints> TalentPrice { get; set; }
            public List<RarityMultiplier> RarityMultiplier { get; set; }
        }

        public class SalePrice
        {
            public List<SaleContracts> Contracts { get; set; }
            public SaleProPoints ProPoints { get; set; }
        }

        public class Limits
        {
            public int MaxPerks { get; set; }
            public int MaxPerkLevel { get; set; }
            public int BestRarity { get; set; }
        }

        public class PlayersProgress
        {
            public Progress Progress { get; set; }
            public List<int> LevelsForManagerLvl { get; set; }
            public List<int> BonusForRarity { get; set; }
            public List<int> BonusForPerkLevel { get; set; }
            public List<int> PerksForRarity { get; set; }
            public SalePrice SellPrice { get; set; }
            public Limits Limits { get; set; }
        }

        public class Training
        {
            public int Talent { get; set; } = -1;
            public int Perks { get; set; } = -1;
            public int Rarity { get; set; } = -1;
            public int Time { get; set; }
            public float Price { get; set; }
            /// <summary>A rarity master class's contracts: their rarity, how many, and the rarity it gives.</summary>
            public int ContractRarity { get; set; }
            public int NeedContractCount { get; set; }
            public int NewRarity { get; set; }
        }

        public class TrainingParam
        {
            public int Time { get; set; }
            public float PriceCoeff { get; set; }
            public float PriceMultiplierUpgrade { get; set; }
            public float SkipMultiplier { get; set; }
            public List<Training> Training { get; set; }

            /// <summary>The row for the key (talent or perks' level), or the one flat time; null past the rows.</summary>
            public Training Row(int key)
            {
                if (Time != 0)
                {
                    return new Training { Time = Time, Price = 1 };
                }
                return Training.FirstOrDefault(t => (t.Talent != -1 ? t.Talent : t.Perks) == key && t.Time != -1);
            }
        }

        public class Trainings
        {
            public TrainingParam PositionTraining { get; set; }
            public TrainingParam PerkTraining { get; set; }
            public TrainingParam TalentTraining { get; set; }
            public TrainingParam RarityTraining { get; set; }
        }

        public class TalentPrice
        {
            public int Lvl { get; set; }
            public int Price { get; set; }
        }

        public class MasterClasses
        {
            public Trainings Trainings { get; set; }
            public List<float> RarityMultiplier { get; set; }
            public List<TalentPrice> BaseTalentPrices { get; set; }

            public TrainingParam Of(MasterClassType type)
            {
                switch (type)
                {
                    case MasterClassType.PositionTraining: return Trainings.PositionTraining;
                    case MasterClassType.PerkTraining: return Trainings.PerkTraining;
                    case MasterClassType.TalentTraining: return Trainings.TalentTraining;
                    case MasterClassType.RarityTraining: return Trainings.RarityTraining;
                    default: throw new CommandError(Server.BadRequest, "No master class " + type);
                }
            }
        }

        public class MedkitLevel
        {
            public int Level { get; set; }
            public float MedkitCoef { get; set; }
        }

        class Medkits
        {
            public List<MedkitLevel> Medkit { get; set; }
        }

        public class Bonus
        {
            public string Type { get; set; }
            public int Value { get; set; }
        }

        public class GlobalParameters
        {
            public List<int> NickRenamePrices { get; set; }
            public int MinCountKickers { get; set; }
            public int FreeCooldownSeconds { get; set; }
        }

        public class PlayersTemplate
        {
            public int Rarity { get; set; }
        }

        public class PlayersGeneration
        {
            public Tables.GenerationOptions Options { get; set; }
            public List<PlayersTemplate> PlayersTemplates { get; set; }
        }

        public static PlayersProgress Players
        {
            get { return Tables.Load<PlayersProgress>("playersProgress"); }
        }

        public static MasterClasses MasterClass
        {
            get { return Tables.Load<MasterClasses>("masterClass"); }
        }

        public static GlobalParameters Global
        {
            get { return Tables.Load<GlobalParameters>("globalParameters"); }
        }

        public static PlayersGeneration Generation
        {
            get { return Tables.Load<PlayersGeneration>("playersGeneration"); }
        }

        /// <summary>The bonus of that type that the club's buildings give at their levels; 0 without.</summary>
        public static int BuildingBonus(DetailedProfile detailed, string type)
        {
            foreach (var building in Tables.Buildings)
            {
                var stored = detailed.Buildings.FirstOrDefault(b => b.Id == building.Id);
                var level = building.Upgrades.FirstOrDefault(u => u.Level == (stored == null ? 0 : stored.Level));
                var bonus = level == null ? null : level.BuildingBonuses.FirstOrDefault(b => b.Type == type);
                if (bonus != null)
                {
                    return bonus.Value;
                }
            }
            return 0;
        }

        /// <summary>Seconds until the end time, counted as the client counts them (whole seconds, rounded up).</summary>
        public static long SecondsLeft(long endTime)
        {
            return endTime == 0 ? 0 : endTime / 1000 + 1 - Club.Now / 1000;
        }

        /// <summary>The first digits of x, the rest rounded down, as the client shows prices.</summary>
        public static int RoundDown(float x, int digits)
        {
            int power = (int)Math.Log10(x);
            float multiple = (float)Math.Pow(10, power - (digits - 1));
            return (int)((float)Math.Floor(x / multiple) * multiple);
        }

        /// <summary>The level a player plays at: his level with the rarity's and the perks' bonuses.</summary>
        public static int LevelWithBonuses(Kicker kicker)
        {
            return kicker.Level + Players.BonusForRarity[kicker.Rarity] + kicker.Perks.Sum(p => Players.BonusForPerkLevel[p.Level - 1]);
        }

        /// <summary>The level a player can train up to: his talent's and the manager level's.</summary>
        public static int MaxLevel(Kicker kicker, int managerLevel)
        {
            return Players.Progress.MaxLevelForTalent.First(t => t.Talent == kicker.Talent).MaxLevel + Players.LevelsForManagerLvl[managerLevel - 1];
        }

        /// <summary>The experience a training of the player's level costs, as the client prices it.</summary>
        public static int TrainingPrice(Threshold threshold, Kicker kicker)
        {
            return RoundDown(threshold.Experience * (float)Math.Pow(Players.Progress.TrainDiscountForTalent, kicker.Talent - 1), 3);
        }

        /// <summary>The rarity master class's row for the player's rarity; null past the rows.</summary>
        public static Training RarityRow(Kicker kicker)
        {
            return MasterClass.Trainings.RarityTraining.Training.FirstOrDefault(t => t.Rarity == kicker.Rarity);
        }

        /// <summary>What a master class is paid in: the contracts of the rarity row for a rarity one, else pro points.</summary>
        public static ResourceType MasterClassResource(MasterClassType type, Kicker kicker)
        {
            if (type != MasterClassType.RarityTraining)
            {
                return ResourceType.ProPoints;
            }
            var resource = Players.Progress.RarePlayers.First(r => r.Id == RarityRow(kicker).ContractRarity).Resource;
            return (ResourceType)Enum.Parse(typeof(ResourceType), resource);
        }

        /// <summary>
        /// What a master class costs the player, as the client prices it: a rarity one the row's contracts
        /// less those that the player's sale gives, the others in pro points.
        /// </summary>
        public static int MasterClassPrice(MasterClassType type, Kicker kicker)
        {
            var param = MasterClass.Of(type);
            if (type == MasterClassType.RarityTraining)
            {
                int sale = Players.SellPrice.Contracts.First(c => c.RarityGive == kicker.Rarity).Amount;
                return (int)Math.Floor(RarityRow(kicker).NeedContractCount - sale * param.PriceCoeff);
            }
            int perksLevel = kicker.Perks.Sum(p => p.Level);
            float price;
            switch (type)
            {
                case MasterClassType.PositionTraining:
                    price = MasterClass.BaseTalentPrices.First(p => p.Lvl == kicker.Talent).Price;
                    break;
                case MasterClassType.PerkTraining:
                    price = param.Row(perksLevel).Price * (float)Math.Pow(param.PriceMultiplierUpgrade, kicker.Talent - 1);
                    break;
                default:
                    price = param.Row(kicker.Talent).Price * (float)Math.Pow(param.PriceMultiplierUpgrade, perksLevel);
                    break;
            }
            return RoundDown((float)Math.Floor(price * MasterClass.RarityMultiplier[kicker.Rarity] * param.PriceCoeff), 3);
        }

        /// <summary>The seconds a master class takes the player.</summary>
        public static int MasterClassTime(MasterClassType type, Kicker kicker)
        {
            if (type == MasterClassType.RarityTraining)
            {
                return RarityRow(kicker).Time;
            }
            int key = type == MasterClassType.PerkTraining ? kicker.Perks.Sum(p => p.Level) : kicker.Talent;
            return MasterClass.Of(type).Row(key).Time;
        }

        public static float MedkitCoefficient(int level)
        {
            var medkits = Tables.Load<Medkits>("medkit").Medkit;
            return medkits[Math.Min(level - 1, medkits.Count - 1)].MedkitCoef;
        }
    }
}
