/*
 * Four movement phases in order STAND, START_MOVE, MOVE, STOP_MOVE, numbered 0 to 3.
 */
namespace PostProcessor3d
{

    public enum UnitMovingState
    {
        STAND,
        START_MOVE,
        MOVE,
        STOP_MOVE
    }
}
