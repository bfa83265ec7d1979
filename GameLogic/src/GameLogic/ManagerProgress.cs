/*
 * Manager level table and the manager levels that unlock PvP, championship and PvP tournament
 * play.
 */
using System;
using System.Collections.Generic;

namespace GameLogic
{
	public class ManagerProgress
	{
		[Serializable]
		public class ManagerProgressLevel
		{
			public int Level;

			public int Experience;

			public int Bonus;
		}

		[Serializable]
		public class ManagerProgressLocks
		{
			public int PvP;

			public int Championship;

			public int PvPTournament;
		}

		public List<ManagerProgressLevel> Levels;

		public ManagerProgressLocks Locks;

		public int ManagerLevelParmCount
		{
			get
			{
				return Levels.Count;
			}
		}

		public int PVPLevel
		{
			get
			{
				return Locks.PvP;
			}
		}

		public int ChampionshipLevel
		{
			get
			{
				return Locks.Championship;
			}
		}

		public int PVPTournamentLevel
		{
			get
			{
				return Locks.PvPTournament;
			}
		}

		/// <summary>
		/// Levels are 1-based: level n reads Levels[n-1], and anything outside 1..Count returns
		/// null. A zero Experience is rewritten in the stored entry as int.MaxValue, so it compares
		/// as the largest possible threshold, and it stays so for later calls.
		/// </summary>
		public ManagerProgressLevel GetManagerLevelParm(int level)
		{
			if (level > 0 && level <= Levels.Count)
			{
				if (Levels[level - 1].Experience == 0)
				{
					Levels[level - 1].Experience = int.MaxValue;
				}
				return Levels[level - 1];
			}
			return null;
		}

		public ManagerProgressLevel GetCurrentManagerLevelParm()
		{
			return GetManagerLevelParm(Game.ClubInfo.ManagerLevel);
		}
	}
}
