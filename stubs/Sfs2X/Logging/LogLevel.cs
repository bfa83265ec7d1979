// SmartFox 2X client stand-in: log levels of the client library (the stand-in logs nothing).
namespace Sfs2X.Logging
{
    public enum LogLevel
    {
        DEBUG = 100,
        INFO = 200,
        WARN = 300,
        ERROR = 400
    }
}
