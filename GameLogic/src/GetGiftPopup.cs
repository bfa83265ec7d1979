/*
 * Gift popup that closes itself when GiftTimeEnd fires while it is open. Its right button claims
 * the gift through OldUserGiftManager, unless the team already holds as many players as the
 * transfer limit allows.
 */
using GameLogic;
using selrizo;
using Selravex.UI;
using UIManager;

public class GetGiftPopup : PopupInfoWindow
{
    public override void Open()
    {
        base.Open();

        EventManager.AddEventListener(InGameEvent.GiftTimeEnd, OnTimeEnd);

        // The check uses >=, so a team exactly at the transfer limit already gets a disabled right
        // button.
        if (Game.State.Team.PlayersCount >= Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
        {
            RightButton.SetDisabledInteractable();
        }
        else
        {
            RightButton.ButtonEnabled = true;
        }
    }
    public override void Close(bool removeFromStack = true)
    {
        EventManager.RemoveEventListener(InGameEvent.GiftTimeEnd, OnTimeEnd);
        base.Close(removeFromStack);
    }

    protected override void OnBackReaction()
    {
        if (BackIsActive)
        {
            RiseOnBack();
            Close();
        }
    }

    public override void RightButtonClick()
    {
        if (Game.State.Team.PlayersCount >= Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
        {
            Utils.ShowPlayersLimitTooltip();
        }
        else
        {
            // The button is disabled before the claim so a second click cannot send it again. The
            // listener is dropped so a later GiftTimeEnd no longer closes the popup.
            RightButton.ButtonEnabled = false;
            EventManager.RemoveEventListener(InGameEvent.GiftTimeEnd, OnTimeEnd);
            Game.State.OldUserGiftManager.GetOldUserGift();
            base.RightButtonClick();
        }
    }

    private void OnTimeEnd(ExtentionBehaviour.CallEventArgs obj)
    {
        Close();
    }
}
