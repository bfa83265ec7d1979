/*
 * Tracks VIP rank from an accumulated point count. AddPoints adds to the count, and UpdateInfo
 * recomputes Level by walking the rank table. Both then notify listeners. Setting Level also
 * caches that rank's row, and the bonus properties read that row, falling back to neutral values
 * when no row matches. UpdateInfo also sets ProgressEndValue to the next rank's threshold, so
 * Progress shows the fraction of the way there. InitFromProfile resets the count, adds the
 * profile's points without a level-change event, then overwrites Level with the profile's level.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    public class VipRanks
    {
        #region Fields

        /// <summary>
        /// Accumulated VIP points, compared against each rank's Threshold.
        /// </summary>
        protected long _boughtBoosters;

        protected int _level;
        protected long _progressEnd;
        /// <summary>
        /// Rank row matching _level, cached by the Level setter; null when the table has no such
        /// Lvl.
        /// </summary>
        protected VipRank _currentVipRankParm;

        #endregion

        #region Events

        public event Action onAddBooster;

        #endregion

        #region Attributes

        public int Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
                _currentVipRankParm = Game.Parameters.VipRankParams.VipRanks.Find(vr => vr.Lvl == _level);
            }
        }
        public long CurrentCountBooster
        {
            get
            {
                return _boughtBoosters;
            }
            set
            {
                _boughtBoosters = value;
            }
        }
        public long ProgressEndValue
        {
            get
            {
                return _progressEnd;
            }
        }

        public int MoneyBonus
        {
            get
            {
                return _currentVipRankParm != null ? _currentVipRankParm.MoneyBonus : 0;
            }
        }

        public int BonusSlots
        {
            get
            {
                return _currentVipRankParm != null ? _currentVipRankParm.BonusSlots : 0;
            }
        }

        public float ExpBonusFactor
        {
            get
            {
                // Percent bonus turned into a multiplier: XpBonus 25 gives 1.25; no rank row gives
                // 1.
                return _currentVipRankParm != null ? _currentVipRankParm.XpBonus / 100f + 1f : 1f;
            }
        }

        public float PVPBonusFactor
        {
            get
            {
                return _currentVipRankParm != null ? _currentVipRankParm.RatingBonus / 100f + 1f : 1f;
            }
        }

        /// <summary>
        /// Uses level + 1 as a list index rather than a Lvl value, clamped to the last index. With
        /// 5 ranks, level 2 reads index 3 and level 4 reads index 4.
        /// </summary>
        public int ProgressEndValueForLevel(int level)
        {
            var index = Mathf.Min(level + 1, Game.Parameters.VipRankParams.VipRanks.Count - 1);
            return Game.Parameters.VipRankParams.GetVipRankParm(index).Threshold;
        }

        #endregion


        #region Methods
        
        /// <summary>
        /// Assumes the table is ordered by ascending threshold. The walk stops at the first unmet
        /// threshold and takes that rank's Lvl minus one. With thresholds 0, 100, 300 for Lvl 0, 1,
        /// 2 and 150 points, it sets Level 0, then 1, then stops at 300 with Level 1. When every
        /// threshold is met, the last rank's Lvl is kept.
        /// </summary>
        protected void UpdateInfo(bool init)
        {
            int lvl = _level;
            foreach (VipRank vr in Game.Parameters.VipRankParams.VipRanks)
            {
                int booster = vr.Threshold;
                if (CurrentCountBooster >= booster)
                {
                    Level = vr.Lvl;
                }
                else
                {
                    Level = vr.Lvl - 1;
                    break;
                }
            }
            // The level-change event fires only on a real change outside initialisation.
            if (lvl != _level && !init)
            {
                EventManager.Instance.CallEvent(InGameEvent.VipLevelChange, null);
            }
            VipRank nextVr = Game.Parameters.VipRankParams.VipRanks.Find(a => a.Lvl == Level + 1);
            if (nextVr != null)
            {
                _progressEnd = nextVr.Threshold;
            }
            else
            {
                // At the top rank there is no next row, so the goal is the current threshold and
                // Progress reaches or exceeds 1.
                _progressEnd = Game.Parameters.VipRankParams.VipRanks.Find(a => a.Lvl == Level).Threshold;
            }
        }

        #endregion


        #region Public

        public float Progress
        {
            get
            {
                // Not clamped: points past the goal give values above 1.
                return (float)CurrentCountBooster / (float)ProgressEndValue;
            }
        }

        public VipRanks()
        {
        }

        public void InitFromProfile(selrizo.ClubInfo clubInfo)
        {
            CurrentCountBooster = 0;
            // init true suppresses only VipLevelChange; onAddBooster and VipRankChange still fire.
            AddPoints(clubInfo.VipPoints, true);
            // The profile's level replaces the computed one, while _progressEnd keeps the value
            // computed from the points.
            Level = clubInfo.VipLevel;
        }

        public void AddPoints(long cnt, bool init = false)
        {
            CurrentCountBooster += cnt;
            UpdateInfo(init);
            if (onAddBooster != null)
            {
                onAddBooster();
            }
            EventManager.Instance.CallEvent(InGameEvent.VipRankChange, null);
        }

        public override string ToString()
        {
            return string.Format("Level {0} Boosters {1} Booster to Level {2}", Level, CurrentCountBooster, ProgressEndValue);
        }

        #endregion
    }
}
