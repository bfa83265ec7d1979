/*
 * Holds deserialized upgrade data for complexes: each entry ties a building id and a resource name
 * to a bubble position and a list of parts, and each part lists leveled upgrades that add capacity
 * and growth bonuses. The resource name is turned into an enum on first read and cached.
 */
using System;
using System.Collections.Generic;
using selrizo;

namespace GameLogic
{
	[Serializable]
	public class ResourcesIdItem
	{
		public int Xp;

		public int Money;

		public int UnionPoints;

		public int Boosters;
	}

	[Serializable]
	public class ComplexPartsParams
	{
		public int BuildingId;

		public string Resource;

		public BubblePos BubblePos;

		public List<ComplexPartParams> UpgradesList;

		private ResourceType _resourceType;

		public ResourceType ResourceType
		{
			get
			{
				// UndefinedResourceType marks "not parsed yet"; the parsed value is cached afterwards.
				if (_resourceType == ResourceType.UndefinedResourceType)
				{
					// Case-sensitive parse, so a null Resource or a name that matches no
					// ResourceType throws here on first read.
					_resourceType = (ResourceType)Enum.Parse(typeof(ResourceType), Resource);
				}
				return _resourceType;
			}
		}
	}

	[Serializable]
	public class ComplexPartParams
	{
		public int Id;

		public string Name;

		public int ShowLevel;

		public List<ComplexPartUpgrade> Upgrades;
	}

	[Serializable]
	public class BubblePos
	{
		public int X;

		public int Y;

		public int Z;
	}

	[Serializable]
	public class ComplexPartUpgrade : UpgradeParams
	{
		public int CapacityBonus;

		public int GrowthBonus;
	}

	public class ComplexesUpgradesParameters
	{
		public int ShowBubbleTresholds;

		public List<ComplexPartsParams> ComplexesUpgrades;

		/// <summary>
		/// Percent to fraction, e.g. 75 gives 0.75.
		/// </summary>
		public float ShowBubbleTresholdsPartial
		{
			get
			{
				return (float)ShowBubbleTresholds / 100f;
			}
		}
	}
}
