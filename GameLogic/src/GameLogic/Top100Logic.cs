/*
 * Holds leaderboard data for the global and local top-100 tables. Top100Manager sends a
 * leaderboard request and, on the server's reply, feeds each board into a Top100Players. That
 * object rebuilds its items and estimates the user's place when the user is not listed. After a
 * league match, the user's live Elo is merged into the list client-side until fresh data arrives.
 * Items are ordered by score, then Top11, Pro11 and profile id, all descending. Places are 1-based
 * and recomputed after each sort.
 */
using SmartFoxClientAPI.Data;
using selrizo;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
  public class Top100BaseItem
  {
    public string Name;
    public long ProfileId;
    public long Score;

    public int PrevPlace;
    public int CurPlace;

    public Top100RatingChange RatingChange;

    public Top100BaseItem() { }

    public Top100BaseItem(LeaderboardPlayerRow row)
    {
      ProfileId = row.PlayerId;
      Name = row.DisplayName;
      UpdateRatingChange(row.PrevPlace, row.Place);
    }

    /// <summary>
    /// Compares the old and new place: a lower number means a move up. For example, going from 12
    /// to 9 gives placeUp 3, which is Up.
    /// </summary>
    public Top100RatingChange UpdateRatingChange(int prevPlace, int newPlace)
    {
      CurPlace = newPlace;
      PrevPlace = prevPlace;

      int placeUp = prevPlace - newPlace;

      if (placeUp > 0)
        RatingChange = Top100RatingChange.Up;
      else if (placeUp < 0)
        RatingChange = Top100RatingChange.Down;
      else
        RatingChange = Top100RatingChange.None;

      return RatingChange;
    }
  }

  public class Top100PlayerItem : Top100BaseItem
  {
    private LeaderboardPlayerRow _playerRow;

    public Top100PlayerItem() {}

    public Top100PlayerItem(LeaderboardPlayerRow row)
      : base(row)
    {
      _playerRow = row;
      Score = row.Elo;
    }

    public int    Level { get { return _playerRow.ManagerLevel; } }
    public int    CountryId { get { return _playerRow.Country; } }

    public long Top11 { get { return _playerRow.Top11; } }
    public long Pro11 { get { return _playerRow.Pro11; } }

    public long UnionId { get { return _playerRow.AllianceId;} }
    public string UnionName { get { return _playerRow.AllianceName; } }

    /// <summary>
    /// Builds an item for the current user from live profile, club and team data. Top11 and Pro11
    /// come from the team's Skill and BonusSkill, and the score comes from Elo.
    /// </summary>
    public static Top100PlayerItem CreatePlayerItem()
    {
      return new Top100PlayerItem
        (
          new LeaderboardPlayerRow()
          {
            PlayerId = Game.DetailedProfile.ProfileId,
            Country = Game.ClubInfo.CountryId,
            DisplayName = Game.DetailedProfile.DisplayName,
            ManagerLevel = Game.ClubInfo.ManagerLevel,
            Top11 = Game.State.Team.Skill,
            Pro11 = Game.State.Team.BonusSkill,
            Elo = (int)Game.State.GetResourceCount(ResourceType.Elo)
          }
        );
    }
  }

  public abstract class Top100Rating<T> where T : Top100BaseItem
  {
    protected List<T> _items = new List<T>();
    protected long _totalItems;

    protected long _timeToUpdate;

    protected bool _userWasInTop100;

    #region abstract members
    public abstract int GetInterpolatePlace();

    /// <summary>
    /// Returns -1 when the list is empty.
    /// </summary>
    public virtual long GetLastItemScore { get { if (_items.Count > 0) return _items[_items.Count - 1].Score; return -1L; } }

    public abstract void Update(PlayerLeaderboard bord);
    #endregion

    #region properties
    public long TotalItems
    {
      get { return _totalItems; }
      set { _totalItems = value; }
    }

    public List<T> Items
    {
      get { return _items; }
    }

    public virtual long TimeToUpdate
    {
      get { return Utils.GetTimeToServerEndTime(_timeToUpdate)
        + Game.Parameters.GlobalParams.Top100.UpdateTime; }
    }
    #endregion

    /// <summary>
    /// Returns the 1-based list position if the profile is listed; otherwise it falls back to the
    /// subclass's estimate.
    /// </summary>
    public virtual int GetSelfPlace(long id)
    {
      T item = GetSelfInList(id);
      if (item != null)
        return _items.IndexOf(item) + 1;

      return GetInterpolatePlace();
    }

    public T GetSelfInList(long id)
    {
      return _items.Find(a => { return a.ProfileId == id; });
    }

    /// <summary>
    /// Descending by score, with ties broken by descending ProfileId so the order is total and
    /// stable across refreshes.
    /// </summary>
    public virtual void Sort()
    {
      _items.Sort((a, b) =>
        {
          int result = OrderDecByScore(a, b);

          if (result == 0)
            result = OrderDecByProfileId(a, b);

          return result;
        }
      );
    }

    protected int OrderDecByScore(T a, T b)
    {
      if (a.Score > b.Score)
        return -1;
      else if (a.Score < b.Score)
        return 1;

      return 0;
    }

    protected int OrderDecByProfileId(T a, T b)
    {
      if (a.ProfileId > b.ProfileId)
        return -1;
      else if (a.ProfileId < b.ProfileId)
        return 1;

      return 0;
    }
  }

  public class Top100Players : Top100Rating<Top100PlayerItem>
  {
    public PlayerMatchResult LastMatchResult;

    public int PrevPlayerPlace = int.MaxValue;

    #region members
    protected int _randomTimePart;

    private const int TIME_RANDOM_PART_MIN = 5;
    private const int TIME_RANDOM_PART_MAX = 10;
    #endregion

    #region contructor
    /// <summary>
    /// Starts with the update timestamp pushed into the past, so the first refresh is not held
    /// back.
    /// </summary>
    public Top100Players()
    {
      SetTimeToNow();
    }
    #endregion

    #region abstract memebers
    public override long TimeToUpdate
    {
      get
      {
        return base.TimeToUpdate + _randomTimePart;
      }
    }
    #endregion

    #region public methods
    public void SetTimeToNow()
    {
      // Places the stored timestamp (UpdateTime + 10) seconds before now, in milliseconds. The 10
      // is the largest random delay.
      _timeToUpdate = Game.Timer.UnixTimeMs - (Game.Parameters.GlobalParams.Top100.UpdateTime + TIME_RANDOM_PART_MAX) * 1000;
    }

    /// <summary>
    /// Replaces the items with the server rows and estimates the user's place when they are absent.
    /// It then sorts and sets PrevPlayerPlace before recomputing every item's place.
    /// </summary>
    public override void Update(PlayerLeaderboard bord)
    {
      if (_items.Count == 0)
        PrevPlayerPlace = int.MaxValue;

      _totalItems = bord.AllMembersCount;

      // Only newer server data moves the timestamp, and only then is the 5 to 9 second random
      // delay re-rolled (Range's int maximum is exclusive).
      if (bord.Timestamp > _timeToUpdate)
      {
        _timeToUpdate = bord.Timestamp;
        _randomTimePart = UnityEngine.Random.Range(TIME_RANDOM_PART_MIN, TIME_RANDOM_PART_MAX);
      }

      _items.Clear();
      foreach (LeaderboardPlayerRow row in bord.Rows)
      {
        _items.Add(new Top100PlayerItem(row));
      }

      var selfItem = _items.Find(a => { return a.ProfileId == Game.DetailedProfile.ProfileId; });

      if (selfItem == null)
        ClientInterpolation();

      Sort();

      // With no earlier place known, the previous place is inferred from the last match. For
      // example, a current place of 40 after a victory gives 41, and after a defeat gives 39.
      if (PrevPlayerPlace == int.MaxValue)
      {
        switch (LastMatchResult)
        {
          case PlayerMatchResult.Victory:
            PrevPlayerPlace = GetSelfPlace(Game.DetailedProfile.ProfileId) + 1;
            break;
          case PlayerMatchResult.Defeat:
            PrevPlayerPlace = GetSelfPlace(Game.DetailedProfile.ProfileId) - 1;
            break;
          case PlayerMatchResult.Draw:
          default:
            PrevPlayerPlace = GetSelfPlace(Game.DetailedProfile.ProfileId);
            break;
        }
      }
      else if (selfItem != null)
        PrevPlayerPlace = selfItem.PrevPlace;
      else
        PrevPlayerPlace = GetSelfPlace(Game.DetailedProfile.ProfileId);

      CheckRaitingUpdate();
    }
    #endregion

    #region public methods
    /// <summary>
    /// Estimates a place beyond the top 100 from how the user's Elo compares with the last listed
    /// score. The result is scaled by the number of members outside the top 100, then offset past
    /// place 100. Zero Elo gives int.MaxValue.
    /// </summary>
    public override int GetInterpolatePlace()
    {
      float rating = Game.State.GetResourceCount(ResourceType.Elo);
      if (rating == 0)
        return int.MaxValue;
      return Mathf.FloorToInt((Game.Parameters.GlobalParams.Top100.LocalCoef / (rating / GetLastItemScore) - Game.Parameters.GlobalParams.Top100.LocalCoef)
        * (_totalItems - 100f)) + 100 + 1;

    }

    /// <summary>
    /// Merges the user's current Elo into the list. A listed user is replaced with a fresh item and
    /// re-sorted. An unlisted user who outscores the last entry is inserted, and the last entry is
    /// dropped so the count stays the same. Returns false when neither case applies.
    /// </summary>
    public bool ClientInterpolation()
    {
      long Rating = Game.State.GetResourceCount(ResourceType.Elo);
      var self = GetSelfInList(Game.DetailedProfile.ProfileId);

      if (self != null)
      {
        /* пересчитать результат игрока в топе по его рейтингу в реалтайме*/
        int prevPlace = self.PrevPlace;

        Items.Remove(self);

        Items.Add(Top100PlayerItem.CreatePlayerItem());

        Sort();

        self = GetSelfInList(Game.DetailedProfile.ProfileId);

        // This passes a 0-based index, but CheckRaitingUpdate below rewrites CurPlace to the
        // 1-based position.
        self.UpdateRatingChange(prevPlace,Items.IndexOf(self));

        CheckRaitingUpdate();
        return true;
      }
      else if (GetLastItemScore < Rating && _items.Count > 0)
      {
        /* если игрок вышел за 100 топ то рассчитать ему место без вывода в топ 100*/

        self = Top100PlayerItem.CreatePlayerItem();

        Items.Add(self);

        Sort();

        self.UpdateRatingChange(int.MaxValue,Items.IndexOf(self));

        Items.RemoveAt(Items.Count - 1);

        CheckRaitingUpdate();
        return true;

      }
      CheckRaitingUpdate();
      return false;
    }

    /// <summary>
    /// Adds Top11 and then Pro11 as tie-breakers between score and ProfileId.
    /// </summary>
    public override void Sort()
    {
      _items.Sort((a, b) =>
        {
          int result = OrderDecByScore(a, b);

          if (result == 0)
            result = OrderDecByTop11(a, b);

          if (result == 0)
            result = OrderDecByPro11(a, b);

          if (result == 0)
            result = OrderDecByProfileId(a, b);

          return result;
        }
      );
    }
    #endregion

    #region protected methods
    protected int OrderDecByTop11(Top100PlayerItem a, Top100PlayerItem b)
    {
      if (a.Top11 > b.Top11)
        return -1;
      else if (a.Top11 < b.Top11)
        return 1;

      return 0;
    }

    protected int OrderDecByPro11(Top100PlayerItem a, Top100PlayerItem b)
    {
      if (a.Pro11 > b.Pro11)
        return -1;
      else if (a.Pro11 < b.Pro11)
        return 1;

      return 0;
    }
    #endregion

    /// <summary>
    /// Keeps each item's PrevPlace and sets CurPlace to its 1-based position, refreshing its
    /// RatingChange.
    /// </summary>
    private void CheckRaitingUpdate()
    {
      for (int i = 0; i < _items.Count; i++)
      {
        _items[i].UpdateRatingChange(_items[i].PrevPlace, i +1);
      }
    }
  }

  /// <summary>
  /// Owns the global and local tables and the server subscriptions for them. The handlers are
  /// registered in the constructor.
  /// </summary>
  public class Top100Manager
  {
    private bool _isRequestInProgress;


    private PlayerMatchResult _playerLeagueMatchResult;

    private Top100Players _playersGlobal = new Top100Players();
    private Top100Players _playersLocal  = new Top100Players();

    public Top100Manager()
    {
      Game.ServerEventSystem.Add( ServerEvent.LeaderboardsUpdate, OnUpdateLeaderBords, ServerConnection.ServerEventPriority.High );
      Game.ServerEventSystem.Add(ServerEvent.PurchaseNickname, OnNicknameChanged, ServerConnection.ServerEventPriority.Default);
    }

    public void ResetTime()
    {
      _playersLocal.SetTimeToNow();
      _playersGlobal.SetTimeToNow();
    }

    /// <summary>
    /// Sends at most one request at a time. The flag is cleared only when the leaderboard event
    /// arrives, so a reply that never comes blocks further requests.
    /// </summary>
    public void UpdateLeaderBoards()
    {
      if( _isRequestInProgress )
        return;

      _isRequestInProgress = true;

      Game.ServerEventSystem.Request(ServerEvent.LeaderboardsUpdate, null);
    }

    public Top100Players GetTop100Players(Top100RatingType type)
    {
      switch (type)
      {
        case Top100RatingType.Global:
          return _playersGlobal;
        case Top100RatingType.Local:
          return _playersLocal;
        default:
          return null;
      }
    }

    /// <summary>
    /// Records the result for PlayerRatingChange and the tables' previous-place inference. When
    /// ClientInterpolation changes nothing, it still re-sorts each table.
    /// </summary>
    public void OnLegueMatchPlayed(PlayerMatchResult result)
    {
      _playerLeagueMatchResult = result;
      _playersGlobal.LastMatchResult = result;
      if (!_playersGlobal.ClientInterpolation())
        _playersGlobal.Sort();

      _playersLocal.LastMatchResult = result;
      if (!_playersLocal.ClientInterpolation())
        _playersLocal.Sort();
    }

    public Top100RatingChange PlayerRatingChange()
    {
      switch (_playerLeagueMatchResult)
      {
        case PlayerMatchResult.Victory:
          return Top100RatingChange.Up;
        case PlayerMatchResult.Defeat:
          return Top100RatingChange.Down;
        case PlayerMatchResult.Draw:
        default:
          return Top100RatingChange.None;
      }
    }

    /// <summary>
    /// A nickname purchase resets both timers, so the next refresh is not delayed.
    /// </summary>
    private void OnNicknameChanged(object obj)
    {
      ResetTime();
    }

    private void OnUpdateLeaderBords( object obj )
    {
      _isRequestInProgress = false;

      PlayerLeaderboards leaderboards = obj as PlayerLeaderboards;

      if( leaderboards == null )
      {
        Debug.LogError( "PlayerLeaderboards == null" );
        return;
      }

      _playersGlobal.Update( leaderboards.Global );
      _playersLocal.Update( leaderboards.Local );
    }
  }
}
