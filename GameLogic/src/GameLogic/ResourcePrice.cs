/*
 * Converts resources to booster counts with ratios listed per league.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
  public class ResourcePrice
  {
    public BoostersForOne BoostersForOneGold;
    public BoostersForOne BoostersForOneExp;
    public BoostersForOne BoostersForOneUnionPoint;
    public BoostersForOne BoostersForOneMedkit;

    public float GetCurrentRatio(selrizo.ResourceType type)
    {
      return GetRatio(type, Game.State.LeagueManager.CurrentLeague);
    }

    public float GetRatio(selrizo.ResourceType type, int leagueId)
    {
      switch (type)
      {
        // Each resource type has its own per-league list; an unmatched type logs an error and
        // returns float.MinValue.
        case selrizo.ResourceType.Money:
          return RatioClamped(BoostersForOneGold.Leagues, leagueId);
        case selrizo.ResourceType.Xp:
          return RatioClamped(BoostersForOneExp.Leagues, leagueId);
        case selrizo.ResourceType.ProPoints:
          return RatioClamped(BoostersForOneUnionPoint.Leagues, leagueId);
        case selrizo.ResourceType.Medkit:
          return RatioClamped(BoostersForOneMedkit.Leagues, leagueId);
        default:
          Debug.LogError($"Wrong resource type : [{type.ToString()}]");
          return float.MinValue;
      }
    }

    private static float RatioClamped(IList<float> leagues, int leagueId)
    {
      // A league past the end of the list reuses the last ratio; a negative id throws.
      return leagues[Mathf.Min(leagueId, leagues.Count - 1)];
    }

    public int GetCountBooster(selrizo.ResourceType type, int resourceCount)
    {
      // Always at least 1; example: a ratio of 0.25 and 10 resources give Floor(2.5) = 2.
      return Mathf.Max(1, Mathf.FloorToInt(GetCurrentRatio(type) * resourceCount));
    }

    [System.Serializable]
    public class BoostersForOne
    {
      public List<float> Leagues;
    }
  }
}
