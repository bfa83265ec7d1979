/// <summary>
/// Input locks that the tutorial sets while it leads the player through a step: the right mouse
/// button, the scroll wheel and dragging with the left button.
/// </summary>
public static class CustomInputSystem
{
    public static bool DisableMouseRightButton { get; set; }

    public static bool DisableScroll { get; set; }

    public static bool DisableLeftMouseDrag { get; set; }
}
