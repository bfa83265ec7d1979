// Game server stand-in: a match in progress restored after a new login. get_profile names the club's match
// until it has ended (LoginNotifications.PvpMatchIdToRestore), and "restore_pvp_match" answers it: both
// teams in their order, the match's type, and its time states: the line-up's with the opponent's formation,
// then the periods kept as the match went (PvpHandlers.PvpMatch.Times). A match not begun opens the builder
// before it again with a new deadline; one whose last period has begun replays its periods into the viewer,
// from where the period's viewing has got to, or waiting for it to start when its result is still to come
// (sent again) or the rival's is; one whose last period has been watched replays them and opens the
// half-time builder with a new deadline.
using System.Linq;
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
            return match != null ? match.Id : (long?)null;
        }

        [Command("restore_pvp_match")]
        static MatchRestore Restore(Int64Value matchId, Profile profile)
        {
            var match = PvpHandlers.MatchOf(profile);
            if (match == null || match.Id != matchId.Value)
            {
                throw new CommandError(Server.BadRequest, "No match " + matchId.Value + " to restore");
            }
            var restore = new MatchRestore
            {
                MatchId = match.Id,
                Type = match.Type,
                StartViewTime = Club.Now + (match.Times.Count == 0 ? PvpHandlers.Pvp.TimeoutBeforeMatchStartInSec : PvpHandlers.Pvp.TimeoutBeforeTimeStartInSec) * 1000L,
                FirstTeam = match.Order.First,
                SecondTeam = match.Order.Second
            };
            var lineUp = match.Time(PvPState.LineUp, null, match.Opponent.Formation);
            lineUp.OppenentSentRequest = true;
            restore.TimeStates.Add(lineUp);
            restore.TimeStates.Add(match.Times.Select(t => t.Clone()));
            var last = restore.TimeStates.Last();
            if (last.PvpState != PvPState.LineUp && last.FirstFormation != null)
            {
                last.NeedSendRequest = match.LastResult == null || match.LastResult.State != last.PvpState;
                last.OppenentSentRequest = !last.NeedSendRequest && !match.Viewing;
                restore.StartViewTime = match.ViewStart;
            }
            return restore;
        }
    }
}
