/*
 * Lists the player's own team for selling. A bought player is inserted at its team index, and a
 * sold player is removed by id.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TransferSellPanel : TeamPanel
{
    private VerticalLayoutGroup _layoutGroup;

    public override void Init(List<GameLogic.Player> players)
    {
        _panelType = PlayerCellType.SellPlayer;
        base.Init(players);
        _layoutGroup = _scrollRect.content.GetComponent<VerticalLayoutGroup>();
    }

    public void AddPlayer(int playerID)
    {
        // The team index sets the cell's sibling position, so a new player appears in the same
        // order as in the team list.
        int cellIndex = Game.State.Team.GetPlayerIndex(playerID);
        var cell = AddPlayerCell(Game.State.Team.GetPlayer(playerID));
        cell.transform.SetSiblingIndex(cellIndex);
        Filter.AddPlayer(cell.curCell.Player);
        UpdateContentSize();
    }

    public void RemovePlayer(int playerID)
    {
        var cell = GetCell(playerID);
        Filter.RemovePlayer(cell.curCell.Player);
        RemovePlayerCell(cell);
        // Recomputes the vertical layout so the gap left by the removed cell closes.
        _layoutGroup.CalculateLayoutInputVertical();
    }
}
