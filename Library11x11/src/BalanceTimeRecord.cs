/*
 * Extends TimeRecord with balancing counters that start from the BalanceStatistics passed in, or
 * from zero when it is null. Each internal handler receives its data as a params object[]. In the
 * team handlers, the first element is converted to TeamType by parsing its string form, so both a
 * TeamType value and its name work. Any extra elements select a success or heavy case, or carry a
 * position and a stamina value. A handler adds one to the matching Scores side, or adds to a
 * dictionary entry.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
    public class BalanceTimeRecord : TimeRecord
    {
        public BalanceStatistics balanceStatistic;
        
        public BalanceTimeRecord(GenerationParameters generationParameters, Statistics stats, BalanceStatistics balanceStats) : base(generationParameters, stats)
        {
            balanceStatistic = new BalanceStatistics(balanceStats);
        }

        internal void triggerEvent(params object[] objects)
        {
            // The event name must be the first element. A non-string value becomes null through
            // the as cast.
            string eventName = objects[0] as string;

            if(!balanceStatistic.triggerCounter.ContainsKey(eventName))
            {
                balanceStatistic.triggerCounter.Add(eventName, 0);
            }

            balanceStatistic.triggerCounter[eventName]++;
        }

        internal void struggleEvent(params object[] objects)
        {
            TeamType type = (TeamType)Enum.Parse(typeof(TeamType), objects[0].ToString());

            balanceStatistic.struggles.AddScoreTo(type);

            // The struggle is counted as successful only when the second and third elements
            // satisfy the object == comparison.
            if (objects[1] == objects[2])
            {
                balanceStatistic.successStruggles.AddScoreTo(type);
            }
        }

        internal void tacklingEvent(params object[] objects)
        {
            TeamType type = (TeamType)Enum.Parse(typeof(TeamType), objects[0].ToString());

            balanceStatistic.tacklings.AddScoreTo(type);

            // Convert.ToBoolean accepts a bool, a number (non-zero is true) or the strings
            // "True"/"False".
            if (Convert.ToBoolean(objects[1]))
            {
                balanceStatistic.successTacklings.AddScoreTo(type);
            }
        }

        internal void interceptEvent(params object[] objects)
        {
            TeamType type = (TeamType)Enum.Parse(typeof(TeamType), objects[0].ToString());

            balanceStatistic.intercepts.AddScoreTo(type);
        }

        internal void shotDecisionEvent(params object[] objects)
        {
            TeamType type = (TeamType)Enum.Parse(typeof(TeamType), objects[0].ToString());

            balanceStatistic.shotDecisions.AddScoreTo(type);
        }

        internal void injuryEvent(params object[] objects)
        {
            TeamType type = (TeamType)Enum.Parse(typeof(TeamType), objects[0].ToString());

            balanceStatistic.injuries.AddScoreTo(type);

            if (Convert.ToBoolean(objects[1]))
            { //If the heavy injury
                balanceStatistic.injuriesHeavy.AddScoreTo(type);
            }
        }

        internal void staminaLossEvent(params object[] objects)
        {
            TeamType type = (TeamType)Enum.Parse(typeof(TeamType), objects[0].ToString());
            // The second element must be a boxed Positions value, and the third a boxed double, or
            // these unboxing casts throw.
            Positions position = (Positions)objects[1];
            // Loss is measured from 100: a value of 72 gives 28.
            double loss = GMath.Abs((double)objects[2] - 100);

            Dictionary<Positions, double> staminaLossDictionary = type == TeamType.HOME ? balanceStatistic.staminaLossHome : balanceStatistic.staminaLossGuest;

            // The first report for a position creates its entry, and later reports add to it: 72
            // and then 90 give 28 + 10 = 38.
            if (!staminaLossDictionary.ContainsKey(position))
                staminaLossDictionary.Add(position, loss);
            else
                staminaLossDictionary[position] += loss;
        }
    }
}
