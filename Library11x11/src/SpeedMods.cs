namespace Library11x11
{
    /// <summary>
    /// Влияние атлетизма и запаса сил на скорость и на расход сил. Коэффициенты задаёт конфиг.
    /// </summary>
    public static class SpeedMods
    {
        private static double _speedCoef;
        private static double _staminaCoef;
        private static double _athleticismDelta = 1;

        /// <param name="speedCoef">Прибавка скорости на очко атлетизма при полном запасе сил.</param>
        /// <param name="staminaCoef">Расход сил в секунду при атлетизме, равном среднему у соперника.</param>
        /// <param name="athleticismDelta">Перевес в атлетизме над соперником, вдвое снижающий расход сил.</param>
        public static void setSpeedModsCoefs(double speedCoef, double staminaCoef, double athleticismDelta)
        {
            _speedCoef = speedCoef;
            _staminaCoef = staminaCoef;
            _athleticismDelta = athleticismDelta;
        }

        /// <summary>
        /// Множитель скорости: атлетизм уставшего игрока засчитывается пропорционально запасу сил.
        /// Например, коэффициент 0.01, атлетизм 20 и запас 0.5 дают 1.1.
        /// </summary>
        public static double getSpeedMod(double stamina, double athleticism)
        {
            return 1 + _speedCoef * athleticism * stamina;
        }

        /// <summary>
        /// Расход сил в секунду: вдвое меньше за каждый athleticismDelta перевеса над средним
        /// атлетизмом соперника и вдвое больше за каждый такой же недобор.
        /// </summary>
        public static double getStaminaLossPerSecond(double athleticism, double enemyAverageAthleticism)
        {
            return _staminaCoef * GMath.Pow(2, (enemyAverageAthleticism - athleticism) / _athleticismDelta);
        }
    }
}
