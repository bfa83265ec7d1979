// SmartFox 1.x client stand-in: the namespace that some game files still import; nothing of it is called.
namespace SmartFoxClientAPI
{
    public class SmartFoxClient
    {
    }
}
