using System.Collections.Generic;
using GameLogic;
using selrizo;
using UnityEngine;

/// <summary>
/// Master class tab of the player profile: one panel for each course (perk, position, talent,
/// rarity). It hands the shown player and the server's master class news to every panel.
/// </summary>
public class MasterClassUI : MonoBehaviour
{
    [SerializeField] private PerkMCPanel _perkPanel;
    [SerializeField] private PositionMCPanel _positionPanel;
    [SerializeField] private TalentMCPanel _talentPanel;
    [SerializeField] private RarityMCPanel _rarityPanel;

    private Player _player;

    /// <summary>
    /// The course the shown player takes or has just finished.
    /// </summary>
    public MasterClassType McType { get; private set; }

    private IEnumerable<MCPanel> Panels
    {
        get
        {
            yield return _perkPanel;
            yield return _positionPanel;
            yield return _talentPanel;
            yield return _rarityPanel;
        }
    }

    public void SetPlayer(Player player)
    {
        _player = player;
        McType = player.MasterClassType;
        foreach (var panel in Panels)
        {
            panel.SetPlayer(player);
        }
    }

    public void DisablePanel()
    {
        foreach (var panel in Panels)
        {
            panel.DisablePanel();
        }
        _player = null;
    }

    /// <summary>
    /// Collects a finished course of the shown player, as its panel's complete button does.
    /// </summary>
    public void ForceFinishMc()
    {
        if (_player == null || !_player.IsMasterClassComplete)
        {
            return;
        }

        var panel = GetPanel(_player.MasterClassType);
        if (panel != null)
        {
            panel.SetPlayer(_player);
            panel.CompleteMc();
        }
    }

    public void OnMcStart()
    {
        if (_player == null)
        {
            return;
        }
        McType = _player.MasterClassType;
        foreach (var panel in Panels)
        {
            panel.OnMcStart();
        }
    }

    public void OnMcComplete()
    {
        if (_player == null)
        {
            return;
        }
        foreach (var panel in Panels)
        {
            panel.OnMcComplete(McType);
        }
        McType = _player.MasterClassType;
    }

    /// <summary>
    /// The course's result reaches the panel of that course.
    /// </summary>
    public void OnMcResult(MasterClassResult result)
    {
        if (_player == null)
        {
            return;
        }
        var panel = GetPanel(McType);
        if (panel != null)
        {
            panel.OnMcResult();
        }
    }

    public void OnMcTimeEnd()
    {
        if (_player == null)
        {
            return;
        }
        foreach (var panel in Panels)
        {
            panel.OnMcTimeEnd();
        }
    }

    public void OnKickerLevelChange()
    {
        UpdatePanels();
    }

    public void OnTraining()
    {
        UpdatePanels();
    }

    public void OnManagerLevelChange()
    {
        UpdatePanels();
    }

    public void OnUpdateKicker()
    {
        UpdatePanels();
    }

    private void UpdatePanels()
    {
        if (_player == null)
        {
            return;
        }
        foreach (var panel in Panels)
        {
            panel.UpdateState();
        }
    }

    private MCPanel GetPanel(MasterClassType type)
    {
        switch (type)
        {
            case MasterClassType.PerkTraining:
                return _perkPanel;
            case MasterClassType.PositionTraining:
                return _positionPanel;
            case MasterClassType.TalentTraining:
                return _talentPanel;
            case MasterClassType.RarityTraining:
                return _rarityPanel;
        }
        return null;
    }
}
