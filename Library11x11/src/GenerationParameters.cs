/*
 * Immutable value carrying the match type, which time is generated, and the debug and tutorial
 * flags. Fields are set only by the constructor and read through getters. A default-constructed
 * value has both flags false.
 */
namespace Library11x11
{
    public struct GenerationParameters
    {
        private MatchType _matchType;
        private TimeNumber _timeNumber;
        private bool _isDebug;
        private bool _isTutorial;

        /// <summary>
        /// Both flags are optional and default to false.
        /// </summary>
        public GenerationParameters(MatchType matchType, TimeNumber timeNumber, bool isDebug = false, bool isTutorial = false)
        {
            _matchType = matchType;
            _timeNumber = timeNumber;
            _isDebug = isDebug;
            _isTutorial = isTutorial;
        }

        public MatchType MatchType
        {
            get { return _matchType; }
        }

        public TimeNumber TimeNumber
        {
            get { return _timeNumber; }
        }

        public bool IsDebug
        {
            get { return _isDebug; }
        }

        public bool IsTutorial
        {
            get { return _isTutorial; }
        }
    }
}
