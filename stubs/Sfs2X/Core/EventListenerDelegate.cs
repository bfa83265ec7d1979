// SmartFox 2X client stand-in: the listener that SmartFox.AddEventListener takes.
namespace Sfs2X.Core
{
    public delegate void EventListenerDelegate(BaseEvent evt);
}
