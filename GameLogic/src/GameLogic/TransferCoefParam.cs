/*
 * Computes player sell prices in pro points and maps contract exchanges to resource types.
 */
using System.Collections.Generic;
using selrizo;
using UnityEngine;

namespace GameLogic
{
  [System.Serializable]
  public class SellPriceParem
  {
    public List<Contracts> Contracts;
    public ProPointsParam ProPoints;

    public int GetProPointsPrice(Player pl)
    {
      // Rounds up the product of the two lookups; example: 15 points × 1.5 = 22.5 gives 23. A
      // missing entry in either lookup returns 0, so the price is 0.
      return Mathf.CeilToInt(ProPoints.GetTalentPointsPrice(pl) * ProPoints.GetRarityMultiplier(pl));
    }
  }

  [System.Serializable]
  public class Contracts
  {
    public int RarityGive;
    public int RarityGet;
    public int Amount;

    // кэширование уже найденого PlayerRarity
    private ResourceType? _rarityGetResourceType;

    public ResourceType RarityToResRarity()
    {
      // The RarityGet lookup runs once, and later calls return the cached resource type.
      if (_rarityGetResourceType == null)
      {
        _rarityGetResourceType =
            Game.Parameters.PlayersProgress.GetPlayerRarityById(RarityGet).ResourceType;
      }

      return (ResourceType) _rarityGetResourceType;
    }
  }

  [System.Serializable]
  public class ProPointsParam
  {
    public List<TalentPrice> TalentPrice;
    public List<RarityMultiplier> RarityMultiplier;

    public int GetTalentPointsPrice(Player pl)
    {
      // Matches the player's exact talent; a talent with no entry returns 0.
      var t = TalentPrice.Find(rs => rs.Talent == pl.Talent);
      if (t != null)
        return t.Points;

      return 0;
    }

    public float GetRarityMultiplier(Player pl)
    {
      var t = RarityMultiplier.Find(rs => rs.Rarity == pl.RarityId);
      if (t != null)
        return t.Multiplier;

      return 0;
    }
  }

  [System.Serializable]
  public class TalentPrice
  {
    public int Talent;
    public int Points;
  }

  [System.Serializable]
  public class RarityMultiplier
  {
    public int Rarity;
    public float Multiplier;
  }
}
