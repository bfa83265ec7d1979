/*
 * Records a penalty shootout as a playoff period: each attempt is appended, in order, to the
 * shooting team's list, and a successful one also adds a point to the shootout score, which is
 * kept apart from the match score.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Серия пенальти. Статистика начинается пустой, статистика матча добавляется в конце серии;
    /// счёт серии ведётся отдельно.
    /// </summary>
    [Serializable]
    public class PenaltyShootoutRecord : TimeRecord
    {
        public Scores scores = new Scores(0, 0);
        public List<bool> homeTeamAttempts = new List<bool>();
        public List<bool> guestTeamAttempts = new List<bool>();

        public PenaltyShootoutRecord(Statistics stats)
            : base(new GenerationParameters(MatchType.PLAYOFF, TimeNumber.PENALTY_SHOOTOUT), null)
        {
        }

        public void addSuccessAttempt(TeamType teamType)
        {
            scores.AddScoreTo(teamType);
            getAttempts(teamType).Add(true);
        }

        /// <summary>
        /// A miss is logged in the attempt list but leaves the shootout score unchanged.
        /// </summary>
        public void addFailAttempt(TeamType teamType)
        {
            getAttempts(teamType).Add(false);
        }

        /// <summary>
        /// Any team type other than HOME selects the guest list.
        /// </summary>
        private List<bool> getAttempts(TeamType teamType)
        {
            return teamType == TeamType.HOME ? homeTeamAttempts : guestTeamAttempts;
        }
    }
}
