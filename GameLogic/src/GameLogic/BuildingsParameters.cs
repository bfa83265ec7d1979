/*
 * Describes buildings and their upgrade levels, with lookups by building id and by bonus type.
 * Type strings on buildings and bonus items are parsed into enums lazily on first read and cached
 * in private fields.
 */
using System;
using System.Collections.Generic;
using selrizo;

namespace GameLogic
{
	[Serializable]
	public class IdLevelPair
	{
		public int Id;

		public int Level;
	}

	[Serializable]
	public class AllowedUpgrades
	{
		public List<IdLevelPair> NecessaryBuildings;

		public List<IdLevelPair> Upgrades;
	}

	public class UpgradeParams
	{
		public int Level;

		public int Price;

		/// <summary>
		/// Keeps -1 unless the data sets a value.
		/// </summary>
		public int ConstructionTime = -1;
	}

	[Serializable]
	public class BuildingUpgradeParams : UpgradeParams
	{
		public List<IdLevelPair> NecessaryBuildings;

		public AllowedUpgrades AllowedUpgrades;

		public List<BuildingBonusItem> BuildingBonuses;

		/// <summary>
		/// Returns the value of the first bonus of the requested type; int.MinValue, not 0, signals
		/// that the level has no such bonus, so callers can tell absent from zero.
		/// </summary>
		public int GetBuildingBonusValue(BuildingBonusType bonusType)
		{
			BuildingBonusItem buildingBonusItem = BuildingBonuses.Find(delegate(BuildingBonusItem b)
			{
				return b.BonusType == bonusType;
			});
			return (buildingBonusItem != null) ? buildingBonusItem.Value : int.MinValue;
		}
	}

	[Serializable]
	public class BuildingBonusItem
	{
		public string Type;

		public int Value;

		private BuildingBonusType? _bonusType;

		public BuildingBonusType BonusType
		{
			get
			{
				// The nullable field marks "not parsed yet", so even the enum's default value is
				// parsed only once; an unrecognised Type makes Enum.Parse throw.
				if (!_bonusType.HasValue)
				{
					_bonusType = (BuildingBonusType)Enum.Parse(typeof(BuildingBonusType), Type);
				}
				return _bonusType.Value;
			}
		}
	}

	[Serializable]
	public class BuildingParams
	{
		public int Id;

		public string Name;

		public string Description;

		public string Type;

		public List<BuildingUpgradeParams> Upgrades;

		private BuildingType _buildingType;

		public BuildingType BuildingType
		{
			get
			{
				// None doubles as "not parsed yet", so a Type that parses to None is parsed
				// again on every read.
				if (_buildingType == BuildingType.None)
				{
					_buildingType = (BuildingType)Enum.Parse(typeof(BuildingType), Type);
				}
				return _buildingType;
			}
		}
	}

	public class BuildingsParameters
	{
		public List<BuildingParams> Buildings;

		/// <summary>
		/// First building with the id, or null when none matches.
		/// </summary>
		public BuildingParams GetById(int id)
		{
			return Buildings.Find(delegate(BuildingParams b)
			{
				return b.Id == id;
			});
		}
	}
}
