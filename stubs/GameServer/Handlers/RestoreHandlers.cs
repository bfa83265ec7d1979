// Game server stand-in: a match in progress restored after a new login. get_profile names the club's match
// that is set up but whose first period has not come back yet (LoginNotifications.PvpMatchIdToRestore), and
// "restore_pvp_match" answers it: both teams, the match's type, a new deadline for its builder and its
// line-up state with the opponent's formation, so that the client opens the builder before the match again.
// A match whose periods have begun is not offered: the match flow keeps no record of its periods' seeds and
// line-ups to replay them.
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class RestoreHandlers
    {
        /// <summary>The id of the club's match to restore at login, or null.</summary>
        public static long? MatchToRestore(Profile profile)
        {
            var match = PvpHandlers.MatchOf(profile);
            return match != null && match.LastResult == null ? match.Id : (long?)null;
        }

        [Command("restore_pvp_match")]
        static MatchRestore Restore(Int64Value matchId, Profile profile)
        {
            var match = PvpHandlers.MatchOf(profile);
            if (match == null || match.Id != matchId.Value || match.LastResult != null)
            {
                throw new CommandError(Server.BadRequest, "No match " + matchId.Value + " to restore");
            }
            var restore = new MatchRestore
            {
                MatchId = match.Id,
                Type = match.Type,
                StartViewTime = Club.Now + PvpHandlers.Pvp.TimeoutBeforeMatchStartInSec * 1000L,
                FirstTeam = PvpHandlers.Home(profile),
                SecondTeam = match.Opponent
            };
            restore.TimeStates.Add(new TimeState { PvpState = PvPState.LineUp, TimeSeed = match.Seed, SecondFormation = match.Opponent.Formation, OppenentSentRequest = true });
            return restore;
        }
    }
}
