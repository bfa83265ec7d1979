// Game server stand-in: "ping" answers the server time, in milliseconds since 1970 (UTC).
using System;

namespace GameServer.Handlers
{
    public static class PingHandler
    {
        [Command("ping")]
        static selrizo.PingResponse Ping(common.Timestamp clientTime, Profile profile)
        {
            return new selrizo.PingResponse { ServerTimestamp = new common.Timestamp { Value = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() } };
        }
    }
}
