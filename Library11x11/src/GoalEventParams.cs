using System;

namespace Library11x11
{
    /// <summary>
    /// Параметры гола. Автоголы и голы с пенальти пишутся событием GOAL, а их вид хранится здесь.
    /// </summary>
    [Serializable]
    public class GoalEventParams : FootballerEventParams
    {
        private GameEventType _goalType;
        private Footballer _assistant;
        private byte _goalsScored;
        private Scores _scores;

        /// <summary>
        /// Счёт копируется: событие хранит счёт после этого гола, а счёт матча меняется дальше.
        /// </summary>
        public GoalEventParams(byte minute, TeamType initiatorTeam, bool additionalTime, Footballer footballer, GameEventType goalType, Footballer assistant, byte goalsScored, Scores scores)
            : base(minute, initiatorTeam, additionalTime, footballer)
        {
            _goalType = goalType;
            _assistant = assistant;
            _goalsScored = goalsScored;
            _scores = new Scores(scores);
        }

        /// <summary>
        /// GOAL, AUTOGOAL или PENALTY_GOAL.
        /// </summary>
        public GameEventType GoalType
        {
            get { return _goalType; }
        }

        public Footballer Assistant
        {
            get { return _assistant; }
        }

        /// <summary>
        /// Сколько голов забил автор, считая этот.
        /// </summary>
        public byte GoalsScored
        {
            get { return _goalsScored; }
        }

        public Scores Scores
        {
            get { return _scores; }
        }
    }
}
