/*
 * Hosts two tabs: a buy panel fed from the transfer market state and a sell panel fed from the
 * team sorted by position. Opening subscribes to market-change, purchase and sale events, and
 * Close removes those subscriptions. A purchase moves a player from the buy panel to the sell
 * panel, a sale removes a player from the sell panel, and a market change rebuilds the buy panel.
 */
using selrizo;
using UnityEngine;

public class TransferWindow : UIManager.Window
{
    [Header("Transfer panels")]
    [SerializeField] private TransferBuyPanel _buyPanel;
    [SerializeField] private TransferSellPanel _sellPanel;

    [Space]
    [SerializeField] private TabsMenu _menu;

    public override void Open(object[] args)
    {
        base.Open();

        var selectedTab = 0;
        // An optional int first argument selects the starting tab; any other argument leaves tab
        // 0.
        if (args.Length > 0 && args[0] is int)
        {
            selectedTab = (int)args[0];
        }

        // The tab items are sized to the window width before a tab is selected.
        _menu.ResizeItems(RectTransform.rect.size.x);
        _menu.SelectMenu(selectedTab, true);
        OpenTransferWindow();
    }

    public override void Open()
    {
        base.Open();
        
        _menu.ResizeItems(RectTransform.rect.size.x);
        _menu.SelectMenu(0, true);
        OpenTransferWindow();
    }

    public override void ReOpen(object[] args)
    {
        _menu.ResizeItems(RectTransform.rect.size.x);
        // ReOpen refreshes both panels with ReInit and adds back the subscriptions that Close
        // removed.
        _buyPanel.ReInit(Game.State.Transfer.Players.ToPlayerList());
        _sellPanel.ReInit(Game.State.Team.SortedByPosition);
        Game.ServerEventSystem.Add(ServerEvent.TransferChange, OnTransferRefrsh);
        Game.ServerEventSystem.Add(ServerEvent.PurchaseTransfer, OnPurchasePlayer);
        Game.ServerEventSystem.Add(ServerEvent.SellKicker, OnSellPlayer);
        base.ReOpen(args);
    }

    public override void Close(bool removeFromStack = true)
    {
        Game.ServerEventSystem.Remove(ServerEvent.TransferChange, OnTransferRefrsh);
        Game.ServerEventSystem.Remove(ServerEvent.PurchaseTransfer, OnPurchasePlayer);
        Game.ServerEventSystem.Remove(ServerEvent.SellKicker, OnSellPlayer);
        base.Close(removeFromStack);
    }

    private void Awake()
    {
        _menu.OnSelectContentTab += MenuOnSelectContentTab;
    }

    private void MenuOnSelectContentTab(int index)
    {

    }

    private void OpenTransferWindow()
    {
        // An UpdateTime of 0 sends the init request, and the buy panel is left as it is until
        // OnTransferRefrsh fills it.
        if (Game.State.Transfer.UpdateTime == 0)
        {
            Game.State.Transfer.SendInitTransfer();
        }
        else
        {
            _buyPanel.Init(Game.State.Transfer.Players.ToPlayerList());
        }
        _sellPanel.Init(Game.State.Team.SortedByPosition);
        Game.ServerEventSystem.Add(ServerEvent.TransferChange, OnTransferRefrsh);
        Game.ServerEventSystem.Add(ServerEvent.PurchaseTransfer, OnPurchasePlayer);
        Game.ServerEventSystem.Add(ServerEvent.SellKicker, OnSellPlayer);
    }

    private void OnTransferRefrsh(object arg)
    {
        // Old cells are cleared before Init so the list is not duplicated.
        _buyPanel.ClearOld();
        _buyPanel.Init(Game.State.Transfer.Players.ToPlayerList());
    }

    private void OnPurchasePlayer(object arg)
    {
        var response = arg as PurchaseKicker;
        // The response Id matches the buy cell by slot id, while Kicker.Id is the team player
        // added to the sell panel.
        _buyPanel.RemovePlayer(response.Id);
        _sellPanel.AddPlayer(response.Kicker.Id);
    }

    private void OnSellPlayer(object arg)
    {
        var response = arg as SellKickerResponse;
        
        _sellPanel.RemovePlayer(response.KickerId);
    }
}
