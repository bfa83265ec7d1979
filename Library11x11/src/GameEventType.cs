/*
 * Enumerates the kinds of match events: whistles and match phases, goals and penalties, fouls and
 * set pieces, shots and passes, cards and injuries, substitutions, chances, sounds and ball
 * contacts.
 */
namespace Library11x11
{
    /// <summary>
    /// Игровые события. Скрипты и обработчики событий передают их по имени, так что имена важны.
    /// </summary>
    public enum GameEventType
    {
        /// <summary>
        /// Values are implicit and count up from 0 in declaration order, so inserting or reordering
        /// members shifts every later number.
        /// </summary>
        START_GAME,
        START_TIME,
        END_TIME,
        END_FIRST_EXTRA,
        START_SECOND_EXTRA,
        START_PENALTY_SHOOTOUT,
        END_PENALTY_SHOOTOUT,
        /// <summary>
        /// Own goals and penalty goals are also recorded as GOAL events, and their kind is kept in
        /// GoalEventParams.GoalType.
        /// </summary>
        GOAL,
        AUTOGOAL,
        PENALTY_GOAL,
        PENALTY_FAIL,
        PENALTY,
        FOUL,
        FREEKICK,
        CORNER,
        SHOT,
        SHOT_ON_GOAL,
        PASS,
        CROSS,
        YELLOW_CARD,
        SECOND_YELLOW_CARD,
        RED_CARD,
        MINOR_INJURY,
        SERIUOS_INJURY,
        SUBSTITUTION,
        NEW_FOOTBALLER_ON_FIELD,
        WALKOVER,
        PERK,
        DANGEROUS_MOMENT,
        VERY_DANGEROUS_MOMENT,
        MISSED_CHANCE,
        MISSED_GOOD_CHANCE,
        PLAY_SOUND,
        SHOT_SOUND,
        SHOT_TERRIBLE,
        BALL_HITS_BOARD,
        BALL_HITS_CROSSBAR,
        BALL_HITS_FOOTBALLER,
        BALL_HITS_GROUND,
        BALL_HITS_MESH,
        BALL_TELEPORTATION
    }
}
