namespace Library11x11
{
    /// <summary>
    /// Перки футболиста, в порядке перков протокола, так что значения совпадают.
    /// </summary>
    public enum Perk
    {
        PENALTIST,
        CORNER_MASTER,
        FREEKICK_MASTER,
        TERRIBLE_SHOT,
        PLAYMAKER,
        DRIBBLE_MASTER,
        INTERCEPTOR_MASTER,
        TACKLING_MASTER,
        GK_ONE_ON_ONE_MASTER,
        GK_PENALTY_MASTER,
        GK_CORNER_MASTER,
        GK_FREEKICK_MASTER,
        SPRINTER,
        GK_KICK_FROM_GOAL_MASTER,
        GK_JUMP_MASTER,
        STRUGGLE_MASTER,
        HEADER,
        TARGET_MAN,
        NONE
    }
}
