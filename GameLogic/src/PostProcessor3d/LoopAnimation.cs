/*
 * Six loop animation kinds, IDLE 0 through Self 5, IDLE being the default.
 */
namespace PostProcessor3d
{
    public enum LoopAnimation
    {
        IDLE, 
        Run, 
        Walk, 
        BallIdle, 
        GkIdle, 
        Self
    }
}
