/// <summary>
/// Same seven slots as PlayerName, but the last member is named Superior, not SuperiorAlpha.
/// </summary>
public enum PlayerNameAlpha
{
        CommonAlpha,
        RareAlpha,
        UniqueAlpha,
        LegendaryAlpha,
        OBMENOAlpha,
        WCAlpha,
        Superior
}
