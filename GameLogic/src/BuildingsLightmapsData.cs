/*
 * Stores ground and building lightmap scale-offset vectors per Id and Level pair in a
 * ScriptableObject asset; AddData inserts or updates by that pair, GetData returns the match or
 * null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object=UnityEngine.Object;

[CreateAssetMenu(menuName = "BuildingsLightmapsData")]
public class BuildingsLightmapsData : ScriptableObject
{
	[SerializeField]
	private List<BuildingLightmapData> _dataList = new List<BuildingLightmapData>();

	public void AddData(BuildingLightmapData data)
	{
		var dataFromList = _dataList.Find(d => d.Id == data.Id && d.Level == data.Level);

		if (dataFromList == null)
		{
			_dataList.Add(data);
		}
		else
		{
			// A match keeps its entry object; only the two vectors are copied over.
			dataFromList.GroundScaleOffset = data.GroundScaleOffset;
			dataFromList.BuildingScaleOffset = data.BuildingScaleOffset;
		}
	}

	public BuildingLightmapData GetData(int id, int level)
	{
		return _dataList.Find(d => d.Id == id && d.Level == level);
	}

	[Serializable]
	public class BuildingLightmapData
	{
		public int Id;
		public int Level;
		
		public Vector4 GroundScaleOffset;
		public Vector4 BuildingScaleOffset;
	}
}
