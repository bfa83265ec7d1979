using Builder;
using GameLogic;
using UnityEngine;

/// <summary>
/// Makes the cell of a player for a list of the given type: the team builder has its own prefab,
/// the other lists share the player cell prefab with the cell class of their type switched on.
/// </summary>
public static class PlayerCellBuilder
{
    public static PlayerCellPoolComponent CreatePlayerCell(PlayerCellType type, Player player, Transform parent)
    {
        switch (type)
        {
            case PlayerCellType.TeamBuilder:
                return CreatePlayerCell<TeamBuilderPlayerCell, BuilderPlayerCellPoolComponent>(type, PrefabNames.BuilderPlayerCell, parent);
            case PlayerCellType.BuyPlayer:
                return CreatePlayerCell<BuyPlayerCell, PlayerCellPoolComponent>(type, PrefabNames.PlayerCell, parent);
            case PlayerCellType.Opponent:
                return CreatePlayerCell<OpponentPlayerCell, PlayerCellPoolComponent>(type, PrefabNames.PlayerCell, parent);
            default:
                return CreatePlayerCell<PlayerCell, PlayerCellPoolComponent>(type, PrefabNames.PlayerCell, parent);
        }
    }

    /// <summary>
    /// A pooled cell of the same type is taken first; otherwise a new one comes from the prefab.
    /// </summary>
    private static PlayerCellPoolComponent CreatePlayerCell<T, TPool>(PlayerCellType type, PrefabNames prefab, Transform parent)
        where T : PlayerCell
        where TPool : PlayerCellPoolComponent
    {
        var component = Game.GOPool.Pop<PlayerCellPoolComponent>(c => c.Group == prefab && c.CellType == type);
        if (component != null)
        {
            component.transform.SetParent(parent);
            component.gameObject.SetActive(true);
            component.transform.localScale = Vector3.one;
            return component;
        }

        component = Game.GOPool.PopOrCreate<TPool>(prefab, parent);
        T cell = Utils.SetupComponentsAcitivity<T, PlayerCell>(component.gameObject);
        if (cell == null)
        {
            cell = component.gameObject.AddComponent<T>();
        }
        cell.SetCellType(type);
        component.curCell = cell;
        return component;
    }
}
