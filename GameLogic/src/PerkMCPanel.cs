/*
 * Master class panel for perk training. Completing it asks the server for the result when the
 * player has no master class perks yet, and otherwise opens the perk choice window at once. Each
 * UI refresh redraws the perk list and shows a lock icon when UpdatePerks reports the perks as not
 * unlocked.
 */
using GameLogic;
using selrizo;
using UIManager;
using UnityEngine;

public sealed class PerkMCPanel : MCPanel
{
    protected override MasterClassType McType => MasterClassType.PerkTraining;

    [SerializeField] private PerksItem _perks;
    [SerializeField] private GameObject _lockIcon;

    public override void CompleteMc()
    {
        if (_player.MasterClassPerks == null || _player.MasterClassPerks.Count == 0)
            Game.ServerEventSystem.Request(ServerEvent.McResult,
                Game.ServerEventSystem.Protocol.GetInt32Value(_player.PlayerId));
        else
            OnMcResult();
    }

    public override void OnMcResult()
    {
        var wnd = Game.WindowsManager.OpenWindow<ChoosePerkWindow>(PrefabNames.ChoosePerkWindow);
        wnd.Init(_player);
        base.OnMcResult();
    }

    protected override void UpdateUI()
    {
        var isUnlocked = _perks.UpdatePerks(_player, true);
        _lockIcon.SetActive(!isUnlocked);
        base.UpdateUI();
    }
}
