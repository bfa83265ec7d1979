/*
 * Master class panel for talent training. It shows the player's talent and opens the talent window
 * when this kind of master class completes. It also guards completion so a second click cannot
 * send another request while the first is pending. The in-progress flag is set by the completion
 * click and cleared when the server answers for this player or when the panel is disabled.
 */
using selrizo;
using GameLogic;
using UIManager;
using UnityEngine;

public sealed class TalentMCPanel : MCPanel
{
    protected override MasterClassType McType
    {
        get { return MasterClassType.TalentTraining;}
    }

    [SerializeField] private TalentItem _talent;
    private bool _masterClassStarted = false;
    private bool _CompleteMcInProgress = false;

    protected override void UpdateUI()
    {
        _talent.Talent = _player.Talent;
        base.UpdateUI();
    }

    public override void CompleteMc()
    {
        // Subscribes before sending the request so the reply cannot arrive unheard; the handler
        // removes itself once the matching player comes back.
        Game.ServerEventSystem.Add(ServerEvent.McComplete, FinishMcProgress);
        Game.ServerEventSystem.Request(ServerEvent.McComplete, 
            Game.ServerEventSystem.Protocol.GetInt32Value(_player.PlayerId));
    }

    private void FinishMcProgress(object obj)
    {
        var kicker = obj as Kicker;
        // Replies for other players are ignored, which leaves the flag set and the handler
        // subscribed.
        if (kicker != null && kicker.Id == _player.PlayerId)
        {
            _CompleteMcInProgress = false;
            Game.ServerEventSystem.Remove(ServerEvent.McComplete, FinishMcProgress);
        }
    }

    public override void OnMcComplete(MasterClassType mcType)
    {
        if (McType == mcType)
        {
            Game.WindowsManager.OpenWindow<TalentWindow>(PrefabNames.TalentWindow).InitTalent(_player);
            UpdateState(false);
        }
        base.OnMcComplete(mcType);
    }

    protected override void OnStartClickInternal()
    {
        if (_player.IsMasterClassRewardPending) return;
        base.OnStartClickInternal();
    }

    protected override void OnCompleteClickInternal()
    {
        if (_CompleteMcInProgress) return;
        _CompleteMcInProgress = true;
        base.OnCompleteClickInternal();
    }
    
    protected override void OnSetPlayer()
    {
        _masterClassStarted = _player.IsMasterClassRewardPending;
    }

    public override void DisablePanel()
    {
        base.DisablePanel();
        _CompleteMcInProgress = false;
        Game.ServerEventSystem.Remove(ServerEvent.McComplete, FinishMcProgress);
    }
}
