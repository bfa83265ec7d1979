// SmartFox 2X client stand-in: a request that SmartFox.Send writes to the server as one frame.
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public abstract class BaseRequest
    {
        internal abstract SFSObject ToPacket();
    }
}
