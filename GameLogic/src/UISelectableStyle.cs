using UnityEngine;

/// <summary>
/// Base of the styles that colour a button or a toggle by its selection state.
/// </summary>
public abstract class UISelectableStyle : MonoBehaviour
{
    /// <summary>
    /// The selection states of a Selectable, in its order.
    /// </summary>
    public enum StyleSelectionState
    {
        Normal,
        Highlighted,
        Pressed,
        Selected,
        Disabled
    }

    public abstract void UpdateColor(StyleSelectionState state, bool instant);
}
