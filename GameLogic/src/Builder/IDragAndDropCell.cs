/*
 * Contract for a draggable cell: drag state, avatar, cell script, removal.
 */
namespace Builder
{
    public interface IDragAndDropCell
    {
        bool IsDragging();
        TeamBuilderAvatarPlayerCell GetAvatar();
        PlayerCellDragScript GetCell();
        void RemoveFromPlace();
    }
}
