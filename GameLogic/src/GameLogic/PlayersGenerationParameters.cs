using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
  /// <summary>
  /// Player generation tuning from playersGeneration.json: the talent range of generated players
  /// per league, the squad size limit and the player templates that prizes name by id.
  /// </summary>
  [System.Serializable]
  public class PlayersGenerationParameters
  {
    public GenerationOptions Options;
    public List<PlayersTemplate> PlayersTemplates;

    /// <summary>
    /// A negative league id means the player's current league. Leagues past the end of the list
    /// use its last entry.
    /// </summary>
    public int GetMinTalent(int leagueId = -1)
    {
      return GetByLeague(Options.LeagueMinTalents, leagueId);
    }

    public int GetMaxTalent(int leagueId = -1)
    {
      return GetByLeague(Options.LeagueMaxTalents, leagueId);
    }

    private static int GetByLeague(List<int> values, int leagueId)
    {
      if (leagueId < 0)
        leagueId = Game.State.LeagueManager.CurrentLeague;

      return values[Mathf.Clamp(leagueId, 0, values.Count - 1)];
    }
  }
}
