/// <summary>
/// Style-key enums for UI elements, each taking implicit values from 0. Families of enums repeat
/// the same member names in the same order, so one integer names the matching member in each of
/// them.
/// </summary>
public enum SliderColor
{
    Regular,
    Complete
}

/// <summary>
/// All nine SpecialOffer enums share these eight names in this order, so Legendary is 3 and
/// Defender is 7 in each, and an integer cast between them keeps the name.
/// </summary>
public enum SpecialOfferBannerBackGlow
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferBannerGlowWhite
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferBannerMain
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferBannerRay
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferPackGlow
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferPackHeader
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferPackParticle1
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferPackParticle2
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

public enum SpecialOfferPackSubHeader
{
    Common,
    Rare,
    Unique,
    Legendary,
    OBMENO,
    Royal,
    Forward,
    Defender
}

/// <summary>
/// Most SponsorPack enums end with OBMENO as the fifth member, value 4.
/// </summary>
public enum SponsorPackAlphaGradientColors
{
    Silver,
    Golden,
    Diamond,
    Tutorial,
    OBMENO
}

public enum SponsorPackColors
{
    Silver,
    Golden,
    Diamond,
    Tutorial,
    OBMENO
}

public enum SponsorPackGlowColors
{
    Silver,
    Golden,
    Diamond,
    Tutorial,
    OBMENO
}

/// <summary>
/// This enum has only four members and uses Gold rather than Golden, so a direct integer cast from
/// the other SponsorPack enums fails for OBMENO.
/// </summary>
public enum SponsorPackNameColors
{
    Silver,
    Gold,
    Diamond,
    Tutorial
}

public enum SponsorPackSuitcaseColors
{
    Silver,
    Golden,
    Diamond,
    Tutorial,
    OBMENO
}

/// <summary>
/// Its five members run Training to Exclusive, so by name they do not match the Silver to OBMENO
/// members of the other SponsorPack enums.
/// </summary>
public enum SponsorPackTextColor
{
    Training,
    Regular,
    Rare,
    Epic,
    Exclusive
}

public enum SponsorPackValueColors
{
    Silver,
    Golden,
    Diamond,
    Tutorial,
    OBMENO
}

/// <summary>
/// StaminaBarColor, StaminaPercentColor and StaminaTextColor each map Normal to Tired3 onto 0 to 3.
/// </summary>
public enum StaminaBarColor
{
    Normal,
    Tired1,
    Tired2,
    Tired3
}

public enum StaminaPercentColor
{
    Normal,
    Tired1,
    Tired2,
    Tired3
}

public enum StaminaTextColor
{
    Normal,
    Tired1,
    Tired2,
    Tired3
}

/// <summary>
/// Completed is 0 here but 1 in TasksProgressbar, so an integer cast between the two turns
/// Completed into InProgress.
/// </summary>
public enum Tasks
{
    Completed,
    InProgress
}

public enum TasksProgressbar
{
    InProgress,
    Completed
}

public enum TeamNameLbl
{
    MyTeam,
    LoseTeam,
    WinTeam,
    BaseStyle
}

public enum TestColor
{
    asdasd,
    asddwasda
}

public enum TimelineSeparator
{
    Empty,
    Full
}

/// <summary>
/// Title and subtitle toggles both use Deselect 0, Select 1, Lock 2.
/// </summary>
public enum ToggleUniformChangeSubtitle
{
    Deselect,
    Select,
    Lock
}

public enum ToggleUniformChangeTitle
{
    Deselect,
    Select,
    Lock
}

/// <summary>
/// Twelve styles valued 0 to 11, e.g. ProFlag is 7 and ProNumberColored is 11.
/// </summary>
public enum Top11ColorStyle
{
    RegularText,
    TopText,
    RegularFlag,
    TopFlag,
    ProRegularText,
    ProText,
    ProRegularFlag,
    ProFlag,
    TopLabelColored,
    TopNumberColored,
    ProLabelColored,
    ProNumberColored
}

public enum TopRateFontStyle
{
    Regular,
    Top
}

public enum TopTextColorStyle
{
    Type,
    Disabled,
    Name
}

/// <summary>
/// color1 to color30 take 0 to 29, so PlayerGK is 30, OpponentGK 31 and Disabled 32.
/// </summary>
public enum TshirtColor
{
    color1,
    color2,
    color3,
    color4,
    color5,
    color6,
    color7,
    color8,
    color9,
    color10,
    color11,
    color12,
    color13,
    color14,
    color15,
    color16,
    color17,
    color18,
    color19,
    color20,
    color21,
    color22,
    color23,
    color24,
    color25,
    color26,
    color27,
    color28,
    color29,
    color30,
    PlayerGK,
    OpponentGK,
    Disabled
}

public enum TshirtsInGrid
{
    Selected,
    Unselected,
    Locked
}

/// <summary>
/// NoUnion is 0, the value an unset field reads as.
/// </summary>
public enum UnionNameColor
{
    NoUnion,
    Union,
    UnionWhite
}
