/*
 * Manager rank table exposed as a read-only indexer and count over the ManagerRanks list, each
 * rank holding a level, icon and threshold.
 */
using System;
using System.Collections.Generic;

namespace GameLogic
{
	public class ManagerRankParams
	{
		public List<ManagerRank> ManagerRanks;

		public ManagerRank this[int i]
		{
			get
			{
				return ManagerRanks[i];
			}
		}

		public int Count
		{
			get
			{
				return ManagerRanks.Count;
			}
		}
	}

	[Serializable]
	public class ManagerRank
	{
		public int Level;

		public string Icon;

		public int Threshold;
	}
}
