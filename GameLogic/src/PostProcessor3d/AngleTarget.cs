/*
 * Four angle targets, START 0 through ZERO 3, declared on one line.
 */
namespace PostProcessor3d
{
    public enum AngleTarget
    {
        START, EVENT, END, ZERO
    }
}
