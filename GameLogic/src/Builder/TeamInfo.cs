/*
 * Shows the player's team name, shirt and Top/Pro ratings in the team builder, and swaps between a
 * formation-only panel and an in-match panel that also shows the opponent. OnEnable fills in the
 * name and shirt and subscribes UpdateState to two server events, and OnDisable removes both
 * subscriptions. UpdateState picks a view from the builder's type. Team shows only the player's
 * numbers, HalfTime always shows the match view, and BeforeMatch shows the match view only once an
 * opponent team exists. In every view the Key of the GetTopAndPro pair fills the Top text and the
 * Value fills the Pro text.
 */
using Selravex.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Tooltips;

namespace Builder
{
    public class TeamInfo : MonoBehaviour
    {
        [SerializeField] private SelravexUIText _playerTeamNameText;
        [SerializeField] private SelravexUIText _playerTop11Text;
        [SerializeField] private SelravexUIText _playerPro11Text;
        [SerializeField] private GameObject _teamInfoTeamFormation;
        [SerializeField] private SelravexUIText _matchPlayerTeamNameText;
        [SerializeField] private GameObject _enemyTop11GameObject;
        [SerializeField] private SelravexUIText _enemyPro11Text;
        [SerializeField] private GameObject _enemyPro11GameObject;
        [SerializeField] private GameObject _searchForOpponent;
        [SerializeField] private GameObject _teamInfoInMatch;
        [SerializeField] private GameObject _playerInMatchTop11GameObject;
        [SerializeField] private SelravexUIText _matchPlayerTop11Text;
        [SerializeField] private SelravexUIText _matchPlayerPro11Text;
        [SerializeField] private SelravexUIText _enemyTop11Text;
        [SerializeField] private GameObject _playerInMatchPro11GameObject;
        [SerializeField] private SelravexUIText _enemyTeamNameText;
        [SerializeField] private GameObject _enemyNameForm;
        [SerializeField] private PictogramShirtItem _playerShirt;
        [SerializeField] private PictogramShirtItem _playerInMatchShirt;
        [SerializeField] private PictogramShirtItem _opponentShirt;
        [SerializeField] private SelravexUIImage _rotationObject;
        [SerializeField] private TeamBuilder _teamBuilder;

        private Coroutine _rotationObjectCoroutine = null;

        private void OnEnable()
        {
            // Only the names and the player shirt are set here; the rating numbers stay as they
            // were until UpdateState runs.
            _matchPlayerTeamNameText.text = Game.State.Team.Name;
            _playerTeamNameText.text = Game.State.Team.Name;
            _playerShirt.UpdateShirt(Game.State.Team.GetTshirt());

            // Each Add is paired with a Remove in OnDisable that passes the same UpdateState
            // delegate, so the subscription ends when the object is disabled.
            Game.ServerEventSystem.Add(ServerEvent.KickerLvlChange, UpdateState, ServerConnection.ServerEventPriority.Default);
            Game.ServerEventSystem.Add(ServerEvent.PvpReceiveFormationEvent, UpdateState, ServerConnection.ServerEventPriority.Default);
        }

        private void OnDisable()
        {
            _rotationObjectCoroutine = null;
            Game.ServerEventSystem.Remove(ServerEvent.KickerLvlChange, UpdateState);
            Game.ServerEventSystem.Remove(ServerEvent.PvpReceiveFormationEvent, UpdateState);
        }

        /// <summary>
        /// The argument is ignored. It exists so the method fits the server event callback
        /// signature. Builder types not listed are logged as errors and leave the display
        /// unchanged.
        /// </summary>
        public void UpdateState(object args = null)
        {
            switch (_teamBuilder.BuilderType)
            {
                case BuilderType.Team:
                    UpdateTeamState();
                    break;
                case BuilderType.BeforeMatch:
                    UpdateBeforeMatchState();
                    break;
                case BuilderType.HalfTime:
                    UpdateHalfTimeState();
                    break;
                default:
                    Debug.LogError($"Not implemented for [{_teamBuilder.BuilderType}]");
                    break;
            }
        }

        private void UpdateTeamState()
        {
            // The activeSelf checks skip SetActive calls that would change nothing. The two panels
            // are kept mutually exclusive, with the formation panel on and the match panel off.
            if (!_teamInfoTeamFormation.activeSelf)
            {
                _teamInfoTeamFormation.SetActive(true);
            }

            if (_teamInfoInMatch.activeSelf)
            {
                _teamInfoInMatch.SetActive(false);
            }

            // The numbers are computed for the builder's current formation, so they are only
            // current after UpdateState runs again once the formation changes.
            var topAndPro = Game.State.Team.GetTopAndPro(_teamBuilder.CurrentFormation);
            _playerTop11Text.text = topAndPro.Key.ToString();
            _playerPro11Text.text = topAndPro.Value.ToString();
            _playerShirt.UpdateShirt(Game.State.Team.GetTshirt());
        }

        private void UpdateBeforeMatchState()
        {
            // Before a match, the screen keeps the team-only view until an opponent is assigned
            // and then switches to the match view.
            if (Game.State.Match.OpponentTeam != null)
            {
                UpdateHalfTimeState();
            }
            else
            {
                UpdateTeamState();
            }
        }

        /// <summary>
        /// Requires Game.State.Match.OpponentTeam to be non-null. Its name, shirt and formation are
        /// read here and in SetEnemyTopProInMatch, and the HalfTime case calls this method without
        /// checking.
        /// </summary>
        private void UpdateHalfTimeState()
        {
            if (_teamInfoTeamFormation.activeSelf)
            {
                _teamInfoTeamFormation.SetActive(false);
            }

            if (!_teamInfoInMatch.activeSelf)
            {
                _teamInfoInMatch.SetActive(true);
            }

            SetPlayerTopProInMatch();

            SetEnemyTopProInMatch();

            // Once an opponent is known, its name form replaces the search-for-opponent indicator.
            _enemyNameForm.SetActive(true);
            _searchForOpponent.SetActive(false);

            _enemyTeamNameText.text = Game.State.Match.OpponentTeam.Name;

            // Any running rotation coroutine is stopped and the reference cleared, so a later call
            // does not stop it twice.
            if (_rotationObjectCoroutine != null)
            {
                StopCoroutine(_rotationObjectCoroutine);
                _rotationObjectCoroutine = null;
            }

            _playerInMatchShirt.UpdateShirt(Game.State.Team.GetTshirt());
            _opponentShirt.UpdateShirt(Game.State.Match.OpponentTeam.GetTshirt());
        }

        private void SetPlayerTopProInMatch()
        {
            var topAndPro = Game.State.Team.GetTopAndPro(_teamBuilder.CurrentFormation);

            // Only one of the two ratings is visible. For example, with a pair of Key 80 and Value
            // 75, PRO mode shows "75" in the Pro object and hides the Top object, while normal
            // mode shows "80".
            if (Game.State.Match.IsPROMode)
            {
                _playerInMatchPro11GameObject.SetActive(true);
                _playerInMatchTop11GameObject.SetActive(false);
                _matchPlayerPro11Text.text = topAndPro.Value.ToString();
            }
            else
            {
                _playerInMatchPro11GameObject.SetActive(false);
                _playerInMatchTop11GameObject.SetActive(true);
                _matchPlayerTop11Text.text = topAndPro.Key.ToString();
            }
        }

        private void SetEnemyTopProInMatch()
        {
            // The opponent's rating uses its own HalfTimeFormation, not the builder's current
            // formation used for the player.
            var topAndPro = Game.State.Match.OpponentTeam.GetTopAndPro(Game.State.Match.OpponentTeam.HalfTimeFormation);

            if (Game.State.Match.IsPROMode)
            {
                _enemyPro11GameObject.SetActive(true);
                _enemyTop11GameObject.SetActive(false);
                _enemyPro11Text.text = topAndPro.Value.ToString();
            }
            else
            {
                _enemyPro11GameObject.SetActive(false);
                _enemyTop11GameObject.SetActive(true);
                _enemyTop11Text.text = topAndPro.Key.ToString();
            }
        }
    }
}
