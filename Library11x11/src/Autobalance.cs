/*
 * Picks, for one period of a match, one of several pre-generated candidate records so that the
 * spread of results follows the strength of the two sides. getBestTimeRecord is the entry point.
 * It reduces each side's order to a power figure via getFinalTeamLevel and shifts the home figure
 * by the tactic matchup. It turns the two figures into win, draw and lose chances and blends these
 * with the outcome shares that getGenerationProbabilities counts among the candidates. The outcome
 * value is then compared against the cumulative chances to select a win, lose or draw group, and
 * getTimeWithNormalScore takes from that group a record that adds few goals.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Library11x11;
using Hungary;

#endregion

namespace Library11x11
{
    public class Autobalance
    {
        /// <summary>
        /// Power gap over which the weaker side's win chance halves: a gap of 17 gives the stronger
        /// side 1 - 0.5*2^-1 = 0.75 before the draw share is added.
        /// </summary>
        private const double WIN_DOUBLING_RANGE = 17.0;
        private const double DRAW_COEF = 1;
        private const int TACTIC_WIN = 6;
        private const int TACTIC_WIN_BALANCE = 2;
        /// <summary>
        /// Largest number of goals, home plus guest, that a record may add over the current score
        /// and still be taken at once by getTimeWithNormalScore.
        /// </summary>
        private const int MAX_GOALS_IN_TIME = 3;
        /// <summary>
        /// Divisor for the outcome counts in getGenerationProbabilities; counts are divided by it,
        /// not by the number of records passed in.
        /// </summary>
        public const int GENERATION_COUNT = 10;

        /// <summary>
        /// Chances for the home side from two power figures: the win chance follows an exponential
        /// curve in the power gap, the draw chance is the geometric mean of win and lose, and then
        /// all three are scaled to sum to 1.
        /// </summary>
        public static OutcomeProbabilities getOutcomeProbabilities(int teamHomePower, int teamGuestPower,
                                                                   TimeNumber timeNumber)
        {
            var probabilities = new OutcomeProbabilities();
            int minPower = Math.Min(teamHomePower, teamGuestPower);
            double powerCoef = minPower < 100 ? minPower*(0.007) + 0.30 : 1;
            double winDoublingRange = WIN_DOUBLING_RANGE*powerCoef;

            if (GMath.Greater(teamHomePower, teamGuestPower))
            {
                // Example: home 117 against guest 100 gives 1 - 0.5*2^(-1) = 0.75; the else branch
                // mirrors this, so equal powers give 0.5.
                probabilities.winProbability = 1.0 - 0.5*
                                               GMath.Pow(2d, (teamGuestPower - teamHomePower)/WIN_DOUBLING_RANGE);
            }
            else
            {
                probabilities.winProbability = 0.5*
                                               GMath.Pow(2d, (teamHomePower - teamGuestPower)/WIN_DOUBLING_RANGE);
            }

            probabilities.loseProbability = 1.0 - probabilities.winProbability;
            if (timeNumber != TimeNumber.PENALTY_SHOOTOUT)
            {
                // The draw value is largest for even sides: with win = lose = 0.5 the raw values
                // are 0.5 each, summing to 1.5, and each becomes 1/3 after the division below.
                probabilities.drawProbability =
                    GMath.Sqrt(probabilities.winProbability*probabilities.loseProbability);
                double calibrationCoef = (probabilities.winProbability +
                                          probabilities.drawProbability +
                                          probabilities.loseProbability);
                probabilities.winProbability /= calibrationCoef;
                probabilities.drawProbability /= calibrationCoef;
                probabilities.loseProbability /= calibrationCoef;
            }
            else
            {
                // A shootout always produces a winner, so the two-way split computed above is kept
                // as is.
                probabilities.drawProbability = 0.0;
            }

            return probabilities;
        }

        /// <summary>
        /// Chooses the candidate record for the period. timeRecords must hold at least one record,
        /// since its first element supplies the period number; stats is the score before this
        /// period.
        /// </summary>
        public static TimeRecord getBestTimeRecord(List<TimeRecord> timeRecords, MatchOrder matchOrder,
                                                   double outcome, Statistics stats)
        {
            var winTimeRecords = new List<TimeRecord>();
            var loseTimeRecords = new List<TimeRecord>();
            var drawTimeRecords = new List<TimeRecord>();

            int teamHomeFinalLevel = getFinalTeamLevel(matchOrder.OrderHome);
            int teamGuestFinalLevel = getFinalTeamLevel(matchOrder.OrderGuest);

            // Both operands are int, so the halving truncates before the conversion to double: 101
            // and 100 average to 100.
            double averageTeamsLevel = (teamHomeFinalLevel + teamGuestFinalLevel)/2;
            int tacticDifference = calcDifferenceByTactics(
                matchOrder.OrderHome.Tactic,
                matchOrder.OrderGuest.Tactic, averageTeamsLevel);
            // Only the home figure moves; a positive tactic score helps the home side and a
            // negative one helps the guest.
            teamHomeFinalLevel += tacticDifference;

            OutcomeProbabilities levelProbabilities =
                getOutcomeProbabilities(teamHomeFinalLevel, teamGuestFinalLevel, timeRecords[0].TimeNumber);

            // Also fills the three lists with the candidates grouped by outcome; the branches
            // below pick the record from them.
            OutcomeProbabilities generationProbabilities =
                getGenerationProbabilities(timeRecords, winTimeRecords, loseTimeRecords, drawTimeRecords, stats);

            var resultProbabilities = new OutcomeProbabilities();

            // The draw chance is blended directly, while win and lose are first reduced to the win
            // share of decisive results, so the draw share can be taken off the top.
            resultProbabilities.drawProbability = getFinalProbability(generationProbabilities.drawProbability,
                                                                      levelProbabilities.drawProbability);

            double firstWin = generationProbabilities.winProbability/
                              (generationProbabilities.winProbability + generationProbabilities.loseProbability);
            double secondWin = levelProbabilities.winProbability/
                               (levelProbabilities.winProbability +
                                levelProbabilities.loseProbability);


            // Example: a blended draw of 0.3 and a blended win share of 0.6 give win 0.6*0.7 =
            // 0.42 and lose 0.28, so the three still sum to 1.
            resultProbabilities.winProbability = getFinalProbability(firstWin, secondWin)*
                                                 (1.0 - resultProbabilities.drawProbability);
            resultProbabilities.loseProbability = 1.0 - resultProbabilities.winProbability -
                                                  resultProbabilities.drawProbability;
            // The outcome is read against cumulative bands: up to win picks a winning record, up
            // to win+lose a losing one, and anything above that a draw. An empty group makes the
            // helper return null.
            if (GMath.LessOrEqual(outcome, resultProbabilities.winProbability))
            {
                return getTimeWithNormalScore(winTimeRecords, stats);
            }
            else if (GMath.LessOrEqual(outcome, resultProbabilities.winProbability + resultProbabilities.loseProbability))
            {
                return getTimeWithNormalScore(loseTimeRecords, stats);
            }
            else
            {
                return getTimeWithNormalScore(drawTimeRecords, stats);
            }
        }

        /// <summary>
        /// Goes through the records in order and returns the first that adds at most
        /// MAX_GOALS_IN_TIME goals to the current score. If none does, it returns the one adding
        /// the fewest goals, the earliest on ties. Returns null for an empty list.
        /// </summary>
        private static TimeRecord getTimeWithNormalScore(List<TimeRecord> timeRecords, Statistics stats)
        {
            TimeRecord result = null;
            int minDifference = int.MaxValue;

            foreach (var t in timeRecords)
            {
                // Goals scored in this period by both sides together, measured against stats.
                int difference = (t.Stats.Scores.Home - stats.Scores.Home) + ((t.Stats.Scores.Guest - stats.Scores.Guest));

                if (!(difference > MAX_GOALS_IN_TIME))
                {
                    return t;
                }
                else if (difference < minDifference)
                {
                    minDifference = difference;
                    result = t;
                }
            }

            return result;
        }

        /// <summary>
        /// Tactic score for the home side. tactic1's game style is matched against tactic2's pass
        /// style, then tactic1's pass style against tactic2's game style. Each part adds or takes
        /// away the win bonus or the smaller balance bonus, so the sum lies between minus and plus
        /// twice the win bonus.
        /// </summary>
        private static int calcDifferenceByTactics(Tactic tactic1, Tactic tactic2, double averageTeamsLevel)
        {
            int result = 0;
            int currentTacticWin = getCurrentTacticWin(averageTeamsLevel);
            int currentTacticWinBalance = getCurrentTacticWinBalance(averageTeamsLevel);

            // SHOOT beats LONG passing and loses to SHORT, and TECH is the reverse; either gains
            // the balance bonus against MID passing. COMBO loses the balance bonus unless the
            // opponent passes MID.
            if (tactic1.GameStyle == GameStyle.SHOOT)
            {
                if (tactic2.PassStyle == PassStyle.LONG)
                {
                    result += currentTacticWin;
                }
                else if (tactic2.PassStyle == PassStyle.SHORT)
                {
                    result -= currentTacticWin;
                }
                else if (tactic2.PassStyle == PassStyle.MID)
                {
                    result += currentTacticWinBalance;
                }
            }
            else if (tactic1.GameStyle == GameStyle.TECH)
            {
                if (tactic2.PassStyle == PassStyle.LONG)
                {
                    result -= currentTacticWin;
                }
                else if (tactic2.PassStyle == PassStyle.SHORT)
                {
                    result += currentTacticWin;
                }
                else if (tactic2.PassStyle == PassStyle.MID)
                {
                    result += currentTacticWinBalance;
                }
            }
            else if (tactic1.GameStyle == GameStyle.COMBO)
            {
                if (tactic2.PassStyle != PassStyle.MID)
                {
                    result -= currentTacticWinBalance;
                }
            }

            // Mirror matchup: SHORT beats SHOOT and LONG beats TECH, and both gain the balance
            // bonus against COMBO. MID loses the balance bonus unless the opponent plays COMBO.
            if (tactic1.PassStyle == PassStyle.SHORT)
            {
                if (tactic2.GameStyle == GameStyle.SHOOT)
                {
                    result += currentTacticWin;
                }
                else if (tactic2.GameStyle == GameStyle.TECH)
                {
                    result -= currentTacticWin;
                }
                else if (tactic2.GameStyle == GameStyle.COMBO)
                {
                    result += currentTacticWinBalance;
                }
            }
            else if (tactic1.PassStyle == PassStyle.LONG)
            {
                if (tactic2.GameStyle == GameStyle.SHOOT)
                {
                    result -= currentTacticWin;
                }
                else if (tactic2.GameStyle == GameStyle.TECH)
                {
                    result += currentTacticWin;
                }
                else if (tactic2.GameStyle == GameStyle.COMBO)
                {
                    result += currentTacticWinBalance;
                }
            }
            else if (tactic1.PassStyle == PassStyle.MID)
            {
                if (tactic2.GameStyle != GameStyle.COMBO)
                {
                    result -= currentTacticWinBalance;
                }
            }
            return result;
        }

        private static int getCurrentTacticWinBalance(double averageTeamLevel)
        {
            return GMath.Floor(getCurrentTacticWin(averageTeamLevel)/3.0);
        }

        /// <summary>
        /// Grows slowly with level: an average of 100 gives 100^0.3 ≈ 3.98, floored to 3, and the
        /// balance bonus is then floor(3/3) = 1.
        /// </summary>
        private static int getCurrentTacticWin(double averageTeamLevel)
        {
            return GMath.Floor(GMath.Pow(averageTeamLevel, 0.3));
        }

        /// <summary>
        /// Returns the summed positional power of the first team, not its level. When
        /// RequiredTopEleven is set, the amount by which the summed levels exceed it is taken off
        /// the power, or added when the levels fall below it, with 11 as the floor.
        /// </summary>
        private static int getFinalTeamLevel(Order order)
        {
            var teamLevel = 0;
            var teamPower = 0;

            foreach (var footballer in order.FirstTeam)
            {
                teamLevel += footballer.calcLevel();
                teamPower += footballer.getPowerOnPosition(footballer.CurrentPositionOnField);
            }

            if (order.RequiredTopEleven > 0)
            {
                // Example: levels summing to 120 against a requirement of 100 reduce the power by
                // 20.
                var difference = teamLevel - order.RequiredTopEleven;
                teamPower -= difference;
                if (teamPower < 11)
                {
                    teamPower = 11;
                }
            }

            return teamPower;
        }

        /// <summary>
        /// Blends two chances into one lying between them. coef ends at 1 on both branches, so the
        /// result is q + (p - q)*q/(q + 1 - p) and does not depend on argument order. Example: 0.6
        /// and 0.4 give 0.4 + 0.2*0.4/0.8 = 0.5, and 0.8 and 0.5 give about 0.714.
        /// </summary>
        private static double getFinalProbability(double gProbability, double aProbability)
        {
            double coef = 1.0;
            double q = GMath.Min(gProbability, aProbability);
            double p = GMath.Max(gProbability, aProbability);
            if (GMath.Compare(gProbability, p))
            {
                coef = 1.0/coef;
            }

            return q + (p - q)*(coef*q)/(coef*q + (1.0 - p));
        }

        /// <summary>
        /// Sorts each candidate into the win, lose or draw list by comparing the home and guest
        /// goals added since stats, and returns the counts divided by GENERATION_COUNT. With 10
        /// records, 6 wins, 1 loss and 3 draws give 0.6, 0.1 and 0.3; other record counts give
        /// shares that do not sum to 1.
        /// </summary>
        private static OutcomeProbabilities getGenerationProbabilities(List<TimeRecord> timeRecords,
                                                                       List<TimeRecord> winTimeRecords,
                                                                       List<TimeRecord> loseTimeRecords,
                                                                       List<TimeRecord> drawTimeRecords,
                                                                       Statistics stats)
        {
            var userProbabilities = new OutcomeProbabilities();
            // When stats is null, goals are counted from a fresh Statistics instead.
            Statistics lastStatistics = stats ?? new Statistics();
            foreach (TimeRecord t in timeRecords)
            {
                if (t.Stats.Scores.Home - (lastStatistics.Scores.Home) > (t.Stats.Scores.Guest - lastStatistics.Scores.Guest))
                {
                    winTimeRecords.Add(t);
                    ++userProbabilities.winProbability;
                }
                else if (t.Stats.Scores.Home - lastStatistics.Scores.Home < t.Stats.Scores.Guest - lastStatistics.Scores.Guest)
                {
                    loseTimeRecords.Add(t);
                    ++userProbabilities.loseProbability;
                }
                else
                {
                    drawTimeRecords.Add(t);
                    ++userProbabilities.drawProbability;
                }
            }

            userProbabilities.winProbability /= GENERATION_COUNT;
            userProbabilities.loseProbability /= GENERATION_COUNT;
            userProbabilities.drawProbability /= GENERATION_COUNT;

            return userProbabilities;
        }

        public Autobalance() { }
    }
}
