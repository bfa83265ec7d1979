/*
 * Configures the shared player profile window for selling a team player. The player list is the
 * team sorted by position, and the number and price are shown beside the sell button and the
 * training panel. The tab buttons, number editing, transfer and master class panels are hidden.
 * The base handlers for level change, sale, master class completion and player updates are tied to
 * server events for as long as the window stays subscribed.
 */
using GameLogic;
using selrizo;
using UnityEngine;
using UnityEngine.UI;

public class SellPlayerProfileWindow : PlayerProfileWindow
{
    private const float TRAINING_PANEL_Y_POS = 349;
    
    protected override PlayerCellType ProfileType
    {
        get { return PlayerCellType.SellPlayer; }
    }

    protected override void SetPlayersList()
    {
        _playersList = Game.State.Team.SortedByPosition;
    }

    protected override void Init(Player player)
    {
        base.Init(player);
        // The base Init sets _player first, so the number and the sell price can be read from it
        // only after that call.
        Data.PlayerNumberInput.text = _player.Number.ToString();
        UpdateSellPrice();
    }

    protected override void SetupVisualComponents()
    {
        base.SetupVisualComponents();
        Data.PlayerNumberSign.gameObject.SetActive(true);
        Data.PlayerNumberInput.gameObject.SetActive(true);
        Data.SellButton.gameObject.SetActive(true);
        Data.TrainingPanel.gameObject.SetActive(true);
        // Only the vertical anchor is replaced, so the panel keeps its horizontal placement from
        // the prefab.
        Vector2 pos = (Data.TrainingPanel.transform as RectTransform).anchoredPosition;
        pos.y = TRAINING_PANEL_Y_POS;
        (Data.TrainingPanel.transform as RectTransform).anchoredPosition = pos;

        Data.SetNumberButton.gameObject.SetActive(false);
        Data.TrainingButton.gameObject.SetActive(false);
        Data.MasterClassButton.gameObject.SetActive(false);
        Data.TransferPanel.gameObject.SetActive(false);
        Data.MasterClassPanel.gameObject.SetActive(false);
    }

    protected override void SubscribeEvents()
    {
        Game.ServerEventSystem.Add(ServerEvent.KickerLvlChange, OnKickerLevelChange);
        Game.ServerEventSystem.Add(ServerEvent.SellKicker, OnSellKicker);
        Game.ServerEventSystem.Add(ServerEvent.McComplete, OnMcComplete);        
        Game.ServerEventSystem.Add(ServerEvent.UpdateKicker, OnUpdateKicker);

    }

    protected override void UnsubscribeEvents()
    {
        Game.ServerEventSystem.Remove(ServerEvent.KickerLvlChange, OnKickerLevelChange);
        Game.ServerEventSystem.Remove(ServerEvent.SellKicker, OnSellKicker);
        Game.ServerEventSystem.Remove(ServerEvent.McComplete, OnMcComplete);
        Game.ServerEventSystem.Remove(ServerEvent.UpdateKicker, OnUpdateKicker);
    }
}
