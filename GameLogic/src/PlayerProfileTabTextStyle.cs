/// <summary>
/// Two tab text styles: Selected = 0 and Unselected = 1.
/// </summary>
public enum PlayerProfileTabTextStyle
{
    Selected,
    Unselected
}
