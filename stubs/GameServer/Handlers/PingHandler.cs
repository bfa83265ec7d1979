// Game server stand-in: "ping" answers the server time, in milliseconds since 1970 (UTC).
using System;
using Google.Protobuf.WellKnownTypes;

namespace GameServer.Handlers
{
    public static class PingHandler
    {
        [Command("ping")]
        static selrizo.PingResponse Ping(Empty request, Profile profile)
        {
            return new selrizo.PingResponse { ServerTimestamp = new common.Timestamp { Value = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() } };
        }
    }
}
