/*
 * Fills the statistics table from one Statistics set. As in the header, the player's team is on
 * the left, and home or guest values are routed to the matching side. Counts are shown as plain
 * numbers. Pass accuracy and possession are shown as rounded percentages, with a zero guard that
 * shows 0 % instead of dividing by zero.
 */
using System;
using Library11x11;
using UnityEngine;
using UnityEngine.UI;
using Selravex.UI;

namespace Viewer.UI.Statistics
{
    public class StatsTab : MonoBehaviour
    {
        [SerializeField]
        private TimeStatisticUIReference _leftRefs = null;

        [SerializeField]
        private TimeStatisticUIReference _rightRefs = null;

        private TimeStatisticUIReference GetHomeRefs
        {
            get { return _isPlayerTeamHome ? _leftRefs : _rightRefs; }
        }

        private TimeStatisticUIReference GetGuestRefs
        {
            get { return _isPlayerTeamHome ? _rightRefs : _leftRefs; }
        }

        private bool _isPlayerTeamHome = true;

        public void Setup(Library11x11.Statistics statistics, bool playerIsHome)
        {
            // Sets the side mapping before GetHomeRefs and GetGuestRefs are read below.
            _isPlayerTeamHome = playerIsHome;

            // Both possession percentages share this total. For example, 30 and 70 give 30 % and
            // 70 %.
            int ballPossession = statistics.BallPossession.Home + statistics.BallPossession.Guest;
            TimeStatisticUIReference homeRef = GetHomeRefs;
            TimeStatisticUIReference guestRef = GetGuestRefs;

            homeRef.Goals.text = statistics.Scores.Home.ToString();
            // Shown as "shots / shots on goal".
            homeRef.ShotsOnGoal.text = string.Format("{0} / {1}", statistics.Shots.Home, statistics.ShotsOnGoal.Home);
            int passesHome = statistics.AllPasses.Home;
            // Accurate passes times 100 over all passes, rounded. For example, 17 of 23 is 73.9,
            // shown as 74 %. With no passes it shows 0 %.
            homeRef.PassAccuracy.text = (passesHome > 0 ? Mathf.RoundToInt(statistics.AccuratePasses.Home * 100f / passesHome) : 0) + " %";
            homeRef.YellowCards.text = statistics.YellowCards.Home.ToString();
            homeRef.RedCards.text = statistics.RedCards.Home.ToString();
            // Each side is rounded on its own against the shared possession total.
            homeRef.BallPossesion.text = (ballPossession > 0 ? Mathf.RoundToInt(statistics.BallPossession.Home * 100f / ballPossession) : 0) + " %";
            homeRef.Fouls.text = statistics.Fouls.Home.ToString();

            guestRef.Goals.text = statistics.Scores.Guest.ToString();
            guestRef.ShotsOnGoal.text = string.Format("{0} / {1}", statistics.Shots.Guest, statistics.ShotsOnGoal.Guest);
            int passesGuest = statistics.AllPasses.Guest;
            guestRef.PassAccuracy.text = (passesGuest > 0 ? Mathf.RoundToInt(statistics.AccuratePasses.Guest * 100f / passesGuest) : 0) + " %";
            guestRef.YellowCards.text = statistics.YellowCards.Guest.ToString();
            guestRef.RedCards.text = statistics.RedCards.Guest.ToString();
            guestRef.BallPossesion.text = (ballPossession > 0 ? Mathf.RoundToInt(statistics.BallPossession.Guest * 100f / ballPossession) : 0) + " %";
            guestRef.Fouls.text = statistics.Fouls.Guest.ToString();
        }
    }

    [Serializable]
    public class TimeStatisticUIReference
    {
        public SelravexUIText Goals;
        public SelravexUIText ShotsOnGoal;
        public SelravexUIText PassAccuracy;
        public SelravexUIText YellowCards;
        public SelravexUIText RedCards;
        public SelravexUIText BallPossesion;
        public SelravexUIText Fouls;
    }
}
