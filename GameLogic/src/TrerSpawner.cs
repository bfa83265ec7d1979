/*
 * Stores tree placements in a ScriptableObject and draws them as frozen particles. The placements
 * are split into scene-wide trees and trees tied to a building id and level. On Start the spawner
 * loads the asset from Resources and plants the scene-wide trees in one particle system. It plants
 * the matching building trees in a second system. It then re-plants the building trees on every
 * building level change. Each tree becomes one particle whose position, size and remaining
 * lifetime come from its record.
 */
using System.Collections.Generic;
using UnityEngine;
using GameLogic;
using selrizo;
using System;
using Building = GameLogic.Building;

[System.Serializable]
public class MainSceneTreeHolder : ScriptableObject
{
    public List<MaineSceneTreeObject> Trees;

    public List<MaineSceneBuildingTreeObject> BuildingTrees;
}

[System.Serializable]
public class MaineSceneTreeObject
{
    public int AnimIndex;
    public Vector3 Position;
    public float Scale;
}

[System.Serializable]
public class MaineSceneBuildingTreeObject
{
    public int BuildingId;
    public int BuildingLevel;
    public List<MaineSceneTreeObject> Trees;
}

public class MainSceneTreeSpawner : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem _currentParticleSystem;
    [SerializeField]
    private ParticleSystem _buildingsParticleSystem;

    /// <summary>
    /// Filled in Start. PlantBuildingTrees loads it again if it is null, so the context-menu action
    /// also works before Start has run.
    /// </summary>
    private MainSceneTreeHolder _treeHolder;

    /// <summary>
    /// Added to the y position of every planted tree in both particle systems.
    /// </summary>
    public float YOffset;

    public List<Vector2> FakeBuildings = new List<Vector2>();

    [ContextMenu("Start")]
    void Start()
    {
        _treeHolder = Resources.Load<MainSceneTreeHolder>("ScriptableObjects/Trees");

        PlantTrees(_currentParticleSystem, _treeHolder.Trees);
        PlantBuildingTrees();

        Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, OnBuildingLevelChange, ServerConnection.ServerEventPriority.Low);
    }

    [ContextMenu("PlantBuildingTrees")]
    public void PlantBuildingTrees()
    {
        if (_treeHolder == null)
        {
            _treeHolder = Resources.Load<MainSceneTreeHolder>("ScriptableObjects/Trees");
        }

        MaineSceneBuildingTreeObject buildingObj = null;

        List<MaineSceneTreeObject> trees = new List<MaineSceneTreeObject>();

        // A non-empty FakeBuildings list replaces the real building state. Each entry's x is
        // matched against a building id and its y against a level, so (3, 2) picks the record for
        // building 3 at level 2.
        if (FakeBuildings.Count > 0)
        {
            for (int i = 0; i < FakeBuildings.Count; i++)
            {
                buildingObj = _treeHolder.BuildingTrees.Find(a => a.BuildingId == FakeBuildings[i].x && a.BuildingLevel == FakeBuildings[i].y);

                if (buildingObj != null)
                {
                    trees.AddRange(buildingObj.Trees);
                }
            }
        }
        else
        {
            foreach (Building building in Game.State.BuildingsManager.Buildings)
            {
                // Trees from every matching building are joined into one list. A building whose id
                // and level pair has no record adds no trees.
                buildingObj = _treeHolder.BuildingTrees.Find(a => a.BuildingId == building.Id && a.BuildingLevel == building.Level);

                if (buildingObj != null)
                {
                    trees.AddRange(buildingObj.Trees);
                }
            }
        }

        PlantTrees(_buildingsParticleSystem, trees);
    }

    private void OnBuildingLevelChange(object arg)
    {
        PlantBuildingTrees();
    }

    private void PlantTrees(ParticleSystem ps, List<MaineSceneTreeObject> trees)
    {
        var main = ps.main;
        // Capping maxParticles at the tree count keeps particleCount at or below trees.Count. That
        // lets the loop index trees[i] for every live particle.
        main.maxParticles = trees.Count;
        main.prewarm = true;
        ParticleSystem.Particle[] particles = new ParticleSystem.Particle[trees.Count];

        // Stop followed by Play restarts emission. With prewarm on, the system is already filled
        // when GetParticles reads it.
        ps.Stop();
        ps.Play();
        ps.GetParticles(particles);

        for (int i = 0; i < ps.particleCount; i++)
        {
            var data = trees[i];

            Vector3 pos = data.Position;
            pos.y += YOffset;

            particles[i].position = pos;
            particles[i].startSize = ps.main.startSizeMultiplier * data.Scale;
            // Remaining lifetime picks the animation frame in quarter-lifetime steps. For example,
            // a start lifetime of 4 and AnimIndex 2 give 2.01. The extra 0.01 keeps AnimIndex 0
            // above zero.
            particles[i].remainingLifetime = (ps.main.startLifetimeMultiplier / 4f) * data.AnimIndex + 0.01f;
        }

        ps.SetParticles(particles, ps.particleCount);
        // Pausing freezes the particles, so their lifetimes and the chosen frames stay fixed.
        ps.Pause();
    }

    private void OnDestroy()
    {
        // Stops the re-planting after the spawner is destroyed.
        Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, OnBuildingLevelChange);
    }
}
