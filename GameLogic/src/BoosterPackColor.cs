/// <summary>
/// Lists booster pack styles; most have a matching Alpha variant.
/// </summary>
public enum BoosterPackColor
{
    ManagerPack,
    RarePlayer,
    UniquePlayer,
    LegendaryPlayer,
    LegendaryPlayers,
    Goolkeeper,
    SilverLeague,
    ManagerPackAlpha,
    RarePlayerAlpha,
    UniquePlayerAlpha,
    LegendaryPlayerAlpha,
    LegendaryPlayersAlpha,
    GoolkeeperAlpha,
    SilverLeagueAlpha,
    OBMENO,
    OBMENOAlpha,
    Royal,
    RoyalAlpha
}
