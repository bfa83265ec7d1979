/*
 * Keeps a pair of integer counters, one per team, which callers read, increment, decrement,
 * overwrite or sum by TeamType.
 */
using System;

namespace Library11x11
{
    /// <summary>
    /// Счётчик на две команды: голы, удары, карточки и прочая статистика.
    /// </summary>
    [Serializable]
    public class Scores
    {
        public Scores(int home, int guest)
        {
            Home = home;
            Guest = guest;
        }

        /// <summary>
        /// Copy constructor: the new object holds the same two values, and later changes to it do
        /// not affect the source.
        /// </summary>
        public Scores(Scores scores)
        {
            Home = scores.Home;
            Guest = scores.Guest;
        }

        public int Home { get; set; }

        public int Guest { get; set; }

        /// <summary>
        /// Any TeamType other than HOME counts for the guest; the same rule holds in the other
        /// per-team methods.
        /// </summary>
        public void AddScoreTo(TeamType teamType)
        {
            if (teamType == TeamType.HOME)
                Home++;
            else
                Guest++;
        }

        public int GetScores(TeamType teamType)
        {
            return teamType == TeamType.HOME ? Home : Guest;
        }

        public void SubtractScoresTo(TeamType teamType)
        {
            if (teamType == TeamType.HOME)
                Home--;
            else
                Guest--;
        }

        public void SetScoresTo(TeamType teamType, int value)
        {
            if (teamType == TeamType.HOME)
                Home = value;
            else
                Guest = value;
        }

        /// <summary>
        /// Adds both counters of the argument to this one, so 2:1 plus 1:1 gives 3:2.
        /// </summary>
        public void addScores(Scores scores)
        {
            Home += scores.Home;
            Guest += scores.Guest;
        }
    }
}
