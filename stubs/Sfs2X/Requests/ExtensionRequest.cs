// SmartFox 2X client stand-in: a command to the zone's extension; its reply comes as SFSEvent.EXTENSION_RESPONSE.
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public class ExtensionRequest : BaseRequest
    {
        readonly string _extCmd;
        readonly ISFSObject _parameters;

        public ExtensionRequest(string extCmd, ISFSObject parameters)
        {
            _extCmd = extCmd;
            _parameters = parameters ?? new SFSObject();
        }

        internal override SFSObject ToPacket()
        {
            var packet = new SFSObject();
            packet.PutUtfString(Packet.Action, Packet.Extension);
            packet.PutUtfString("c", _extCmd);
            packet.PutSFSObject("p", _parameters);
            return packet;
        }
    }
}
