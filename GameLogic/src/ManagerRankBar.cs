/*
 * Shows manager rank points and the rank alias, and refreshes on every rank-points change.
 */
using GameLogic;

public class ManagerRankBar : BaseRankBar
{
    protected override void Start()
    {
        base.Start();
        // Subscribes after base.Start, so the first draw comes from Start and later draws come
        // from events.
        EventManager.AddEventListener(InGameEvent.ManagerRankPointsChange, OnValueChange);
    }

    protected override void UpdateData()
    {
        _currentValue = Game.State.ManagerRank.Points;
        _maxValue = Game.State.ManagerRank.PointsEndValue;
        _progress = Game.State.ManagerRank.Progress;
        _currentRankAlias = Game.State.ManagerRank.CurrentRankAlias;
    }
}
