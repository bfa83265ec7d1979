/*
 * Keeps home/guest counters for struggles, tackles, intercepts, shot decisions and injuries, a
 * counter per event name, and the stamina lost per position for each side. The constructor either
 * starts everything at zero when given null, or builds every field anew from another instance's
 * values. A later record can then go on counting from where an earlier one stopped, without adding
 * entries to the earlier record's dictionaries.
 */
using System.Collections.Generic;

namespace Library11x11
{
    public class BalanceStatistics
    {
        /// <summary>
        /// Counts keyed by event name. Keys are created on first use, so an unseen name has no
        /// entry rather than a zero.
        /// </summary>
        public Dictionary<string, int> triggerCounter;

        public Scores struggles;
        public Scores successStruggles;

        public Scores tacklings;
        public Scores successTacklings;

        public Scores intercepts;

        public Scores shotDecisions;

        public Scores injuries;
        public Scores injuriesHeavy;

        /// <summary>
        /// Stamina lost, summed per position for the home side. Positions with no reported loss
        /// have no key.
        /// </summary>
        public Dictionary<Positions, double> staminaLossHome;
        /// <summary>
        /// Same as staminaLossHome, for every team type other than HOME.
        /// </summary>
        public Dictionary<Positions, double> staminaLossGuest;

        public BalanceStatistics(BalanceStatistics stats)
        {
            // Null means a fresh start: zeroed Scores and empty dictionaries.
            if (stats == null)
            {
                this.triggerCounter = new Dictionary<string, int>();

                this.struggles = new Scores(0, 0);
                this.successStruggles = new Scores(0, 0);

                this.tacklings = new Scores(0, 0);
                this.successTacklings = new Scores(0, 0);

                this.intercepts = new Scores(0, 0);

                this.shotDecisions = new Scores(0, 0);

                this.injuries = new Scores(0, 0);
                this.injuriesHeavy = new Scores(0, 0);

                this.staminaLossHome = new Dictionary<Positions, double>();
                this.staminaLossGuest = new Dictionary<Positions, double>();
            }
            else
            {
                // The new dictionary copies the source entries, so increments made here leave
                // stats.triggerCounter unchanged.
                this.triggerCounter = new Dictionary<string, int>(stats.triggerCounter);

                this.struggles = new Scores(stats.struggles);
                this.successStruggles = new Scores(stats.successStruggles);

                this.tacklings = new Scores(stats.tacklings);
                this.successTacklings = new Scores(stats.successTacklings);

                this.intercepts = new Scores(stats.intercepts);

                this.shotDecisions = new Scores(stats.shotDecisions);

                this.injuries = new Scores(stats.injuries);
                this.injuriesHeavy = new Scores(stats.injuriesHeavy);

                this.staminaLossHome = new Dictionary<Positions, double>(stats.staminaLossHome);
                this.staminaLossGuest = new Dictionary<Positions, double>(stats.staminaLossGuest);
            }
        }
    }
}
