/// <summary>
/// Global enums for result tabs and kit choice: six formation styles, sixteen colours and the four
/// change-form menu pages. FormStyle and FormColor each end with a TOTAL_COUNT member that equals
/// their member count.
/// </summary>
public enum Tabs
{
    Default,
    Win,
    Lose
}

public enum FormStyle
{
    K_332,
    K_323,
    K_433,
    K_341,
    K_442,
    K_522,

    /// <summary>
    /// TOTAL_COUNT is 6 because K_332 to K_522 take 0 to 5, so it equals the number of styles.
    /// </summary>
    TOTAL_COUNT,
}

public enum FormColor
{
    /// <summary>
    /// UNDEFINED is set to -1 so that Black starts at 0; Maroon is then 15 and TOTAL_COUNT is 16,
    /// the number of real colours.
    /// </summary>
    UNDEFINED = -1,
    Black,
    White,
    Red,
    Orange,
    Yellow,
    Peach,
    Green,
    Mint,
    Cyan,
    Lightsky,
    Blue,
    Sky,
    Navy,
    Fuchsia,
    Purple,
    Maroon,

    TOTAL_COUNT,
}

namespace ChangeForm
{
    public enum ChangeFormMenuType
    {
        FormStyle,
        PrimaryColor,
        SecondaryColor,
        TernaryColor
    }
}
