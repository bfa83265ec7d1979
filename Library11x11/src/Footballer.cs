using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Данные футболиста для генератора: номер, позиции, навыки, перки и запас сил.
    /// </summary>
    [Serializable]
    public class Footballer
    {
        /// <summary>
        /// Один уровень футболиста - три очка навыков.
        /// </summary>
        private const int SKILL_POINTS_PER_LEVEL = 3;

        private int _number;
        private Positions _position;
        private Positions _combinationPosition;
        private TeamType _teamType;
        private List<Pair<Skill, int>> _skills = new List<Pair<Skill, int>>();
        protected List<Pair<Perk, int>> _perks = new List<Pair<Perk, int>>();

        public Footballer()
        {
            Stamina = 1;
            CurrentPositionOnField = Positions.NONE;
        }

        /// <summary>
        /// Копия всех данных генератора; навыки и перки копируются в новые пары.
        /// </summary>
        public Footballer(Footballer footballer)
        {
            _number = footballer.Number;
            _position = footballer.Position;
            _combinationPosition = footballer.CombinationPosition;
            _teamType = footballer.TeamType;
            FootballerId = footballer.FootballerId;
            CurrentPositionOnField = footballer.CurrentPositionOnField;
            Stamina = footballer.Stamina;
            footballer.Skills.ForEach(s => _skills.Add(new Pair<Skill, int>(s.First, s.Second)));
            footballer.Perks.ForEach(p => _perks.Add(new Pair<Perk, int>(p.First, p.Second)));
        }

        public virtual int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public virtual Positions Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public virtual Positions CombinationPosition
        {
            get { return _combinationPosition; }
            set { _combinationPosition = value; }
        }

        public virtual TeamType TeamType
        {
            get { return _teamType; }
            set { _teamType = value; }
        }

        public virtual int FootballerId { get; set; }

        /// <summary>
        /// Позиция, на которой футболист стоит в составе, с номером в линии.
        /// </summary>
        public Positions CurrentPositionOnField { get; set; }

        /// <summary>
        /// Запас сил, 1 - полный.
        /// </summary>
        public double Stamina { get; set; }

        /// <summary>
        /// Заданные навыки в порядке Skill.
        /// </summary>
        public List<Pair<Skill, int>> Skills
        {
            get { return _skills; }
        }

        public List<Pair<Perk, int>> Perks
        {
            get { return _perks; }
            set { _perks = value; }
        }

        public int SummarySkill
        {
            get
            {
                int sum = 0;
                _skills.ForEach(s => sum += s.Second);
                return sum;
            }
        }

        /// <summary>
        /// Значение навыка; 0, если навык не задан.
        /// </summary>
        public int getSkill(Skill skill)
        {
            Pair<Skill, int> pair = _skills.Find(s => s.First == skill);
            return pair != null ? pair.Second : 0;
        }

        public void setSkill(Skill skill, int value)
        {
            Pair<Skill, int> pair = _skills.Find(s => s.First == skill);
            if (pair != null)
            {
                pair.Second = value;
                return;
            }

            int index = _skills.FindIndex(s => s.First > skill);
            _skills.Insert(index < 0 ? _skills.Count : index, new Pair<Skill, int>(skill, value));
        }

        /// <summary>
        /// Уровень перка; 0, если перка нет.
        /// </summary>
        public int getPerkLevel(Perk perk)
        {
            Pair<Perk, int> pair = _perks.Find(p => p.First == perk);
            return pair != null ? pair.Second : 0;
        }

        public bool ContainsPerk(Perk perk)
        {
            return _perks.Exists(p => p.First == perk);
        }

        /// <summary>
        /// Уровень по навыкам: все навыки по 1 - первый уровень, каждые три очка сверх - ещё один.
        /// </summary>
        public int calcLevel()
        {
            return calcLevel(0);
        }

        /// <summary>
        /// Сила на позиции - уровень. Не на своей и не на совмещённой позиции каждый навык теряет
        /// очко, но не ниже 1, как и в матче.
        /// </summary>
        public int getPowerOnPosition(Positions position)
        {
            Positions primaryPosition = Library11x11.Position.GetPrimaryPosition(position);
            bool ownPosition = primaryPosition == Position || primaryPosition == CombinationPosition;
            return calcLevel(ownPosition ? 0 : 1);
        }

        private int calcLevel(int skillLoss)
        {
            int points = 0;
            _skills.ForEach(s => points += GMath.Max(s.Second - skillLoss, 1) - 1);
            return points / SKILL_POINTS_PER_LEVEL + 1;
        }
    }
}
