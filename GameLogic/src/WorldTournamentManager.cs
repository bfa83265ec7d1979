/// <summary>
/// Client-side state for the world-tour tournament. The constructor subscribes to the server's join
/// and schedule events, then resets. OnJoin clears all state before loading the country, cooldown
/// and max stage. OnTounamentChange overwrites those fields and also stores the schedule and the
/// won-country count. Both then build the playoff bracket and push the server schedule into
/// ClientTournamentSchedule, which answers the opponent, status and pair queries. Match and join
/// requests register temporary handlers that remove themselves when a start or error reply arrives.
/// </summary>
public class WorldTournamentManager {

    ClientTournamentSchedule _tournamentSchedule = new ClientTournamentSchedule();

    private selrizo.WorldTournament _currentTournamentSchedule = null;

    private WorldTourCountryItemParameters _currentTournamentParam = null;
    private GameLogic.CountriesParams.Country _currentCountryParam = null;
    private int? _maxStageReached = null;
    private int _wonTournamentsCount = 0;
    private bool _worldTourCompleted = false;

    int _countryId = -1;
    /// <summary>
    /// Server time from which joining is free; Reset leaves it and _wonTournamentsCount untouched.
    /// </summary>
    long _cooldownTime = long.MinValue;

    public bool IsInTournament { get; private set; }

    public bool IsTournamentStarted
    {
        get
        {
            return _currentTournamentSchedule != null;
        }
    }

    public WorldTourCountryItemParameters CurrentTournamentParam
    {
        get
        {
            return _currentTournamentParam;
        }
    }

    public GameLogic.CountriesParams.Country CurrentCountryParam
    {
        get
        {
            return _currentCountryParam;
        }
    }

    public int WonTournamentsCount
    {
        get
        {
            return _wonTournamentsCount;
        }
    }

    public bool WorldTourCompleted
    {
        get
        {
            return _worldTourCompleted;
        }
    }

    public WorldTournamentManager()
    {
        Game.ServerEventSystem.Add(ServerEvent.WorldTournamentJoin, OnJoin, ServerConnection.ServerEventPriority.High);
        Game.ServerEventSystem.Add(ServerEvent.WorldTournamentSchedule, OnTounamentChange, ServerConnection.ServerEventPriority.High);

        Reset();
    }

    /// <summary>
    /// Remaining time until _cooldownTime, truncated to int; a positive value means the cooldown is
    /// still running.
    /// </summary>
    public int CooldownTime
    {
        get
        {
            var time = GameLogic.Utils.GetTimeToServerEndTime(_cooldownTime);
            return (int)time;
        }
    }

    /// <summary>
    /// Negative ids are ignored; an id of 0 is stored but CreatePlayoff builds nothing for it.
    /// </summary>
    public void CreatePlayoffIfNeeded(int tournamentId)
    {
        if (tournamentId >= 0)
        {
            _countryId = tournamentId;
            CreatePlayoff();
        }
    }

    public void JoinTournament()
    {
        // While the cooldown runs, the join is sent as forced, and only then is the error handler
        // registered to show a popup on failure.
        bool force = CooldownTime > 0;
        Game.ServerEventSystem.Request(ServerEvent.WorldTournamentJoin, Game.ServerEventSystem.Protocol.GetBoolValue(force));
        if (force)
        {
            Game.ServerEventSystem.Add(ServerEvent.JoinTournamentError, OnJoinError, ServerConnection.ServerEventPriority.High);
        }
    }

    public bool GetStageRewarded(int stage)
    {
        // Stages at or above the max reached count as rewarded: with max 3, stages 3 and 4 give
        // true and stage 2 gives false; with no max known, all give false.
        if(_maxStageReached.HasValue && stage >= _maxStageReached.Value)
        {
            return true;
        }
        return false;
    }

    private void OnJoin(object arg)
    {
        var tournament = arg as selrizo.WorldTournament;
        // Reset first clears the cached country parameters, so CreatePlayoff looks them up again
        // for the joined country.
        Reset();
        _countryId = tournament.CountryId;
        _cooldownTime = tournament.AvailableSinceTime;
        _maxStageReached = tournament.MaxStageReached;

        IsInTournament = true;
        CreatePlayoff();

        UpdateTournamentSchedule(tournament);
        UnityEngine.Debug.Log("<color=red>TounamentJoin</color>");
    }

    private void OnTounamentChange(object arg)
    {
        var tournament = arg as selrizo.WorldTournament;

        // No Reset here, so cached country parameters from an earlier country stay until the next
        // Reset or OnJoin.
        _currentTournamentSchedule = tournament;
        _countryId = tournament.CountryId;
        _cooldownTime = tournament.AvailableSinceTime;
        _maxStageReached = tournament.MaxStageReached;
        _wonTournamentsCount = tournament.WonCountries;
        // The tour counts as finished once the won count reaches the configured number of
        // countries; CreatePlayoff then skips the bracket.
        _worldTourCompleted = _wonTournamentsCount >= Game.Parameters.WorldTourParameters.CountriesCount;

        CreatePlayoff();

        UpdateTournamentSchedule(tournament);
        UnityEngine.Debug.Log("<color=red>TounamentChange</color>");
    }

    public void UpdateTournamentSchedule(selrizo.WorldTournament schedule)
    {
        _tournamentSchedule.UpdateTournamentSchedule(schedule.Schedule);
    }

    /// <summary>
    /// Acts only for positive country ids, looks up parameters only when none are cached, and asks
    /// for a bracket sized to the country's round count.
    /// </summary>
    void CreatePlayoff()
    {
        if (_countryId > 0)
        {
            if (_currentTournamentParam == null)
            {
                _currentTournamentParam = Game.Parameters.WorldTourParameters.GetCountrisParams(_countryId);
                _currentCountryParam = Game.Parameters.CountriesParams.GetCountryById(_countryId);
            }
            if (!_worldTourCompleted)
            {
                _tournamentSchedule.CreatePlayoffIfNeeded(_currentTournamentParam.Rounds.Count);
            }
        }
    }

    void CreatePlayoff(int stagesCount)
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
        _currentCountryParam = null;
        _maxStageReached = null;
        _countryId = -1;
        _tournamentSchedule.Reset();
        IsInTournament = false;
    }

    #region OpponentStuff

    public ClientTournamentParticipant PlayerOpponent
    {
        get
        {
            return _tournamentSchedule.PlayerOpponent;
        }
    }

    public TournamentPlayerStatus CurrentPlayerStatus
    {
        get
        {
            return _tournamentSchedule.CurrentPlayerStatus;
        }
    }

    public int PlayerLastStage
    {
        get
        {
            return _tournamentSchedule.PlayerLastStage;
        }
    }

    public void PlayWithOpponent()
    {
        // Without an opponent nothing is requested. The handlers are registered before CreateMatch
        // so the server's reply is caught.
        if (PlayerOpponent != null)
        {
            Game.ServerEventSystem.Add(ServerEvent.StartMatch, PvpOpponentReceived, ServerConnection.ServerEventPriority.Default);
            Game.ServerEventSystem.Add(ServerEvent.JoinTournamentError, OnJoinError, ServerConnection.ServerEventPriority.Default);
            Game.State.Match.CreateMatch(PlayerOpponent.ProfileID, GameLogic.MatchType.PvEWorldTour);
        }
    }

    /// <summary>
    /// Unregisters both handlers so each reply is handled once, then opens the pre-match team
    /// builder.
    /// </summary>
    void PvpOpponentReceived(object obj)
    {
        Game.ServerEventSystem.Remove(ServerEvent.StartMatch, PvpOpponentReceived);
        Game.ServerEventSystem.Remove(ServerEvent.JoinTournamentError, OnJoinError);
        Game.WindowsManager.OpenWindow(PrefabNames.TeamBuilder, Builder.BuilderType.BeforeMatch);
    }

    private void OnJoinError(object obj)
    {
        // Removes the same pair as PvpOpponentReceived, so whichever reply arrives first ends the
        // wait.
        Game.ServerEventSystem.Remove(ServerEvent.StartMatch, PvpOpponentReceived);
        Game.ServerEventSystem.Remove(ServerEvent.JoinTournamentError, OnJoinError);

        UIManager.WindowsManager.OpenPopup<UIManager.PopupInfoWindow>("tech_works_soon", null, true, false, ResourceNames.NoSound);
    }

    /// <summary>
    /// If the last match granted a shop pack, this adds its kicker to the team unless already
    /// present, shows the reward queue, then clears the reward so later calls skip it.
    /// </summary>
    public void OpenRewardPlayer()
    {
        var resultInfo = Game.State.Match.LastMatchInfo.Rewards;
        selrizo.ShopPack shoppackPlayer = resultInfo != null ? resultInfo.ShopPackReward : null;
        if (shoppackPlayer != null)
        {
            // Create kicker if needed
            GameLogic.Player player = Game.State.Team.GetPlayer(shoppackPlayer.Kicker.Id);
            if (player == null)
            {
                player = new GameLogic.Player(shoppackPlayer.Kicker);
                Game.State.Team.AddPlayer(player);
            }
            GameLogic.Utils.ShowShopPackRewardsQueue(shoppackPlayer);
            Game.State.Match.LastMatchInfo.Rewards.ShopPackReward = null;
        }
    }

    /// <summary>
    /// Scans rounds in order and takes the first non-resource reward with a positive Amount, then
    /// uses that Amount as the shop pack id. Returns null when no such reward exists. Requires
    /// CurrentTournamentParam to be loaded.
    /// </summary>
    public GameLogic.ShopPack GetShopPackRewardParams()
    {
        GameLogic.PvPTournamentResourcesParameter player = null;
        foreach (GameLogic.PvPTournamentStagePrizeParameter round in CurrentTournamentParam.Rounds)
        {
            player = round.Rewards.Find(a => !a.IsResourceType && a.Amount > 0);
            if (player != null)
            {
                break;
            }
        }
        if (player != null)
        {
            return Game.Parameters.PacksParameters.GetShopPack(player.Amount);
        }
        return null;
    }

    #endregion
}
