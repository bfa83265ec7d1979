/*
 * Models a squad of players and the match-day formation it plays in. The formation can be set,
 * adjusted between halves from match statistics, and turned into an Order for the match engine.
 * `_teamList` holds every player. `HalfTimeFormation` is the shared state that
 * `UpdateHalfTimeFormation`, `PrepareForTime`, `GetOrder` and `GetTopAndPro` read and rewrite. A
 * formation must be assigned before the others are called, since they dereference it without a
 * check. Skill, BonusSkill and AverageTalent rate the squad by its best goalkeeper plus its ten
 * best outfield players.
 */
using Library11x11;
using selrizo;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
  public abstract class BaseTeam
  {
    public const int FIRST_BONUS_SHIRT_ID = 100;

    #region members
    protected PlayerList _teamList;
    protected Tshirt _tshirt;
    protected Tshirt _tshirtGK;
    #endregion

    #region properties
    public string Name { get; set; }
    public Formation HalfTimeFormation { get; protected set; }

    public PlayerList TeamList
    {
      get { return _teamList; }
    }

    /// <summary>
    /// Builds a newly sorted list on every read, so repeated calls inside a loop re-sort each time.
    /// </summary>
    public PlayerList SortedByPosition
    {
      get { return _teamList.SortedList(Utils.PlayersPositionCompare); }
    }

    public int CountryID
    {
      get;
      set;
    }

    /// <summary>
    /// Sums LevelWithBonuses of the best goalkeeper and the ten best outfield players. For example,
    /// a goalkeeper at 50 and ten outfielders at 40 give 450. Squads under 11 return 16, and squads
    /// with fewer than ten outfielders return 20, instead of a sum.
    /// </summary>
    public virtual int Skill
    {
      get
      {
        int skill = 0;

        if (_teamList.Count < 11)
          return 16;

        List<Player> list = new List<Player>();
        List<Player> list1 = new List<Player>();

        foreach (var player in _teamList)
        {
          if (player.Position != Positions.GK)
            list1.Add(player);
          else
            list.Add(player);
        }

        // Sorts descending, so index 0 is the strongest player.
        list.Sort((Player a, Player b) => { return a.LevelWithBonuses > b.LevelWithBonuses ? -1 : 1; });
        list1.Sort((Player a, Player b) => { return a.LevelWithBonuses > b.LevelWithBonuses ? -1 : 1; });

        skill += list[0].LevelWithBonuses;

        if (list1.Count < 10)
        {
          Debug.LogError(list1.Count < 10);
          return 20;
        }

        for (int i = 0; i < 10; i++)
        {
          skill += list1[i].LevelWithBonuses;
        }

        return skill;
      }
    }

    /// <summary>
    /// Same selection as Skill but summing ProLevel. A squad under 11 players returns 19, and fewer
    /// than ten outfielders returns 0.
    /// </summary>
    public virtual int BonusSkill
    {
      get
      {
        int pro = 0;

        if (_teamList.Count < 11)
          return 19;

        List<Player> list = new List<Player>();
        List<Player> list1 = new List<Player>();

        foreach (var player in _teamList)
        {
          if (player.Position != Positions.GK)
            list1.Add(player);
          else
            list.Add(player);
        }

        list.Sort((Player a, Player b) => { return a.ProLevel > b.ProLevel ? -1 : 1; });
        list1.Sort((Player a, Player b) => { return a.ProLevel > b.ProLevel ? -1 : 1; });

        pro += list[0].ProLevel;

        if (list1.Count < 10)
        {
          Debug.LogError(list1.Count < 10);
          return 0;
        }

        for (int i = 0; i < 10; i++)
        {
          pro += list1[i].ProLevel;
        }

        return pro;
      }
    }

    /// <summary>
    /// Averages Talent over the best goalkeeper and the ten most talented outfielders, then rounds.
    /// For example, ten outfielders at 7 plus a keeper at 8 gives 78 / 11 = 7.09, which rounds to
    /// 7. Unlike Skill, there is no squad-size guard before indexing.
    /// </summary>
    public int AverageTalent
    {
      get
      {
        int talent = 0;

        List<Player> list = new List<Player>();
        List<Player> list1 = new List<Player>();

        foreach (var player in _teamList)
        {
          if (player.Position != Positions.GK)
            list1.Add(player);
          else
            list.Add(player);
        }

        list.Sort((Player a, Player b) => { return a.Talent > b.Talent ? -1 : 1; });
        list1.Sort((Player a, Player b) => { return a.Talent > b.Talent ? -1 : 1; });

        for (int i = 0; i < 10; i++)
        {
          talent += list1[i].Talent;
        }

        return Mathf.RoundToInt((talent + list[0].Talent) / 11f);
      }
    }
    #endregion

    public BaseTeam()
		{
			_teamList = new PlayerList();
		}

    #region methods
    //===================== Add/Remove ========================================
    public virtual void AddPlayer(Player player)
    {
      _teamList.Add( player );
    }

    public virtual void RemovePlayer( Player player )
    {
      _teamList.Remove( player);
    }

    public Player GetPlayer( int id )
    {
      return _teamList.Find(p => { return p.PlayerId == id; });
    }

    /// <summary>
    /// The index is a position in the position-sorted order, not in `_teamList`.
    /// </summary>
    public int GetPlayerIndex(int id)
    {
      return SortedByPosition.FindIndex(p => { return p.PlayerId == id; });
    }

    /// <summary>
    /// Only a goalkeeper gets the GK shirt; a null argument yields the outfield shirt.
    /// </summary>
    public Tshirt GetTshirt( Footballer f = null )
    {
      return (f != null && f.Position == Positions.GK) ? _tshirtGK : _tshirt;
    }

    public Tshirt GetGKTshirt()
    {
      return _tshirtGK;
    }

    /// <summary>
    /// Converts `HalfTimeFormation` into an Order: tactic, set-piece takers, starters with their
    /// field positions, and substitutes, each tagged with `type`. Player ids are resolved through
    /// GetPlayer, so every id in the formation must belong to this squad.
    /// </summary>
    public virtual Order GetOrder( TeamType type, Statistics stats, bool setPro11 = false )
    {
      if( HalfTimeFormation == null )
        Debug.LogError("GetOrder HalfTimeFormation == null, call PrepareForMatch in PlayerTeam");

      Order order = new Order( type );

      order.Tactic = LineUpsExt.ToTactic( HalfTimeFormation.Strategy );

      foreach( var p in HalfTimeFormation.Roles.CornerLeft )
        order.LeftCornerList.Add( GetPlayer( p ) );

      foreach( var p in HalfTimeFormation.Roles.CornerRight )
        order.RightCornerList.Add( GetPlayer( p ) );

      foreach( var p in HalfTimeFormation.Roles.FreeKickLeft )
        order.LeftFreekickList.Add( GetPlayer( p ) );

      foreach( var p in HalfTimeFormation.Roles.FreeKickRight )
        order.RightFreekickList.Add( GetPlayer( p ) );

      foreach( var p in HalfTimeFormation.Roles.PenaltyShooters )
        order.PenaltyList.Add( GetPlayer( p ) );

      // Each key is a player id and each value is the field position, cast to Positions.
      foreach( var p in HalfTimeFormation.PlayersOnField )
      {
        Player player = GetPlayer( p.Key );
        player.CurrentPositionOnField = (Positions)p.Value;
        player.TeamType = type;
        order.FirstTeam.Add( player );
      }

      foreach( var p in HalfTimeFormation.PlayersInReserve )
      {
        Player player = GetPlayer( p );
        player.TeamType = type;
        order.Substitutes.Add( player );
      }

      if( stats != null )
      {
        // A substitution from the formation is queued for half time only if the statistics do not
        // already record the same who/by-whom pair, so substitutions already made are not
        // repeated.
        foreach( var p in HalfTimeFormation.Substitutions )
        {
          var t = stats.Substitutions.Find( s => ( ( s.First as Player ).PlayerId == p.WhoId ) && ( ( s.Second as Player ).PlayerId == p.ByWhomId ) );
          if( t == null )
          {
            Player first = GetPlayer( p.WhoId );
            Player second = GetPlayer( p.ByWhomId );
            order.SubstitutionsInHalfTime.Add( new Pair<Footballer, Footballer>( first, second ) );
            Debug.Log( "Who: " + first.LastNameEng + "  ByWho: " + second.LastNameEng );
          }
        }
      }

      if( setPro11 )
      {
        // RequiredTopEleven receives the Value of GetTopAndPro, which is the ProLevel sum, not the
        // LevelWithBonuses sum.
        order.RequiredTopEleven = GetTopAndPro( HalfTimeFormation ).Value;
        return order;
      }
      else
        return order;
    }

    /// <summary>
    /// Key is the sum of LevelWithBonuses and Value is the sum of ProLevel over the formation's
    /// on-field players. Ids not found in the squad are logged and contribute nothing.
    /// </summary>
    public KeyValuePair<int, int> GetTopAndPro( Formation formation )
    {
      int top = 0;
      int pro = 0;

      foreach( var p in formation.PlayersOnField )
      {
        Player player = GetPlayer( p.Key );
        if( player != null )
        {
          top += player.LevelWithBonuses;
          pro += player.ProLevel;
        }
        else
          Debug.LogError( "Player not found in list. Player ID:" + p.Key );
      }

      return new KeyValuePair<int, int>( top, pro );
    }

    /// <summary>
    /// Clears every player's field position. It then rebuilds the reserve list from players who are
    /// off the field and pass CanBeOnField, and finally clears set-piece roles.
    /// </summary>
    public virtual void PrepareForTime( TimeNumber time )
    {
      foreach( var player in _teamList )
      {
        player.CurrentPositionOnField = Positions.NONE;
      }

      HalfTimeFormation.PlayersInReserve.Clear();
      foreach( var player in _teamList )
      {
        bool playerOnFiled = HalfTimeFormation.PlayersOnField.ContainsKey( player.PlayerId );
        CanBeOnFieldProblem problem;

        if( !playerOnFiled && player.CanBeOnField( out problem, HalfTimeFormation ) )
          HalfTimeFormation.PlayersInReserve.Add( player.PlayerId );
      }

      HalfTimeFormation.ClearRoles();
    }

    public void UpdateHalfTimeFormation( Formation formation )
    {
      HalfTimeFormation = new Formation( formation );
    }

    /// <summary>
    /// Replays the match statistics onto the formation. Substitutions run first, so a substitute
    /// who was later sent off or seriously injured is then removed by the loops below.
    /// </summary>
    public void UpdateHalfTimeFormation( Statistics stats )
    {
      HalfTimeFormation.Substitutions.Clear();
      foreach( var p in stats.Substitutions )
      {
        Player first = p.First as Player;
        Player second = p.Second as Player;
        // Statistics cover both teams, so only entries whose outgoing player belongs to this squad
        // are applied.
        if( TeamList.Contains( first ) )
        {
          if( HalfTimeFormation.PlayersOnField.ContainsKey( first.PlayerId ) )
          {
            // The incoming player takes over the outgoing player's position value under their own
            // id.
            HalfTimeFormation.PlayersOnField.Add( second.PlayerId, HalfTimeFormation.PlayersOnField[first.PlayerId] );
            HalfTimeFormation.PlayersOnField.Remove( first.PlayerId );
          }

          HalfTimeFormation.Substitutions.Add( new Substitution() { WhoId = first.PlayerId, ByWhomId = second.PlayerId } );
        }
      }

      foreach( var p1 in stats.RedCardFootballers )
      {
        if( TeamList.Contains( p1 as Player ) )
          HalfTimeFormation.PlayersOnField.Remove( ( p1 as Player ).PlayerId );
      }

      foreach( var p1 in stats.SeriousInjuredFootballers )
      {
        if( TeamList.Contains( p1 as Player ) )
          HalfTimeFormation.PlayersOnField.Remove( ( p1 as Player ).PlayerId );
      }

      HalfTimeFormation.RefreshPositionsOnField();
      HalfTimeFormation.ClearRoles();
    }

    /// <summary>
    /// Strips from the formation any player who is missing from the squad, disqualified for the
    /// current match type, heavily injured, or lightly injured without being listed in
    /// LightInjuredPlayers.
    /// </summary>
    public void RemoveInvalidPlayers( Formation formation )
    {
      // Keys are gathered first and removed afterwards, because removing from a Dictionary while
      // enumerating it throws.
      var keysToRemove = new List<int>();
      foreach( var p1 in formation.PlayersOnField )
      {
        Player player = GetPlayer( p1.Key );

        if( player == null || player.IsDisqualified( Game.State.Match.Type ) || player.Injury == InjuryType.Heavy
          || ( player.Injury == InjuryType.Light && !formation.LightInjuredPlayers.Contains( player ) ) )
        {
          keysToRemove.Add( p1.Key );
        }
      }

      foreach( var key in keysToRemove )
      {
        formation.PlayersOnField.Remove( key );
      }

      formation.RefreshPositionsOnField();
    }
    #endregion
  }
}
