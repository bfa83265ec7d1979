/*
 * A plain container of public, mutable fields that describe the last match and its rewards.
 */
using System;
using selrizo;

namespace GameLogic
{
	public class LastMatchInfo 
	{
		public MatchType Type;
		public int MatchStateInfo;
		public MatchFinish Rewards;
		public selrizo.SponsorPack SponsorPack;
		public OpponentTeam Opponent;
		public PlayerMatchResult Result;
		public MatchResultType ResultType;
	}
}
