/*
 * Tracks the client's part in a PvP tournament. Server join, start and change events, or Restore,
 * fill in the current schedule and ids; CreatePlayoff then sizes the bracket from tier parameters,
 * and UpdateTournamentSchedule passes the schedule to ClientPvPTournamentSchedule. When that
 * schedule reports a new match start time, a timer listener requests the match and opens the team
 * builder once the start falls within the builder window. Auto tech wins are shown at once in the
 * "Main" scene, or queued until OpenRewardPlayer. A second timer clears the daily free-entry
 * counts when the profile's reset time passes.
 */
using selrizo;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PvPTournamentManager
{
    /// <summary>
    /// Created once and reused: Reset clears its contents through its own Reset instead of
    /// replacing it.
    /// </summary>
    private ClientPvPTournamentSchedule _tournamentSchedule = new ClientPvPTournamentSchedule();
    private int _tournamentId = -1;
    private int _tournamentTierNumber = -1;
    private long _tournamentInstanceId = -1;
    /// <summary>
    /// Reset never clears this, so the event id set by PrepareTournament survives the Reset inside
    /// OnJoin and is still there for OnPvpTournamentWin.
    /// </summary>
    private int _tournamentEventId = -1;
    private PvPTournament _currentTournamentSchedule;
    private GameLogic.PvPTournamentParameter _currentTournamentParam;
    private GameLogic.PvPTournamentTiersParameter _currentTournamentTierParam;
    private long _tournamentStartTime;
    public int FreeAttemtCount = 1;
    /// <summary>
    /// Tech-win results that arrive outside the Main scene, held until OpenRewardPlayer shows them.
    /// </summary>
    private List<MatchFinish> _autoTechWins = new List<MatchFinish>();

    public System.Action OnResetDailyFreeEntries;

    public PvPTournamentManager()
    {
        // These three server events and the daily-reset timer stay subscribed for the object's
        // lifetime. AutoTechWin and OnTimerTick are added only while a tournament is active, and
        // Reset removes them.
        Game.ServerEventSystem.Add(ServerEvent.PvpTournamentsJoin, OnJoin, ServerConnection.ServerEventPriority.High);
        Game.ServerEventSystem.Add(ServerEvent.PvpTournamentStart, OnTounamentStart, ServerConnection.ServerEventPriority.High);
        Game.ServerEventSystem.Add(ServerEvent.PvpTournamentChange, OnTounamentChange, ServerConnection.ServerEventPriority.High);
        Game.Timer.AddEventListener(0, OnResetDailyFreeEntriesTimerTick);
        Reset();
    }

    ~PvPTournamentManager()
    {
        Game.ServerEventSystem.Remove(ServerEvent.PvpTournamentsJoin, OnJoin);
        Game.ServerEventSystem.Remove(ServerEvent.PvpTournamentStart, OnTounamentStart);
        Game.ServerEventSystem.Remove(ServerEvent.PvpTournamentChange, OnTounamentChange);
        Game.Timer.RemoveEventListener(0, OnResetDailyFreeEntriesTimerTick);

        Game.Timer.RemoveEventListener(0, OnTimerTick);
    }

    public bool IsInTournament { get; private set; }

    public bool IsTournamentStarted { get { return _currentTournamentSchedule != null; } }

    public GameLogic.PvPTournamentParameter CurrentTournamentParam { get { return _currentTournamentParam; } }

    public GameLogic.PvPTournamentTiersParameter CurrentTournamentTierParam { get { return _currentTournamentTierParam; } }

    public int TournamentId { get { return _tournamentId; } }

    public int TournamentTireNumber { get { return _tournamentTierNumber; } }

    public int TournamentEventId
    {
        get { return _tournamentEventId; }
    }

    public long GetTournamentStartTime { get { return GameLogic.Utils.GetTimeToServerEndTime(_tournamentStartTime); } }

    public long TimeLeftToOpenBuilder
    {
        get
        {
            // Remaining time to the next match start, minus the builder window. For example, 90
            // left with TimeInBuilder 60 gives 30, and the value turns negative once the builder
            // window has opened.
            return GameLogic.Utils.GetTimeToServerEndTime(_tournamentSchedule.TimeToStartMatch) - Game.Parameters.PvPTournamentParameters.Options.TimeInBuilder;
        }
    }
    public ClientTournamentParticipant PlayerOpponent { get { return _tournamentSchedule.PlayerOpponent; } }

    public TournamentPlayerStatus CurrentPlayerStatus { get { return _tournamentSchedule.CurrentPlayerStatus; } }

    public int PlayerLastStage { get { return _tournamentSchedule.PlayerLastStage; } }

    public void CreatePlayoffIfNeeded(int tournamentId, int tournamentTierNumber)
    {
        // Negative ids leave the stored ids unchanged. An id of 0 is stored, but CreatePlayoff
        // needs an id above 0, so nothing is built.
        if (tournamentId >= 0)
        {
            _tournamentId = tournamentId;
            _tournamentTierNumber = tournamentTierNumber;
            CreatePlayoff();
        }
    }

    public void PrepareTournament(int tournamentEventId, int tournamentid, int tournamentTierNumber)
    {
        // Reset clears the tournament and tier ids, so they are set after it; the event id is not
        // touched by Reset.
        Reset();
        _tournamentEventId = tournamentEventId;
        _tournamentId = tournamentid;
        _tournamentTierNumber = tournamentTierNumber;
    }

    public void JoinPreparedTournament()
    {
        // The join request carries the event id stored by PrepareTournament.
        JoinTournament(_tournamentEventId);
    }

    public void JoinTournament(int tournamentId)
    {
        Game.ServerEventSystem.Request(ServerEvent.PvpTournamentsJoin, Game.ServerEventSystem.Protocol.GetInt32Value(tournamentId));
    }

    public bool IsParticipantsReady()
    {
        if (_currentTournamentSchedule != null && _currentTournamentTierParam != null)
        {
            // Ready only when the server schedule lists exactly as many participants as the tier's
            // first stage expects.
            return _currentTournamentSchedule.Schedule.Participants.Count == _currentTournamentTierParam.Stages[0].Participants;
        }
        return false;
    }

    public int GetTierForEvent(int eventId)
    {
        // The next tier after the highest recorded win for the event, starting at 1 when none is
        // recorded. For example, a stored 3 gives 4; if the event's tournament has no parameters
        // for tier 4, it falls back to 3. Only one step back is taken.
        int tier = 1;
        if(Game.DetailedProfile.PvpTournaments.EventTiers.ContainsKey(eventId))
        {
            tier = Game.DetailedProfile.PvpTournaments.EventTiers[eventId] + 1;
        }
        var ev = Game.Parameters.TouramentEventsParam.GetTournamentsEventsByEventId(eventId);
        if (Game.Parameters.PvPTournamentParameters.GetTournamentParameters(ev.TournamentId, tier) == null)
        {
            tier--;
        }
        return tier;
    }

    public void OnPvpTournamentWin(WonTournament wonTournament)
    {
        // The profile keeps the highest won tier per event and per tournament id, adding missing
        // entries and only ever raising stored values.
        var ev = Game.Parameters.TouramentEventsParam.GetTournamentsEventsByEventId(_tournamentEventId);
        if (Game.DetailedProfile.PvpTournaments.EventTiers.ContainsKey(ev.EventId) && Game.DetailedProfile.PvpTournaments.EventTiers[ev.EventId] < wonTournament.Tier)
        {
            Game.DetailedProfile.PvpTournaments.EventTiers[ev.EventId] = wonTournament.Tier;
        }
        else if(!Game.DetailedProfile.PvpTournaments.EventTiers.ContainsKey(ev.EventId))
        {
            Game.DetailedProfile.PvpTournaments.EventTiers.Add(ev.EventId, wonTournament.Tier);
        }

        if (Game.DetailedProfile.PvpTournaments.WonTournaments.ContainsKey(wonTournament.Id))
        {
            if(Game.DetailedProfile.PvpTournaments.WonTournaments[wonTournament.Id] < wonTournament.Tier)
            {
                Game.DetailedProfile.PvpTournaments.WonTournaments[wonTournament.Id] = wonTournament.Tier;
            }
        }
        else
        {
            Game.DetailedProfile.PvpTournaments.WonTournaments.Add(wonTournament.Id, wonTournament.Tier);
        }
    }

    public int GetFreeAttempts(int eventId)
    {
        var ev = Game.Parameters.TouramentEventsParam.GetTournamentsEventsByEventId(eventId);
        var tourneyParam = Game.Parameters.PvPTournamentParameters.GetTournamentParameters(ev.TournamentId);
        if (Game.DetailedProfile.PvpTournaments.DailyAttempts.ContainsKey(eventId))
        {
            // Used attempts beyond the allowance clamp to 0. For example, 2 free entries with 3
            // used gives 0, while an event with no record gets the full allowance.
            return Mathf.Clamp(tourneyParam.DailyFreeEntries - Game.DetailedProfile.PvpTournaments.DailyAttempts[eventId], 0, int.MaxValue);
        }
        return tourneyParam.DailyFreeEntries;
    }

    public long GetFreeAttemptResetTime()
    {
        return GameLogic.Utils.GetTimeToServerEndTime(Game.DetailedProfile.PvpTournaments.NextResetTime);
    }

    public void LeaveTournament()
    {
        // While a started bracket still has the player's status as InGame, leaving keeps all
        // state.
        if(IsInTournament && IsTournamentStarted && _tournamentSchedule.CurrentPlayerStatus == TournamentPlayerStatus.InGame)
        {
            return;
        }
        Reset();
    }

    /// <summary>
    /// With status Win, every stage counts as rewarded. Otherwise a stage counts only if it is
    /// beyond PlayerLastStage. For example, after a loss with last stage 2, stage 2 gives false and
    /// stage 3 gives true.
    /// </summary>
    public bool GetStageRewarded(int stage)
    {
        if (_tournamentSchedule != null)
        {
            if (_tournamentSchedule.CurrentPlayerStatus == TournamentPlayerStatus.Win)
            {
                return true;
            }
            else if (stage <= _tournamentSchedule.PlayerLastStage && _tournamentSchedule.CurrentPlayerStatus == TournamentPlayerStatus.Lose)
            {
                return false;
            }
            else if(_tournamentSchedule != null)
                return _tournamentSchedule.PlayerLastStage < stage;
        }
        return false;
    }

    private void OnJoin(object arg)
    {
        TournamentJoinResponse schedule = arg as TournamentJoinResponse;
        // Reset drops any previous bracket, timer and AutoTechWin listener before the response
        // fills the ids in again.
        Reset();
        _tournamentStartTime = schedule.Tournament.StartTime;
        _currentTournamentSchedule = schedule.Tournament;
        _tournamentInstanceId = schedule.Tournament.ScheduleId;
        _tournamentId = schedule.Tournament.TournamentId;
        _tournamentTierNumber = schedule.Tournament.Tier;
        // Tech wins are listened to only while in a tournament; Reset removes this listener.
        Game.ServerEventSystem.Add(ServerEvent.AutoTechWin, OnAutoTechWin, ServerConnection.ServerEventPriority.High);

        // Server counts overwrite or add per-event entries, and events missing from the response
        // keep their local counts.
        foreach (var daily in schedule.DailyAttempts)
        {
            Game.DetailedProfile.PvpTournaments.DailyAttempts[daily.Key] = daily.Value;
        }
        Game.DetailedProfile.PvpTournaments.NextResetTime = schedule.NextResetTime;

        IsInTournament = true;
        // The bracket is created from the tier parameters before the server schedule is applied to
        // it.
        CreatePlayoff();
        UpdateTournamentSchedule(_currentTournamentSchedule);
    }

    private void OnTounamentStart(object arg)
    {
        // Only the schedule, instance id and tournament id are replaced; the tier and start time
        // stay as they were set at join.
        PvPTournament schedule = arg as PvPTournament;
        _currentTournamentSchedule = schedule;
        _tournamentInstanceId = schedule.ScheduleId;
        _tournamentId = schedule.TournamentId;
        UpdateTournamentSchedule(schedule);
    }

    private void OnTounamentChange(object arg)
    {
        PvPTournament schedule = arg as PvPTournament;
        // A change for another schedule instance is only logged, and the current state is left as
        // it is.
        if(schedule.ScheduleId == _tournamentInstanceId)
        {
            _currentTournamentSchedule = schedule;
            UpdateTournamentSchedule(schedule);
        }
        else
        {
            Debug.LogError("ATTANTION!!!! WRONG TounamentChange ID: " + schedule.ScheduleId + "  OURS: " + _tournamentInstanceId);
        }
    }

    /// <summary>
    /// Same setup as OnJoin, but taken from a saved schedule without a Reset. The event id also
    /// comes from the schedule, and the daily attempts are left untouched.
    /// </summary>
    public void Restore(PvPTournament schedule)
    {
        _tournamentStartTime = schedule.StartTime;
        _currentTournamentSchedule = schedule;
        _tournamentInstanceId = schedule.ScheduleId;
        _tournamentId = schedule.TournamentId;
        _tournamentTierNumber = schedule.Tier;
        _tournamentEventId = schedule.EventId;
        Game.ServerEventSystem.Add(ServerEvent.AutoTechWin, OnAutoTechWin, ServerConnection.ServerEventPriority.High);
        IsInTournament = true;
        CreatePlayoff();
        UpdateTournamentSchedule(schedule);
    }

    public void UpdateTournamentSchedule(PvPTournament schedule)
    {
        _tournamentSchedule.UpdateTournamentSchedule(schedule.Schedule);
        // The flag is cleared here, so a later start time has to raise it again before the builder
        // timer is added once more.
        if(_tournamentSchedule.IsNewTime)
        {
            _tournamentSchedule.IsNewTime = false;
            Game.Timer.AddEventListener(0, OnTimerTick);
        }
    }

    private void CreatePlayoff()
    {
        // Reset's -1 fails this check. The bracket is sized from the round count of the tier's
        // first stage.
        if (_tournamentId > 0)
        {
            _currentTournamentParam = Game.Parameters.PvPTournamentParameters.GetTournamentParameters(_tournamentId);
            _currentTournamentTierParam = _currentTournamentParam.GetTierParameter(_tournamentTierNumber);
            _tournamentSchedule.CreatePlayoffIfNeeded(_currentTournamentTierParam.Stages[0].Rounds.Count);
        }
    }

    private void CreatePlayoff(int stagesCount)
    {
        _tournamentSchedule.CreatePlayoff(stagesCount);
    }

    public TournamentParticipantPair GetPair(int id)
    {
        return _tournamentSchedule.GetPair(id);
    }

    public void Reset()
    {
        _currentTournamentSchedule = null;
        _currentTournamentParam = null;
        _currentTournamentTierParam = null;
        _tournamentId = -1;
        _tournamentInstanceId = -1;
        // The tier goes to 0 here, not -1 as at construction. FreeAttemtCount and the event id are
        // kept.
        _tournamentTierNumber = 0;
        _tournamentSchedule.Reset();
        IsInTournament = false;
        _autoTechWins.Clear();
        // Removing the builder timer and the tech-win listener stops a finished tournament from
        // triggering matches or reward windows.
        Game.Timer.RemoveEventListener(0, OnTimerTick);
        Game.ServerEventSystem.Remove(ServerEvent.AutoTechWin, OnAutoTechWin);
    }

    public void PlayWithOpponent()
    {
        if (PlayerOpponent != null)
        {
            // Waits for the server's StartMatch reply; PvpOpponentReceived removes this listener
            // and opens the team builder.
            Game.ServerEventSystem.Add(ServerEvent.StartMatch, PvpOpponentReceived, ServerConnection.ServerEventPriority.Default);
            Game.State.Match.CreateMatch(PlayerOpponent.ProfileID, GameLogic.MatchType.PvPTournament);
        }
    }

    public void StopTimer()
    {
        Game.Timer.RemoveEventListener(0, OnTimerTick);
    }

    public void OpenRewardPlayer()
    {
        ShopPack shopPackReward = null;

        // The last real match's shop pack, if any, takes priority over any pack carried by the
        // tech wins.
        if (Game.State.Match.LastMatchInfo.Rewards != null && Game.State.Match.LastMatchInfo.Rewards.ShopPackReward != null)
        {
            shopPackReward = new ShopPack(Game.State.Match.LastMatchInfo.Rewards.ShopPackReward);
        }

        // The comparison is negated to sort by TournamentStage descending, so stages 1, 3, 2
        // become 3, 2, 1. Each window then replaces LastMatchInfo, and among the tech wins the
        // highest-stage one with a pack supplies it.
        _autoTechWins.Sort((a,b) => a.TournamentStage.CompareTo(b.TournamentStage)*-1);
        foreach (var finish in _autoTechWins)
        {
            Game.State.Match.LastMatchInfo = TechWinInfo(finish);
            Game.WindowsQueue.AddWindow(PrefabNames.MatchRewardsWindow, true, new object[] { Game.State.Match.LastMatchInfo });

            if (finish.ShopPackReward != null && shopPackReward == null)
            {
                shopPackReward = new ShopPack(finish.ShopPackReward);
            }
        }
        _autoTechWins.Clear();

        if (shopPackReward != null)
        {
            // The pack's kicker is added to the team if it is not already there, before the reward
            // queue shows it.
            var player = Game.State.Team.GetPlayer(shopPackReward.Kicker.Id);
            if (player == null)
            {
                player = new GameLogic.Player(shopPackReward.Kicker);
                Game.State.Team.AddPlayer(player);
            }

            GameLogic.Utils.ShowShopPackRewardsQueue(shopPackReward);
            // This clears the pack on whatever LastMatchInfo is current; after the loop, that is
            // the last queued tech win.
            Game.State.Match.LastMatchInfo.Rewards.ShopPackReward = null;
        }
    }

    public GameLogic.ShopPack GetShopPackRewardParams()
    {
        GameLogic.PvPTournamentResourcesParameter stageParam = null;

        // Always reads the first stage's one-time reward and uses its Amount to look up the shop
        // pack.
        stageParam = CurrentTournamentTierParam.Stages[0].OneTimeReward;

        if (stageParam != null)
        {
            return Game.Parameters.PacksParameters.GetShopPack(stageParam.Amount);
        }

        return null;
    }

    private void PvpOpponentReceived(object obj)
    {
        Game.ServerEventSystem.Remove(ServerEvent.StartMatch, PvpOpponentReceived);
        Game.WindowsManager.OpenWindow(PrefabNames.TeamBuilder, Builder.BuilderType.BeforeMatch);
    }

    private void OnAutoTechWin(object obj)
    {
        var rewards = obj as MatchFinish;
        // Tier wins are recorded at once in any scene. The reward window waits until the player is
        // in the Main scene.
        if(rewards.WonTournament != null)
        {
            OnPvpTournamentWin(rewards.WonTournament);
        }
        if (SceneManager.GetActiveScene().name == "Main")
        {
            Game.State.Match.LastMatchInfo = TechWinInfo(rewards);
            Game.WindowsQueue.AddWindow(PrefabNames.MatchRewardsWindow, true, new object[] { Game.State.Match.LastMatchInfo });

            ShopPack shopPackReward = null;

            if (Game.State.Match.LastMatchInfo.Rewards != null && Game.State.Match.LastMatchInfo.Rewards.ShopPackReward != null)
            {
                shopPackReward = new ShopPack(Game.State.Match.LastMatchInfo.Rewards.ShopPackReward);
            }

            if (shopPackReward != null)
            {
                var player = Game.State.Team.GetPlayer(shopPackReward.Kicker.Id);
                if (player == null)
                {
                    player = new GameLogic.Player(shopPackReward.Kicker);
                    Game.State.Team.AddPlayer(player);
                }

                GameLogic.Utils.ShowShopPackRewardsQueue(shopPackReward);
                Game.State.Match.LastMatchInfo.Rewards.ShopPackReward = null;
            }
        }
        else
        {
            // Outside Main, the result waits here until OpenRewardPlayer runs.
            _autoTechWins.Add(rewards);
        }
    }

    private GameLogic.LastMatchInfo TechWinInfo(MatchFinish finish)
    {
        return new GameLogic.LastMatchInfo()
        {
            Type = GameLogic.MatchType.PvPTournament,
            Result = GameLogic.PlayerMatchResult.Victory,
            ResultType = GameLogic.MatchResultType.TechWin,
            Rewards = finish,
            MatchStateInfo = finish.TournamentStage
        };
    }

    private void OnTimerTick(ExtentionBehaviour.CallEventArgs obj)
    {
        if (PlayerOpponent != null)
        {
            var timeToStart = GameLogic.Utils.GetTimeToServerEndTime(_tournamentSchedule.TimeToStartMatch);
            // Fires only while 0 < timeToStart < TimeInBuilder. With TimeInBuilder 60, a remaining
            // 45 qualifies, while 75 or 0 doesn't. An open team builder blocks further requests.
            if (timeToStart < Game.Parameters.PvPTournamentParameters.Options.TimeInBuilder && timeToStart > 0
                && Game.WindowsManager.GetActiveWindow(PrefabNames.TeamBuilder) == null)
            {
                if (PlayerOpponent.TeamInfo != null 
                    && SceneManager.GetActiveScene().name == "Main")
                {
                    PlayWithOpponent();
                }
            }
        }
    }

    void OnResetDailyFreeEntriesTimerTick(ExtentionBehaviour.CallEventArgs obj)
    {
        // Once the reset time has passed, every daily count goes to 0 and listeners are notified.
        // The next reset is then set one day after GetSelravexTimeMs.
        if(GetFreeAttemptResetTime() <= 0)
        {
            foreach (var key in Game.DetailedProfile.PvpTournaments.DailyAttempts.Keys.ToList())
            {
                Game.DetailedProfile.PvpTournaments.DailyAttempts[key] = 0;
            }
            OnResetDailyFreeEntries.InvokeSafe();
            Game.DetailedProfile.PvpTournaments.NextResetTime = GameLogic.Utils.GetSelravexTimeMs() + (long)TimeSpan.FromDays(1).TotalMilliseconds;
        }
    }
}
