/*
 * Defines serializable records of match events, each stamped with a frame number and a
 * GameEventType. AbstractGameEvent holds those two fields, and every subclass constructor assigns
 * them directly because the base constructor takes no arguments. GameEvent can carry an optional
 * parameter object, and the parameter classes add detail level by level: a minute, then the
 * initiating team and an additional-time flag, then a footballer, then a substitute. PerkEvent and
 * PlaySound set their own fixed event type instead of taking one from the caller.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Timers;

namespace Library11x11
{
    [Serializable]
    public abstract class AbstractGameEvent
    {
        /// <summary>
        /// Protected so that subclass constructors can assign it. A subclass that skips the
        /// assignment leaves it at the enum value 0.
        /// </summary>
        protected GameEventType _eventType;
        protected int _frameNumber;

        public GameEventType EventType
        {
            get
            {
                return _eventType;
            }
        }

        public int FrameNumber
        {
            get
            {
                return _frameNumber;
            }
        }

        /// <summary>
        /// Empty on purpose, because the shared fields are filled in by each derived constructor
        /// after this runs.
        /// </summary>
        protected AbstractGameEvent()
        {
        }
    }

    [Serializable]
    public class PerkEvent : AbstractGameEvent
    {
        private Footballer _footballer;
        /// <summary>
        /// Stored exactly as the caller passes it, and exposed only through a read-only property.
        /// </summary>
        private Pair<Perk, int> _perk;

        public PerkEvent(int frameNumber, Footballer footballer, Pair<Perk, int> perk)
        {
            _eventType = GameEventType.PERK;
            _frameNumber = frameNumber;
            _footballer = footballer;
            _perk = perk;
        }

        public Footballer Footballer
        {
            get
            {
                return _footballer;
            }
            // This is the only setter in these event classes, so a perk event's footballer can be
            // replaced after the event is built.
            set
            {
                _footballer = value;
            }
        }

        public Pair<Perk, int> Perk
        {
            get
            {
                return _perk;
            }
        }
    }

    [Serializable]
    public class PlaySound : AbstractGameEvent
    {
        private string _soundType;
        private float _volume;

        /// <summary>
        /// Volume defaults to 1.0f when omitted and is stored without any range check.
        /// </summary>
        public PlaySound(int frameNumber, string soundType, float volume = 1.0f)
        {
            _eventType = GameEventType.PLAY_SOUND;
            _frameNumber = frameNumber;
            _soundType = soundType;
            _volume = volume;
        }

        public string SoundType
        {
            get
            {
                return _soundType;
            }
        }

        public float Volume
        {
            get
            {
                return _volume;
            }
        }
    }

    [Serializable]
    public class GameEvent : AbstractGameEvent
    {
        private GameEventParams _gameEventParams;

        public GameEventParams GameEventParams
        {
            get
            {
                return _gameEventParams;
            }
        }

        /// <summary>
        /// The event type comes from the caller, unlike the fixed-type subclasses. gameEventParams
        /// defaults to null, so readers of GameEventParams must check for null.
        /// </summary>
        public GameEvent(int frameNumber, GameEventType eventType, GameEventParams gameEventParams = null)
        {
            _eventType = eventType;
            _frameNumber = frameNumber;
            _gameEventParams = gameEventParams;
        }
    }

    [Serializable]
    public class GameEventParams
    {
        /// <summary>
        /// Stored as a byte, so it holds 0 to 255. An int minute must be cast explicitly at the
        /// call site.
        /// </summary>
        private byte _minute;

        public byte Minute
        {
            get
            {
                return _minute;
            }
        }

        public GameEventParams(byte minute)
        {
            _minute = minute;
        }
    }

    [Serializable]
    public class TeamEventParams : GameEventParams
    {
        private TeamType _initiatorTeam;
        private bool _additionalTime;

        public TeamType InitiatorTeam 
        { 
            get
            {
                return _initiatorTeam;
            }
        }

        public bool AdditionalTime 
        { 
            get
            {
                return _additionalTime;
            }
        }

        /// <summary>
        /// Passes minute up to GameEventParams, and this level adds only the team and the
        /// additional-time flag.
        /// </summary>
        public TeamEventParams(byte minute, TeamType initiatorTeam, bool additionalTime)
            : base(minute)
        {
            _initiatorTeam = initiatorTeam;
            _additionalTime = additionalTime;
        }
    }

    [Serializable]
    public class FootballerEventParams : TeamEventParams
    {
        private Footballer _footballer;

        public Footballer Footballer
        {
            get
            {
                return _footballer;
            }
        }

        public FootballerEventParams(byte minute, TeamType initiatorTeam, bool additionalTime, Footballer footballer)
            : base(minute, initiatorTeam, additionalTime)
        {
            _footballer = footballer;
        }
    }

    [Serializable]
    public class SubstitutionEventParams : FootballerEventParams
    {
        private Footballer _substitute;

        public Footballer Substitute
        {
            get
            {
                return _substitute;
            }
        }

        /// <summary>
        /// For example, new SubstitutionEventParams(70, team, false, a, b) sets Minute to 70
        /// through three chained base constructors before it stores b as the substitute.
        /// </summary>
        public SubstitutionEventParams(byte minute, TeamType initiatorTeam, bool additionalTime, Footballer footballer, Footballer substitute)
            : base(minute, initiatorTeam, additionalTime, footballer)
        {
            _substitute = substitute;
        }
    }

}
