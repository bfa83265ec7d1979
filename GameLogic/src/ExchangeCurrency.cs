using System;
using GameLogic;
using selrizo;
using UIManager;
using UnityEngine;

/// <summary>
/// Offers to buy the missing amount of a resource for boosters. Opened with the resource type,
/// the missing amount and the action to retry once the exchange is done; without boosters enough
/// it sends the player to the boosters offer instead.
/// </summary>
public class ExchangeCurrency : PopupDialogWindow
{
    private ResourceType _type;
    private int _amount;
    private int _price;
    private Action _onExchanged;

    /// <summary>
    /// args: the ResourceType, the missing amount (int) and an optional Action.
    /// </summary>
    public override void Open(params object[] args)
    {
        base.Open(args);

        _type = (ResourceType)args[0];
        _amount = Mathf.Max(1, (int)args[1]);
        _onExchanged = args.Length > 2 ? args[2] as Action : null;
        _price = Game.Parameters.ResourcePrices.GetCountBooster(_type, _amount);

        CloseOnButtonClick = false;
        UiText.Alias = "exchange_currency_info";
        UiText.Format(Utils.GetResourceIconBig(_type), _amount.ToStringNumber());
        RightButtonText.Alias = "exchange_price";
        RightButtonText.Format(Utils.GetResourceIconNormal(ResourceType.Boosters), _price.ToStringNumber());
        RightButton.ButtonEnabled = true;
    }

    public override void Close(bool removeFromStack = true)
    {
        Game.ServerEventSystem.Remove(ServerEvent.ExchangeBoosters, OnExchanged);
        Game.ServerEventSystem.Remove(ServerEvent.ExchangeBoostersFail, OnExchangeFailed);
        base.Close(removeFromStack);
    }

    /// <summary>
    /// Asks the server for the exchange; the button stays off until it answers.
    /// </summary>
    public override void RightButtonClick()
    {
        if (Game.State.GetResourceCount(ResourceType.Boosters) < _price)
        {
            Close();
            Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
            return;
        }

        RightButton.ButtonEnabled = false;
        Game.ServerEventSystem.Add(ServerEvent.ExchangeBoosters, OnExchanged);
        Game.ServerEventSystem.Add(ServerEvent.ExchangeBoostersFail, OnExchangeFailed);
        Game.ServerEventSystem.Request(ServerEvent.ExchangeBoosters, Game.ServerEventSystem.Protocol.GetExchangeData(_type, _amount));
    }

    public override void LeftButtonClick()
    {
        Close();
    }

    /// <summary>
    /// The window closes before the retry, which may open another window.
    /// </summary>
    private void OnExchanged(object arg)
    {
        var onExchanged = _onExchanged;
        Close();
        onExchanged.InvokeSafe();
    }

    private void OnExchangeFailed(object arg)
    {
        Game.ServerEventSystem.Remove(ServerEvent.ExchangeBoosters, OnExchanged);
        Game.ServerEventSystem.Remove(ServerEvent.ExchangeBoostersFail, OnExchangeFailed);
        RightButton.ButtonEnabled = true;
    }
}
