/// <summary>
/// A Light then Dark pair per Leagues entry, in the same order, so Light = league × 2; for example,
/// Gold = 4 gives GoldLight = 8.
/// </summary>
public enum LeagueFonts
{
    TrainingLight,
    TrainingDark,
    NoviceLight,
    NoviceDark,
    BronzeLight,
    BronzeDark,
    SilverLight,
    SilverDark,
    GoldLight,
    GoldDark,
    RoyalLight,
    RoyalDark,
    MasterLight,
    MasterDark,
    GrandLight,
    GrandDark,
    DiamondLight,
    DiamondDark,
    SupersilverLight,
    SupersilverDark,
    SuperGoldLight,
    SuperGoldDark
}
