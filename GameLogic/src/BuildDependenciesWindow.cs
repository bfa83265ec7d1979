/*
 * Info popup showing the two buildings needed for a build or upgrade. Clicking one goes to that
 * building's window, closes this popup and focuses the building in the world view. args[0] is
 * either an IBuildableItem or a List<IdLevelPair>, and args[1] is the BuildingWindow that opened
 * it.
 */
using System;
using System.Collections.Generic;
using Buildings;
using GameLogic;
using Selravex;
using Selravex.UI;
using UIManager;
using UnityEngine;

public class BuildDependenciesWindow : PopupInfoWindow
{
    [SerializeField]
    private BuildDependency _dependency1 = default;
    [SerializeField]
    private BuildDependency _dependency2 = default;

    private BuildingWindow _buildingWindow;
    public override void Open(object[] args)
    {
        base.Open(args);
        var upgradable = args[0] as IBuildableItem;
        _buildingWindow = args[1] as BuildingWindow;
        // When args[0] is not buildable, it is read as the dependency list itself. Either way the
        // list must hold at least two entries.
        var depend = upgradable != null ? upgradable.NecessaryBuildingsToUpgrade : args[0] as List<IdLevelPair>;
        
        _dependency1.Init(depend[0]);
        _dependency2.Init(depend[1]);
        
        if (_buildingWindow != null && _buildingWindow.Building != null)
        {
            _text.Format(Localization.Get(_buildingWindow.Building.Parameters.Name).String, _buildingWindow.Building.Level);
        }
        else
        {
            Debug.LogError("building null!!!");
        }
    }

    public void OnBuildingClick(BuildDependency dependency)
    {
        // Reuses the calling building window when there is one; otherwise a new building window is
        // opened.
        if (_buildingWindow != null)
        {
            _buildingWindow.ChangeWindow(dependency.Building);
        }
        else
        {
            Game.WindowsManager.OpenWindow(PrefabNames.BuildingWindow, dependency.Building);
        }
        
        // The popup closes before the camera focuses on the chosen building.
        Close(true);
        BuildingWorldView.Focus(dependency.Building.Id);
    }
}
