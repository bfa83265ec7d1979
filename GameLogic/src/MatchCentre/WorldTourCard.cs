/*
 * Shows the player's current World Tour progress on a card and opens the tournament schedule when
 * tapped. Init fills the zone, country, medal, stage and recommended Top 11 text, switching to the
 * completed texts when the tour is finished, and renders the medal once through its own camera. A
 * tap is handled one frame later. After a lost tournament with no cooldown left, the card first
 * asks to join again and opens the window only when the join server event arrives.
 */
using System.Collections;
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace MatchCentre
{
    public class WorldTourCard : MonoBehaviour
    {
        [SerializeField]
        private SelravexUIText _zoneText;

        [SerializeField]
        private SelravexUIText _countryText;

        [SerializeField]
        private WorldTournamentMedal _medal;

        [SerializeField]
        private SelravexUIText _currentStage;

        [SerializeField]
        private SelravexUIText _recommendedTop11;

        [SerializeField]
        private UIColorStyle _recommendedColorStyle;

        [SerializeField]
        private UITextStyle _recommendedTextStyle;

        [SerializeField]
        private Camera _medalCamera;

        [SerializeField]
        private GameObject _medalMountPoint;

        /// <summary>
        /// Unsubscribing here means a join reply arriving after the card is disabled does not open
        /// the window through it.
        /// </summary>
        void OnDisable()
        {
            Game.ServerEventSystem.Remove(ServerEvent.WorldTournamentJoin, OnJoinTournament);
        }

        public void Init()
        {
            var completed = Game.State.WorldTournamentManager.WorldTourCompleted;

            _zoneText.Alias = Game.State.WorldTournamentManager.CurrentTournamentParam.ZoneAlias;
            _countryText.Alias = completed ? "completed" : Game.State.WorldTournamentManager.CurrentCountryParam.alias;

            _medal.UpdateMedal(Game.State.WorldTournamentManager.CurrentCountryParam.id, false);

            _currentStage.gameObject.SetActive(!completed);
            _recommendedTop11.Alias = completed ? "world_tour_end" : "tournament_recommended_top11";
            _recommendedColorStyle.UpdateStyle(completed ? 1 : 0);
            _recommendedTextStyle.UpdateStyle(completed ? 1 : 0);

            if (!completed)
            {
                _currentStage.Alias = "tour_stage_" + (Game.State.WorldTournamentManager.PlayerLastStage);
                _recommendedTop11.Format(Game.State.WorldTournamentManager.CurrentTournamentParam.Top11);
            }

            if (_medalMountPoint != null)
            {
                StartCoroutine(DrawMedal());
            }
        }

        public void OnClick()
        {
            if (!Game.State.WorldTournamentManager.WorldTourCompleted)
            {
                StartCoroutine(OpenTournamentWindowNextFrame());
            }
        }

        /// <summary>
        /// The mount point is shown for one frame so the medal camera can render it once, then it
        /// is hidden again.
        /// </summary>
        private IEnumerator DrawMedal()
        {
            _medalMountPoint.SetActive(true);
            yield return null;
            _medalCamera.Render();
            _medalMountPoint.SetActive(false);
        }

        private IEnumerator OpenTournamentWindowNextFrame()
        {
            yield return null;
            // Only a lost tournament with the cooldown over needs a new join; the blur preloader
            // stays up until OnJoinTournament hides it.
            if (Game.State.WorldTournamentManager.CooldownTime <= 0
                && Game.State.WorldTournamentManager.CurrentPlayerStatus == TournamentPlayerStatus.Lose)
            {
                Game.Preloader.Show(Preloader.PreloaderType.Blur);
                Game.ServerEventSystem.Add(ServerEvent.WorldTournamentJoin, OnJoinTournament);
                Game.State.WorldTournamentManager.JoinTournament();
            }
            else
            {
                Game.WindowsManager.OpenWindow(PrefabNames.WorldTournamentScheduleWindow);
            }
        }

        /// <summary>
        /// Removes itself first, so each join request opens the window only once.
        /// </summary>
        void OnJoinTournament(object arg)
        {
            Game.ServerEventSystem.Remove(ServerEvent.WorldTournamentJoin, OnJoinTournament);
            Game.Preloader.Hide();
            Game.WindowsManager.OpenWindow(PrefabNames.WorldTournamentScheduleWindow);
        }
    }
}
