// Game server stand-in: its settings, read from GameServer.json beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer
{
    public class ServerSettings
    {
        public string Host { get; set; } = "127.0.0.1";
        /// <summary>0 takes a free port; Server.Port tells which.</summary>
        public int Port { get; set; } = 9933;
        public string Zone { get; set; } = "selrizo-lobby";
        /// <summary>The testers' logins, whose accounts may cheat: the client shows them its cheat panel.</summary>
        public List<string> CheatLogins { get; set; } = new List<string>();
        /// <summary>An unconfirmed push is sent again after this long.</summary>
        public int PushResendMilliseconds { get; set; } = 5000;
        /// <summary>The client's ServerCMDs asset; a relative path is taken from the program's folder.</summary>
        public string ServerCMDs { get; set; } = "Resources/ScriptableObjects/ServerCMDs.json";
        /// <summary>The logins of the game's old version, whose profiles are linked to the old user's gift.</summary>
        public List<string> OldUserLogins { get; set; } = new List<string>();

        public static ServerSettings Load(string path)
        {
            return JsonSerializer.Deserialize<ServerSettings>(File.ReadAllText(path));
        }

        public string ServerCMDsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, ServerCMDs); }
        }
    }
}
