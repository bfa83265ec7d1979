/*
 * Shows VIP booster progress and the VIP level, and refreshes on every VIP rank change.
 */
using GameLogic;

public class VipRankBar : BaseRankBar
{
    protected override void Start()
    {
        base.Start();
        EventManager.AddEventListener(InGameEvent.VipRankChange, OnValueChange);
    }

    protected override void UpdateData()
    {
        _currentValue = Game.State.VipRank.CurrentCountBooster;
        _maxValue = Game.State.VipRank.ProgressEndValue;
        _progress = Game.State.VipRank.Progress;
        // No alias is ever set here, so the label shows plain text such as "VIP 3".
        _currentRankValue = "VIP " + Game.State.VipRank.Level;
    }
}
