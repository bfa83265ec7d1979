// Game server stand-in: the tutorial. "update_tutorial_progress" records a finished chain of the client's
// tutorial (TutorialSteps) in the profile, where the next login finds it; "log_tutorial_step" writes the
// step that a tutorial state names to the server's log; "fill_tutorial_building_resources" fills the money
// and experience complexes, as the client fills its own; "pvp_league_start_tutorial_match" sets up the
// first league match against a team of the server of the lowest talent and level, played as any other
// match (PvpHandlers).
using Google.Protobuf.WellKnownTypes;
using selrizo;
using MatchType = selrizo.MatchType;

namespace GameServer.Handlers
{
    public static class TutorialHandlers
    {
        [Command("update_tutorial_progress")]
        static Empty UpdateProgress(StringValue chain, Profile profile)
        {
            var tutorials = profile.Data.DetailedProfile.Tutorials;
            if (!string.IsNullOrEmpty(chain.Value) && !tutorials.Contains(chain.Value))
            {
                tutorials.Add(chain.Value);
            }
            return new Empty();
        }

        [Command("log_tutorial_step")]
        static Empty LogStep(StringValue step, Profile profile)
        {
            profile.Server.WriteLog("tutorial step " + profile.Login + ": " + step.Value);
            return new Empty();
        }

        [Command("fill_tutorial_building_resources")]
        static Empty FillBuildingResources(Empty request, Profile profile)
        {
            BuildingHandlers.Fill(profile.Data.DetailedProfile, ResourceType.Money);
            BuildingHandlers.Fill(profile.Data.DetailedProfile, ResourceType.Xp);
            return new Empty();
        }

        [Command("pvp_league_start_tutorial_match")]
        static PvPTimeOrder StartTutorialMatch(Empty request, Profile profile)
        {
            return PvpHandlers.Start(profile, MatchType.PvpLeague, PvpHandlers.Bot(1, 1), 0);
        }
    }
}
