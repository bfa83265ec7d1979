using GameLogic;
using UnityEngine;

namespace Builder
{
    /// <summary>
    /// Squad list cell of the team builder. Dragging it sideways (PlayerCellDragScript) pulls out
    /// an avatar for the pitch; its button puts the player on the pitch at once. A placed player's
    /// cell stays lit until its avatar leaves the pitch.
    /// </summary>
    public class TeamBuilderPlayerCell : PlayerCell
    {
        [SerializeField]
        private UIColorStyle _glowStyle;

        private TeamBuilderAvatarPlayerCell _avatar;

        public override PlayerCellType CellType
        {
            get { return PlayerCellType.TeamBuilder; }
        }

        public TeamBuilder TeamBuilder { get; set; }

        public bool IsPlayerPlaced { get; private set; }

        public override void Init(Player pl)
        {
            IsPlayerPlaced = false;
            _avatar = null;
            base.Init(pl);
            SetInOutStatus(PlayerCellSubstitute.None);
            UpdateCellStatus();
        }

        /// <summary>
        /// Puts the player on the pitch in his main position, or in his combination position when
        /// the main one is full.
        /// </summary>
        public override void OnButtonClick()
        {
            if (!IsPlayerPlaced && TeamBuilder != null)
            {
                TeamBuilder.TryAddAvatarToField(this);
            }
        }

        public void SetPlayerPlaced(bool placed)
        {
            IsPlayerPlaced = placed;
            UpdateCellStatus();
        }

        /// <summary>
        /// Lit while the player is on the pitch; the button shows only while he is not.
        /// </summary>
        public void UpdateCellStatus()
        {
            SetStyle(IsPlayerPlaced ? PlayerStatusGlowColor.Selected : PlayerStatusGlowColor.Off);
            Data.Button.gameObject.SetActive(!IsPlayerPlaced);
        }

        public void SetStyle(PlayerStatusGlowColor style)
        {
            _glowStyle.UpdateStyle((int)style);
        }

        public void SetInOutStatus(PlayerCellSubstitute status)
        {
            Data.SubstInObj.gameObject.SetActive(status == PlayerCellSubstitute.PlayerIn);
            Data.SubstOutObj.gameObject.SetActive(status == PlayerCellSubstitute.PlayerOut);
        }

        /// <summary>
        /// A new avatar of this player, linked to this cell, under the given parent.
        /// </summary>
        public TeamBuilderAvatarPlayerCell CreateAvatar(Transform parent)
        {
            _avatar = Game.GOPool.PopOrCreate<TeamBuilderAvatarPlayerCell>(PrefabNames.TeamBuilderAvatarPlayerCell, parent);
            _avatar.Init(_player, TeamBuilder.BuilderType);
            _avatar.SetLinkedCell(this);
            return _avatar;
        }

        /// <summary>
        /// Takes the player's avatar off the pitch.
        /// </summary>
        public void ReturnAvatar()
        {
            if (TeamBuilder != null)
            {
                TeamBuilder.RemoveAvatar(_player.PlayerId);
            }
        }

        public void OnAvatarStartDrag()
        {
            if (TeamBuilder != null)
            {
                TeamBuilder.OnAvatarStartDrag(_player);
            }
        }

        public void OnAvatarEndDrag()
        {
            if (TeamBuilder != null)
            {
                TeamBuilder.OnAvatarEndDrag();
            }
        }

        /// <summary>
        /// Ends a drag of this cell that is in progress.
        /// </summary>
        public void CancelDrag()
        {
            var dragScript = GetComponent<PlayerCellDragScript>();
            if (dragScript != null)
            {
                dragScript.CancelDrag();
            }
        }

        protected override void SetupComponents()
        {
            base.SetupComponents();

            Data.Button.gameObject.SetActive(true);
            Data.Button.Label.gameObject.SetActive(true);
            Data.Button.ButtonEnabled = true;
            Data.Button.Label.Alias = "to_field";
            Data.ContractResIcon.gameObject.SetActive(false);
            Data.ContractResText.gameObject.SetActive(false);
        }
    }
}
