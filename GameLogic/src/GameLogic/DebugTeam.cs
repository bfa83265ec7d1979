/*
 * Builds an opponent that mirrors the given player team: same country and formation, a bonus shirt
 * with fixed colours, and cloned players whose names get a " Debug" suffix and whose race is
 * cleared. It is marked as a guest with ProfileID -1.
 */
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;
using selrizo;
using System;
using UnityEngine;

namespace GameLogic
{
  public class DebugTeam : OpponentTeam
  {
    // ------------------------------------------------------------ CLONE
    public DebugTeam(PlayerTeam team)
      : base()
    {
      _isGuest = true;

      ProfileID = -1;

      CountryID = team.CountryID;
      _tshirt = new Tshirt()
      {
        Type = FIRST_BONUS_SHIRT_ID,
        PrimaryColor = 8,
        SecondaryColor = 18
      };

      Name = team.Name + " Debug";

      // ===============================
      PlayerList players = team.SortedByPosition;
      HalfTimeFormation = new Formation();
      foreach (var ply in players)
      {
        // Each player wraps a clone of the original's Kicker, so editing names here leaves the
        // source team's players as they were.
        var player = new Player(ply.Kicker.Clone());
        player.Kicker.LastNameEn += " Debug";
        player.Kicker.LastNameRu += " Debug";
        player.Kicker.Race = RaceType.UnknownRace;

        _teamList.Add(player);
      }

      HalfTimeFormation = new Formation(team.BeforeMatchFormation);
    }
  }
}
