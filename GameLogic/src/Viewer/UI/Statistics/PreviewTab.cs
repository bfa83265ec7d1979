/*
 * Fills the pre-match preview for both teams from each team's half-time formation. The PRO or TOP
 * mode is read from the global Game.State.Match, not from the match passed in. That mode sets both
 * the label and which half of GetTopAndPro is shown. Tactic, pass style, play style and pressing
 * are shown as text aliases looked up from the formation's strategy.
 */
using System;
using AmplitudeAnalytics;
using DG.Tweening;
using GameLogic;
using Library11x11;
using selrizo;
using Match = GameLogic.Match;
using Selravex.UI;
using Viewer;
using Viewer.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Viewer.UI.Statistics
{
    public class PreviewTab : MonoBehaviour
    {
        [SerializeField]
        private PreviewInfo _player = null;

        [SerializeField]
        private PreviewInfo _opponent = null;

        [SerializeField]
        private SelravexUIText _top11Pro11Label;

        public void Setup(Match match)
        {
            // The mode comes from the global game state, so the label follows the current match
            // mode even if a different match is passed.
            if (Game.State.Match.IsPROMode)
            {
                _top11Pro11Label.text = "PRO11";
            }
            else
            {
                _top11Pro11Label.text = "TOP11";
            }
            _player.UpdateInfo(match.PlayerTeam);
            _opponent.UpdateInfo(match.OpponentTeam);
        }
    }

    [Serializable]
    public class PreviewInfo
    {
        public SelravexUIText Top11;
        public SelravexUIText Formation;
        public SelravexUIText Tactics;
        public SelravexUIText Passes;
        public SelravexUIText GameStyle;
        public SelravexUIText Pressing;

        public void UpdateInfo(BaseTeam team)
        {
            var form = team.HalfTimeFormation;
            if (Game.State.Match.IsPROMode)
            {
                // GetTopAndPro returns a key/value pair: the Value is shown in PRO mode and the
                // Key otherwise.
                Top11.text = team.GetTopAndPro(form).Value.ToString();
            }

            else
            {
                Top11.text = team.GetTopAndPro(form).Key.ToString();
            }

            Tactics.Alias = Utils.GetGeneralTacticAlias(form.Strategy.GeneralTactic);
            // Pass style and play style are mapped to aliases through Utils lookups indexed by the
            // strategy value.
            Passes.Alias = Utils.PassesStyleAliases[form.Strategy.PassStyle];
            GameStyle.Alias = Utils.TacticStyleAliases[form.Strategy.PlayStyle];
            // Pressing is a flag shown through the "on" or "off" alias.
            Pressing.Alias = form.Strategy.Pressing ? "on" : "off";

            // The Digit type is set before the text is assigned to the formation label.
            this.Formation.Type = SelravexUIText.Types.Digit;
            this.Formation.text = team.HalfTimeFormation.FormatonCode;
        }
    }
}
