namespace Library11x11
{
    /// <summary>
    /// Навыки футболиста, от 0 подряд, в порядке навыков игрока в протоколе. TECHNICAL - дриблинг.
    /// </summary>
    public enum Skill
    {
        ONE_ON_ONE,
        REACTION,
        GK_TECHNICAL,
        POSITIONING,
        SHOOTING,
        PASSING,
        TECHNICAL,
        TACKLING,
        ATHLETICISM
    }
}
