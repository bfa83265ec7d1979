/*
 * Spawns a building prefab under this object for each configured id, and replaces it whenever the
 * server reports a level change. ChangeBuildingMesh picks the highest prefab that exists at or
 * below the current level. It then rewrites the scene lightmap array so that this building's two
 * slots hold that level's textures, and points the prefab's renderers at those slots with
 * scale-offsets taken from the lightmap data asset.
 */
using System.Collections.Generic;
using UnityEngine;
using GameLogic;
using selrizo;

/*
 * 
 * описание входных данных:
 * 
 * префабы зданий: BuildingPrefabs/building_{id здания}_{уровень}_{имя здания}
 * 
 * лайтмапы: BuildingLightmaps/{имя здания}_{уровень}_building_comp_light.exr
 *           BuildingLightmaps/{имя здания}_{уровень}_building_comp_dir.png
 *           BuildingLightmaps/{имя здания}_{уровень}_ground_comp_light.exr
 *           BuildingLightmaps/{имя здания}_{уровень}_ground_comp_dir.png
 * */
public class BuildingMeshChanger : MonoBehaviour
{

    [SerializeField]
    private List<int> _buildingIds;
    [SerializeField]
    private BuildingsLightmapsData _lightmapsData;
    /// <summary>
    /// The instance currently shown for each id, so the next change can destroy it first.
    /// </summary>
    private Dictionary<int, Transform> _buildings;

    /// <summary>
    /// With these defaults, id 5 uses slot 105 for the building and slot 205 for the ground. Ids
    /// must stay below 100 so the two ranges don't overlap and fit within the 300 slots.
    /// </summary>
    [SerializeField]
    private int _maxLightmapCount = 300;
    [SerializeField]
    private int _startLightmapBuildingIndex = 100;
    [SerializeField]
    private int _startLightmapGroundIndex = 200;


    private void Start()
    {
        _buildings = new Dictionary<int, Transform>();
        foreach (var id in _buildingIds)
        {
            ChangeBuildingMesh(id); 
        }
        // Subscribed after the initial loop, so events only arrive once the dictionary exists.
        Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, OnBuildingLevelChange, ServerConnection.ServerEventPriority.Default);
    }

    private void OnDestroy()
    {
        Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, OnBuildingLevelChange);
    }

    private void OnBuildingLevelChange(object arg)
    {
        var data = arg as BuildingLevelChange;
        ChangeBuildingMesh(data.Id);
    }

    private void ChangeBuildingMesh(int id)
    {
        if (_buildings.ContainsKey(id) && _buildings[id] != null)
        {
            Destroy(_buildings[id].gameObject);
        }
        var building = Game.State.BuildingsManager.GetBuildingByID(id);
        int level = building.Level;
        string name = building.Parameters.Name;
        var assetsManager = Game.AssetsManager;
        Transform buildingTransform = null;

        // Falls back one level at a time. The lightmaps and lightmap data below are fetched for
        // the level whose prefab loaded, not the reported one.
        while (level >= 0)
        {
            string buildingName = "building_" + id + "_" + level + "_" + name;
            GameObject go = assetsManager.AddObject(ResourceNames.BuildingPrefabs, buildingName, transform);
            if (go == null)
            {
                level--;
                continue;
            }
            buildingTransform = go.transform;
            break;
        }

        if (buildingTransform == null)
        {
            Debug.LogError("prefab for building " + name + " not found");
            return;
        }

        // After the first call the scene array already has this size, so every slot is copied over
        // and the slots set earlier for other ids are kept.
        LightmapData[] datas = new LightmapData[_maxLightmapCount];
        LightmapData[] staticData = LightmapSettings.lightmaps;
        for (int i = 0; i < datas.Length; i++)
        {
            //заменяем текущий data на здание с новым уровнем
            if (i == _startLightmapBuildingIndex + id)
            {
                datas[i] = new LightmapData();
                // At level 0 the building slot stays an empty LightmapData, and the building
                // renderer is not pointed at it.
                if (level > 0)
                {
                    datas[i].lightmapColor = assetsManager.GetResource<Texture2D>(ResourceNames.BuildingLightmaps, name + "_" + level + "_building_comp_light.exr");
                    datas[i].lightmapDir = assetsManager.GetResource<Texture2D>(ResourceNames.BuildingLightmaps, name + "_" + level + "_building_comp_dir.png");
                }
            }
            //заменяем текущий data на землю с новым уровнем
            else if (i == _startLightmapGroundIndex + id)
            {
                datas[i] = new LightmapData();
                datas[i].lightmapColor = assetsManager.GetResource<Texture2D>(ResourceNames.BuildingLightmaps, name + "_" + level + "_ground_comp_light.exr");
                datas[i].lightmapDir = assetsManager.GetResource<Texture2D>(ResourceNames.BuildingLightmaps, name + "_" + level + "_ground_comp_dir.png");
            }
            //копируем текущий data
            else if (i < staticData.Length)
            {
                datas[i] = staticData[i];
            }
            //создаём новый пустой data
            else
            {
                datas[i] = new LightmapData();
            }
        }

        //обновляем lightmapы в сцене
        LightmapSettings.lightmaps = datas;

        var dataForLevel = _lightmapsData.GetData(id, level);
        // The instance is still recorded, but its renderers keep the lightmap settings the prefab
        // came with.
        if (dataForLevel == null)
        {
            Debug.LogError("lightdata for building " + name + " level " + level + " not found");
            _buildings[id] = buildingTransform;
            return;
        }
        //апдейтим информацию по лайтмапам-координатам в объекте здания
        var groundRenderer = buildingTransform.GetChild(0).GetComponent<MeshRenderer>();
        // Expects the ground renderer on the prefab's first child, and the building renderer on
        // its second.
        groundRenderer.lightmapIndex = _startLightmapGroundIndex + id;
        groundRenderer.lightmapScaleOffset = dataForLevel.GroundScaleOffset;
        if (level > 0)
        {
            var buildingRenderer = buildingTransform.GetChild(1).GetComponent<MeshRenderer>();
            buildingRenderer.lightmapIndex = _startLightmapBuildingIndex + id;
            buildingRenderer.lightmapScaleOffset = dataForLevel.BuildingScaleOffset;
        }

        // Stored once the prefab has loaded, so a failed load leaves no entry for this id to destroy
        // next time.
        _buildings[id] = buildingTransform;
    }

}
