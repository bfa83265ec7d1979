/*
 * A slot in a role-based drop area that can hold one avatar and routes drops and hover state to
 * its AvatarDropCellRoles owner.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Builder
{
    public class RoleCell : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler,IDropHandler
    {
        [HideInInspector] public TeamBuilderAvatarPlayerCell avatar = null;
        [SerializeField] private AvatarDropCellRoles _dropCell = null;
        public void AssignAvatar(TeamBuilderAvatarPlayerCell avatar)
        {
            this.avatar = avatar;
            // Reparenting and zeroing localPosition centres the avatar inside this cell.
            avatar.transform.SetParent(transform);
            avatar.transform.localPosition = Vector3.zero;
        }
        public void OnDrop(PointerEventData eventData)
        {
            // A drop from another object onto an occupied cell goes to the occupying avatar's drop
            // handler. Drops on an empty cell, or of the occupying avatar onto its own cell, go to
            // the owner drop cell.
            if (avatar != null && avatar.gameObject != eventData.pointerDrag)
            {
                ExecuteEvents.Execute(avatar.gameObject, eventData, ExecuteEvents.dropHandler);
            }
            else
            {
                ExecuteEvents.Execute(_dropCell.gameObject, eventData, ExecuteEvents.dropHandler);
            }
        }
        public void OnPointerEnter(PointerEventData eventData)
        {
            // Hovering registers this cell as current only while something is being dragged.
            if (eventData.pointerDrag != null)
            {
                _dropCell.SetCurrentRoleCell(this, true);
            }
        }
        public void OnPointerExit(PointerEventData eventData)
        {
            _dropCell.SetCurrentRoleCell(null, eventData.pointerDrag != null);
        }
    }
}
