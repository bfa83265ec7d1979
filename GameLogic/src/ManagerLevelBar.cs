/*
 * Shows the manager's XP toward the next level next to the current level number, and refreshes
 * whenever the XP count changes.
 */
using GameLogic;

public class ManagerLevelBar : BaseRankBar
{
    protected override void Start()
    {
        base.Start();
        EventManager.AddEventListener(InGameEvent.ManagerXpCountChange, OnValueChange);
    }

    protected override void UpdateData()
    {
        var manager = Game.Parameters.ManagerProgress.GetCurrentManagerLevelParm();
        // A missing level entry, or an Experience of int.MaxValue, empties the bar to "0 / 0". For
        // example, 150 XP against 600 gives 0.25 progress and "150 / 600".
        if (manager != null && manager.Experience != int.MaxValue)
        {
            _currentValue = Game.ClubInfo.ManagerXp;
            _maxValue = manager.Experience;
            _progress = (float)Game.ClubInfo.ManagerXp / (float)manager.Experience;
        }
        else
        {
            _currentValue = 0;
            _maxValue  = 0;
            _progress = 0;
        }
        _currentRankValue = Game.ClubInfo.ManagerLevel.ToString();
    }
}
