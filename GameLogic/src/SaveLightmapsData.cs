using UnityEngine;
using System;
using System.IO;

public class SaveLightmapsData : MonoBehaviour
{
    public BuildingsLightmapsData LightmapsData;

    public void ProcessBuildings(string pathTo)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i);
            if (child.gameObject.activeSelf 
                && child.name.StartsWith("building_"))
            {
                SaveData(child);
                CopyAndRename(child, pathTo);
            }
        }
    }

    /// <summary> Сохраняет сккейл оффсет лайтмапы в ассет.
    /// </summary>
    /// <param name="building">Building.</param>
    private void SaveData(Transform building)
    {
        try
        {
            var nameSplitted = building.name.Split('_');
            var id = int.Parse(nameSplitted[1]);
            var level = int.Parse(nameSplitted[2]);

            var buildingData = new BuildingsLightmapsData.BuildingLightmapData();
            buildingData.Id = id;
            buildingData.Level = level;
            buildingData.GroundScaleOffset = building.GetChild(0).GetComponent<MeshRenderer>().lightmapScaleOffset;
            if (level > 0)
                buildingData.BuildingScaleOffset = building.GetChild(1).GetComponent<MeshRenderer>().lightmapScaleOffset;
            LightmapsData.AddData(buildingData);

            Debug.Log(building.name + " scale saved");
        }   
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    private void CopyAndRename(Transform building, string pathTo)
    {
        try
        {
            var nameSplitted = building.name.Split('_');           
            var level = int.Parse(nameSplitted[2]);

            string newName = string.Empty;
            for(int i = 3; i < nameSplitted.Length; i++)
            {
                newName += nameSplitted[i];
                if (i < nameSplitted.Length - 1)
                    newName += "_";
            }
                
            //ground
            var ground = building.GetChild(0).GetComponent<MeshRenderer>();
            var groundLightmap = LightmapSettings.lightmaps[ground.lightmapIndex];

            CopyAndRenameLightMap(groundLightmap.lightmapColor, pathTo, newName, level, true);
            CopyAndRenameLightMap(groundLightmap.lightmapDir, pathTo, newName, level, true);

            if (level > 0)
            {
                var building_renderer = building.GetChild(1).GetComponent<MeshRenderer>();
                var buildingLightmap = LightmapSettings.lightmaps[building_renderer.lightmapIndex];

                CopyAndRenameLightMap(buildingLightmap.lightmapColor, pathTo, newName, level, false);                
                CopyAndRenameLightMap(buildingLightmap.lightmapDir, pathTo, newName, level, false);
            }

            Debug.Log(building.name + " lightmap copied");
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }

    private void CopyAndRenameLightMap(UnityEngine.Object asset, string pathTo, string name, int level, bool ground)
    {
        string assetPath = string.Empty;
#if UNITY_EDITOR
        assetPath = UnityEditor.AssetDatabase.GetAssetPath(asset);
#endif
        if (assetPath.IsNullOrEmpty())
        {
            Debug.LogError("Use this scrypt only in editor");
            return;
        }

        pathTo = "Assets/" + pathTo;
        pathTo += "/" + name + "_" + level;
        
        if (ground)
            pathTo += "_ground";
        else
            pathTo += "_building";

        var endCutString = Path.GetFileName(assetPath);
        endCutString = endCutString.Remove(0, endCutString.IndexOf('_'));
        pathTo += endCutString;
    }
}
