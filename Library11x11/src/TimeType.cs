/*
 * Gives each match period its starting minute and its length in minutes; the second half, for
 * example, runs from 45 to 45 + 45 = 90.
 */
namespace Library11x11
{
    /// <summary>
    /// Начало и длительность периодов матча в минутах. Дополнительное время - оба его тайма.
    /// </summary>
    public static class TimeType
    {
        public static byte getBeginMinute(TimeNumber timeNumber)
        {
            switch (timeNumber)
            {
                case TimeNumber.SECOND_TIME:
                    return 45;
                case TimeNumber.EXTRA_TIME:
                    return 90;
                case TimeNumber.PENALTY_SHOOTOUT:
                    return 120;
                // The first half falls to this default and starts at 0.
                default:
                    return 0;
            }
        }

        public static int getTimeDurationInMinutes(TimeNumber timeNumber)
        {
            switch (timeNumber)
            {
                case TimeNumber.FIRST_TIME:
                case TimeNumber.SECOND_TIME:
                    return 45;
                case TimeNumber.EXTRA_TIME:
                    return 30;
                // The penalty shootout, like any value not listed, lasts 0 minutes.
                default:
                    return 0;
            }
        }
    }
}
