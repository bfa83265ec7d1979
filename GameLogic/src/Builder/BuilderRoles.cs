/*
 * Drives the set-pieces tab of the team builder. It has five role drop cells: left and right
 * corner, left and right free kick, and penalty shooters, all sharing one indicator. Init fills
 * the cells from the formation's role id lists, and the Save methods write each cell's avatars
 * back into those lists in HierarchyIndex order. Changing CurrentRoleType shows only the matching
 * content box and refreshes which players TeamPanel marks as placed. RandomizeCurTab clears the
 * active role's cells, refills them with the best candidates by perk or level, and saves at once.
 */
using UnityEngine;
using Library11x11;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using GameLogic;

namespace Builder
{
    public class BuilderRoles : MonoBehaviour
    {
        [Header("Player drop cells")] 
        [SerializeField] private AvatarDropCellRoles _cornerLeftCell;
        [SerializeField] private AvatarDropCellRoles _cornerRightCell;
        [SerializeField] private AvatarDropCellRoles _freeKickLeftCell;
        [SerializeField] private AvatarDropCellRoles _freeKickRightCell;
        [SerializeField] private AvatarDropCellRoles _penaltyShootersCell;
        [Space]
        [SerializeField] private FieldIndicatorObject _indicator;
        [Header("Content boxes")] 
        [SerializeField] private GameObject _freekickBox;
        [SerializeField] private GameObject _cornerBox;
        [SerializeField] private GameObject _penaltyBox;
        [Header("Toggles")]
        [SerializeField] private SelravexUIToggle _freekickToggle;

        public BuilderTabType TabType => BuilderTabType.Roles;

        /// <summary>
        /// TeamPanel and Formation must be set, by Init or directly, before Select, SetRoleType or
        /// any avatar loading, because those read them with no null check.
        /// </summary>
        public TeamPanel TeamPanel { private get; set; }

        public Formation Formation { private get; set; }

        /// <summary>
        /// Sorts ascending by HierarchyIndex, so a lower index comes first in a saved role list. A
        /// null avatar throws ArgumentException instead of being sorted to one end.
        /// </summary>
        private static readonly System.Comparison<TeamBuilderAvatarPlayerCell> AvatarPlayerCellComparisonByHierarchyIndex =
            new System.Comparison<TeamBuilderAvatarPlayerCell>((x, y) =>
            {
                if (x == null || y == null)
                {
                    throw new System.ArgumentException("At least one argument of TeamBuilderAvatarPlayerCell is null");
                }

                if (x.HierarchyIndex == y.HierarchyIndex)
                {
                    return 0;
                }
                else if (x.HierarchyIndex < y.HierarchyIndex)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            });
        private FootballerRole _currentRoleType;

        /// <summary>
        /// Setting the role refreshes the content boxes, the indicator and the placed-player marks.
        /// Outside this class it can only be set through SetRoleType.
        /// </summary>
        public FootballerRole CurrentRoleType
        {
            get => _currentRoleType;

            private set
            {
                _currentRoleType = value;
                UpdateByRoleType();
                UpdatePlacedPlayers();
            }
        }

        /// <summary>
        /// All five cells share one indicator object, which UpdateByRoleType moves under the
        /// visible box.
        /// </summary>
        void Awake()
        {
            _cornerLeftCell.Indicator = _indicator;
            _cornerRightCell.Indicator = _indicator;
            _freeKickLeftCell.Indicator = _indicator;
            _freeKickRightCell.Indicator = _indicator;
            _penaltyShootersCell.Indicator = _indicator;
        }

        public void Select()
        {
            UpdateByRoleType();
            UpdatePlacedPlayers();
        }

        /// <summary>
        /// Stores the formation and the panel before adding avatars, because AddAvatarsOnRole looks
        /// each player up through TeamPanel.
        /// </summary>
        public void Init(Formation formation, TeamPanel teamPanel)
        {
            Formation = formation;
            TeamPanel = teamPanel;

            AddAvatarsOnRole(_freeKickLeftCell, formation.Roles.FreeKickLeft, FootballerRole.FreeKick);
            AddAvatarsOnRole(_freeKickRightCell, formation.Roles.FreeKickRight, FootballerRole.FreeKick);

            AddAvatarsOnRole(_cornerLeftCell, formation.Roles.CornerLeft, FootballerRole.Corner);
            AddAvatarsOnRole(_cornerRightCell, formation.Roles.CornerRight, FootballerRole.Corner);

            AddAvatarsOnRole(_penaltyShootersCell, formation.Roles.PenaltyShooters, FootballerRole.Penalty);
        }

        /// <summary>
        /// Only the box for the current role is shown, and any other role value hides all three.
        /// The indicator is hidden and moved under the visible box; for any other role it keeps its
        /// current parent.
        /// </summary>
        public void UpdateByRoleType()
        {
            _freekickBox.gameObject.SetActive(CurrentRoleType == FootballerRole.FreeKick);
            _cornerBox.gameObject.SetActive(CurrentRoleType == FootballerRole.Corner);
            _penaltyBox.gameObject.SetActive(CurrentRoleType == FootballerRole.Penalty);

            _indicator.gameObject.SetActive(false);

            switch (_currentRoleType)
            {
                case FootballerRole.Corner:
                    _indicator.transform.SetParent(_cornerBox.transform);
                    break;
                case FootballerRole.FreeKick:
                    _indicator.transform.SetParent(_freekickBox.transform);
                    break;
                case FootballerRole.Penalty:
                    _indicator.transform.SetParent(_penaltyBox.transform);
                    break;
            }

            UpdatePlacedPlayers();
        }

        /// <summary>
        /// Overwrites the Formation.Roles lists in place with whatever is in the cells now.
        /// </summary>
        public void SaveCornerPlayers()
        {
            SaveRoleArray(_cornerLeftCell, Formation.Roles.CornerLeft);
            SaveRoleArray(_cornerRightCell, Formation.Roles.CornerRight);
        }

        public void SaveFreeKickPlayers()
        {
            SaveRoleArray(_freeKickLeftCell, Formation.Roles.FreeKickLeft);
            SaveRoleArray(_freeKickRightCell, Formation.Roles.FreeKickRight);
        }

        public void SavePenaltyPlayers()
        {
            SaveRoleArray(_penaltyShootersCell, Formation.Roles.PenaltyShooters);
        }

        public void SetRoleType(FootballerRole roleType)
        {
            CurrentRoleType = roleType;
        }

        public void RandomizeCurTab()
        {
            switch (CurrentRoleType)
            {
                case FootballerRole.FreeKick:
                    RandomizeFreeKicker();
                    break;
                case FootballerRole.Corner:
                    RandomizeCorner();
                    break;
                case FootballerRole.Penalty:
                    RandomizePenalty();
                    break;
            }
        }

        public void ClearAllCells()
        {
            _cornerLeftCell.RemoveAllAvatars();
            _cornerRightCell.RemoveAllAvatars();
            _freeKickLeftCell.RemoveAllAvatars();
            _freeKickRightCell.RemoveAllAvatars();
            _penaltyShootersCell.RemoveAllAvatars();
        }

        private void UpdatePlacedPlayers()
        {
            TeamPanel.UpdatePlacedPlayers(Formation.Roles.GetRolesByType(CurrentRoleType));
        }

        /// <summary>
        /// Sorts the cell's avatars by HierarchyIndex and replaces the contents of roleArray with
        /// their player ids in that order. The cell then stores its current positions as its saved
        /// order. An empty cell leaves an empty list. Example: avatars with indexes 2, 0 and 1 for
        /// players 7, 4 and 9 give [4, 9, 7].
        /// </summary>
        private void SaveRoleArray(AvatarDropCellRoles dropCell, RepeatedField<int> roleArray)
        {
            var avatarCells = dropCell.GetAvatars();
            avatarCells.Sort(AvatarPlayerCellComparisonByHierarchyIndex);

            roleArray.Clear();
            for (int i = 0; i < avatarCells.Count; i++)
            {
                roleArray.Add(avatarCells[i].Player.PlayerId);
            }

            dropCell.SaveAvatarsOrderFromCurrentPositions();
        }

        /// <summary>
        /// Copies the ids into a list and places each player at its own position in that list. Ids
        /// with no TeamPanel cell are skipped but still use up their index. Example: ids [5, 99, 8]
        /// with 99 missing fill indexes 0 and 2. The roster cell of each placed player is marked
        /// placed.
        /// </summary>
        private void AddAvatarsOnRole(AvatarDropCellRoles dropCell, IList<int> playerIds, FootballerRole role)
        {
            var playerList = new List<int>(playerIds);
            for (int i = 0; i < playerList.Count; i++)
            {
                var playerId = playerList[i];
                var pool = TeamPanel.GetCell(playerId);
                if (pool != null)
                {
                    var cell = (TeamBuilderPlayerCell) pool.curCell;
                    var avatar = cell.CreateAvatar(transform.root);
                    avatar.SetupPerkForBuilder(role);
                    dropCell.AssignAvatarByIndex(avatar, i);
                    cell.SetPlayerPlaced(true);
                }
            }
        }

        /// <summary>
        /// Each Randomize method clears the role's cells, refills them by perk and saves, so
        /// Formation.Roles changes right away.
        /// </summary>
        private void RandomizePenalty()
        {
            _penaltyShootersCell.RemoveAllAvatars();
            AddAvatarsOnRole(Perk.PENALTIST, _penaltyShootersCell);
            SavePenaltyPlayers();
        }

        private void RandomizeCorner()
        {
            _cornerLeftCell.RemoveAllAvatars();
            _cornerRightCell.RemoveAllAvatars();
            AddAvatarsOnRole(Perk.CORNER_MASTER, _cornerLeftCell, _cornerRightCell);
            SaveCornerPlayers();
        }

        private void RandomizeFreeKicker()
        {
            _freeKickLeftCell.RemoveAllAvatars();
            _freeKickRightCell.RemoveAllAvatars();
            AddAvatarsOnRole(Perk.FREEKICK_MASTER, _freeKickLeftCell, _freeKickRightCell);
            SaveFreeKickPlayers();
        }

        /// <summary>
        /// Any other perk logs an error and falls back to FreeKick.
        /// </summary>
        private FootballerRole PerkToRole(Perk perk)
        {
            switch (perk)
            {
                case Perk.PENALTIST:
                    return FootballerRole.Penalty;
                case Perk.CORNER_MASTER:
                    return FootballerRole.Corner;
                case Perk.FREEKICK_MASTER:
                    return FootballerRole.FreeKick;
            }

            Debug.LogError("No perk to role found! Returning FreeKick");
            return FootballerRole.FreeKick;
        }

        /// <summary>
        /// Picks candidates among all players except goalkeepers. Players with the perk come first,
        /// ordered by the priority HasPerk writes through ref. The rest follow, ordered by ProLevel
        /// in PRO mode or LevelWithBonuses otherwise. Each group is sorted highest first, and
        /// because OrderByDescending is stable, ties keep their SortedByPosition order.
        /// </summary>
        private void AddAvatarsOnRole(Perk perk, AvatarDropCellRoles leftCells, AvatarDropCellRoles rightCells = null)
        {
            var players = Game.State.Team.SortedByPosition;
            players.RemoveAll(p => p.Position == Positions.GK);

            var primaryPlayersList = new List<Pair<int, int>>();
            var secondaryPlayersList = new List<Pair<int, int>>();

            int perkPriority = 0;
            foreach (var player in players)
            {
                if (player.Perks.HasPerk(perk, ref perkPriority))
                {
                    primaryPlayersList.Add(new Pair<int, int>(player.PlayerId, perkPriority));
                }
                else
                {
                    if (Game.State.Match.IsPROMode)
                    {
                        secondaryPlayersList.Add(new Pair<int, int>(player.PlayerId, player.ProLevel));
                    }
                    else
                    {
                        secondaryPlayersList.Add(new Pair<int, int>(player.PlayerId, player.LevelWithBonuses));
                    }
                }
            }

            primaryPlayersList = primaryPlayersList.OrderByDescending(x => x.Second).ToList();
            secondaryPlayersList = secondaryPlayersList.OrderByDescending(x => x.Second).ToList();

            var result = new List<Pair<int, int>>();
            result.AddRange(primaryPlayersList);
            result.AddRange(secondaryPlayersList);

            // Capacity is the sum of MaxPlayerCount over the cells given, and the ranked list is
            // cut to that length.
            int maxPlayers = 0;
            if (leftCells != null)
            {
                maxPlayers += leftCells.MaxPlayerCount;
            }
            if (rightCells != null)
            {
                maxPlayers += rightCells.MaxPlayerCount;
            }

            if (result?.Count > maxPlayers)
            {
                result.RemoveRange(maxPlayers, result.Count - maxPlayers);
            }

            List<int> leftCellsArray = new List<int>();
            List<int> rightCellsArray = new List<int>();

            // Alternates ranks between sides: even positions go left, and odd positions go right,
            // or also left when there is no right cell. Example: capacities 2 and 2 with players
            // ranked A, B, C, D, E give left A, C and right B, D, and E is dropped.
            for (int i = 0; i < result.Count; i++)
            {
                if (i % 2 == 0)
                {
                    leftCellsArray.Add(result[i].First);
                }
                else
                {
                    if (rightCells != null)
                    {
                        rightCellsArray.Add(result[i].First);
                    }
                    else
                    {
                        leftCellsArray.Add(result[i].First);
                    }
                }
            }

            // Each side is filled from its own list, starting at index 0, and tagged with the role
            // that matches the perk.
            if (leftCells != null)
            {
                AddAvatarsOnRole(leftCells, leftCellsArray, PerkToRole(perk));
            }
            if (rightCells != null)
            {
                AddAvatarsOnRole(rightCells, rightCellsArray, PerkToRole(perk));
            }
        }
    }
}
