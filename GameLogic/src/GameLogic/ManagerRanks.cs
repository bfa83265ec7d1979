/*
 * Tracks manager rank points and derives the rank level and the progress toward the next rank from
 * the thresholds in Game.Parameters.ManagerRankParams. AddPoints adds points, then UpdateInfo
 * recomputes the level and the next threshold. A points event always fires, and a rank change
 * raises its own event.
 */
using UnityEngine;
using selrizo;

namespace GameLogic
{
    public class ManagerRanks
    {
        protected long _points = 0;
        protected int _level = 0;
		protected ManagerRank _currentManagerRankParm;

        protected long pointsEndValue;

        /// <summary>
        /// Setting Level also caches that rank's parameters, so the value must be a valid index
        /// into ManagerRankParams.
        /// </summary>
        public int Level
        {
            get { return _level; }
            set
            {
                _level = value;
				_currentManagerRankParm = Game.Parameters.ManagerRankParams[_level];
            }
        }
        public long Points
        {
            get { return _points; }
            set
            {
                _points = value;
            }
        }

        public long PointsEndValue { get { return pointsEndValue; } }

        /// <summary>
        /// Returns the threshold of the rank after level, clamped to the last rank. With 5 ranks,
        /// level 2 gives rank 3's threshold and level 4 gives rank 4's.
        /// </summary>
        public int PointsEndValueForLevel(int level)
        {
            int level1 = Mathf.Min(level + 1, Game.Parameters.ManagerRankParams.Count - 1);
            return Game.Parameters.ManagerRankParams[level1].Threshold;
        }

        /// <summary>
        /// Unless init is set, scans the thresholds in order and keeps the highest rank whose
        /// threshold the points reach. Points below the first threshold leave the level at -1 with
        /// default parameters. Example: thresholds 0, 100, 300 and 150 points give level 1 and an
        /// end value of 300; at the top rank, the end value is that rank's own threshold.
        /// </summary>
        protected void UpdateInfo(bool init)
        {
            if (!init)
            {
                int oldRank = _level;
                for (int i = 0; i < Game.Parameters.ManagerRankParams.Count; ++i)
                {
                    var rec = Game.Parameters.ManagerRankParams[i];
                    var value = rec.Threshold;

                    if (_points >= value)
                        Level = i;
                    else
                    {
                        if (i > 0)
                            Level = i - 1;
                        else
                        {
                            _level = -1;
                            _currentManagerRankParm = default(ManagerRank);
                        }
                        break;
                    }
                }
                if (oldRank != _level)
                    EventManager.Instance.CallEvent(InGameEvent.ManagerRankLevelChange);
            }

            if (Game.Parameters.ManagerRankParams.Count == _level + 1)
            {
                pointsEndValue = Game.Parameters.ManagerRankParams[_level].Threshold;
            }
            else
            {
                pointsEndValue = Game.Parameters.ManagerRankParams[_level + 1].Threshold;
            }
        }

        /// <summary>
        /// Points over the next threshold, so 150 of 300 gives 0.5; at the top rank it is 1 or
        /// more.
        /// </summary>
        public float Progress
        {
            get { return (float)_points / (float)pointsEndValue; }
        }

        public string NextRankAlias
        {
            get { return "license_" + (Level + 1); }
        }

        public string CurrentRankAlias
        {
            get { return "license_" + (Level); }
        }

        public void InitFromProfile(ClubInfo clubInfo)
        {

        }

        /// <summary>
        /// With init true, the level is left as it is and only the end value is recomputed; the
        /// points event fires either way.
        /// </summary>
        public void AddPoints(long cnt, bool init = false)
        {
            _points += cnt;
            UpdateInfo(init);
            EventManager.Instance.CallEvent(InGameEvent.ManagerRankPointsChange);
        }
    }
}
