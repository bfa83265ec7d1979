/*
 * Holds pack settings loaded from JSON: contract caps per rarity, the achievement pack queue,
 * shop, sponsor and manager packs. Reward classes store min and max amounts as two-element lists
 * and expose them as ranges, with each derived reward type adding more resources. Lookups by id,
 * league or manager level use List.Find, so a missing match returns null.
 */
using System;
using System.Collections.Generic;
using selrizo;

namespace GameLogic
{
  [Serializable]
  public class PacksParameters
  {
    public List<int> CapContracts;
    public List<AchievementPackInfo> AchievPackQueue;
    public List<ShopPack> ShopPacks;
    public List<SponsorPack> SponsorPacks;
    public ManagerPacks ManagerPacks;

    public int GetContractCap(ResourceType type)
    {
      // The contract resource type is mapped to a rarity id, and that id is the index into
      // CapContracts.
      var id = Game.Parameters.PlayersProgress.GetPlayerRarityByContractType(type).Id;
      return CapContracts[id];
    }

    public ShopPack GetShopPack(int id)
    {
      return ShopPacks.Find(x => x.Id == id);
    }

    public SponsorPack GetSponsorPack(int id)
    {
      return SponsorPacks.Find(x => x.Id == id);
    }

    public AchievementPackInfo GetCurrentAchievPackInfo()
    {
      var packIndex = Game.State.Quests.ShopPackRewardIndex;
      // An index past the end of the queue falls back to the last pack; an empty queue throws.
      if (packIndex >= AchievPackQueue.Count)
        packIndex = AchievPackQueue.Count - 1; // fallback
      return AchievPackQueue[packIndex];
    }

    public int GetCurrentAchievPackMaxCount()
    {
      var packIndex = Game.State.Quests.ShopPackRewardIndex;
      if (packIndex >= AchievPackQueue.Count)
        packIndex = AchievPackQueue.Count - 1; // fallback

      // Counts in the queue act as running totals, so this takes the difference; example: counts 5
      // and 12 at index 1 give 7, and index 0 gives its own count.
      return AchievPackQueue[packIndex].Count -
          (packIndex > 0 ? AchievPackQueue[packIndex - 1].Count : 0);
    }

    [Serializable]
    public class BaseReward
    {
      public List<int> Money;
      public List<int> XP;
      public List<int> ProPoints;
      public List<int> RareContract;
      public List<int> UniqueContract;
      public List<int> LegendaryContract;

      private Range? _moneyRange;
      private Range? _xpRange;
      private Range? _proPointsRange;
      private Range? _rareContractsRange;
      private Range? _uniqueContractsRange;
      private Range? _legendaryContracts;

      public Range MoneyRange => GetRange(Money, _moneyRange);
      public Range XPRange => GetRange(XP, _xpRange);
      public Range ProPointsRange => GetRange(ProPoints, _proPointsRange);
      public Range RareContractsRange => GetRange(RareContract, _rareContractsRange);
      public Range UniqueContractsRange => GetRange(UniqueContract, _uniqueContractsRange);
      public Range LegendaryContractsRange => GetRange(LegendaryContract, _legendaryContracts);

      /// <summary>
      /// Uses the first two entries as min and max; a list with fewer than two entries gives a
      /// default Range.
      /// </summary>
      private Range GetRange(List<Int32> resourceList, Range? privateRange)
      {
        if (privateRange == null)
        {
          if (resourceList.Count > 1)
            privateRange = new Range(resourceList[0], resourceList[1]);
          else
            privateRange = new Range();
        }

        return (Range) privateRange;
      }
    }

    [Serializable]
    public class BaseRewardWithBoosters : BaseReward
    {
      public List<int> Boosters;

      private Range? _boostersRange;

      public Range BoostersRange
      {
        get
        {
          // Built on the first read and kept in the field, so later changes to Boosters are not
          // reflected.
          if (_boostersRange == null)
          {
            if (Boosters.Count > 1)
              _boostersRange = new Range(Boosters[0], Boosters[1]);
            else
              _boostersRange = new Range();
          }

          return (Range) _boostersRange;
        }
      }
    }

    [Serializable]
    public class BaseRewardWithBoostersAndManagerXP : BaseRewardWithBoosters
    {
      public List<int> ManagerXP;

      private Range? _managerXPRange;

      public Range ManagerXPRange
      {
        get
        {
          // Uses the same pattern as BoostersRange: the first two ManagerXP values, cached after
          // the first read.
          if (_managerXPRange == null)
          {
            if (ManagerXP.Count > 1)
              _managerXPRange = new Range(ManagerXP[0], ManagerXP[1]);
            else
              _managerXPRange = new Range();
          }

          return (Range) _managerXPRange;
        }
      }
    }
  }

  [Serializable]
  public class ShopPacksReward : PacksParameters.BaseReward
  {
    public int League;
    public int PackPrice;
  }

  [Serializable]
  public class SponsorPacksReward : PacksParameters.BaseRewardWithBoosters
  {
    public int League;
  }

  [Serializable]
  public class ManagerPacksReward : PacksParameters.BaseRewardWithBoostersAndManagerXP
  {
    public int ManagerLevel;
  }

  [Serializable]
  public class ShopPack
  {
    public int Id;
    public string Name;
    public int MinRarity;
    public int MaxRarity;
    public string PrefabName;
    public List<ShopPacksReward> Rewards;

    public ShopPacksReward GetReward(int league)
    {
      return Rewards.Find(x => x.League == league);
    }

    private int GetPrice(int league)
    {
      // A league with no reward entry makes GetReward return null, and reading PackPrice then
      // throws.
      return GetReward(league).PackPrice;
    }

    public int GetCurrentPrice()
    {
      return GetPrice(Game.State.LeagueManager.CurrentLeague);
    }
  }

  [Serializable]
  public class SponsorPack
  {
    public int Id;
    public List<string> Type;
    public int Timer;
    public List<SponsorPacksReward> Rewards;
  }

  [Serializable]
  public class ManagerPacks
  {
    public List<ManagerPacksReward> Rewards;

    public ManagerPacksReward GetReward(int managerLevel)
    {
      return Rewards.Find(x => x.ManagerLevel == managerLevel);
    }
  }

  [Serializable]
  public class AchievementPackInfo
  {
    public int Id;
    public int Count;
  }
}
