/*
 * Pre-match panel that compares the player's team with the opponent's. Init must run first: it
 * wires two TeamInfoUI structs to the serialized labels and fills them. Show activates the panel
 * and then does one of two things: it starts the auto-close timer, or it shows an opponent-ready
 * countdown for PvP tournaments and jumps the Animator to Opened. UpdateInfo refreshes both teams
 * and the outcome chances, and it also runs whenever a PvP formation event arrives while the panel
 * is enabled. When the close animation ends, AlreadyShow is set, OnHide is raised and the panel is
 * deactivated.
 */
using System.Collections;
using UnityEngine;

namespace Viewer3d
{
    public class PreTimeInfo : MonoBehaviour
    {
        /// <summary>
        /// Set when the close animation ends. Later UpdateInfo calls then hide the chance label.
        /// </summary>
        public bool AlreadyShow = false;

        /// <summary>
        /// Groups one team's labels. It is a struct, so SetInfo and UpdateFormation are called
        /// directly on the stored fields, which keeps the assigned _teamInfo.
        /// </summary>
        public struct TeamInfoUI
        {
            public Selravex.UI.SelravexUIText teamName;
            public Selravex.UI.SelravexUIText union;
            public TeamLevelItem top11;
            public FlagItem flag;
            public Selravex.UI.SelravexUIText schemeLabel;
            public Selravex.UI.SelravexUIText tacticsLabel;
            public Selravex.UI.SelravexUIText passesLabel;
            public Selravex.UI.SelravexUIText styleLabel;
            public Selravex.UI.SelravexUIText pressingLabel;

            private GameLogic.BaseTeam _teamInfo;

            public void SetInfo(GameLogic.BaseTeam teamInfo)
            {
                _teamInfo = teamInfo;
                teamName.text = teamInfo.Name;
                Formation formation = null;
                // The panel shows the half-time formation of each team.
                formation = teamInfo.HalfTimeFormation;
                flag.FlagID = teamInfo.CountryID;
                UpdateFormation(formation);
            }

            public void UpdateFormation(Formation formation)
            {
                if (Game.State.Match.IsPROMode)// показываем ПРО11 если матч ПРО и не только тактика
                {
                    top11.Level = _teamInfo.GetTopAndPro(formation).Value;
                }
                else
                {
                    //если матч не ПРО, то показываешь ТОП11
                    top11.Level = _teamInfo.GetTopAndPro(formation).Key;
                }
                // Tactic, pass style and play style are turned into text aliases; pressing becomes
                // the alias on or off.
                tacticsLabel.Alias = GameLogic.Utils.GetGeneralTacticAlias(formation.Strategy.GeneralTactic);
                passesLabel.Alias = GameLogic.Utils.PassesStyleAliases[formation.Strategy.PassStyle];
                styleLabel.Alias = GameLogic.Utils.TacticStyleAliases[formation.Strategy.PlayStyle];
                pressingLabel.Alias = (formation.Strategy.Pressing) ? "on" : "off";

                schemeLabel.text = formation.FormatonCode;
            }
        }

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentWaitTimerLabel;

        [Header("Player top info")]
        [SerializeField]
        private Selravex.UI.SelravexUIText _playerTeamName;
        [SerializeField]
        private Selravex.UI.SelravexUIText _playerUnionLabel;
        [SerializeField]
        private TeamLevelItem _playerTop11Label;
        [SerializeField]
        private FlagItem _playerFlag;

        [Header("Opponent top info")]
        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentTeamName;
        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentUnionLabel;
        [SerializeField]
        private TeamLevelItem _opponentTop11Label;
        [SerializeField]
        private FlagItem _opponentFlag;

        [Header("Player table info")]
        [SerializeField]
        private Selravex.UI.SelravexUIText _playerSchemeLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _playerTacticsLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _playerPassesLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _playerStyleLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _playerPressingLabel;

        [Header("Opponent table info")]
        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentSchemeLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentTacticsLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentPassesLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentStyleLabel;
        [SerializeField]
        private Selravex.UI.SelravexUIText _opponentPressingLabel;

        [SerializeField]
        private Selravex.UI.SelravexUIText _chanceLbl;

        public float ShowTimeBeforeClose = 3f;//сек, время до закрытия pre-time window

        private TeamInfoUI _playerTeamInfoUI;
        private TeamInfoUI _opponentTeamInfoUI;

        /// <summary>
        /// Raised after the close animation, just before the panel deactivates itself.
        /// </summary>
        public event System.Action OnHide;

        private void OnEnable()
        {
            // Formation updates from the opponent are received only while the panel is enabled.
            Game.ServerEventSystem.Add(ServerEvent.PvpReceiveFormationEvent, UpdateInfo);
        }

        private void OnDisable()
        {
            Game.ServerEventSystem.Remove(ServerEvent.PvpReceiveFormationEvent, UpdateInfo);
        }

        public void Init()
        {
            // Until Init runs, both structs hold null label references, so UpdateInfo depends on
            // it.
            _playerTeamInfoUI = new TeamInfoUI()
            {
                teamName = _playerTeamName,
                union = _playerUnionLabel,
                top11 = _playerTop11Label,
                flag = _playerFlag,
                schemeLabel = _playerSchemeLabel,
                tacticsLabel = _playerTacticsLabel,
                passesLabel = _playerPassesLabel,
                styleLabel = _playerStyleLabel,
                pressingLabel = _playerPressingLabel
            };
            _opponentTeamInfoUI = new TeamInfoUI()
            {
                teamName = _opponentTeamName,
                union = _opponentUnionLabel,
                top11 = _opponentTop11Label,
                flag = _opponentFlag,
                schemeLabel = _opponentSchemeLabel,
                tacticsLabel = _opponentTacticsLabel,
                passesLabel = _opponentPassesLabel,
                styleLabel = _opponentStyleLabel,
                pressingLabel = _opponentPressingLabel
            };
            _playerTeamInfoUI.SetInfo(Game.State.Match.PlayerTeam);
            _opponentTeamInfoUI.SetInfo(Game.State.Match.OpponentTeam);
        }

        public void Show(bool disableCloseTimer = false, bool playOpenAnimation = false)
        {
            gameObject.SetActive(true);
            if (disableCloseTimer == false)
            {
                _opponentWaitTimerLabel.gameObject.SetActive(false);
                StartCoroutine(CloseCoroutine());
            }
            else
            {
                //определяем, нужен ли отсчет для готовности оппонента
                var needVisualizeCountdown = Game.State.Match.Type == GameLogic.MatchType.PvPTournament && Game.State.Match.OpponentReady == false && GetTimeLeftToStart() > 0;
                // The countdown appears only in a PvP tournament, while the opponent is not ready
                // and start time is still ahead.
                _opponentWaitTimerLabel.gameObject.SetActive(needVisualizeCountdown);

                if (needVisualizeCountdown)
                {
                    Game.Timer.AddEventListener(0, OnOpponentReadyTimerTick);
                    OnOpponentReadyTimerTick();
                }

                if (playOpenAnimation == false)
                {
                    // Without an open animation, the Animator jumps straight to the Opened state.
                    _animator.Play("Opened");
                }
            }
            UpdateInfo();
        }

        private void UpdateInfo(object arg = null)
        {
            // When called from the server event, the argument carries the opponent's new
            // formation; a direct call passes null.
            var pTimeInfo = arg as selrizo.PvPTimeInfo;
            GameLogic.PlayerTeam playerTeam = Game.State.Match.PlayerTeam;
            GameLogic.OpponentTeam opTeam = Game.State.Match.OpponentTeam;

            _opponentTeamInfoUI.SetInfo(opTeam);
            _playerTeamInfoUI.SetInfo(playerTeam);

            if (pTimeInfo != null)
            {
                // The received formation replaces the opponent's half-time formation that SetInfo
                // has just shown.
                _opponentTeamInfoUI.UpdateFormation(new Formation(pTimeInfo.Formation));
            }

            // Chances are shown only before the panel has been closed once.
            if (AlreadyShow)
            {
                _chanceLbl.gameObject.SetActive(false);
                return;
            }

            // The player's strength uses the before-match formation, while the opponent's uses the
            // half-time formation. PRO mode compares PRO values and otherwise TOP values.
            var playerValue = playerTeam.GetTopAndPro(playerTeam.BeforeMatchFormation);
            var opponentValue = opTeam.GetTopAndPro(opTeam.HalfTimeFormation);
            Library11x11.OutcomeProbabilities outcomeProbabilities = Library11x11.Autobalance.getOutcomeProbabilities(Game.State.Match.IsPROMode ? playerValue.Value : playerValue.Key, Game.State.Match.IsPROMode ? opponentValue.Value : opponentValue.Key, Library11x11.TimeNumber.FIRST_TIME);
            _chanceLbl.gameObject.SetActive(true);
            double winChance = outcomeProbabilities.winProbability * 100.0;
            double loseChance = outcomeProbabilities.loseProbability * 100.0;
            double drawChance = outcomeProbabilities.drawProbability * 100.0;

            if (Game.State.Match.Type == GameLogic.MatchType.PvEWorldTour || Game.State.Match.Type == GameLogic.MatchType.PvPTournament)
            {
                //убираем ничью из результата
                winChance += drawChance / 2.0;
                // These match types have no draw, so the draw chance is split evenly. Example: win
                // 40, draw 20, lose 40 gives 50.00 and 50.00.
                loseChance += drawChance / 2.0;
                _chanceLbl.Alias = "time_win_chance";
                _chanceLbl.Format(new object[] {
                        winChance.ToString ("F"), loseChance.ToString ("F")
                    }
                );
            }
            else
            {
                _chanceLbl.Alias = "time_win_chance_and_draw";
                _chanceLbl.Format(new object[] {
                    winChance.ToString ("F"), drawChance.ToString ("F"), loseChance.ToString ("F")
                }
              );
            }
        }

        public void StartCloseTimer()
        {
            //выключаем отсчет готовности оппонента, если этот таймер в данный момент активен 
            Game.Timer.RemoveEventListener(0, OnOpponentReadyTimerTick);
            // The opponent-ready countdown is stopped first.
            _opponentWaitTimerLabel.gameObject.SetActive(false);

            //стартуем таймер закрытия pre-time window
            StopAllCoroutines();
            // Stopping all coroutines first leaves only one close timer pending, even if Show
            // already started one.
            StartCoroutine(CloseCoroutine());
        }

        #region Таймер ожидания готовности опонента
        private void OnOpponentReadyTimerTick(ExtentionBehaviour.CallEventArgs args = null)
        {
            var timeLeft = GetTimeLeftToStart();
            // When start time has passed, the label hides and the listener removes itself.
            if (timeLeft <= 0)
            {//время истекло
                _opponentWaitTimerLabel.gameObject.SetActive(false);
                Game.Timer.RemoveEventListener(0, OnOpponentReadyTimerTick);
                return;
            }

            _opponentWaitTimerLabel.Format(GameLogic.Utils.FormatTime(timeLeft, "time", false, null));
        }

        /// <summary>
        /// Получить оставшееся время до начала матча, в секундах.
        /// </summary>
        private long GetTimeLeftToStart()
        {
            // Seconds remaining until the server-side match start time.
            return GameLogic.Utils.GetTimeToServerEndTime(Game.State.Match.MatchStartTime);
        }
        #endregion

        #region Таймер закрытия окна
        IEnumerator CloseCoroutine()
        {
            // WaitForSeconds uses scaled time, so a change in timeScale also changes this delay.
            yield return new WaitForSeconds(ShowTimeBeforeClose);

            _animator.Play("Close");
        }

        private void OnCloseAnimationEnd()
        {
            AlreadyShow = true;
            // AlreadyShow is set before OnHide, so handlers that reopen the panel see that the
            // chances were already shown.
            OnHide.InvokeSafe();

            gameObject.SetActive(false);
        }
        #endregion
    }
}
