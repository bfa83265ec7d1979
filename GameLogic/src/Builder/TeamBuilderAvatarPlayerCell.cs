using GameLogic;
using Selravex.UI;
using UnityEngine;

namespace Builder
{
    /// <summary>
    /// A player's avatar on the team builder's pitch or role slots. It sits under its drop cell in
    /// the order of HierarchyIndex, is linked to the player's squad list cell, and is dragged
    /// around by its AvatarDragAndDrop; while dragged it takes no clicks or raycasts.
    /// </summary>
    public class TeamBuilderAvatarPlayerCell : MonoBehaviour, IDragAndDropCell, IPoolObject<PrefabNames>
    {
        [SerializeField] private SelravexUIText _nameText;
        [SerializeField] private PlayerLevelItem _levelItem;
        [SerializeField] private UIColorStyle _glowStyle;
        [SerializeField] private PerkItem _perkItem;
        [SerializeField] private GameObject _substInObj;
        [SerializeField] private GameObject _substOutObj;
        [SerializeField] private CanvasGroup _canvasGroup;

        private TeamBuilderPlayerCell _linkedCell;
        private bool _clickActive = true;

        public Player Player { get; private set; }

        public BuilderType BuilderType { get; private set; }

        /// <summary>
        /// Saved place among the avatars of the current drop cell; -1 before it has one.
        /// </summary>
        public int HierarchyIndex { get; set; }

        public AvatarDropCellBase CurrentDropCell { get; set; }

        public void Init(Player player, BuilderType builderType)
        {
            Player = player;
            BuilderType = builderType;
            HierarchyIndex = -1;
            CurrentDropCell = null;

            _nameText.text = player.LastName;
            _levelItem.Player = player;
            _perkItem.gameObject.SetActive(false);

            SetStyle(AvatarStatusGlowColor.Off);
            SetInOutStatus(PlayerCellSubstitute.None);
            SetActiveClick(true);
        }

        public void SetStyle(AvatarStatusGlowColor style)
        {
            _glowStyle.UpdateStyle((int)style);
        }

        /// <summary>
        /// Turned off while the avatar is dragged, so the drop target under the pointer gets the
        /// events.
        /// </summary>
        public void SetActiveClick(bool active)
        {
            _clickActive = active;
            _canvasGroup.blocksRaycasts = active;
        }

        public void SetLinkedCell(TeamBuilderPlayerCell cell)
        {
            _linkedCell = cell;
        }

        public TeamBuilderPlayerCell GetLinkedCell()
        {
            return _linkedCell;
        }

        public void SetInOutStatus(PlayerCellSubstitute status)
        {
            _substInObj.SetActive(status == PlayerCellSubstitute.PlayerIn);
            _substOutObj.SetActive(status == PlayerCellSubstitute.PlayerOut);
        }

        /// <summary>
        /// Shows the player's perk for the set piece of the roles tab that is open.
        /// </summary>
        public void SetupPerkForBuilder(TeamBuilder builder)
        {
            if (builder.CurrentTabType == BuilderTabType.Roles)
            {
                SetupPerkForBuilder(builder.CurrentRoleType);
            }
            else
            {
                _perkItem.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Shows the player's perk for the role's set piece, if he has it.
        /// </summary>
        public void SetupPerkForBuilder(FootballerRole role)
        {
            Library11x11.Perk rolePerk;
            switch (role)
            {
                case FootballerRole.Corner:
                    rolePerk = Library11x11.Perk.CORNER_MASTER;
                    break;
                case FootballerRole.Penalty:
                    rolePerk = Library11x11.Perk.PENALTIST;
                    break;
                default:
                    rolePerk = Library11x11.Perk.FREEKICK_MASTER;
                    break;
            }

            var perk = Player.GetPerk(rolePerk);
            _perkItem.gameObject.SetActive(perk != null);
            if (perk != null)
            {
                _perkItem.Perk = perk;
            }
        }

        /// <summary>
        /// Back into its drop cell after a drag that was dropped nowhere else.
        /// </summary>
        public void ReturnToCell()
        {
            if (CurrentDropCell != null)
            {
                CurrentDropCell.ReturnAvatarToCell(this);
            }
        }

        #region IDragAndDropCell

        public bool IsDragging()
        {
            return !_clickActive;
        }

        public TeamBuilderAvatarPlayerCell GetAvatar()
        {
            return this;
        }

        public PlayerCellDragScript GetCell()
        {
            return _linkedCell != null ? _linkedCell.GetComponent<PlayerCellDragScript>() : null;
        }

        /// <summary>
        /// Takes the avatar off its drop cell back to the pool; the cell and the squad list cell
        /// hear of it first.
        /// </summary>
        public void RemoveFromPlace()
        {
            var cell = CurrentDropCell;
            var linkedCell = _linkedCell;

            // Inactive, the avatar is no longer among the cell's avatars when the cell updates.
            gameObject.SetActive(false);
            if (cell != null)
            {
                cell.HandleAvatarRemove(this);
            }
            if (linkedCell != null)
            {
                linkedCell.SetPlayerPlaced(false);
            }

            if (!Game.GOPool.Push(this))
            {
                Destroy(gameObject);
            }
        }

        #endregion

        #region IPoolObject

        public PrefabNames Group
        {
            get { return PrefabNames.TeamBuilderAvatarPlayerCell; }
        }

        public GameObject GObject
        {
            get { return gameObject; }
        }

        public void Create()
        {
        }

        /// <summary>
        /// A pooled avatar belongs to no cell; the tutorial's tag is dropped too.
        /// </summary>
        public void BeforePush()
        {
            CurrentDropCell = null;
            _linkedCell = null;
            gameObject.tag = "Untagged";
        }

        public void FailedPush()
        {
            Debug.Log("TeamBuilderAvatarPlayerCell FailedPush");
        }

        #endregion
    }
}
