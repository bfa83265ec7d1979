/*
 * Holds one bracket slot's team data and match score, and compares the team's profile id with the
 * local profile to mark the player's own slot.
 */
using selrizo;

public class ClientTournamentParticipant
{
    public TournamentParticipant TeamInfo;
    public TeamScore Score;

    public ClientTournamentParticipant()
    {
    }

    public int TopPro11
    {
        get { return TeamInfo.PowerPoints; }
    }

    public long ProfileID
    {
        get { return TeamInfo != null ? TeamInfo.ProfileId : 0; }
    }

    public bool IsPlayer
    {
        get { return Game.Profile.DetailedProfile.ProfileId == ProfileID; }
    }

    public string GetScoreString
    {
        // A negative score shows "-"; otherwise a penalty of 0 or more is shown in place of the
        // score.
        get
        {
            if (Score.Score < 0)
            {
                return "-";
            }
            if (Score.Penalty > -1)
            {
                return Score.Penalty.ToString();
            }
            return Score.Score.ToString();
        }
    }
}
