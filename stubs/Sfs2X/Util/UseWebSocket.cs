// SmartFox 2X client stand-in: the WebSocket kinds a WebGL build asks for. The stand-in always talks plain TCP.
namespace Sfs2X.Util
{
    public enum UseWebSocket
    {
        WS,
        WSS,
        WS_BIN,
        WSS_BIN
    }
}
