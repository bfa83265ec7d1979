// SmartFox 2X client stand-in: an event of the client library, its type and named parameters.
using System.Collections.Generic;

namespace Sfs2X.Core
{
    public class BaseEvent
    {
        public BaseEvent(string type, IDictionary<string, object> args)
        {
            Type = type;
            Params = args ?? new Dictionary<string, object>();
        }

        public string Type { get; private set; }
        public IDictionary<string, object> Params { get; private set; }

        public override string ToString()
        {
            return Type + " [" + string.Join(", ", Params) + "]";
        }
    }
}
