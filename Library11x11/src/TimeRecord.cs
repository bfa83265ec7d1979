using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Запись одного тайма: кадры, события и статистика матча с учётом этого тайма.
    /// </summary>
    [Serializable]
    public class TimeRecord
    {
        /// <summary>
        /// Компенсация - минута и ещё по минуте за каждые две остановки игры, не больше пяти.
        /// </summary>
        private const int MIN_ADDED_MINUTES = 1;
        private const int MAX_ADDED_MINUTES = 5;
        private const int SLOWMODES_PER_ADDED_MINUTE = 2;

        private TimeNumber _timeNumber;
        private MatchType _matchType;
        private bool _isTutorial;
        private Statistics _stats;
        private List<Frame> _frames = new List<Frame>();
        private List<AbstractGameEvent> _gameEvents = new List<AbstractGameEvent>();
        private int _slowmodeCount;
        private int _addedMinutes;
        private bool _isTimeCompensated;

        public TimeRecord(GenerationParameters generationParameters)
            : this(generationParameters, null)
        {
        }

        /// <summary>
        /// Статистика - копия переданной, так что тайм дописывает её, не меняя чужой объект.
        /// </summary>
        public TimeRecord(GenerationParameters generationParameters, Statistics stats)
        {
            _timeNumber = generationParameters.TimeNumber;
            _matchType = generationParameters.MatchType;
            _isTutorial = generationParameters.IsTutorial;
            _stats = new Statistics(stats);
        }

        public TimeNumber TimeNumber
        {
            get { return _timeNumber; }
        }

        public MatchType MatchType
        {
            get { return _matchType; }
        }

        public bool IsTutorial
        {
            get { return _isTutorial; }
        }

        public Statistics Stats
        {
            get { return _stats; }
            set { _stats = value; }
        }

        public List<Frame> Frames
        {
            get { return _frames; }
        }

        public List<AbstractGameEvent> GameEvents
        {
            get { return _gameEvents; }
        }

        public int AddedMinutes
        {
            get { return _addedMinutes; }
        }

        public bool IsTimeCompensated
        {
            get { return _isTimeCompensated; }
        }

        /// <summary>
        /// Последний кадр; null, пока кадров нет.
        /// </summary>
        public Frame GetLastFrame()
        {
            return _frames.Count > 0 ? _frames[_frames.Count - 1] : null;
        }

        public void incSlowmodeCount()
        {
            _slowmodeCount++;
        }

        /// <summary>
        /// Назначает компенсированное время по числу остановок игры за тайм.
        /// </summary>
        public void addCompensateMinutes()
        {
            _addedMinutes = GMath.Min(MIN_ADDED_MINUTES + _slowmodeCount / SLOWMODES_PER_ADDED_MINUTE, MAX_ADDED_MINUTES);
            _isTimeCompensated = true;
        }
    }
}
