/*
 * Fills the match header for both teams. Shirt, name and flag always put the player's team on the
 * left and the opponent on the right. Scores are placed by home and guest through GetHomeRefs and
 * GetGuestRefs, which depend on _isPlayerTeamHome. SetupUI sets that flag and must run before
 * UpdateUI, which refreshes only the scores from a frame.
 */
using System;
using GameLogic;
using Library11x11;
using Viewer;
using Viewer.UI;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI.Statistics
{
    public class StatisticHatInfo : MonoBehaviour
    {
        [SerializeField]
        private StatisticHatInfoRefs _leftSide = null;

        [SerializeField]
        private StatisticHatInfoRefs _rightSide = null;

        private StatisticHatInfoRefs GetHomeRefs
        {
            // If the player is the guest, the home score goes on the right side, in front of the
            // opponent's name.
            get { return _isPlayerTeamHome ? _leftSide : _rightSide; }
        }

        private StatisticHatInfoRefs GetGuestRefs
        {
            get { return _isPlayerTeamHome ? _rightSide : _leftSide; }
        }

        private bool _isPlayerTeamHome = true;

        public void SetupUI(Match match)
        {
            // The player counts as home when the opponent is the guest.
            _isPlayerTeamHome = match.OpponentTeam.IsGuest;

            var homeRef = GetHomeRefs;
            var guestRef = GetGuestRefs;

            // The starting scores come from the current time record; UpdateUI later overwrites
            // them from each frame.
            homeRef.Score.text = match.CurrentTimeRecord.Stats.Scores.Home.ToString();
            guestRef.Score.text = match.CurrentTimeRecord.Stats.Scores.Guest.ToString();

            _leftSide.Shirt.UpdateShirt(match.PlayerTeam.GetTshirt());
            _rightSide.Shirt.UpdateShirt(match.OpponentTeam.GetTshirt());

            _leftSide.Name.Type = SelravexUIText.Types.Digit;
            _rightSide.Name.Type = SelravexUIText.Types.Digit;

            _leftSide.Name.text = match.PlayerTeam.Name;
            _rightSide.Name.text = match.OpponentTeam.Name;

            _leftSide.Flag.FlagID = match.PlayerTeam.CountryID;
            _rightSide.Flag.FlagID = match.OpponentTeam.CountryID;
        }

        /// <summary>
        /// Uses the side mapping set by SetupUI; before that call, the player is treated as home.
        /// </summary>
        public void UpdateUI(Frame curFrame)
        {
            var homeRef = GetHomeRefs;
            var guestRef = GetGuestRefs;

            homeRef.Score.text = curFrame.scores.Home.ToString();
            guestRef.Score.text = curFrame.scores.Guest.ToString();
        }
    }

    [Serializable]
    public class StatisticHatInfoRefs
    {
        public Text Score;
        public FlagItem Flag;
        public PictogramShirtItem Shirt;
        public SelravexUIText Name;
        public SelravexUIText UnionName;
    }
}
