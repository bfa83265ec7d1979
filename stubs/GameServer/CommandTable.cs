// Game server stand-in: the rows of the client's ServerCMDs asset (command name and the reply class that the
// client decodes), read from the same JSON file that the client loads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Google.Protobuf.WellKnownTypes;

namespace GameServer
{
    public class CommandTable
    {
        // The client looks reply classes up in the message assembly first, then in the well-known types.
        static readonly Assembly[] MessageAssemblies = { typeof(selrizo.SocialAccounts).Assembly, typeof(Int32Value).Assembly };

        readonly Dictionary<string, System.Type> _replyTypes = new Dictionary<string, System.Type>();

        public CommandTable(string path)
        {
            using (var document = JsonDocument.Parse(File.ReadAllText(path)))
            {
                var commands = document.RootElement.EnumerateObject()
                    .First(p => string.Equals(p.Name, "commands", StringComparison.OrdinalIgnoreCase)).Value;
                foreach (var row in commands.EnumerateArray())
                {
                    string cmd = row.GetProperty("CMD").GetString();
                    JsonElement classElement;
                    string className = row.TryGetProperty("Class", out classElement) ? classElement.GetString() : null;
                    System.Type replyType = null;
                    if (!string.IsNullOrEmpty(className))
                    {
                        replyType = MessageAssemblies.Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
                        if (replyType == null)
                        {
                            throw new InvalidDataException("ServerCMDs: command " + cmd + " names an unknown class " + className);
                        }
                    }
                    // A command listed twice keeps its first reply class.
                    if (!_replyTypes.ContainsKey(cmd))
                    {
                        _replyTypes.Add(cmd, replyType);
                    }
                }
            }
        }

        public bool Contains(string cmd)
        {
            return _replyTypes.ContainsKey(cmd);
        }

        /// <summary>
        /// The class the client decodes the reply of a command into; null when it reads no message.
        /// </summary>
        public System.Type ReplyType(string cmd)
        {
            System.Type type;
            return _replyTypes.TryGetValue(cmd, out type) ? type : null;
        }

        /// <summary>
        /// The command under which a message of this class reaches the client, for pushes.
        /// </summary>
        public string CommandFor(System.Type replyType)
        {
            var row = _replyTypes.FirstOrDefault(r => r.Value == replyType);
            if (row.Key == null)
            {
                throw new InvalidOperationException("ServerCMDs has no command whose reply class is " + replyType.FullName);
            }
            return row.Key;
        }
    }
}
