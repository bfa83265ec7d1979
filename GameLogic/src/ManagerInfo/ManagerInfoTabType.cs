/*
 * Two manager info tabs: Profile is 0, the default, Lineup is 1.
 */
namespace ManagerInfo
{
    public enum ManagerInfoTabType
    {
        Profile,
        Lineup
    }
}
