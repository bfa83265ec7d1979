// SmartFox 2X client stand-in: the events that SmartFox raises, with the parameters each carries.
using System.Collections.Generic;

namespace Sfs2X.Core
{
    public class SFSEvent : BaseEvent
    {
        /// <summary>success (bool); on failure also errorCode and errorMessage.</summary>
        public const string CONNECTION = "connection";
        /// <summary>reason (string).</summary>
        public const string CONNECTION_LOST = "connectionLost";
        /// <summary>user (User), data (ISFSObject).</summary>
        public const string LOGIN = "login";
        /// <summary>errorCode (short), errorMessage (string, "code_text").</summary>
        public const string LOGIN_ERROR = "loginError";
        public const string CONFIG_LOAD_SUCCESS = "configLoadSuccess";
        public const string CONFIG_LOAD_FAILURE = "configLoadFailure";
        /// <summary>room (Room).</summary>
        public const string ROOM_JOIN = "roomJoin";
        /// <summary>errorCode (short), errorMessage (string).</summary>
        public const string ROOM_JOIN_ERROR = "roomJoinError";
        /// <summary>room (Room), sender (User), message (string).</summary>
        public const string PUBLIC_MESSAGE = "publicMessage";
        /// <summary>cmd (string), params (SFSObject).</summary>
        public const string EXTENSION_RESPONSE = "extensionResponse";

        public SFSEvent(string type, IDictionary<string, object> args)
            : base(type, args)
        {
        }
    }
}
