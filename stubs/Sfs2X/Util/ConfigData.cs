// SmartFox 2X client stand-in: the connection settings; Connect(host, port) fills them.
namespace Sfs2X.Util
{
    public class ConfigData
    {
        public string Host = "127.0.0.1";
        public int Port = 9933;
        public string Zone;
    }
}
