/*
 * Global game tuning values, with properties that pick the entry for the player's current league,
 * PRO mode and nickname-change count from the game's shared state.
 */
using selrizo;
using System;
using System.Collections.Generic;

namespace GameLogic
{
	[Serializable]
	public class BuildingLockParameter
	{
		public int Id;

		public int Level;
	}

	[Serializable]
	public class LeagueTop11Parameter
	{
		public int League;

		public int Top11Delta;
	}

	[Serializable]
	public class NonOptimalCompositionParameter
	{
		public int League;

		public int AutoDelta;
	}

	[Serializable]
	public class ViewsNonOptComp
	{
		public int League;

		public int Views;
	}

	[Serializable]
	public class Top100Params
	{
		public int UpdateTime;

		public float LocalCoef;
	}

	public class GlobalParams
	{
		public List<int> NickRenamePrices;

		public int FreeCooldownSeconds;

		public int MinCountKickers;

		public BuildingLockParameter MatchCenterWindowLock;

		public List<LeagueTop11Parameter> NeedTrainingDelta;

		public List<NonOptimalCompositionParameter> NonOptimalComposition;

		public List<NonOptimalCompositionParameter> NonProOptimalComposition;

		public List<ViewsNonOptComp> ViewsTopNonOptComp;

		public List<ViewsNonOptComp> ViewsProNonOptComp;

		public Top100Params Top100;

		public int NickNameRenamePrice
		{
			get
			{
				// The rename count indexes the price list, clamped to the last price: with prices
				// [0, 50, 100] and 7 renames the price is 100.
				return NickRenamePrices[Math.Min(Game.ClubInfo.NicknameCount, NickRenamePrices.Count - 1)];
			}
		}

		public int CurrentLeagueTop11Delta
		{
			get
			{
				// The league number is used directly as a list index, not matched against the
				// League field, so the list must be ordered by league; past its end int.MaxValue
				// is returned.
				return (Game.State.LeagueManager.CurrentLeague >= NeedTrainingDelta.Count) ? int.MaxValue : NeedTrainingDelta[Game.State.LeagueManager.CurrentLeague].Top11Delta;
			}
		}

		public int CurrentPro11DeltaOnField
		{
			get
			{
				// Tracks the highest-League entry seen; an exact match on the current league wins,
				// otherwise the highest league's AutoDelta is used, and an empty list leaves -1.
				// With entries for leagues 1, 2 and 3 and current league 5, league 3's value is
				// returned.
				NonOptimalCompositionParameter nonOptimalCompositionParameter = new NonOptimalCompositionParameter
				{
					League = -1,
					AutoDelta = -1
				};
				foreach (NonOptimalCompositionParameter item in NonProOptimalComposition)
				{
					if (nonOptimalCompositionParameter.League < item.League)
					{
						nonOptimalCompositionParameter = item;
					}
					if (item.League == Game.State.LeagueManager.CurrentLeague)
					{
						return item.AutoDelta;
					}
				}
				return nonOptimalCompositionParameter.AutoDelta;
			}
		}

		public int CurrentTop11DeltaOnField
		{
			get
			{
				// Same selection as the PRO variant, over NonOptimalComposition.
				NonOptimalCompositionParameter nonOptimalCompositionParameter = new NonOptimalCompositionParameter
				{
					League = -1,
					AutoDelta = -1
				};
				foreach (NonOptimalCompositionParameter item in NonOptimalComposition)
				{
					if (nonOptimalCompositionParameter.League < item.League)
					{
						nonOptimalCompositionParameter = item;
					}
					if (item.League == Game.State.LeagueManager.CurrentLeague)
					{
						return item.AutoDelta;
					}
				}
				return nonOptimalCompositionParameter.AutoDelta;
			}
		}

		public int CurrentDeltaOnField
		{
			get
			{
				// PRO matches read the PRO list; all others read the standard one.
				return (!Game.State.Match.IsPROMode) ? CurrentTop11DeltaOnField : CurrentPro11DeltaOnField;
			}
		}
	}
}
