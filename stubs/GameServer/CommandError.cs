// Game server stand-in: thrown by a command handler to answer with result code Code and message Message.
using System;

namespace GameServer
{
    public class CommandError : Exception
    {
        public CommandError(int code, string message)
            : base(message)
        {
            Code = code;
        }

        public int Code { get; private set; }
    }
}
