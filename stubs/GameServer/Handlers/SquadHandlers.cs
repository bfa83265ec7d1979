// Game server stand-in: the squad's commands. "update_formation" keeps the line-ups that the team builder
// saves (the pre-match one and the builder's own), each of the club's own players only.
using System;
using System.Linq;
using Google.Protobuf;
using selrizo;

namespace GameServer.Handlers
{
    public static class SquadHandlers
    {
        [Command("update_formation")]
        static IMessage UpdateFormation(UpdateFormationRequest request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            foreach (var formation in new[] { request.Formation, request.TeamBuilderFormation }.Where(f => f != null))
            {
                var roles = formation.Roles ?? new TeamRoles();
                var ids = formation.PlayersOnField.Keys.Concat(formation.PlayersInReserve).Concat(roles.CornerLeft).Concat(roles.CornerRight)
                    .Concat(roles.FreeKickLeft).Concat(roles.FreeKickRight).Concat(roles.PenaltyShooters);
                if (ids.Any(id => Kicker(detailed, id) == null))
                {
                    throw new CommandError(Server.BadRequest, "Not a player of the club");
                }
            }
            if (request.Formation != null)
            {
                detailed.ClubInfo.Formation = request.Formation;
            }
            if (request.TeamBuilderFormation != null)
            {
                detailed.ClubInfo.TeamBuilderFormation = request.TeamBuilderFormation;
            }
            return null;
        }

        /// <summary>The club's player with the id, or null.</summary>
        static Kicker Kicker(DetailedProfile detailed, int id)
        {
            return detailed.Kickers.FirstOrDefault(k => k.Id == id);
        }
    }
}
