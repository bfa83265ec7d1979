/*
 * Shows a manager profile popup, either the local user's or another manager's, from the
 * ManagerProfileInfo passed as the first Open argument, with a Profile tab and a Lineup tab of
 * player cells. Open fills the header and profile widgets, taking data from local game state when
 * the profile is the user's own and from the info object otherwise. It then builds pooled player
 * cells and hands the list to the filter, whose updates come back through UpdateCells to hide,
 * show or add cells. Close returns the cells to the pool and removes the nickname purchase
 * listener that Open registered.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using GameLogic;
using Library11x11;
using Selravex.UI;
using Selravex.Utils;
using UIManager;
using UnityEngine;
using UnityEngine.UI;
using selrizo;


namespace ManagerInfo
{
    public class ManagerInfoWindow : BasePopupWindow
    {
        #region Common

        [SerializeField] private List<ManagerInfoTabButton> _tabButtons = null;

        [SerializeField] private FlagItem _countryFlag = null;
        [SerializeField] private SelravexUIText _managerTeamName = null;
        [SerializeField] private GameObject _changeNameObj = null;
        [SerializeField] private SelravexUIText _top11text = null;
        [SerializeField] private SelravexUIText _pro11text = null;

        [Header("Profile")]
        [SerializeField] private GameObject _profilePanel = null;
        [SerializeField] private SelravexUIImage _shirtMaskImg = null;
        [SerializeField] private GameObject _changeShirtObj = null;
        [SerializeField] private UIColorStyle _onlineStateStyle = null;
        [SerializeField] private SelravexUIText _onlineStateText = null;
        [SerializeField] private SelravexUIText _idText = null;

        [SerializeField] private GameObject _levelBar = null;
        [SerializeField] private SelravexUIText _levelValueText = null;
        [SerializeField] private SelravexUIText _managerExpText = null;
        [SerializeField] private SelravexUIImage _expBarImg = null;

        [SerializeField] private GameObject _opponentLevelObj = null;
        [SerializeField] private SelravexUIText _opponentLevelValueText = null;

        [SerializeField] private RectTransform _statisticObj = null;
        [SerializeField] private SelravexUIText _pvpWinsValueText = null;
        [SerializeField] private SelravexUIText _favoriteFormation = null;
        [SerializeField] private SelravexUIText _favoriteStyle = null;
        [SerializeField] private SelravexUIText _profileCreateDate = null;

        [SerializeField] private UnionBox _unionBox = null;

        [SerializeField] private UIColorStyle _leagueBgStyle = null;
        [SerializeField] private SelravexUIText _leagueName = null;
        [SerializeField] private UIColorStyle _leagueNameStyle = null;
        [SerializeField] private SelravexUIText _ratingValueText = null;
        [SerializeField] private SelravexUIText _bestRatingValueText = null;

        [SerializeField] private SelravexUIButton _trophiesButton = null;
        [SerializeField] private SelravexUIText _trophiesButtonText = null;
        [SerializeField] private ShirtItem _shirt = null;


        [Header("Team")]
        [SerializeField] private GameObject _teamPanel = null;
        [SerializeField] private PlayersCellsFilter _filter = null;
        [SerializeField] private ScrollRect _scrollRect = null;
        [SerializeField] private GridLayoutGroup _grid = null;
        /// <summary>
        /// Pooled cells created by AddPlayerCell; they are emptied back into the pool only in
        /// Close.
        /// </summary>
        private List<PlayerCellPoolComponent> _cells = new List<PlayerCellPoolComponent>();
        [Header("Caps")]
        [SerializeField] private SelravexUIText _countBronzeText = null;
        [SerializeField] private SelravexUIText _countSilverText = null;
        [SerializeField] private SelravexUIText _countGoldText = null;

        private ManagerProfileInfo _info;
        /// <summary>
        /// True when the shown profile id equals the local profile id; it drives most of the
        /// branching below.
        /// </summary>
        private bool _userProfile;

        private Vector2 _userStatisticPosition;
        private Vector2 _opponentStatisticPosition;

        /// <summary>
        /// Goalkeeper shirt, used instead of _info.Tshirt for cells whose player is in the GK
        /// position.
        /// </summary>
        private Tshirt _gkTshirt;
		
        protected override void Awake()
        {
            base.Awake();
            // Only the Y offsets are fixed here; X is kept from the prefab layout, and LevelUpdate
            // applies one of the two positions.
            _userStatisticPosition = new Vector2(_statisticObj.anchoredPosition.x, -217);
            _opponentStatisticPosition = new Vector2(_statisticObj.anchoredPosition.x, -202);
			
            // Subscribed in Awake, so it is set up once per window instance rather than on each
            // Open.
            _filter.onFilterUpdate += UpdateCells;
        }

        public override void Open(object[] args)
        {
            base.Open(args);

            // args[0] must be a ManagerProfileInfo; otherwise _info is null and the next line
            // throws.
            _info = args[0] as ManagerProfileInfo;
            _userProfile = _info.ProfileId == Game.DetailedProfile.ProfileId;
            // The optional second argument is a bool flag, and it counts as false when absent.
            bool isPlayerOpponent = args.Length > 1 && (bool)args[1];

            // Renaming is offered only for the user's own profile, outside the opponent view and
            // outside a PvP tournament.
            bool canChangeName = !isPlayerOpponent && _userProfile && !Game.State.PvPTournamentManager.IsInTournament;

            // In the opponent view, the shirt from the current match's opponent team overwrites
            // the one stored in the info object.
            if (isPlayerOpponent && !_userProfile)
                _info.Tshirt = Game.State.Match.OpponentTeam.GetTshirt();

            _gkTshirt = Utils.GetGKTShirt(!_userProfile);

            _countryFlag.FlagID = _info.CountryId;
            _managerTeamName.text = _info.DisplayName;
            _changeNameObj.SetActive(canChangeName);
            _top11text.Format(_info.Top11);
            _pro11text.Format(_info.Pro11);

            UserBoxUpdate(canChangeName);

            LevelUpdate(_userProfile);

            _pvpWinsValueText.text = _info.PvpLeagueWinCount.ToString();
            // An empty favourite formation blanks both fields with a dash; otherwise the style
            // text comes from the tactic alias.
            if (string.IsNullOrEmpty(_info.FavouriteFormation))
            {
                _favoriteFormation.text = "-";
                _favoriteStyle.text = "-";
            }
            else
            {
                _favoriteFormation.text = _info.FavouriteFormation;
                _favoriteStyle.Alias = Utils.GetGeneralTacticAlias(_info.FavouriteTactic);
            }
            // CreateDate is in milliseconds; dividing by 1000 gives the seconds the Unix
            // conversion expects.
            _profileCreateDate.text = GlobalTimer.UnixTimeStampToDateTime(_info.CreateDate / 1000).ToString("dd/MM/yyyy");

            _unionBox.UpdateInfo(_info.Alliance);

            int leagueLevel = _info.PvpLeagueLevel;

            _leagueName.Alias = "league_" + leagueLevel;
            // Each league has two style slots: level 3 uses background style 6 and name style 7.
            _leagueBgStyle.UpdateStyle(leagueLevel * 2);
            _leagueNameStyle.UpdateStyle(leagueLevel * 2 + 1);

            _ratingValueText.text = Utils.NumberWithSpaces(_info.Elo);
            _bestRatingValueText.text = Utils.NumberWithSpaces(_info.MaxElo);

            PlayerList best11;
            // The own profile takes the best eleven and won tournaments from local state; other
            // profiles take them from the info object.
            if (_userProfile)
            {
                best11 = Utils.GetBest11();

                // For the own profile the trophies button is disabled during a tournament or in
                // the opponent view; other profiles always get a disabled button.
                _trophiesButton.ButtonEnabled = !(Game.State.PvPTournamentManager.IsInTournament || isPlayerOpponent);

                Utils.CountWonTournament(Game.DetailedProfile.PvpTournaments.WonTournaments,
                    ref _countBronzeText,
                    ref _countSilverText,
                    ref _countGoldText);
            }
            else
            {
                best11 = Utils.GetBest11(_info.Kickers);

                _trophiesButton.SetDisabledInteractable();

                Utils.CountWonTournament(_info.WonTournaments,
                    ref _countBronzeText,
                    ref _countSilverText,
                    ref _countGoldText);
            }

            // The own team comes already sorted by position; for others, the kicker list is
            // wrapped and sorted with PlayersPositionCompare.
            PlayerList players = _userProfile ? Game.State.Team.SortedByPosition :
                new PlayerList(_info.Kickers).SortedList(Utils.PlayersPositionCompare);
            foreach (var player in players)
            {
                // Each new cell marks its level item against the best eleven computed above.
                AddPlayerCell(player).curCell.SetupLevelItem(best11);
            }

            // The filter is initialised after the cells exist so that UpdateCells can match them.
            _filter.InitFilter(players);

            _scrollRect.verticalNormalizedPosition = 1f;

            // Close removes this listener again.
            Game.ServerEventSystem.Add(ServerEvent.PurchaseNickname, OnTeamNameChanged);
			
            // The first tab is switched on each time the window opens.
            _tabButtons[0].Toggle.isOn = true;
        }

        public override void ReOpen(object[] args)
        {
            // Repopulates the window by running the full Open with the new arguments.
            Open(args);
        }

        public override void Close(bool removeFromStack = true)
        {
            base.Close(removeFromStack);
            Game.ServerEventSystem.Remove(ServerEvent.PurchaseNickname, OnTeamNameChanged);

            // Cells go back to the pool and the list is cleared, so the next Open starts from an
            // empty grid.
            for (int i = 0; i < _cells.Count; i++)
            { Game.GOPool.Push(_cells[i]); }
            _cells.Clear();
        }

        public void OnSelectTab(ManagerInfoTabType type)
        {
            // Any tab type other than Profile and Lineup hides both panels.
            _profilePanel.SetActive(type == ManagerInfoTabType.Profile);
            _teamPanel.SetActive(type == ManagerInfoTabType.Lineup);
        }

        public void OnChangeNameClick()
        {
            Game.WindowsManager.OpenWindow(PrefabNames.TeamRenameWindow);
        }

        public void OnTeamNameChanged(object obj)
        {
            // Refreshes from local club info and the detailed profile rather than _info, since
            // renaming is offered only on the own profile.
            _countryFlag.FlagID = Game.ClubInfo.CountryId;
            _managerTeamName.text = Game.DetailedProfile.DisplayName;
        }

        public void OnChangeFormClick()
        {
            // If the change form window is already active, this window closes instead of opening a
            // second one.
            if (Game.WindowsManager.GetActiveWindow(PrefabNames.ChangeFormWindow) != null)
            {
                Close();
            }
            else
            {
                Game.WindowsManager.OpenWindow(PrefabNames.ChangeFormWindow);
            }
        }

        public void OnTrophiesClick()
        {
            // Only the own profile leads to the HallOfFame scene.
            if (_userProfile)
            {
                Game.SceneLoader.LoadScene("HallOfFame");
            }
        }

        #endregion
        #region UserBox

        private void UserBoxUpdate(bool canChangeName)
        {
            // The shirt mask and the change shirt control follow the same rule as renaming.
            _shirtMaskImg.enabled = canChangeName;
            _changeShirtObj.SetActive(canChangeName);
            _shirt.UpdateShirt(_info.Tshirt);

            // Style index 0 is used when online and 1 when offline.
            _onlineStateStyle.UpdateStyle(_info.Online ? 0 : 1);
            if (_info.Online)
            {
                _onlineStateText.Alias = "online";
            }
            else
            {
                // LastOnlineDate is in milliseconds and is converted to seconds before it is
                // subtracted from the current time.
                TimeSpan difference = Game.Timer.Now.Subtract(GlobalTimer.UnixTimeStampToDateTime(_info.LastOnlineDate / 1000));
                // The largest unit that fits is used: 400 days gives 1 year, 75 days gives 75 / 30
                // = 2 months, and 5 hours gives 5 hours.
                if (difference.Days >= 365)
                {
                    _onlineStateText.Alias = "years_ago";
                    _onlineStateText.Format(difference.Days / 365);
                }
                else if (difference.Days >= 30)
                {
                    _onlineStateText.Alias = "months_ago";
                    _onlineStateText.Format(difference.Days / 30);
                }
                else if (difference.Days >= 1)
                {
                    _onlineStateText.Alias = "days_ago";
                    _onlineStateText.Format(difference.Days);
                }
                else if (difference.Hours >= 1)
                {
                    _onlineStateText.Alias = "hours_ago";
                    _onlineStateText.Format(difference.Hours);
                }
                else
                {
                    _onlineStateText.Alias = "minutes_ago";
                    // Less than a full minute still reads as 1 minute, never 0.
                    _onlineStateText.Format(difference.Minutes > 0 ? difference.Minutes : 1);
                }
            }

            _idText.text = "<b>ID</b> " + _info.ProfileId;
        }

        private void LevelUpdate(bool userProfile)
        {
            // The own profile shows the level bar with experience; other profiles show only the
            // level number.
            _levelBar.SetActive(userProfile);
            _opponentLevelObj.SetActive(!userProfile);

            if (userProfile)
            {
                _levelValueText.text = _info.ManagerLevel.ToString();
                // A missing parameter, or Experience equal to int.MaxValue, means the maximum
                // level; otherwise 250 XP out of 1000 gives a fill of 0.25.
                if (Game.Parameters.ManagerProgress.GetCurrentManagerLevelParm() is ManagerProgress.ManagerProgressLevel managerProgressParameters && managerProgressParameters.Experience != int.MaxValue)
                {
                    _managerExpText.Type = SelravexUIText.Types.Text;
                    _managerExpText.text = Game.ClubInfo.ManagerXp.ToString() + " / " + managerProgressParameters.Experience;
                    _expBarImg.fillAmount = (float)(Game.ClubInfo.ManagerXp) / managerProgressParameters.Experience;
                }
                else
                {
                    _managerExpText.Type = SelravexUIText.Types.Alias;
                    _managerExpText.Alias = "max_manager_lvl";
                    _expBarImg.fillAmount = 0;
                }

                // The statistics block is moved to sit under whichever level widget is visible.
                _statisticObj.anchoredPosition = _userStatisticPosition;
            }
            else
            {
                _opponentLevelValueText.text = _info.ManagerLevel.ToString();
                _statisticObj.anchoredPosition = _opponentStatisticPosition;
            }
        }
		
        #endregion
        #region Team
 
        private PlayerCellPoolComponent AddPlayerCell(Player player)
        {
            // Every cell is created as the Opponent type and cast to OpponentPlayerCell;
            // goalkeepers get the separate GK shirt.
            PlayerCellPoolComponent cell = PlayerCellBuilder.CreatePlayerCell(PlayerCellType.Opponent, player, _grid.transform);
            (cell.curCell as OpponentPlayerCell)
                .Init(player, player.Position == Positions.GK ? _gkTshirt : _info.Tshirt);
            _cells.Add(cell);
            return cell;
        }
        #region Filters

        private void UpdateCells(List<Player> players)
        {
            foreach (var cell in _cells)
            {
                // Cells whose player is not in the filtered list are hidden, not removed, so they
                // can be shown again later.
                if (!players.Contains(cell.curCell.Player))
                    cell.gameObject.SetActive(false);
            }

            foreach (var player in players)
            {
                // Players are matched to cells by reference; a player with no cell gets a new one
                // appended at the end of the grid.
                var cell = _cells.Find(c => c.curCell.Player == player);
                if (cell == null)
                    cell = AddPlayerCell(player);
                else
                    cell.gameObject.SetActive(true);
            }
			
            // The scroll view is reset to the top after each filter change.
            _scrollRect.verticalNormalizedPosition = 1f;
        }
		
        #endregion

        #endregion
    }
}
