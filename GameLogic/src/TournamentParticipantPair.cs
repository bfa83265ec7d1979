/*
 * A bracket match: two participant slots, the match state, and links First and Second to the pairs
 * of the next-higher stage whose winners feed it.
 */
using selrizo;

public class TournamentParticipantPair
{
    public ClientTournamentParticipant Opponent1;
    public ClientTournamentParticipant Opponent2;
    public MatchState MatchState;
    public TournamentParticipantPair First;
    public TournamentParticipantPair Second;
    public long TimeToStartMatch = -1;

    public TournamentParticipantPair(int stage, int id)
    {
        // Slots start null; ClientTournamentSchedule fills both when it builds the bracket.
        Opponent1 = null;
        Opponent2 = null;
        PvpStage = stage;
        MatchState = MatchState.NotStarted;
        Id = id;
    }

    public int PvpStage { get; private set; }

    public int Id { get; private set; }

    /// <summary>
    /// Both slots must be set before this is read.
    /// </summary>
    public bool IsPlayerPair { get { return Opponent1.IsPlayer || Opponent2.IsPlayer; } }

    public ClientTournamentParticipant GetPlayer()
    {
        if (IsPlayerPair)
        {
            return Opponent1.IsPlayer ? Opponent1 : Opponent2;
        }

        return null;
    }

    public ClientTournamentParticipant GetPlayerOpponent()
    {
        if (IsPlayerPair)
        {
            return Opponent1.IsPlayer ? Opponent2 : Opponent1;
        }

        return null;
    }

    public ClientTournamentParticipant GetWinnerParticipant()
    {
        // The higher score plus penalty wins. For example, 2+4 against 2+3 gives Opponent1. The
        // result is null if either score is missing or the totals tie.
        var scorePoints1 = 0;
        var scorePoints2 = 0;

        if (Opponent1.Score != null)
        {
            scorePoints1 = Opponent1.Score.Score + Opponent1.Score.Penalty;
        }

        if (Opponent2.Score != null)
        {
            scorePoints2 = Opponent2.Score.Score + Opponent2.Score.Penalty;
        }

        if (Opponent1.Score == null || Opponent2.Score == null || scorePoints1 == scorePoints2)
        {
            return null;
        }
        return scorePoints1 > scorePoints2 ? Opponent1 : Opponent2;
    }
}
