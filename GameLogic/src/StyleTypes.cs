/// <summary>
/// Background styles of a player's perk slot: empty, then by perk rarity.
/// </summary>
public enum StyleTypes
{
    PlayerPerkEmpty,
    PlayerPerkBronze,
    PlayerPerkSilver,
    PlayerPerkGold
}
