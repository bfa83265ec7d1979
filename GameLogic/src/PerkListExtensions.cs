using System.Collections.Generic;
using Library11x11;

public static class PerkListExtensions
{
    /// <summary>
    /// Whether the list holds the perk; when it does, priority is set to the perk's level, so a
    /// higher level ranks first.
    /// </summary>
    public static bool HasPerk(this List<Pair<Perk, int>> perks, Perk perk, ref int priority)
    {
        var pair = perks.Find(p => p.First == perk);
        if (pair == null)
        {
            return false;
        }
        priority = pair.Second;
        return true;
    }
}
