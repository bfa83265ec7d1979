/*
 * Lists three builder modes, Team, BeforeMatch and HalfTime, numbered 0 to 2.
 */
namespace Builder
{
    public enum BuilderType
    {
        Team,
        BeforeMatch,
        HalfTime
    }
}
