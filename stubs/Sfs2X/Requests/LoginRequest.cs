// SmartFox 2X client stand-in: logs in to a zone; the server answers with SFSEvent.LOGIN or LOGIN_ERROR.
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public class LoginRequest : BaseRequest
    {
        readonly string _userName;
        readonly string _password;
        readonly string _zoneName;
        readonly ISFSObject _parameters;

        public LoginRequest(string userName, string password, string zoneName, ISFSObject parameters)
        {
            _userName = userName ?? string.Empty;
            _password = password ?? string.Empty;
            _zoneName = zoneName ?? string.Empty;
            _parameters = parameters ?? new SFSObject();
        }

        internal override SFSObject ToPacket()
        {
            var packet = new SFSObject();
            packet.PutUtfString(Packet.Action, Packet.Login);
            packet.PutUtfString("u", _userName);
            // The password is sent as given, while the SmartFox 2X client sends it hashed with the
            // session token.
            packet.PutUtfString("pw", _password);
            packet.PutUtfString("z", _zoneName);
            packet.PutSFSObject("p", _parameters);
            return packet;
        }
    }
}
