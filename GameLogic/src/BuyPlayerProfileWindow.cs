using GameLogic;

/// <summary>
/// Profile of a player on the transfer market: his skills and the buy panel with the price and
/// what he would add to the best elevens. The window closes once a purchase goes through.
/// </summary>
public class BuyPlayerProfileWindow : PlayerProfileWindow
{
    protected override PlayerCellType ProfileType
    {
        get { return PlayerCellType.BuyPlayer; }
    }

    protected override void SetPlayersList()
    {
        _playersList = Game.State.Transfer.Players;
    }

    protected override void Init(Player player)
    {
        base.Init(player);
        Data.TransferPanel.Init(_player as TransferSlot);
    }

    protected override void SetupVisualComponents()
    {
        base.SetupVisualComponents();
        Data.TrainingPanel.gameObject.SetActive(true);
        Data.TransferPanel.gameObject.SetActive(true);

        Data.PlayerNumberSign.gameObject.SetActive(false);
        Data.PlayerNumberInput.gameObject.SetActive(false);
        Data.SellButton.gameObject.SetActive(false);
        Data.SetNumberButton.gameObject.SetActive(false);
        Data.TrainingButton.gameObject.SetActive(false);
        Data.MasterClassButton.gameObject.SetActive(false);
        Data.MasterClassPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// The buy panel's button; a purchase that the checks refuse leaves the window open.
    /// </summary>
    public void OnBuyClick()
    {
        PlayerUtils.TryBuyPlayer(_player as TransferSlot);
    }

    protected override void SubscribeEvents()
    {
        Game.ServerEventSystem.Add(ServerEvent.PurchaseTransfer, OnPurchaseTransfer);
    }

    protected override void UnsubscribeEvents()
    {
        Game.ServerEventSystem.Remove(ServerEvent.PurchaseTransfer, OnPurchaseTransfer);
    }

    private void OnPurchaseTransfer(object arg)
    {
        Close();
    }
}
