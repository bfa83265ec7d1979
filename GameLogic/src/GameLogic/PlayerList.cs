using Google.Protobuf.Collections;
using selrizo;
using System;
using System.Collections.Generic;

namespace GameLogic
{
  /// <summary>
  /// A list of players; built empty, from another list, or from the server's kickers.
  /// </summary>
  public class PlayerList : List<Player>
  {
    public PlayerList()
    {
    }

    public PlayerList(IEnumerable<Player> players) : base(players)
    {
    }

    public PlayerList(RepeatedField<Kicker> kickers)
    {
      foreach (var kicker in kickers)
        Add(new Player(kicker));
    }

    /// <summary>
    /// Returns a sorted copy; this list keeps its order.
    /// </summary>
    public PlayerList SortedList(Comparison<Player> comparison)
    {
      var list = new PlayerList(this);
      list.Sort(comparison);
      return list;
    }
  }
}
