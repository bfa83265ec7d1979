/*
 * League definitions, with lookups by league number or by points.
 */
using selrizo;
using System;
using System.Collections.Generic;

namespace GameLogic
{
	public class LeaguesParameters
	{
		[Serializable]
		public class League
		{
			public int LeagueNumber;

			public string Name;

			public int MinPoints;

			public int SearchRadius;

			public int BaseTalent;

			public int Money;

			public int XP;
		}

		public int MaxWinRewards;

		public int LeaguesCount;

		public int LeavePvPMulctMinutes;

		public int TimeoutBeforeMatchStartInSec;

		public int TimeoutBeforeTimeStartInSec;

		public List<League> Leagues;

		public LeaguesParameters.League GetLeagueParam(int idx)
		{
			return this.Leagues.Find(delegate(League stg)
			{
				return stg.LeagueNumber == idx;
			});
		}

		/// <summary>
		/// Takes the first listed league whose MinPoints exceeds the points and returns the league
		/// numbered one below it; if none is above, the last listed league. With leagues 1, 2, 3 at
		/// 0, 100, 300 points, 150 points gives 2 and 500 gives 3. A missing predecessor falls back
		/// to the first listed league.
		/// </summary>
		public int GetLeagueNumberByPoints(long points)
		{
			LeaguesParameters.League league = this.Leagues.Find(delegate(League x)
			{
				return x.MinPoints > points;
			});
			if (league == null)
			{
				league = this.Leagues[this.Leagues.Count - 1];
			}
			else
			{
				league = this.Leagues.Find((League x) => x.LeagueNumber == league.LeagueNumber - 1);
			}
			if (league == null)
			{
				league = this.Leagues[0];
			}
			return league.LeagueNumber;
		}
	}
}
