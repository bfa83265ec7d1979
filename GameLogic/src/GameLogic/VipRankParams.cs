/*
 * Holds the VIP rank table. Ranks are selected by their position in the list, not by their Lvl
 * field, and the current level is read from Game.ClubInfo.VipLevel.
 */
using System;
using System.Collections.Generic;

namespace GameLogic
{
	public class VipRankParams
	{
		public List<VipRank> VipRanks;

		/// <summary>
		/// Returns null for any level outside 0 to Count - 1, instead of throwing.
		/// </summary>
		public VipRank GetVipRankParm(int level)
		{
			if (level >= 0 && level < VipRanks.Count)
			{
				return VipRanks[level];
			}

			return null;
		}

		public VipRank GetCurrentVipRankParm()
		{
			return GetVipRankParm(Game.ClubInfo.VipLevel);
		}

		/// <summary>
		/// Returns the threshold of the next rank, or the current rank's threshold at the top
		/// level. With 5 ranks and VipLevel 4, index 5 is null, so ranks[4].Threshold is returned.
		/// A VipLevel outside the table leaves both lookups null and throws NullReferenceException.
		/// </summary>
		public int ProgressEndValue
		{
			get
			{
				var nextRank = GetVipRankParm(Game.ClubInfo.VipLevel + 1);
				if (nextRank != null)
				{
					return nextRank.Threshold;
				}

				return GetCurrentVipRankParm()
					.Threshold;
			}
		}

		/// <summary>
		/// Has no range check, unlike GetVipRankParm, so a bad index throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public VipRank this[int i]
		{
			get { return VipRanks[i]; }
		}

		public int Count
		{
			get { return VipRanks.Count; }
		}
	}

	[Serializable]
	public class VipRank
	{
		public int Lvl;
		public int Threshold;
		public int XpBonus;
		public int MoneyBonus;
		public int RatingBonus;
		public int BonusSlots;
		public int RemittanceLimit;
	}
}
