/*
 * Identifies which of the two sides a per-team value belongs to.
 */
namespace Library11x11
{
    public enum TeamType
    {
        HOME,
        GUEST
    }
}
