/*
 * Lists the players offered on the transfer market as TeamPanel cells of the buy type, and shows
 * the time left on the market. A listener on Game.Timer, active while the panel is enabled,
 * redraws the timer, and Init and ReInit also redraw it at once. Removals drop a cell from both
 * the filter and the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using selrizo;
using Selravex.UI;

public class TransferBuyPanel : TeamPanel
{
    [SerializeField] protected SelravexUIText _timerText;
    
    public override void Init(List<GameLogic.Player> players)
    {
        // The panel type is set before base.Init so the cells are built as buy cells.
        _panelType = PlayerCellType.BuyPlayer;
        base.Init(players);
        OnTimerTick();
    }

    public override void ReInit(List<GameLogic.Player> playersFull)
    {
        base.ReInit(playersFull);
        OnTimerTick();
    }
    public void ClearOld()
    {
        // Iterates over a copy because RemovePlayerCell changes _cells.
        List<PlayerCellPoolComponent> copyOldCells = new List<PlayerCellPoolComponent>(_cells);
        foreach (PlayerCellPoolComponent oldCell in copyOldCells)
        {
            Filter.RemovePlayer(oldCell.curCell.Player);
            RemovePlayerCell(oldCell);
        }
    }

    public void RemovePlayer(int playerID)
    {
        Debug.Log($"TransferBuyPanel RemovePlayer id {playerID}");
        // Each cell's player is cast to TransferSlot and matched by the slot Id. If no cell
        // matches, Find returns null and the next line throws.
        var fakeTransferSlot = _cells.Find(c => (c.curCell.Player as GameLogic.TransferSlot).Id == playerID);
        Filter.RemovePlayer(fakeTransferSlot.curCell.Player);
        RemovePlayerCell(fakeTransferSlot);
    }

    protected void OnEnable()
    {
        Game.Timer.AddEventListener(0, OnTimerTick);
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        Game.Timer.RemoveEventListener(0, OnTimerTick);
    }

    protected void OnTimerTick(ExtentionBehaviour.CallEventArgs args = null)
    {
        var time = Game.State.Transfer.TimeLeft;
        // Negative time is shown as 0, with at most two time units in the text.
        var timeText = GameLogic.Utils.FormatTime(time > 0 ? time : 0, maxUnitsCount: 2);
        var formated = string.Format("<color=white>{0}</color>", timeText);
        
        _timerText.Format(formated);
    }
}
