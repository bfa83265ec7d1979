// Game server stand-in: marks a static handler method of a command. The method takes the request message
// (decoded from the request's "b") and the caller's Profile, and returns the reply message (null: an empty
// reply of the command's reply class). It may throw CommandError to answer with an error code.
using System;

namespace GameServer
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandAttribute : Attribute
    {
        public CommandAttribute(string cmd)
        {
            Cmd = cmd;
        }

        public string Cmd { get; private set; }
    }
}
