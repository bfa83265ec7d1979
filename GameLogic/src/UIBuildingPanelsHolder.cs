/*
 * Registers itself as Game.BuildingPanelsHolder in Awake and lazily creates one status panel and
 * one resource bubble per building id under its own transform, caching them so later requests for
 * the same id return the same instance. The fade and show methods pass the building id or flag to
 * every cached panel, and ShowBubbles also reaches every bubble.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIBuildingPanelsHolder : MonoBehaviour
{
    private readonly Dictionary<int, UIBuildingStatusPanel> _buildingPanel = new Dictionary<int, UIBuildingStatusPanel>();

    private readonly Dictionary<int, ResourceBubble> _buildingBubble = new Dictionary<int, ResourceBubble>();

    private void Awake()
    {
        Game.BuildingPanelsHolder = this;
    }

    public UIBuildingStatusPanel GetBuildingProgressPanel(int id)
    {
        if (!_buildingPanel.ContainsKey(id))
        {
            _buildingPanel.Add(id, Game.AssetsManager.AddObject<UIBuildingStatusPanel>(PrefabNames.BuildingProgressPanel, base.transform));
        }
        return _buildingPanel[id];
    }

    /// <summary>
    /// Every panel receives the opened building's id and handles it itself.
    /// </summary>
    public void FadeOutProgressPanels(int buildingId)
    {
        foreach (KeyValuePair<int, UIBuildingStatusPanel> item in _buildingPanel)
        {
            item.Value.BuildingWindowOpen(buildingId);
        }
    }

    public void FadeInProgressPanels(int buildingId)
    {
        foreach (KeyValuePair<int, UIBuildingStatusPanel> item in _buildingPanel)
        {
            item.Value.BuildingWindowClose(buildingId);
        }
    }

    /// <summary>
    /// A cached bubble is still rebound with SetComplex on every call, which reapplies its type
    /// settings and fill.
    /// </summary>
    public ResourceBubble GetResourceBubble(int id, GameLogic.Complex complex)
    {
        if (!_buildingBubble.ContainsKey(id))
        {
            ResourceBubble value = Game.AssetsManager.AddObject<ResourceBubble>(PrefabNames.ResourceBubble, base.transform);
            _buildingBubble.Add(id, value);
        }
        _buildingBubble[id].SetComplex(complex);
        return _buildingBubble[id];
    }

    public void ShowBubbles(bool show)
    {
        foreach (int key in _buildingBubble.Keys)
        {
            _buildingBubble[key].SetShowState(show);
        }
        foreach (int key2 in _buildingPanel.Keys)
        {
            _buildingPanel[key2].Show(show);
        }
    }
}
