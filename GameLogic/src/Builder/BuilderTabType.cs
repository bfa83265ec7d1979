/*
 * Names the three builder tabs: Formation 0, Tactics 1, Roles 2.
 */
namespace Builder
{
    public enum BuilderTabType
    {
        Formation,
        Tactics,
        Roles
    }
}
