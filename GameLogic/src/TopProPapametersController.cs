/*
 * Tracks how many more times a popup may be shown per league, with separate counts for PRO mode
 * and normal mode. Init fills the counts from global parameters. GetPopupLeftCount reads the entry
 * for the current league, and OnPopupShow decrements it.
 */
using System.Collections.Generic;
using GameLogic;
using UnityEngine;

public class TopProPapametersController
{
  private Dictionary<int, int> _viewsTopNonOptComp = new Dictionary<int, int>();
  private Dictionary<int, int> _viewsProNonOptComp = new Dictionary<int, int>();

  /// <summary>
  /// Returns the current league's entry. If that league is absent, it returns the entry with the
  /// highest league. For example, counts {1:3, 5:2} in league 7 give (5, 2). It returns (-1, -1)
  /// when there are no entries.
  /// </summary>
  private KeyValuePair<int, int> GetTopProPopupLeftCount
  {
    get
    {
      var res = new KeyValuePair<int, int>(-1, -1);
      var source = Game.State.Match.IsPROMode ? _viewsProNonOptComp : _viewsTopNonOptComp;
      foreach (var pair in source)
      {
        if (res.Key < pair.Key)
          res = pair;
        if (pair.Key == Game.State.LeagueManager.CurrentLeague)
          return pair;
      }

      return res;
    }
  }

  //-------------------------------------- public
  public void Init()
  {
    foreach (var param in Game.Parameters.GlobalParams.ViewsProNonOptComp)
    {
      // A repeated league in the parameters overwrites the earlier views value.
      _viewsProNonOptComp[param.League] = param.Views;
    }

    foreach (var param in Game.Parameters.GlobalParams.ViewsTopNonOptComp)
    {
      _viewsTopNonOptComp[param.League] = param.Views;
    }
  }

  public int GetPopupLeftCount()
  {
    return GetTopProPopupLeftCount.Value;
  }

  public void OnPopupShow()
  {
    var source = Game.State.Match.IsPROMode ? _viewsProNonOptComp : _viewsTopNonOptComp;
    // Decrements the same entry the getter selects, so an unlisted league consumes views from the
    // highest listed league.
    source[GetTopProPopupLeftCount.Key] = source[GetTopProPopupLeftCount.Key] - 1;
  }
}
