/*
 * Match tallies: home/guest Scores pairs for goals, shots, corners, fouls, cards, passes,
 * possession and remaining substitutions. It also keeps lists of carded and injured footballers,
 * game events and substitutions, plus a frame counter. The copy constructor builds new Scores and
 * new lists from another instance. addStats accumulates another instance into this one. clear
 * resets most tallies. These three methods touch different sets of fields, so a new field must be
 * added to each one that should handle it.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Статистика матча
    /// </summary>
    [Serializable]
    public class Statistics
    {
        /// <summary>
        /// Field initializers run before either constructor body, so these zero pairs exist even in
        /// the null branch of the copy constructor.
        /// </summary>
        private Scores _scores = new Scores(0, 0);
        private Scores _shots = new Scores(0, 0);
        private Scores _shotsOnGoal = new Scores(0, 0);
        private Scores _corners = new Scores(0, 0);
        private Scores _fouls = new Scores(0, 0);
        private Scores _ballPossession = new Scores(0, 0);
        private Scores _yellowCards = new Scores(0, 0);
        private Scores _redCards = new Scores(0, 0);
        private Scores _allPasses = new Scores(0, 0);
        private Scores _accuratePasses = new Scores(0, 0);
        /// <summary>
        /// Starts at 3 per side. The copy constructor copies it, but addStats and clear leave it
        /// alone.
        /// </summary>
        private Scores _substitutionsRemains = new Scores(3, 3);
        /// <summary>
        /// The lists have no initializer, so each constructor must create them. Otherwise addStats
        /// and clear would dereference null.
        /// </summary>
        List<Footballer> _yellowCardFootballers;
        List<Footballer> _redCardFootballers;
        List<Footballer> _minorInjuredFootballers;
        List<Footballer> _seriousInjuredFootballers;
        /// <summary>
        /// Raised one at a time by incFrames, summed by addStats and copied by the copy
        /// constructor.
        /// </summary>
        private int _framesCount;
        private List<GameEvent> _gameEvents;
        private List<Pair<Footballer, Footballer>> _substitutions;

        public Statistics()
        {
            _gameEvents = new List<GameEvent>();
            _yellowCardFootballers = new List<Footballer>();
            _redCardFootballers = new List<Footballer>();
            _seriousInjuredFootballers = new List<Footballer>();
            _minorInjuredFootballers = new List<Footballer>();
            _substitutions = new List<Pair<Footballer, Footballer>>();
            _framesCount = 0;
        }

        /// <summary>
        /// The lists are new List objects holding the same element references. Adding to or
        /// clearing either instance's lists does not affect the other.
        /// </summary>
        public Statistics(Statistics stats)
        {
            if (stats != null)
            {
                this._scores = new Scores(stats.Scores);

                this._shots = new Scores(stats.Shots);

                this._shotsOnGoal = new Scores(stats.ShotsOnGoal);

                this._corners = new Scores(stats.Corners);

                this._fouls = new Scores(stats.Fouls);

                this._ballPossession = new Scores(stats.BallPossession);

                this._yellowCards = new Scores(stats.YellowCards);

                this._redCards = new Scores(stats.RedCards);

                this._allPasses = new Scores(stats.AllPasses);

                this._accuratePasses = new Scores(stats.AccuratePasses);

                this._gameEvents = new List<GameEvent>(stats.GameEvents);

                this._substitutions = new List<Pair<Footballer, Footballer>>(stats.Substitutions);

                this._yellowCardFootballers = new List<Footballer>(stats.YellowCardFootballers);

                this._redCardFootballers = new List<Footballer>(stats.RedCardFootballers);

                this._minorInjuredFootballers = new List<Footballer>(stats.MinorInjuredFootballers);

                this._seriousInjuredFootballers = new List<Footballer>(stats.SeriousInjuredFootballers);

                this._substitutionsRemains = new Scores(stats.SubstitutionsRemains);

                this._framesCount = stats.FramesCount;
            }else
            {
                // Null gives the same empty state as the parameterless constructor. The Scores
                // fields keep their initializer values, including 3/3 substitutions.
                _gameEvents = new List<GameEvent>();
                _yellowCardFootballers = new List<Footballer>();
                _redCardFootballers = new List<Footballer>();
                _seriousInjuredFootballers = new List<Footballer>();
                _minorInjuredFootballers = new List<Footballer>();
                _substitutions = new List<Pair<Footballer, Footballer>>();
                _framesCount = 0;
            }
        }

        public Scores Scores
        {
            get{return _scores;}
            set{_scores = value;}
        }

        public Scores Shots
        {
            get{return _shots;}
            set {_shots = value;}
        }

        public Scores ShotsOnGoal
        {
            get{return _shotsOnGoal;}
            set {_shotsOnGoal = value;}
        }

        public Scores Corners
        {
            get { return _corners; }
            set { _corners = value; }
        }

        public Scores Fouls
        {
            get { return _fouls; }
            set { _fouls = value; }
        }

        public Scores YellowCards
        {
            get { return this._yellowCards; }
            set { _yellowCards = value;}
        }

        public Scores RedCards
        {
            get { return _redCards; }
            set { _redCards = value; }
        }

        public Scores AllPasses
        {
            get { return _allPasses; }
            set { _allPasses = value; }
        }

        public Scores AccuratePasses
        {
            get { return _accuratePasses; }
            set { _accuratePasses = value; }
        }

        public Scores BallPossession
        {
            get { return _ballPossession; }
            set { _ballPossession = value; }
        }

        public Scores SubstitutionsRemains
        {
            get { return _substitutionsRemains; }
            set {_substitutionsRemains = value;}
        }

        /// <summary>
        /// List getters return the live list, so callers append cards, injuries and events directly
        /// into this instance.
        /// </summary>
        public List<Footballer> YellowCardFootballers
        {
            get { return this._yellowCardFootballers; }
        }

        public List<Footballer> RedCardFootballers
        {
            get { return _redCardFootballers; }
        }

        public List<Footballer> SeriousInjuredFootballers
        {
            get { return this._seriousInjuredFootballers; }
        }

        public List<Footballer> MinorInjuredFootballers
        {
            get { return this._minorInjuredFootballers; }
        }

        /// <summary>
        /// Read-only. Only incFrames, addStats and the copy constructor change it.
        /// </summary>
        public int FramesCount
        {
            get { return this._framesCount; }
        }

        public List<GameEvent> GameEvents
        {
            get { return this._gameEvents; }
        }

        public List<Pair<Footballer, Footballer>> Substitutions
        {
            get { return this._substitutions; }
        }

        /// <summary>
        /// Null is ignored. Each Scores pair is added side by side through addScores, the
        /// footballer lists are appended and frames are summed. Game events, substitutions and
        /// remaining substitutions are not merged.
        /// </summary>
        internal void addStats(Statistics statistics)
        {
            if (statistics == null)
            {
                return;
            }
            this._scores.addScores(statistics.Scores);

            this._shots.addScores(statistics.Shots);

            this._shotsOnGoal.addScores(statistics.ShotsOnGoal);

            this._corners.addScores(statistics.Corners);

            this._fouls.addScores(statistics.Fouls);

            this._ballPossession.addScores(statistics.BallPossession);

            this._yellowCards.addScores(statistics.YellowCards);

            this._redCards.addScores(statistics.RedCards);

            this._allPasses.addScores(statistics.AllPasses);

            this._accuratePasses.addScores(statistics.AccuratePasses);

            // AddRange does not remove duplicates, so a footballer listed in both instances
            // appears twice.
            this._yellowCardFootballers.AddRange(statistics.YellowCardFootballers);

            this._redCardFootballers.AddRange(statistics.RedCardFootballers);

            this._minorInjuredFootballers.AddRange(statistics.MinorInjuredFootballers);

            this._seriousInjuredFootballers.AddRange(statistics.SeriousInjuredFootballers);

            // 120 frames here plus 80 in statistics gives 200.
            this._framesCount += statistics.FramesCount;
        }

        internal void incFrames()
        {
            _framesCount++;
        }

        /// <summary>
        /// The Scores fields get new zero pairs instead of being changed in place, so a Scores
        /// obtained earlier from a getter keeps its old values. Substitutions, remaining
        /// substitutions and the frame count are left untouched.
        /// </summary>
        public void clear()
        {
            _scores = new Scores(0,0);
            _shots = new Scores(0,0);
            _shotsOnGoal = new Scores(0,0);
            _corners = new Scores(0,0);
            _fouls = new Scores(0,0);
            _ballPossession = new Scores(0,0);
            _yellowCards = new Scores(0,0);
            _redCards = new Scores(0,0);
            _allPasses = new Scores(0,0);
            _accuratePasses = new Scores(0,0);
            // The lists are emptied in place, so any list reference obtained from the getters also
            // becomes empty.
            _gameEvents.Clear();
            _yellowCardFootballers.Clear();
            _redCardFootballers.Clear();
            _seriousInjuredFootballers.Clear();
            _minorInjuredFootballers.Clear();
        }
    }
}
