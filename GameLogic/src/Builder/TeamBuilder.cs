/*
 * Runs the squad editor used for the club line-up, before a match and at half-time. It keeps two
 * formations: an origin resolved from team state and a working copy that the field, tactics and
 * roles panels edit. Drag-and-drop, the add button and the reset actions all change the working
 * copy, while the origin is the baseline for substitution counting and in/out badges. The editor
 * opens through OpenBuilder, which must run before any handler, and Close reverses that setup. In
 * PvP tournaments it also streams line-up changes to the server and locks the close button when
 * builder time runs out.
 */
using System;
using System.Collections;
using UnityEngine;
using GameLogic;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Library11x11;
using Object = UnityEngine.Object;
using UIManager;
using Position = selrizo.Position;
using Substitution = selrizo.Substitution;
using MatchType = GameLogic.MatchType;

namespace Builder
{
    /// <summary>
    /// Reads the builder type from the open arguments, so the same window serves three flows: for
    /// Team it saves on close, for BeforeMatch it starts the first half, and for HalfTime it
    /// records substitutions against the origin line-up.
    /// </summary>
    public class TeamBuilder : Window
    {
        /// <summary>
        /// Half-time cap on the sum of substitutions already stored in the origin formation and
        /// players newly brought on in the working copy.
        /// </summary>
        private const int MaxSubstitutionsCount = 3;

        [SerializeField]
        private TeamBuilderToggles _toggles;
        [SerializeField]
        private TeamInfo _teamInfo;

        [Header("Panels")]
        [SerializeField]
        private TeamPanel _teamPanel;
        [SerializeField]
        private BuilderFieldFormation _fieldFormation;
        [SerializeField]
        private BuilderTactics _tactics;
        [SerializeField]
        private BuilderRoles _roles;
        [SerializeField]
        private PlayersCellsFilter _filter;

        [SerializeField]
        private WindowButton _btnFirst;
        [SerializeField]
        private WindowButton _btnSecond;

        [SerializeField]
        private SelravexUIButton _closeButton;

        private BuilderButtonsSoundData _buttonsSoundData;
        private BaseBtnController _btnController;

        /// <summary>
        /// Cache for OriginFormation; OpenBuilder sets it to null so that each opening resolves it
        /// again from current team state.
        /// </summary>
        private Formation _originFormation;
        /// <summary>
        /// Working copy edited by every panel and saved or sent on close or start; its
        /// OnFormationChanged event is subscribed in OpenBuilder and unsubscribed in Close.
        /// </summary>
        private Formation _currentFormation;
        /// <summary>
        /// Last snapshot sent to the opponent; the send loop compares it with the working copy so
        /// it sends only when something changed.
        /// </summary>
        private Formation _currentFormationToSend;

        private BuilderTabType _currentTabType;
        private BuilderType _builderType;

        /// <summary>
        /// Handle of the running send loop; null means no loop runs, which lets
        /// StartToSendPvpFormation avoid starting a second one.
        /// </summary>
        private Coroutine _sendPvPFormation;

        public Formation CurrentFormation { get { return _currentFormation; } }

        /// <summary>
        /// Lazily resolved from team state by builder type and cached until the builder opens again;
        /// for BeforeMatch it is a copy, for Team and HalfTime it is the stored object itself.
        /// </summary>
        public Formation OriginFormation
        {
            get
            {
                if (_originFormation != null)
                    return _originFormation;

                switch (BuilderType)
                {
                    case BuilderType.Team: _originFormation = Game.State.Team.TeamBuilderFormation; break;
                    case BuilderType.BeforeMatch: _originFormation = new Formation(Game.State.Team.BeforeMatchFormation); break;
                    case BuilderType.HalfTime: _originFormation = Game.State.Team.HalfTimeFormation; break;
                }

                return _originFormation;
            }
        }

        public BuilderTabType CurrentTabType { get { return _currentTabType; } }
        public BuilderType BuilderType { get { return _builderType; } }
        public FootballerRole CurrentRoleType { get { return _roles.CurrentRoleType; } }

        private void Awake()
        {
            // Both handlers are subscribed once for the component's lifetime and are not removed
            // in Close, so reopening does not add them again.
            _filter.postFilterUpdate += PostFilterUpdate;

            _toggles.onTabSwitch += OnSelectTab;
        }

        public override void Open(object[] args)
        {
            base.Open(args);

            OpenBuilder(args);
        }

        public override void ReOpen(object[] args)
        {
            base.ReOpen(args);

            OpenBuilder(args, true);
        }

        protected override void OnBackReaction()
        {
            // When the tournament timer has locked the close button, the back action does nothing,
            // so the player cannot leave once builder time is over.
            if (_closeButton.ButtonEnabled)
            {
                RiseOnBack();

                OnCloseButtonClick();
            }
        }

        public void OnCloseButtonClick()
        {
            Close();

            // Leaving before the match abandons it: a league PvP match first leaves the bot match,
            // then all match state is cleared; leaving at half-time shows the statistics screen
            // instead.
            if (BuilderType == BuilderType.BeforeMatch)
            {
                if (Game.State.Match.Type == MatchType.PvPLeague)
                {
                    Game.State.Match.LeaveBotMatch();
                }

                Game.State.Match.ClearAll();
            }
            else if (BuilderType == BuilderType.HalfTime)
            {
                Game.State.Match.ShowMatchStatisticAfterTime();
            }
        }

        /// <summary>
        /// Runs when no valid line-up could be built at kick-off. Only in a tournament does it stop
        /// the timer, wait for the server's tech-loss event and close behind a blur preloader;
        /// outside a tournament nothing happens.
        /// </summary>
        private void OnInvalidFormationTechLoss()
        {
            if (Game.State.PvPTournamentManager.IsInTournament)
            {
                Game.State.PvPTournamentManager.StopTimer();

                Game.ServerEventSystem.Add(ServerEvent.PvpTechLoss, OnPvpTechLooseEvent);

                Close();

                Game.Preloader.Show(Preloader.PreloaderType.Blur);
            }
        }

        private void OnPvpTechLooseEvent(object arg)
        {
            // The listener removes itself first, so a repeated event cannot run the tech-loss flow
            // twice.
            Game.ServerEventSystem.Remove(ServerEvent.PvpTechLoss, OnPvpTechLooseEvent);

            Game.Preloader.Hide();
            Game.State.Match.AutoTechLoose();
        }

        public override void Close(bool removeFromStack = true)
        {
            // Only the club line-up builder saves on close; the before-match and half-time flows
            // save in StartTime.
            if (BuilderType == BuilderType.Team)
            {
                Game.State.Team.SaveFormations(null, _currentFormation);
            }

            // Stops the tournament send loop so it does not keep reading a formation whose panels
            // are being torn down.
            if (_sendPvPFormation != null)
            {
                StopCoroutine(_sendPvPFormation);
                _sendPvPFormation = null;
            }

            // Cancels any drag first, so the cells below are not cleared while an avatar is still
            // held.
            CancelDrag();

            _fieldFormation.ClearAllCells();
            _roles.ClearAllCells();

            _btnController.Clear();

            // Detaches from the working copy, because the next OpenBuilder builds a new one and
            // subscribes to that instead.
            _currentFormation.OnFormationChanged -= OnFormationChanged;

            // A tournament's pending lock is dropped and the button freed; the next opening sets
            // them again.
            CancelInvoke("DisableCloseButton");
            _closeButton.ButtonEnabled = true;

            base.Close(removeFromStack);
        }

        /// <summary>
        /// Used when the window opens with the restore flag: it refreshes the team info and makes
        /// sure the tournament send loop is running.
        /// </summary>
        private void RestoreMatch()
        {
            _teamInfo.UpdateState();
            StartToSendPvpFormation();
        }

        /// <summary>
        /// Returns true when the player cannot be added and a popup has been shown. The checks run
        /// in order and the first one that fails decides the message: substitution cap, goalkeeper
        /// slot, outfield slot, missing goalkeeper, total count.
        /// </summary>
        public bool CheckAndShowAddPlayerProblem(Player player, Positions position)
        {
            if (!SubstitutionCountCheck(player.PlayerId))
            {
                ShowPopUp("footballer_substitution");
                return true;
            }
            if (player.Position != Positions.GK && position == Positions.GK)
            {
                ShowPopUp("not_goalkeeper_on_gate");
                return true;
            }

            if (player.Position == Positions.GK && position != Positions.GK)
            {
                ShowPopUp("goalkeeper_on_field");
                return true;
            }

            // Keeps the last free slot for a goalkeeper: with MaxPlayersCount 11 and 10 outfield
            // players on the field and no goalkeeper, an 11th outfield player is refused.
            if (player.Position != Positions.GK && !_currentFormation.GKOnFieldCheck() && _currentFormation.PlayersOnField.Count == _currentFormation.MaxPlayersCount - 1)
            {
                ShowPopUp("gk_empty_txt");
                return true;
            }

            if (!_currentFormation.PlayerCountCheck())
            {
                ShowPopUp("many_footballers_on_field", _currentFormation.MaxPlayersCount.ToString());
                return true;
            }

            return false;
        }

        public void ShowAddPlayerProblem(Player player, Positions position)
        {
            CheckAndShowAddPlayerProblem(player, position);
        }

        private void OpenBuilder(object[] args, bool reopen = false)
        {
            // args[0] must be a BuilderType; an optional args[1] set to true requests
            // RestoreMatch.
            _builderType = (BuilderType)args[0];
            _originFormation = null;

            _fieldFormation.gameObject.SetActive(true);
            _tactics.gameObject.SetActive(true);
            _roles.gameObject.SetActive(true);

            _teamPanel.SetPanelType(PlayerCellType.TeamBuilder);

            if (reopen)
            {
                _teamPanel.ReInit(Game.State.Team.SortedByPosition);
            }
            else
            {
                _teamPanel.Init(Game.State.Team.SortedByPosition);
            }

            _teamPanel.SetTeamBuilder(this);

            // At half-time the cap equals the origin's on-field count, so a line-up of 10 at the
            // break stays capped at 10; the other flows first drop invalid players from the origin
            // before copying it.
            if (BuilderType == BuilderType.HalfTime)
            {
                _currentFormation = new Formation(OriginFormation);

                _currentFormation.MaxPlayersCount = OriginFormation.PlayersOnField.Count;
            }
            else
            {
                Game.State.Team.RemoveInvalidPlayers(OriginFormation);

                _currentFormation = new Formation(OriginFormation);
            }

            _currentFormation.OnFormationChanged += OnFormationChanged;

            _teamInfo.UpdateState();

            _buttonsSoundData = GetComponent<BuilderButtonsSoundData>();

            _btnController = BaseBtnController.Create(this, _btnFirst, _btnSecond, _buttonsSoundData);
            _btnController.UpdateBtnState();

            // The drop check is installed before avatars are placed, so every later drag goes
            // through CheckCellOnDrop.
            _fieldFormation.SetAdditionalCheck(CheckCellOnDrop);
            _tactics.Init(_currentFormation);
            _roles.Init(_currentFormation, _teamPanel);

            _tactics.OnBuilderTacticsChange = OnTacticsChanged;

            AddAvatarsToField();

            // A reopen raises the current tab again without changing it, while a first open always
            // starts on the Formation tab; both paths reach OnSelectTab through the toggles'
            // event.
            if (reopen)
            {
                _toggles.UpdateCurrentTab();
            }
            else
            {
                _toggles.TabState = BuilderTabType.Formation;
            }

            // Does nothing unless the match is a PvP tournament and the window is active.
            StartToSendPvpFormation();

            if (args.Length > 1 && args[1] is bool && (bool)args[1])
            {
                RestoreMatch();
            }

            // Locks the close button one second before builder time ends. If the remaining-time
            // value is 40 and TimeInBuilder is 10, time is 30 and the lock fires after 29 s; a
            // value of 0 or less locks at once.
            if (Game.State.Match.Type == MatchType.PvPTournament)
            {
                int time = 0;
                if (_builderType == BuilderType.BeforeMatch)
                {
                    time = (int)GameLogic.Utils.GetTimeToServerEndTime(Game.State.Match.MatchStartTime) - Game.Parameters.PvPTournamentParameters.Options.TimeInBuilder;
                }
                else if (_builderType == BuilderType.HalfTime)
                {
                    time = (int)GameLogic.Utils.GetTimeToServerEndTime(Game.State.Match.MatchStartTime) - Game.Parameters.PvPTournamentParameters.Options.TimeInStatsScreen;
                }
                
                if (time <= 0)
                {
                    DisableCloseButton();
                }
                else
                {
                    Invoke("DisableCloseButton", time - 1);
                }
           }

            Game.TutorController.TeamBuilderOpened();
        }

        private void DisableCloseButton()
        {
            _closeButton.ButtonEnabled = false;
        }

        /// <summary>
        /// The second overload formats the popup text with its arguments, for example the player
        /// limit.
        /// </summary>
        private void ShowPopUp(string alias)
        {
            WindowsManager.OpenPopup<PopupInfoWindow>(alias, null, true, false, ResourceNames.NoSound);
        }

        private void ShowPopUp(string alias, params string[] formatArgs)
        {
            WindowsManager.OpenPopup<PopupInfoWindow>(alias, null, true, false, ResourceNames.NoSound).UiText.Format(formatArgs);
        }

        /// <summary>
        /// After the filter rebuilds the player list, the placed flags and in/out badges are lost,
        /// so the Formation tab marks on-field players again and recomputes the badges; the Roles
        /// tab refreshes by role type.
        /// </summary>
        private void PostFilterUpdate(List<Player> obj)
        {
            if (CurrentTabType == BuilderTabType.Formation)
            {
                foreach (KeyValuePair<int, Position> item in _currentFormation.PlayersOnField)
                {
                    SetActivePlayer(item.Key);
                }

                _teamPanel.UpdateInOutStatus(GetInOutStatus);
            }
            else if (CurrentTabType == BuilderTabType.Roles)
            {
                _roles.UpdateByRoleType();
            }
        }

        /// <summary>
        /// Decides whether a drag may land. An avatar already on the field is only moving, so the
        /// move is allowed. A drop onto an occupied cell is a swap, and a drop onto an empty cell
        /// adds a player.
        /// </summary>
        private bool CheckCellOnDrop(IDragAndDropCell dragCell, IDragAndDropCell dropCell = null)
        {
            if (dragCell != null && dragCell.GetAvatar() != null)
            {
                if (dragCell.GetAvatar().CurrentDropCell != null)
                {
                    return true;
                }
                if (dropCell != null && dropCell.GetAvatar() != null)
                {
                    // If the occupant was brought on in this session, it is not in the origin but
                    // is in the working copy. Replacing it uses no new substitution, so only the
                    // half-time status is checked.
                    if (!OriginFormation.PlayersOnField.ContainsKey(dropCell.GetAvatar().Player.PlayerId) && _currentFormation.PlayersOnField.ContainsKey(dropCell.GetAvatar().Player.PlayerId))
                    {
                        return PlayerStatusCheck(dragCell.GetAvatar().Player);
                    }
                    else
                    {
                        return PlayerStatusCheck(dragCell.GetAvatar().Player) && SubstitutionCountCheck(dragCell.GetAvatar().Player.PlayerId);
                    }
                }
                else
                {
                    // A drop onto an empty cell must also respect the field count and, at
                    // half-time, the substitution cap.
                    return PlayerStatusCheck(dragCell.GetAvatar().Player) && FieldStatusCheck(dragCell.GetAvatar().Player);
                }
            }

            return false;
        }

        private bool PlayerStatusCheck(Player player)
        {
            if (BuilderType != BuilderType.HalfTime)
            {
                return true;
            }
            else
            {
                // Players listed as substituted out in the origin formation cannot be placed at
                // half-time.
                return !GetPlayerInLastSubstitutions(player.PlayerId);
            }
        }

        private bool FieldStatusCheck(Player player)
        {
            // candidateCheck stays true outside half-time, so there only the count check applies.
            bool candidateCheck = true, result = false;

            if (BuilderType == BuilderType.HalfTime)
            {
                candidateCheck = SubstitutionCountCheck(player.PlayerId);
            }

            // A goalkeeper checks the plain player count, while an outfield player uses the count
            // check that accounts for the goalkeeper slot.
            result = player.Position == Positions.GK ? _currentFormation.PlayerCountCheck() : _currentFormation.PlayerCountWithGkCheck();

            return result && candidateCheck;
        }

        public void OnSelectTab(BuilderTabType type)
        {
            // The tab is stored before the panels change, because the filter handlers read
            // CurrentTabType.
            _currentTabType = type;

            // Clears the placed marks; the filter rebuild below triggers PostFilterUpdate, which
            // sets them again for the Formation tab.
            ResetPlayersList();

            // Each panel is active only when its TabType matches the chosen tab.
            _fieldFormation.gameObject.SetActive(_fieldFormation.TabType == type);
            _tactics.gameObject.SetActive(_tactics.TabType == type);
            _roles.gameObject.SetActive(_roles.TabType == type);

            switch (_currentTabType)
            {
                case BuilderTabType.Formation:
                    _filter.ReInitFilter(Game.State.Team.SortedByPosition);
                    break;
                case BuilderTabType.Tactics:
                    _filter.ReInitFilter(Game.State.Team.SortedByPosition);
                    break;
                // Goalkeepers are removed from the list on the Roles tab, so roles are assigned
                // only to outfield players.
                case BuilderTabType.Roles:
                    _filter.RemovePlayers(Positions.GK);
                    _roles.Select();
                    break;
            }

            _btnController.UpdateBtnState();
            _teamPanel.SetCellsHintEnabled(_fieldFormation.TabType == type);
        }

        /// <summary>
        /// Puts an avatar on the field for each player in the working copy, taken from the matching
        /// panel cell. It then restores each cell's saved order and refreshes the field. A player
        /// missing from the panel is logged and skipped.
        /// </summary>
        private void AddAvatarsToField()
        {
            MapField<int, Position> players = _currentFormation.PlayersOnField;

            foreach (KeyValuePair<int, Position> item in players)
            {
                var resultCell = _teamPanel.GetCell(item.Key);

                if (resultCell != null)
                {
                    var cell = (TeamBuilderPlayerCell)resultCell.curCell;
                    _fieldFormation.AddAvatar(cell, (Positions)item.Value);
                    cell.SetPlayerPlaced(true);
                }
                else
                {
                    Debug.LogError("resultCell null " + item.Key);
                }
            }

            foreach (AvatarDropCellBase cell in _fieldFormation._cells)
            {
                cell.SortAvatarsBySavedOrder();
            }

            _fieldFormation.RefreshCells();
        }

        private void ResetPlayersList()
        {
            _teamPanel.ResetPlacedPlayers();
        }

        private void SetActivePlayer(int playersId)
        {
            PlayerCell playerCell = _teamPanel.GetPlayerCellById(playersId);

            if (playerCell != null)
            {
                ((TeamBuilderPlayerCell)playerCell).SetPlayerPlaced(true);
            }
        }

        /// <summary>
        /// Clears the field, lets the scheme logic fill the working copy (taking PRO mode into
        /// account) and redraws it; StartTime also uses this as a fallback.
        /// </summary>
        public void RandomizePlayerOnField()
        {
            ResetPlayersList();

            _fieldFormation.ClearAllCells();

            Game.State.SchemesCombination.AutoSetupTeamScheme(_currentFormation, Game.State.Match.IsPROMode);

            AddAvatarsToField();
        }

        public void RandomizeTactic()
        {
            _tactics.Randomize();
        }

        public void RandomizeRoles()
        {
            _roles.RandomizeCurTab();
        }

        public void OnPlayerTeamNameClick()
        {
            GameLogic.Utils.ShowManagerProfile(CanNotChangeManagerInfo);
        }

        /// <summary>
        /// Opponent profiles open for every match type except PvE World Tour.
        /// </summary>
        public void OnOpponentTeamNameClick()
        {
            if (Game.State.Match.Type != MatchType.PvEWorldTour)
            {
                GameLogic.Utils.ShowManagerProfile(Game.State.Match.OpponentTeam.ProfileID, CanNotChangeManagerInfo);
            }
            else
            {
                Debug.Log("Bot profile is not implemented");
            }
        }

        /// <summary>
        /// On the first half, it saves the working copy when it is valid. If both copies are
        /// invalid, it tries an automatic line-up and falls back to a tech loss. If only the
        /// working copy is invalid, the stored line-up is left as it is.
        /// </summary>
        public void StartTime()
        {
            if (Game.State.Match.NextTimeNumber == TimeNumber.FIRST_TIME)
            {
                if (_currentFormation.IsValidPlayersOnField)
                {
                    Game.State.Team.SaveFormations(_currentFormation);
                }
                else if (!OriginFormation.IsValidPlayersOnField)
                {
                    RandomizePlayerOnField();

                    if (!_currentFormation.IsValidPlayersOnField)
                    {
                        OnInvalidFormationTechLoss();
                        return;
                    }
                    else
                    {
                        Game.State.Team.SaveFormations(_currentFormation);
                    }
                }

                // The listener is added before StartPvPTime below, so the server's start event is
                // not missed; its callback loads the match scene.
                Game.ServerEventSystem.Add(ServerEvent.StartPvpTime, FirstStartPvpTimeCallback);
            }
            else
            {
                // Later halves close the window one frame later instead of loading a scene.
                StartCoroutine(CloseNextFrame());
            }

            if (BuilderType == BuilderType.HalfTime)
            {
                // Substitutions are recorded only for a valid line-up within the cap: with 1
                // stored substitution and 2 new players on, 1 + 2 = 3 passes.
                if(_currentFormation.IsValidPlayersOnField && GetPlayerSubstitutionsInCount() + OriginFormation.Substitutions.Count <= MaxSubstitutionsCount)
                {
                    _currentFormation.Substitutions.AddRange(GetTempSubstituteCount());
                    Game.State.Team.UpdateHalfTimeFormation(_currentFormation);
                }
            }

            if (Game.State.PvPTournamentManager.IsInTournament)
            {
                Game.State.PvPTournamentManager.StopTimer();
            }

            Game.State.Match.StartPvPTime();
        }

        /// <summary>
        /// Yields one frame, then closes the window.
        /// </summary>
        private IEnumerator CloseNextFrame()
        {
            yield return null;

            Close();
        }

        /// <summary>
        /// Adds a panel player by button instead of by drag. It tries the cell for the player's
        /// main position first and the combination position second. It returns false when a problem
        /// popup was shown or both cells are full.
        /// </summary>
        public bool TryAddAvatarToField(TeamBuilderPlayerCell cell)
        {
            if (CheckAndShowAddPlayerProblem(cell.Player, cell.Player.Position))
            {
                return false;
            }

            AvatarDropCellField primaryPositionCell = _fieldFormation.GetCell(Library11x11.Position.GetPrimaryPosition(cell.Player.Position));
            AvatarDropCellField secondPositionCell = _fieldFormation.GetCell(Library11x11.Position.GetPrimaryPosition(cell.Player.CombinationPosition));

            if (primaryPositionCell.CheckAvatarLimit())
            {
                TeamBuilderAvatarPlayerCell addedAvatar = _fieldFormation.AddAvatar(cell, cell.Player.Position);

                // The working copy records the same position the avatar was placed on, so the
                // field and the formation stay in step.
                _currentFormation.AddPlayerOnField(cell.Player.PlayerId, (Position)cell.Player.Position);

                UpdateInOutState(addedAvatar);

                return true;
            }
            else if (secondPositionCell != null && secondPositionCell.CheckAvatarLimit())
            {
                TeamBuilderAvatarPlayerCell addedAvatar = _fieldFormation.AddAvatar(cell, cell.Player.CombinationPosition);

                _currentFormation.AddPlayerOnField(cell.Player.PlayerId, (Position)cell.Player.CombinationPosition);

                UpdateInOutState(addedAvatar);

                return true;
            }

            return false;
        }

        /// <summary>
        /// The dropped cell is the source of truth: the formation re-reads that cell's players.
        /// </summary>
        public void OnAddAvatarOnField(TeamBuilderAvatarPlayerCell avatar, AvatarDropCellBase cell)
        {
            _currentFormation.UpdatePlayerFromField((AvatarDropCellField)cell);

            UpdateInOutState(avatar);
        }

        /// <summary>
        /// In/out badges exist only at half-time; both the avatar and its linked panel cell get the
        /// same state.
        /// </summary>
        private void UpdateInOutState(TeamBuilderAvatarPlayerCell avatar)
        {
            if (BuilderType != BuilderType.HalfTime)
                return;

            var state = GetInOutStatus(avatar.Player.PlayerId);

            avatar.GetLinkedCell().SetInOutStatus(state);
            avatar.SetInOutStatus(state);
        }

        /// <summary>
        /// Compares the origin with the working copy. A player listed as substituted out earlier
        /// stays Out, a starter removed is Out, a newcomer on the field is In, and everyone else is
        /// None.
        /// </summary>
        private PlayerCellSubstitute GetInOutStatus(int playerId)
        {
            if (BuilderType != BuilderType.HalfTime)
            {
                return PlayerCellSubstitute.None;
            }

            if (GetPlayerInLastSubstitutions(playerId))
            {
                return PlayerCellSubstitute.PlayerOut;
            }

            var isPlayerOnFieldBeforeChanges = OriginFormation.PlayersOnField.ContainsKey(playerId);
            var isPlayerOnFieldAfterChanges = _currentFormation.PlayersOnField.ContainsKey(playerId);
            if (isPlayerOnFieldBeforeChanges && !isPlayerOnFieldAfterChanges)
            {
                return PlayerCellSubstitute.PlayerOut;
            }
            else if (!isPlayerOnFieldBeforeChanges && isPlayerOnFieldAfterChanges)
            {
                return PlayerCellSubstitute.PlayerIn;
            }

            return PlayerCellSubstitute.None;
        }

        /// <summary>
        /// The player is removed from the map first, then the remaining players of the left cell
        /// are re-read, so the removed player is not written back.
        /// </summary>
        public void OnRemoveAvatarOnField(TeamBuilderAvatarPlayerCell avatar, AvatarDropCellBase cell)
        {
            _currentFormation.PlayersOnField.Remove(avatar.Player.PlayerId);
            _currentFormation.UpdatePlayerFromField((AvatarDropCellField)cell);
            UpdateInOutState(avatar);
        }

        /// <summary>
        /// A swap re-reads both cells, because each avatar now sits in the other's former cell.
        /// </summary>
        public void OnSwapAvatarsOnField(TeamBuilderAvatarPlayerCell avatar1, TeamBuilderAvatarPlayerCell avatar2)
        {
            _currentFormation.UpdatePlayerFromField((AvatarDropCellField)avatar1.CurrentDropCell);
            _currentFormation.UpdatePlayerFromField((AvatarDropCellField)avatar2.CurrentDropCell);
            
            if (Game.TutorController.SubstitutionState)
            {
                Game.TutorController.OnSwapAvatarsOnField();
            }
        }

        /// <summary>
        /// Builds substitution records from the half-time diff. Origin players who left and
        /// newcomers who joined are sorted with the same comparison and paired by index into out/in
        /// records. When the two counts differ, the result is empty.
        /// </summary>
        private RepeatedField<Substitution> GetTempSubstituteCount()
        {
            List<KeyValuePair<int, Position>> currentList = new List<KeyValuePair<int, Position>>(), originalList = new List<KeyValuePair<int, Position>>();
            RepeatedField<Substitution> result = new RepeatedField<Substitution>();
            foreach (KeyValuePair<int, Position> originalKeyValue in OriginFormation.PlayersOnField)
            {
                if (!_currentFormation.PlayersOnField.ContainsKey(originalKeyValue.Key))
                {
                    originalList.Add(originalKeyValue);
                }
            }
            foreach (KeyValuePair<int, Position> currentKeyValue in _currentFormation.PlayersOnField)
            {
                if (!OriginFormation.PlayersOnField.ContainsKey(currentKeyValue.Key))
                {
                    currentList.Add(currentKeyValue);
                }
            }

            Comparison<KeyValuePair<int, Position>> sort = (a, b) =>
            {
                if (Library11x11.Position.GetPrimaryPosition((Positions)a.Value) > (Positions)b.Value)
                {
                    return 1;
                }

                return -1;
            };

            currentList.Sort(sort);
            originalList.Sort(sort);

            result = new RepeatedField<Substitution>();
            if (currentList.Count == originalList.Count)
            {
                for (int originalKeyValueIndex = 0; originalKeyValueIndex < originalList.Count; originalKeyValueIndex++)
                {
                    Substitution sb = new Substitution
                    {
                        WhoId = originalList[originalKeyValueIndex].Key,
                        ByWhomId = currentList[originalKeyValueIndex].Key,
                    };
                    result.Add(sb);
                }
            }

            return result;
        }

        /// <summary>
        /// Outside half-time and for origin starters there is no limit; a newcomer passes when
        /// stored substitutions, plus newcomers already on, plus this one stay within 3, so 1 + 1 +
        /// 1 = 3 passes and 1 + 2 + 1 = 4 fails.
        /// </summary>
        public bool SubstitutionCountCheck(int playerId)
        {
            if (BuilderType != BuilderType.HalfTime)
            {
                return true;
            }

            if (OriginFormation.PlayersOnField.ContainsKey(playerId))
            {
                return true;
            }

            if (OriginFormation.Substitutions.Count + GetPlayerSubstitutionsInCount() + 1 <= MaxSubstitutionsCount)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Counts players in the working copy who were not in the origin line-up, which is the
        /// number of substitutions made in this session.
        /// </summary>
        public int GetPlayerSubstitutionsInCount()
        {
            int result = 0;
            foreach (KeyValuePair<int, Position> playerOnField in _currentFormation.PlayersOnField)
            {
                if (!OriginFormation.PlayersOnField.ContainsKey(playerOnField.Key))
                {
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// True when the player appears as the outgoing side of a substitution stored in the origin
        /// formation.
        /// </summary>
        private bool GetPlayerInLastSubstitutions(int playerId)
        {
            return OriginFormation.Substitutions.Find((a) => a.WhoId == playerId) != null;
        }

        /// <summary>
        /// Field avatars exist only on the Formation tab, so removal elsewhere does nothing.
        /// </summary>
        public void RemoveAvatar(int playerId)
        {
            if (CurrentTabType == BuilderTabType.Formation)
            {
                _fieldFormation.RemoveAvatar(playerId);
            }
        }

        /// <summary>
        /// Position indicators are shown while dragging only on the Formation tab.
        /// </summary>
        public void OnAvatarStartDrag(Player player)
        {
            switch (CurrentTabType)
            {
                case BuilderTabType.Formation:
                    _fieldFormation.ShowIndicatorsByPlayerPosition(player);
                    break;
            }
        }

        public void OnAvatarEndDrag()
        {            
            switch (CurrentTabType)
            {
                case BuilderTabType.Formation:
                    _fieldFormation.HideAllIndicators();
                    break;
            }
        }

        private void FirstStartPvpTimeCallback(object obj)
        {
            Game.ServerEventSystem.Remove(ServerEvent.StartPvpTime, FirstStartPvpTimeCallback);

            Game.SceneLoader.LoadScene("Viewer 3D", true);
        }

        /// <summary>
        /// The manager profile can be edited only from the club line-up builder.
        /// </summary>
        private bool CanNotChangeManagerInfo { get { return !(_builderType == BuilderType.Team); } }

        /// <summary>
        /// Every change to the working copy refreshes the team summary and the button state.
        /// </summary>
        private void OnFormationChanged()
        {
            _teamInfo.UpdateState();
            _btnController.UpdateBtnState();
        }

        public void OnTacticsChanged()
        {
            _btnController.UpdateBtnState();
        }

        public void OnRolesChanged()
        {
            _btnController.UpdateBtnState();
        }

        /// <summary>
        /// The null check keeps a single loop, so the second call from RestoreMatch during an
        /// opening does nothing; the active check is needed because Unity cannot start a coroutine
        /// on an inactive object.
        /// </summary>
        private void StartToSendPvpFormation()
        {
            if (_sendPvPFormation == null && gameObject.activeSelf && Game.State.Match.Type == MatchType.PvPTournament)
            {
                _sendPvPFormation = StartCoroutine(SendPvPFormationToOpponent());
            }
        }

        /// <summary>
        /// Every 2 seconds it compares the working copy with the last sent snapshot and sends a new
        /// copy only when they differ. It refreshes the team info on each tick whether or not
        /// anything was sent. The loop runs until Close stops it.
        /// </summary>
        private IEnumerator SendPvPFormationToOpponent()
        {
            _currentFormationToSend = new Formation(_currentFormation);

            while (true)
            {
                yield return new WaitForSeconds(2f);

                if (!_currentFormationToSend.Equals(_currentFormation))
                {
                    _currentFormationToSend = new Formation(_currentFormation);

                    Game.ServerEventSystem.Request(ServerEvent.PvpSendFormation, Game.ServerEventSystem.Protocol.GetTimeInfo(_currentFormation, null, Game.State.Match.CurrentMatchId, selrizo.PvPState.LineUp));
                }

                _teamInfo.UpdateState();
            }
        }

        /// <summary>
        /// Restores the on-field players from the stored half-time formation, then rebuilds the
        /// avatars and the in/out badges and refreshes the summary and buttons.
        /// </summary>
        public void ResetFormation()
        {
            ResetPlayersList();
            _fieldFormation.ClearAllCells();
            // The setter copies the saved half-time line-up into the working formation's own map.
            _currentFormation.PlayersOnField = Game.State.Team.HalfTimeFormation.PlayersOnField;

            AddAvatarsToField();

            _teamPanel.UpdateInOutStatus(GetInOutStatus);

            OnFormationChanged();
        }

        /// <summary>
        /// Copies the stored half-time strategy and re-initializes the tactics panel so it shows
        /// it.
        /// </summary>
        public void ResetTactics()
        {
            _currentFormation.Strategy = Game.State.Team.HalfTimeFormation.Strategy;
            _tactics.Init(_currentFormation);
        }

        /// <summary>
        /// Copies the stored half-time roles, then clears and re-initializes the roles panel so the
        /// old role cells do not remain.
        /// </summary>
        public void ResetRoles()
        {
            _currentFormation.Roles = Game.State.Team.HalfTimeFormation.Roles;
            _roles.ClearAllCells();
            _roles.Init(_currentFormation, _teamPanel);
        }

        /// <summary>
        /// Losing focus cancels any drag in progress, so an avatar is not left attached to the
        /// pointer.
        /// </summary>
        void OnApplicationFocus(bool focus)
        {
            if (!focus)
            {
                CancelDrag();
            }
        }

        /// <summary>
        /// Looks for the drag handler among the root's direct children and cancels its drag if one
        /// exists.
        /// </summary>
        void CancelDrag()
        {
            var ad = transform.root.GetComponentInChildrenOneLevel<AvatarDragAndDrop>();
            if (ad)
            {
                ad.CancelDrag();
            }
        }
    }
}
