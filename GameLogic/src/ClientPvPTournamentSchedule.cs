/*
 * Extends the base schedule so that processing a playoff at the player's last stage, with the
 * opponent's team known, keeps the latest match start time and raises IsNewTime.
 */
using selrizo;

public class ClientPvPTournamentSchedule : ClientTournamentSchedule
{
    public bool IsNewTime;
    private long _timeToStartMatch = long.MinValue;

    public long TimeToStartMatch { get { return _timeToStartMatch; } }

    protected override TournamentParticipantPair ProcessPlayoff(TournamentMatch playoff)
    {
        var pair = base.ProcessPlayoff(playoff);
        if(pair.PvpStage == _playerLastStage && playoff.StartTime > _timeToStartMatch && PlayerOpponent.TeamInfo != null)
        {
            _timeToStartMatch = playoff.StartTime;
            IsNewTime = true;
        }
        return pair;
    }
}
