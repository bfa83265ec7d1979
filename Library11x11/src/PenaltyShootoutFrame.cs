using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Кадр серии пенальти: ещё счёт серии и попытки команд.
    /// </summary>
    [Serializable]
    public class PenaltyShootoutFrame : Frame
    {
        public Scores penaltyScores = new Scores(0, 0);
        public List<bool> homeTeamAttempts = new List<bool>();
        public List<bool> guestTeamAttempts = new List<bool>();
    }
}
