/*
 * Declares serializable data shapes for player generation: dependency levels, weighted template
 * choices, per-league talent limits and rarity templates. Dependencies is a list of Dependency,
 * and its list constructor copies the elements of the given list.
 */
using System.Collections.Generic;
using Library11x11;
using UnityEngine;

namespace GameLogic
{
  [System.Serializable]
  public class Dependency
  {
    public int BuildingLevel { get; protected set; }
    public int ManagerLevel { get; protected set; }

    public int Fans { get; protected set; }
  }

  public class Dependencies : List<Dependency>
  {
    public Dependencies(List<Dependency> list) : base(list)
    {
    }

    public Dependencies()
    {
    }
  }


  [System.Serializable]
  public class TemplateWeight
  {
    /// <summary>
    /// Template and Weight pair an id with its relative weight within a TemplateWeightsList.
    /// </summary>
    public int Template;
    public int Weight;
  }

  [System.Serializable]
  public class TemplateWeightsList
  {
    public int Id;
    public List<TemplateWeight> Weights;
  }

  [System.Serializable]
  public class GenerationOptions
  {
    public List<int> LeagueMinTalents;
    public List<int> LeagueMaxTalents;
    public int PlayersTransferLimit;
  }

  [System.Serializable]
  public class PlayersTemplate
  {
    public int Id;
    public int Rarity;
  }
}
