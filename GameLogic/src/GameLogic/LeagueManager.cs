/*
 * Holds the player's PvP league state: league level, season id, season status, season end time and
 * a mulct end timestamp. Elo is not stored here; it is read from and written to
 * Game.DetailedProfile. InitFrom(Profile) registers high-priority handlers for season assign,
 * season finish and debug server events, copies the season end date and status from the login
 * notifications, and then hands the league fields to InitFrom(ProfilePvPLeague). League parameter
 * lookups use the current league number and fall back to an Elo-based league when that number has
 * no entry.
 */
using System;
using selrizo;
using UnityEngine;

namespace GameLogic
{
  public class LeagueManager
  {
    protected long _seasonId;
    protected int _leagueLevel;
    protected int _divisionLevel;
    protected long _mulct;
    protected bool _newSeasonAssigned;
    /// <summary>
    /// Default status until InitFrom(Profile) replaces it with the value from the login
    /// notifications.
    /// </summary>
    protected SeasonStatus _seasonStatus = SeasonStatus.PlayableSeasonStage;

    public LeagueManager()
    {
      // Clears the mulct, then Deinitialize zeroes the league level and season id; the season
      // status keeps its field default.
      this._mulct = 0L;
      this.Deinitialize();
    }

    /// <summary>
    /// A season counts as active only when its status is PlayableSeasonStage and the player either
    /// has a league above zero or has just been assigned a new season.
    /// </summary>
    public bool IsInActiveSeason => (this.CurrentLeague > 0 || this._newSeasonAssigned) && this._seasonStatus == SeasonStatus.PlayableSeasonStage;

    public int CurrentLeague
    {
      get => this._leagueLevel;
      set => this._leagueLevel = value;
    }

    public int CurrentElo
    {
      get => Game.DetailedProfile.PvpLeague.Elo;
      private set => Game.DetailedProfile.PvpLeague.Elo = value;
    }

    /// <summary>
    /// True whenever any mulct timestamp is stored; this check does not compare it with the current
    /// time.
    /// </summary>
    public bool IsPvPMulct => this._mulct > 0L;

    public long MulctLeft
    {
      // Converts the stored end time in milliseconds to whole seconds remaining, e.g. end 125000
      // at time 120000 gives 5; an end time already passed gives a negative value.
      get => (this._mulct - Utils.GetSelravexTimeMs()) / 1000L;
      set
      {
        this._mulct = value;
        Debug.Log("_mulct = " + this._mulct);
      }
    }

    public LeaguesParameters.League CurrentLeagueParam
    {
      get
      {
        // Looks the league up by number first; if there is no entry, derives a league number from
        // the profile Elo via GetLeagueNumberByPoints and looks that up instead.
        var param = Game.Parameters.LeaguesParameters.GetLeagueParam(this.CurrentLeague);
        if (param == null)
          param = Game.Parameters.LeaguesParameters.GetLeagueParam(
            Game.Parameters.LeaguesParameters.GetLeagueNumberByPoints(this.CurrentElo));
        return param;
      }
    }

    /// <summary>
    /// PvpLeagueWindow treats a null result here as meaning there is no next league.
    /// </summary>
    public LeaguesParameters.League NextLeagueParam =>
      Game.Parameters.LeaguesParameters.GetLeagueParam(this.CurrentLeague + 1);

    public LeaguesParameters.League PrevLeagueParam =>
      Game.Parameters.LeaguesParameters.GetLeagueParam(this.CurrentLeague - 1);

    public long EndDate { get; set; }

    public SeasonStatus SeasonStatus
    {
      get => this._seasonStatus;
      set => this._seasonStatus = value;
    }

    /// <summary>
    /// Seconds until EndDate, measured against Game.Timer rather than the Selravex clock used by
    /// MulctLeft; negative once the end date has passed.
    /// </summary>
    public long TimeLeft => (this.EndDate - Game.Timer.UnixTimeMs) / 1000L;

    public void InitFrom(Profile profile)
    {
      Game.ServerEventSystem.Add(ServerEvent.PvpSeasonAssign, new Action<object>(PvpSeasonAssign),
        ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.PvpSeasonFinish, new Action<object>(PvpSeasonFinish),
        ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.Debug, new Action<object>(this.DebugMessage),
        ServerConnection.ServerEventPriority.High);
      // Season end and status come from the login notifications, while mulct, season id and league
      // level come from the profile's PvP league block.
      var pvpLeague = profile.DetailedProfile.PvpLeague;
      this.EndDate = profile.LoginNotifications.SeasonEndDate;
      this._seasonStatus = profile.LoginNotifications.SeasonStatus;
      this.InitFrom(pvpLeague);
      Debug.Log(
        $"League Inited from profile: Current League ({this.CurrentLeague}) CurrentPoints ({this.CurrentElo}) SeasonEnd ({profile.LoginNotifications.SeasonEndDate}) SeasonStatus ({this._seasonStatus})");
    }

    public void InitFrom(ProfilePvPLeague leagueInfo)
    {
      // Elo stays in the profile; it is only read here for the log line.
      this._mulct = leagueInfo.MulctEnd;
      this._seasonId = leagueInfo.SeasonId;
      this._leagueLevel = leagueInfo.LeagueLevel;
      Debug.Log(
        $"League Inited from ProfilePvPLeague: Current League ({this.CurrentLeague}) CurrentPoints ({this.CurrentElo}))");
    }

    private void DebugMessage(object obj)
    {
      var debugResourcesResponse = obj as DebugResourcesResponse;
      if (debugResourcesResponse.ResourceUpdates == null)
        return;
      foreach (ResourceUpdate resourceUpdate in debugResourcesResponse.ResourceUpdates.ResourceUpdates)
      {
        // Only Elo updates matter; the league level is recomputed from the Elo currently held in
        // the profile.
        if (resourceUpdate.Type == ResourceType.Elo)
          this._leagueLevel = Game.Parameters.LeaguesParameters.GetLeagueNumberByPoints(this.CurrentElo);
      }
    }

    /// <summary>
    /// Only logs the payload type; no league or season state changes here.
    /// </summary>
    private static void PvpSeasonFinish(object obj)
    {
      Debug.Log("PvpSeasonFinish " + obj.GetType());
    }

    private static void PvpSeasonAssign(object obj)
    {
      Debug.Log("PvpSeasonAssign " + obj.GetType());
    }

    /// <summary>
    /// Resets the league level and season id only; mulct, status and end date keep their values.
    /// </summary>
    protected void Deinitialize()
    {
      this._leagueLevel = 0;
      this._seasonId = 0L;
    }
  }
}
