/*
 * Holds one team's order for a half: its starting eleven, its substitutes, its tactic, its takers
 * for penalties, free kicks and corners by side, and its half-time substitution pairs. Every list
 * is created with the object and exposed by reference without a setter, so callers fill and edit
 * these same instances in place. FirstTeamLevel is not stored and is summed again on each read.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Заявка команды на тайм: основной состав, запасные, тактика, исполнители стандартов и замены
    /// в перерыве.
    /// </summary>
    [Serializable]
    public class Order
    {
        /// <summary>
        /// Fixed when the object is built, because the property has no setter.
        /// </summary>
        private TeamType _teamType;
        /// <summary>
        /// Starts empty, and the getter returns this same list every time, so changes made through
        /// FirstTeam are changes to the order itself.
        /// </summary>
        private List<Footballer> _firstTeam = new List<Footballer>();
        private List<Footballer> _substitutes = new List<Footballer>();
        private List<Footballer> _penaltyList = new List<Footballer>();
        private List<Footballer> _leftFreekickList = new List<Footballer>();
        private List<Footballer> _rightFreekickList = new List<Footballer>();
        private List<Footballer> _leftCornerList = new List<Footballer>();
        private List<Footballer> _rightCornerList = new List<Footballer>();
        private List<Pair<Footballer, Footballer>> _substitutionsInHalfTime = new List<Pair<Footballer, Footballer>>();

        public Order(TeamType teamType)
        {
            _teamType = teamType;
            // Gives a new order a default tactic rather than null, though the public setter can
            // later replace it with any value, null included.
            Tactic = new Tactic();
        }

        public TeamType TeamType
        {
            get { return _teamType; }
        }

        public List<Footballer> FirstTeam
        {
            get { return _firstTeam; }
        }

        public List<Footballer> Substitutes
        {
            get { return _substitutes; }
        }

        public Tactic Tactic { get; set; }

        /// <summary>
        /// Уровень основного состава, который требуется для матча; 0 - без требования.
        /// </summary>
        public int RequiredTopEleven { get; set; }

        /// <summary>
        /// Сумма уровней основного состава.
        /// </summary>
        public int FirstTeamLevel
        {
            get
            {
                // An empty starting eleven gives 0; players whose calcLevel returns 5 and 7 give
                // 12.
                int level = 0;
                _firstTeam.ForEach(f => level += f.calcLevel());
                return level;
            }
        }

        public List<Footballer> PenaltyList
        {
            get { return _penaltyList; }
        }

        public List<Footballer> LeftFreekickList
        {
            get { return _leftFreekickList; }
        }

        public List<Footballer> RightFreekickList
        {
            get { return _rightFreekickList; }
        }

        public List<Footballer> LeftCornerList
        {
            get { return _leftCornerList; }
        }

        public List<Footballer> RightCornerList
        {
            get { return _rightCornerList; }
        }

        /// <summary>
        /// Замены в перерыве: кто уходит, кто выходит.
        /// </summary>
        public List<Pair<Footballer, Footballer>> SubstitutionsInHalfTime
        {
            get { return _substitutionsInHalfTime; }
        }
    }
}
