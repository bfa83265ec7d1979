using System.Collections.Generic;
using GameLogic;

public static class PlayerListExtensions
{
    /// <summary>
    /// The transfer slots as a player list, in their order.
    /// </summary>
    public static PlayerList ToPlayerList(this List<TransferSlot> slots)
    {
        return new PlayerList(slots);
    }
}
