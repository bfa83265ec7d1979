/*
 * Mirrors a server tournament as a single-elimination bracket of pairs keyed by id, where stage 0
 * is the final and each pair's First and Second are the pairs of the next-higher stage that feed
 * it. CreatePlayoff builds the empty tree once and numbers the pairs in preorder.
 * UpdateTournamentSchedule walks the server's match tree in the same preorder to copy teams,
 * scores and states onto those pairs. On the way it tracks the lowest stage the local player has
 * reached and whether they won or lost, then caches each stage's status.
 */
using selrizo;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClientTournamentSchedule
{
    /// <summary>
    /// Maps participant count to stage count; for example, 8 teams need 3 stages. Only these five
    /// counts are mapped.
    /// </summary>
    private readonly Dictionary<int, int> _countToStage;
    protected TournamentSchedule _currentTournamentSchedule;
    protected Dictionary<int, TournamentParticipantPair> _pairs;
    protected Dictionary<int, MatchState> _stageStatus;
    /// <summary>
    /// Lowest stage number the player's pair has appeared in. int.MaxValue means none has been
    /// found yet, so the first match found always counts as a new stage.
    /// </summary>
    protected int _playerLastStage;
    /// <summary>
    /// Shared cursor. CreatePlayoff hands out ids in creation order, and ProcessPlayoff must
    /// restart it at 0 so both traversals reach the same ids.
    /// </summary>
    private int _idForPair;

    public ClientTournamentSchedule()
    {
        _countToStage = new Dictionary<int, int>
        {
            {2, 1},
            {4, 2},
            {8, 3},
            {16, 4},
            {32, 5}
        };
        _pairs = new Dictionary<int, TournamentParticipantPair>();
        _stageStatus = new Dictionary<int, MatchState>();

        _playerLastStage = int.MaxValue;
        IsPlayerInNewStage = false;
        CurrentPlayerStatus = TournamentPlayerStatus.InGame;
    }

    public bool IsPlayerInNewStage { get; private set; }

    public TournamentPlayerStatus CurrentPlayerStatus { get; private set; }

    public int PlayerLastStage { get { return _playerLastStage; } }

    public ClientTournamentParticipant PlayerOpponent
    {
        get
        {
            // Before the player is found the stage is int.MaxValue, which has no pairs, so the
            // result is null.
            var pair = GetStagePairs(_playerLastStage).Find(p => p.IsPlayerPair);
            return pair == null ? null : pair.GetPlayerOpponent();
        }
    }

    public void UpdateTournamentSchedule(TournamentSchedule schedule)
    {
        if (schedule == null)
        {
            Reset();
            return;
        }

        // The bracket is built only once. A participant count missing from _countToStage makes the
        // dictionary indexer throw here.
        if (_pairs.Count == 0)
        {
            CreatePlayoff(_countToStage[schedule.Participants.Count]);
        }

        _currentTournamentSchedule = schedule;
        IsPlayerInNewStage = false;
        _stageStatus.Clear();
        // ProcessPlayoff reads pairs through this cursor, so it must start at the root, id 0.
        _idForPair = 0;
        ProcessPlayoff(schedule.Playoff);

        // Stages are numbered consecutively from 0, so the first empty stage ends the loop.
        for (int stage = 0; stage < int.MaxValue; stage++)
        {
            var pairs = GetStagePairs(stage);
            if (pairs.Count == 0)
            {
                break;
            }

            _stageStatus[stage] = GetStageStatus(stage);
        }
    }

    public void CreatePlayoffIfNeeded(int stagesCount)
    {
        if (_pairs.Count <= 0)
        {
            CreatePlayoff(stagesCount);
        }
    }

    public void CreatePlayoff(int stagesCount)
    {
        CreatePlayoff(stagesCount, 0, null);
    }

    /// <summary>
    /// Builds the tree depth-first: the pair takes the next id, then its whole First subtree is
    /// built, then its Second subtree. With 2 stages the root is id 0 at stage 0, and ids 1 and 2
    /// are at stage 1; n stages give 2^n - 1 pairs. Returns null past the last stage, so the leaf
    /// pairs have null children.
    /// </summary>
    private TournamentParticipantPair CreatePlayoff(int stagesCount, int stage = 0, TournamentParticipantPair parent = null)
    {
        if (stage >= stagesCount)
        {
            return null;
        }

        var pair = new TournamentParticipantPair(stage, _idForPair) { Opponent1 = new ClientTournamentParticipant(), Opponent2 = new ClientTournamentParticipant() };

        _pairs.Add(pair.Id, pair);
        _idForPair++;
        stage++;
        pair.First = CreatePlayoff(stagesCount, stage, pair);
        pair.Second = CreatePlayoff(stagesCount, stage, pair);
        return pair;
    }

    protected virtual TournamentParticipantPair ProcessPlayoff(TournamentMatch playoff)
    {
        // The server tree must have the same shape as the client tree, because visiting it in the
        // same preorder is what lines it up with matching ids.
        var pair = _pairs[_idForPair];
        _idForPair++;

        // Team info is written only into an empty slot and then kept; scores and state are
        // overwritten on every update.
        if (pair.Opponent1.ProfileID == 0 && playoff.Team1.ProfileId != 0)
        {
            pair.Opponent1.TeamInfo = _currentTournamentSchedule.Participants.Find(a => a.ProfileId == playoff.Team1.ProfileId);
        }

        if (pair.Opponent2.ProfileID == 0 && playoff.Team2.ProfileId != 0)
        {
            pair.Opponent2.TeamInfo = _currentTournamentSchedule.Participants.Find(a => a.ProfileId == playoff.Team2.ProfileId);
        }

        pair.Opponent1.Score = playoff.Team1;
        pair.Opponent2.Score = playoff.Team2;
        pair.MatchState = playoff.State;

        // Lower stage numbers are later rounds, so a smaller stage means the player advanced.
        if (pair.IsPlayerPair && pair.PvpStage < _playerLastStage)
        {
            IsPlayerInNewStage = true;
            _playerLastStage = pair.PvpStage;
        }

        // Status changes only while still InGame, so the first decided result sticks. Winning
        // stage 0 gives Win. A finished match with no winner, or with another winner, gives Lose.
        // Winning any earlier stage leaves InGame.
        if (CurrentPlayerStatus == TournamentPlayerStatus.InGame && pair.MatchState == MatchState.Finished && pair.IsPlayerPair)
        {
            var winner = pair.GetWinnerParticipant();
            if (pair.PvpStage == 0 && winner != null && winner.IsPlayer)
            {
                CurrentPlayerStatus = TournamentPlayerStatus.Win;
            }
            if (winner == null || !winner.IsPlayer)
            {
                CurrentPlayerStatus = TournamentPlayerStatus.Lose;
            }
        }

        if (playoff.FirstPrev != null)
        {
            ProcessPlayoff(playoff.FirstPrev);
        }

        if (playoff.SecondPrev != null)
        {
            ProcessPlayoff(playoff.SecondPrev);
        }

        return pair;
    }

    public TournamentParticipantPair GetPair(int id)
    {
        // Throws KeyNotFoundException for an id that is not in the bracket.
        return _pairs[id];
    }

    public List<TournamentParticipantPair> GetStagePairs(int stage)
    {
        var result = new List<TournamentParticipantPair>();
        var pairs = _pairs.Values;
        foreach (var tournamentParticipantPair in pairs)
        {
            if (tournamentParticipantPair.PvpStage == stage)
            {
                result.Add(tournamentParticipantPair);
            }
        }
        return result;
    }

    /// <summary>
    /// Any Started pair makes the stage Started; all NotStarted gives NotStarted; a mix of
    /// NotStarted and other states gives Started; otherwise Finished.
    /// </summary>
    public MatchState GetStageStatus(int stage)
    {
        // A stage with no pairs yields NotStarted, because a NotStarted count of 0 meets a pair
        // count of 0.
        var pairs = GetStagePairs(stage);
        var status = MatchState.Finished;
        var playedMatch = 0;
        foreach (var pair in pairs)
        {
            if (pair.MatchState == MatchState.Started)
            {
                status = MatchState.Started;
                return status;
            }
            if (pair.MatchState == MatchState.NotStarted)
            {
                playedMatch++;
            }
        }
        if (playedMatch >= pairs.Count)
        {
            status = MatchState.NotStarted;
        }
        else if (playedMatch > 0)
        {
            status = MatchState.Started;
        }

        return status;
    }

    /// <summary>
    /// Clearing _pairs makes the next UpdateTournamentSchedule rebuild the bracket.
    /// </summary>
    public virtual void Reset()
    {
        _currentTournamentSchedule = null;
        _pairs.Clear();
        _stageStatus.Clear();
        _idForPair = 0;

        _playerLastStage = int.MaxValue;
        IsPlayerInNewStage = false;
        CurrentPlayerStatus = TournamentPlayerStatus.InGame;
    }
}
