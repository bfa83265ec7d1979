/*
 * Holds the master-class settings loaded from JSON and turns them into availability checks and
 * training prices for a player. The public lists are filled by deserialization, and two private
 * dictionaries are built from them on first access. GetMcAvailabilityStatus decides whether a
 * training can start, using building bonus values and player stats. CanBuyStartMC combines that
 * status with GetTrainPrice and the current resource count, and GetAvailableMCsForPlayer counts
 * the training types that pass. GetTrainPrice and GetMaxTalent read the lazily built
 * TrainingParams and TrainTime tables, so the deserialized lists must be complete before either is
 * first used.
 */
using System.Collections.Generic;
using Library11x11;
using selrizo;
using UnityEngine;

namespace GameLogic
{
  public class MasterClassParameters
  {
    public MasterClassTrainings Trainings;
    public List<float> RarityMultiplier;
    /// <summary>
    /// Uses the nested TalentPrice with Lvl and Price, not the namespace-level TalentPrice with
    /// Talent and Points.
    /// </summary>
    public List<TalentPrice> BaseTalentPrices;
    public List<MasterClassDependency> Dependencies;

    /// <summary>
    /// Private fields are not filled by JsonUtility, so this stays null until the property below
    /// builds it.
    /// </summary>
    private Dictionary<MasterClassType, TrainingParam> _trainingParams;
    private Dictionary<int, int> _baseTalentPricesDictionary;

    /// <summary>
    /// Built once from Trainings on first read, so a later reassignment of Trainings is not
    /// reflected here.
    /// </summary>
    public Dictionary<MasterClassType, TrainingParam> TrainingParams =>
        _trainingParams ?? (_trainingParams = new Dictionary<MasterClassType, TrainingParam>
        {
          {MasterClassType.PerkTraining, Trainings.PerkTraining},
          {MasterClassType.PositionTraining, Trainings.PositionTraining},
          {MasterClassType.TalentTraining, Trainings.TalentTraining},
          {MasterClassType.RarityTraining, Trainings.RarityTraining},
        });

    public Dictionary<int, int> BaseTalentPricesDictionary
    {
      get
      {
        if (_baseTalentPricesDictionary == null)
        {
          _baseTalentPricesDictionary = new Dictionary<int, int>();
          // A duplicate Lvl in BaseTalentPrices makes Add throw on the first access.
          foreach (var price in BaseTalentPrices)
            _baseTalentPricesDictionary.Add(price.Lvl, price.Price);
        }
        return _baseTalentPricesDictionary;
      }
    }

    public bool TryGetPriceByLvl(int lvl, out int price)
    {
      // On a miss the out value stays -1 and the method returns false.
      price = -1;
      if (!BaseTalentPricesDictionary.ContainsKey(lvl))
      {
        return false;
      }
      price = BaseTalentPricesDictionary[lvl];
      return true;
    }

    /// <summary>
    /// Checks availability first, so priceResource is only meaningful when the status is Available;
    /// rarity trainings are paid in the contract resource of the player's current rarity, all
    /// others in pro points.
    /// </summary>
    public bool CanBuyStartMC(MasterClassType type, Player player, out ResourceType priceResource)
    {
      var mastery = GetMcAvailabilityStatus(type, player) == McAvailabilityStatus.Available;
      if (!mastery)
      {
        priceResource = default;
        return false;
      }
      priceResource = type == MasterClassType.RarityTraining
          ? GetRarityParams(player.RarityId).ContractResourceType
          : ResourceType.ProPoints;
      // Example: a price of 120 against 100 pro points returns false, even though the status is
      // Available.
      return GetTrainPrice(type, player) <= Game.State.GetResourceCount(priceResource);
    }

    public int GetAvailableMCsForPlayer(Player player)
    {
      // A player whose upgrade is in progress can start nothing, so no checks run; otherwise the
      // result is from 0 to 4.
      if (player.IsUpgradeProcess) return 0;

      var count = 0;
      if (CanBuyStartMC(MasterClassType.PositionTraining, player, out _)) count++;
      if (CanBuyStartMC(MasterClassType.TalentTraining, player, out _)) count++;
      if (CanBuyStartMC(MasterClassType.PerkTraining, player, out _)) count++;
      if (CanBuyStartMC(MasterClassType.RarityTraining, player, out _)) count++;

      return count;
    }

    public McAvailabilityStatus GetMcAvailabilityStatus(MasterClassType mcType, Player player)
    {
      // A bonus value of 0 from the building means the matching building gives no access to this
      // training.
      var bonusType = Utils.GetBuildingBonusTypeForMC(mcType);
      var playerPosition = player.Position;

      var buildingValue = Game.State.BuildingsManager.GetBuildingCurrentBonusValue(bonusType);

      switch (mcType)
      {
        case MasterClassType.PositionTraining:
          if (playerPosition == Positions.GK)
            return McAvailabilityStatus.Unavailable;

          // Any player that already has a combination position has reached the limit for position
          // training.
          if (player.CombinationPosition != Positions.NONE)
            return McAvailabilityStatus.TotalMax;

          if (buildingValue == 0)
            return McAvailabilityStatus.BlockedByBuilding;

          return McAvailabilityStatus.Available;

        case MasterClassType.TalentTraining:
          // A talent level with no base price entry counts as the top talent.
          if (!BaseTalentPricesDictionary.ContainsKey(player.Talent + 1))
            return McAvailabilityStatus.TotalMax;

          // The building value also acts as a talent cap; example: with a value of 3, a player
          // with talent 3 is blocked and a player with talent 2 is allowed.
          if (buildingValue == 0 || player.Talent >= buildingValue)
            return McAvailabilityStatus.BlockedByBuilding;

          return McAvailabilityStatus.Available;

        case MasterClassType.PerkTraining:
          // This check runs first, so a perk that can still level up makes the training available
          // even when the perk-count limits below are reached.
          var perkIsUpgradable = player.Perks.Find(perk => perk.Second < Game.Parameters.PlayersProgress.Limits.MaxPerkLevel) != null;
          if (perkIsUpgradable && buildingValue > 0) return McAvailabilityStatus.Available;

          if (player.Perks.Count == Game.Parameters.PlayersProgress.Limits.MaxPerks)
            return McAvailabilityStatus.TotalMax;

          var playerRarity = player.RarityId;
          // Indexed by rarity id, so a rarity outside the list throws.
          var maxPerksForRarity = Game.Parameters.PlayersProgress.PerksForRarity[playerRarity];
          if (player.Perks.Count >= maxPerksForRarity)
            return McAvailabilityStatus.MaxForRarity;

          if (buildingValue == 0)
            return McAvailabilityStatus.BlockedByBuilding;

          return McAvailabilityStatus.Available;

        case MasterClassType.RarityTraining:
          if (player.RarityId >= Game.Parameters.PlayersProgress.Limits.BestRarity)
            return McAvailabilityStatus.MasteredRarity;

          // A rarity with no training entry cannot advance even if it is below the best rarity.
          if (GetRarityParams(player.RarityId) == null)
            return McAvailabilityStatus.Unavailable;

          if (buildingValue == 0 || player.RarityId >= buildingValue)
            return McAvailabilityStatus.BlockedByBuilding;

          return McAvailabilityStatus.Available;

        default:
          return McAvailabilityStatus.Available;
      }
    }

    public int GetTrainPrice(MasterClassType trainType, Player player)
    {
      var tmpPrice = 0f;
      switch (trainType)
      {
        case MasterClassType.PositionTraining:
          // Uses the base price at the player's current talent; a missing entry throws
          // KeyNotFoundException.
          tmpPrice = BaseTalentPricesDictionary[player.Talent];
          break;
        case MasterClassType.PerkTraining:
          // Example: a table price of 200, an upgrade multiplier of 1.1 and talent 3 give 200 ×
          // 1.1² = 242 before the shared scaling below.
          tmpPrice = TrainingParams[trainType].TrainTime[player.SummaryPerksLevel].Price *
              Mathf.Pow(TrainingParams[trainType].PriceMultiplierUpgrade,
                  player.Talent - 1);
          break;
        case MasterClassType.TalentTraining:
          tmpPrice = TrainingParams[trainType].TrainTime[player.Talent].Price *
              Mathf.Pow(TrainingParams[trainType].PriceMultiplierUpgrade,
                  player.SummaryPerksLevel);
          break;
        case MasterClassType.RarityTraining:
          var rarityParam = GetRarityParams(player.RarityId);
          if (rarityParam != null)
          {
            // Multiplication binds first; example: NeedContractCount 10, Amount 3 and PriceCoeff 2
            // give 10 − 6 = 4. The result skips the rarity multiplier and the rounding below, and
            // stays 0 when no entry exists.
            tmpPrice = rarityParam.NeedContractCount -
                       Game.Parameters.PlayersProgress.GetPlayerRarityForTransferById(player.RarityId)
                           .Amount * TrainingParams[trainType].PriceCoeff;
          }

          return Mathf.FloorToInt(tmpPrice);
      }

      // Example: a base of 100, a rarity multiplier of 1.5 and PriceCoeff 2 give Floor(300) before
      // the rounding helper is applied with 3.
      return Utils.RoundDownToFirstDigits(
          Mathf.Floor(tmpPrice *
              this.RarityMultiplier[player.RarityId] * TrainingParams[trainType].PriceCoeff), 3);
    }

    public int GetMaxTalent()
    {
      var list = TrainingParams[MasterClassType.TalentTraining].Training;
      // Takes the Talent of the last entry, so list order decides the result, and an empty list
      // throws.
      return list[list.Count - 1].Talent;
    }

    public Training GetRarityParams(int rarityId)
    {
      // Returns null when no entry has this rarity, which callers test for.
      return TrainingParams[MasterClassType.RarityTraining].Training.Find(t => t.Rarity == rarityId);
    }

    [System.Serializable]
    public class TalentPrice
    {
      public int Lvl;
      public int Price;
    }

    [System.Serializable]
    public class MasterClassDependency
    {
      public string Building;
      public int Level;
    }

    [System.Serializable]
    public class Training
    {
      /// <summary>
      /// A value of -1 marks a field as unused for this entry, and TrainTime skips such keys.
      /// </summary>
      public int Talent = -1;
      public int Perks = -1;
      public int Rarity = -1;
      public int Time;
      public int Price;
      public int ContractRarity;
      public int NeedContractCount;
      public int NewRarity;
      // кэширование уже найденого PlayerRarity
      private ResourceType? _contractResourceType;

      public ResourceType ContractResourceType
      {
        get
        {
          // The rarity is looked up once, and later reads return the cached resource type.
          if (_contractResourceType == null)
          {
            _contractResourceType =
                Game.Parameters.PlayersProgress.GetPlayerRarityById(ContractRarity).ResourceType;
          }

          return (ResourceType) _contractResourceType;
        }
      }
    }

    [System.Serializable]
    public class TrainingParam
    {
      public int Time;
      public float PriceCoeff;
      public float PriceMultiplierUpgrade;
      public float SkipMultiplier;
      private Dictionary<int, MCTimeStruct> _trainTime;

      public List<Training> Training;
      public List<MasterClassDependency> Dependencies;

      public Dictionary<int, MCTimeStruct> TrainTime
      {
        get
        {
          // Builds the table once: a nonzero Time gives a single entry under key 0; otherwise
          // entries are keyed by Talent, or by Perks when Talent is -1.
          if (_trainTime != null) return _trainTime;
          _trainTime = new Dictionary<int, MCTimeStruct>();
          if (Time != 0)
          {
            TrainTime[0] = new MCTimeStruct(Time);
          }
          else
          {
            foreach (var training in Training)
            {
              // Entries with Time -1 are left out, so no price exists for that level.
              if (training.Time == -1) continue;
              if (training.Talent != -1)
              {
                // Two entries with the same key make Add throw.
                TrainTime.Add(training.Talent, new MCTimeStruct(training.Time, training.Price));
                continue;
              }
              if (training.Perks != -1)
              {
                TrainTime.Add(training.Perks, new MCTimeStruct(training.Time, training.Price));
              }
            }
          }

          return _trainTime;
        }
      }
    }

    [System.Serializable]
    public class MasterClassTrainings
    {
      public TrainingParam PositionTraining;
      public TrainingParam PerkTraining;
      public TrainingParam TalentTraining;
      public TrainingParam RarityTraining;
    }
  }

  public class MCTimeStruct
  {
    public int Time;
    public float Price;
    /// <summary>
    /// Price defaults to 1, which is what the single Time-based entry in TrainTime gets.
    /// </summary>
    public MCTimeStruct(int time, float price = 1)
    {
      Time = time;
      Price = price;
    }
  }
}
