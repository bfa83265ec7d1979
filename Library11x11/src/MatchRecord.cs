/*
 * Stores one match's time records keyed by TimeNumber, with the order that produced them. Each
 * addTime call replaces Stats with that record's Stats, so Stats follows whichever time was added
 * last. getLastTime picks the latest stage present, in a fixed priority order.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
    public enum MatchType { EXPOSITION, PLAYOFF, FRIENDLY, BALANCING, TRAINING}

    [Serializable]
    public class MatchRecord
    {
        private MatchOrder _matchOrder;
        private Dictionary<TimeNumber, TimeRecord> _allTimes = new Dictionary<TimeNumber, TimeRecord>();
        private Statistics _stats = new Statistics();

        /// <summary>
        /// Leaves MatchOrder null.
        /// </summary>
        public MatchRecord() {}

        public MatchRecord(MatchOrder matchOrder)
        {
            _matchOrder = matchOrder;
        }

        public MatchOrder MatchOrder
        {
            get { return _matchOrder; }
        }

        public void addTime(TimeNumber timeNumber, TimeRecord timeRecord)
        {
            // Dictionary.Add throws on a duplicate time number. The exception comes before Stats
            // is reassigned, so Stats stays unchanged.
            _allTimes.Add(timeNumber, timeRecord);
            _stats = timeRecord.Stats;
        }

        public Statistics Stats
        {
            get { return _stats; }
            set {_stats = value;}
        }

        public Dictionary<TimeNumber, TimeRecord> Times
        {
            get { return this._allTimes; }
        }

        /// <summary>
        /// Priority is penalty shootout, then extra time, then second time. It returns null when
        /// none of these three has been added.
        /// </summary>
        internal TimeRecord getLastTime()
        {
            if (_allTimes.ContainsKey(TimeNumber.PENALTY_SHOOTOUT))
            {
                return _allTimes[TimeNumber.PENALTY_SHOOTOUT];
            }else
                if(_allTimes.ContainsKey(TimeNumber.EXTRA_TIME))
                {
                    return _allTimes[TimeNumber.EXTRA_TIME];
                }else
                    if (_allTimes.ContainsKey(TimeNumber.SECOND_TIME))
                    {
                        return _allTimes[TimeNumber.SECOND_TIME];
                    }else
                    {
                        return null;
                    }
        }
    }
}
