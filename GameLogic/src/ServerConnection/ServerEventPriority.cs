/*
 * Priorities with explicit values; numerically High 0, then Low 200, then Default 1000.
 */
namespace ServerConnection
{
    public enum ServerEventPriority
    {
        High = 0,
        Default = 1000,
        Low = 200
    }
}
