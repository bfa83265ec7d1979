/*
 * Tracks, for one footballer, which of eighteen perks are owned and which are active, each perk in
 * its own two-flag field. The constructor walks the footballer's perk list and hands each perk to
 * InitPerk, which sets the owned flag. ContainsPerk and isPerkActive read the two flags, and
 * deactivePerk clears the active one. Each of the four methods maps a Perk to its field through
 * its own switch, so adding a perk means adding a field and a case to all four switches.
 */
using System;
using System.Linq;

namespace Library11x11
{
	public partial class Generator
	{
		private partial class PerksMods
		{
			/// <summary>
			/// Each perk pair holds two flags: First means the player owns the perk, and Second
			/// means it is currently active.
			/// </summary>
			private Random _random;
			/// <summary>
			/// Read only by the constructor, whose Perks list supplies the owned perks.
			/// </summary>
			private Footballer _footballer;

			/// <summary>
			/// Some field names differ from the enum names, for example _dribblerMaster for
			/// DRIBBLE_MASTER. The switches below are the only mapping between a Perk value and its
			/// field.
			/// </summary>
			private Pair<bool, bool> _penaltist = new Pair<bool, bool>();
			private Pair<bool, bool> _cornerMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _freekickMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _terribleShot = new Pair<bool, bool>();
			private Pair<bool, bool> _playmaker = new Pair<bool, bool>();
			private Pair<bool, bool> _targetMan = new Pair<bool, bool>();
			private Pair<bool, bool> _dribblerMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _interceptorMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _tacklingMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _struggleMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _header = new Pair<bool, bool>();
			private Pair<bool, bool> _sprinter = new Pair<bool, bool>();
			/// <summary>
			/// The six GK_ fields use the same two-flag layout, and no method here treats them
			/// differently from the rest.
			/// </summary>
			private Pair<bool, bool> _GK_OneOnOneMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _GK_PenaltyMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _GK_CornerMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _GK_FreekickMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _GK_KickFromGoalMaster = new Pair<bool, bool>();
			private Pair<bool, bool> _GK_JumpMaster = new Pair<bool, bool>();

			/// <summary>
			/// The owned flags are fixed at construction from the footballer's perk list. A perk
			/// listed twice is simply set again.
			/// </summary>
			public PerksMods(Footballer footballer, Random random)
			{
				_random = random;
				_footballer = footballer;

				// Only First of each entry, the Perk, is used, and the paired int is ignored. An
				// empty list leaves all owned flags as they were constructed.
				foreach (Pair<Perk, int> item in _footballer.Perks)
				{
					// InitPerk is public, so a perk can also be marked owned after construction.
					// This loop is what fills the owned flags at construction.
					InitPerk(item.First);
				}
			}

			/// <summary>
			/// Only marks the perk as owned. Activation is a separate flag, so an owned perk is not
			/// active by default.
			/// </summary>
			public void InitPerk(Perk perk)
			{
				// There is no default branch, so a Perk with no case leaves the switch without
				// changing anything.
				switch (perk)
				{
					// Only First is written, so calling InitPerk on a perk whose active flag is
					// already set leaves that flag as it is.
					case Perk.PENALTIST: _penaltist.First = true; break;
					case Perk.CORNER_MASTER: _cornerMaster.First = true; break;
					case Perk.FREEKICK_MASTER: _freekickMaster.First = true; break;
					case Perk.TERRIBLE_SHOT: _terribleShot.First = true; break;
					case Perk.PLAYMAKER: _playmaker.First = true; break;
					case Perk.TARGET_MAN: _targetMan.First = true; break;
					case Perk.DRIBBLE_MASTER: _dribblerMaster.First = true; break;
					case Perk.INTERCEPTOR_MASTER: _interceptorMaster.First = true; break;
					case Perk.TACKLING_MASTER: _tacklingMaster.First = true; break;
					case Perk.STRUGGLE_MASTER: _struggleMaster.First = true; break;
					case Perk.HEADER: _header.First = true; break;
					case Perk.SPRINTER: _sprinter.First = true; break;
					case Perk.GK_ONE_ON_ONE_MASTER: _GK_OneOnOneMaster.First = true; break;
					case Perk.GK_PENALTY_MASTER: _GK_PenaltyMaster.First = true; break;
					case Perk.GK_CORNER_MASTER: _GK_CornerMaster.First = true; break;
					case Perk.GK_FREEKICK_MASTER: _GK_FreekickMaster.First = true; break;
					case Perk.GK_KICK_FROM_GOAL_MASTER: _GK_KickFromGoalMaster.First = true; break;
					case Perk.GK_JUMP_MASTER: _GK_JumpMaster.First = true; break;
				}
			}

			/// <summary>
			/// Reports ownership only. Perk values not listed here return false.
			/// </summary>
			public bool ContainsPerk(Perk perk)
			{
				// Each case returns the First flag of the matching field. The default also covers
				// any Perk value that has no field here.
				switch (perk)
				{
					case Perk.PENALTIST: return _penaltist.First;
					case Perk.CORNER_MASTER: return _cornerMaster.First;
					case Perk.FREEKICK_MASTER: return _freekickMaster.First;
					case Perk.TERRIBLE_SHOT: return _terribleShot.First;
					case Perk.PLAYMAKER: return _playmaker.First;
					case Perk.TARGET_MAN: return _targetMan.First;
					case Perk.DRIBBLE_MASTER: return _dribblerMaster.First;
					case Perk.INTERCEPTOR_MASTER: return _interceptorMaster.First;
					case Perk.TACKLING_MASTER: return _tacklingMaster.First;
					case Perk.STRUGGLE_MASTER: return _struggleMaster.First;
					case Perk.HEADER: return _header.First;
					case Perk.SPRINTER: return _sprinter.First;
					case Perk.GK_ONE_ON_ONE_MASTER: return _GK_OneOnOneMaster.First;
					case Perk.GK_PENALTY_MASTER: return _GK_PenaltyMaster.First;
					case Perk.GK_CORNER_MASTER: return _GK_CornerMaster.First;
					case Perk.GK_FREEKICK_MASTER: return _GK_FreekickMaster.First;
					case Perk.GK_KICK_FROM_GOAL_MASTER: return _GK_KickFromGoalMaster.First;
					case Perk.GK_JUMP_MASTER: return _GK_JumpMaster.First;
					default: return false;
				}
			}

			/// <summary>
			/// Reports the active flag, which is independent of ownership. Values not listed here
			/// return false.
			/// </summary>
			public bool isPerkActive(Perk perk)
			{
				// The result does not look at First. A caller that needs a perk that is both owned
				// and active has to test ContainsPerk as well.
				switch (perk)
				{
					case Perk.PENALTIST: return _penaltist.Second;
					case Perk.CORNER_MASTER: return _cornerMaster.Second;
					case Perk.FREEKICK_MASTER: return _freekickMaster.Second;
					case Perk.TERRIBLE_SHOT: return _terribleShot.Second;
					case Perk.PLAYMAKER: return _playmaker.Second;
					case Perk.TARGET_MAN: return _targetMan.Second;
					case Perk.DRIBBLE_MASTER: return _dribblerMaster.Second;
					case Perk.INTERCEPTOR_MASTER: return _interceptorMaster.Second;
					case Perk.TACKLING_MASTER: return _tacklingMaster.Second;
					case Perk.STRUGGLE_MASTER: return _struggleMaster.Second;
					case Perk.HEADER: return _header.Second;
					case Perk.SPRINTER: return _sprinter.Second;
					case Perk.GK_ONE_ON_ONE_MASTER: return _GK_OneOnOneMaster.Second;
					case Perk.GK_PENALTY_MASTER: return _GK_PenaltyMaster.Second;
					case Perk.GK_CORNER_MASTER: return _GK_CornerMaster.Second;
					case Perk.GK_FREEKICK_MASTER: return _GK_FreekickMaster.Second;
					case Perk.GK_KICK_FROM_GOAL_MASTER: return _GK_KickFromGoalMaster.Second;
					case Perk.GK_JUMP_MASTER: return _GK_JumpMaster.Second;
					default: return false;
				}
			}

			/// <summary>
			/// Clears only the active flag; ownership stays. Values not listed here are ignored.
			/// </summary>
			public void deactivePerk(Perk perk)
			{
				// There is no default branch, so an unlisted Perk does nothing. Calling this on a
				// perk that is already inactive just writes false again.
				switch (perk)
				{
					case Perk.PENALTIST: _penaltist.Second = false; break;
					case Perk.CORNER_MASTER: _cornerMaster.Second = false; break;
					case Perk.FREEKICK_MASTER: _freekickMaster.Second = false; break;
					case Perk.TERRIBLE_SHOT: _terribleShot.Second = false; break;
					case Perk.PLAYMAKER: _playmaker.Second = false; break;
					case Perk.TARGET_MAN: _targetMan.Second = false; break;
					case Perk.DRIBBLE_MASTER: _dribblerMaster.Second = false; break;
					case Perk.INTERCEPTOR_MASTER: _interceptorMaster.Second = false; break;
					case Perk.TACKLING_MASTER: _tacklingMaster.Second = false; break;
					case Perk.STRUGGLE_MASTER: _struggleMaster.Second = false; break;
					case Perk.HEADER: _header.Second = false; break;
					case Perk.SPRINTER: _sprinter.Second = false; break;
					case Perk.GK_ONE_ON_ONE_MASTER: _GK_OneOnOneMaster.Second = false; break;
					case Perk.GK_PENALTY_MASTER: _GK_PenaltyMaster.Second = false; break;
					case Perk.GK_CORNER_MASTER: _GK_CornerMaster.Second = false; break;
					case Perk.GK_FREEKICK_MASTER: _GK_FreekickMaster.Second = false; break;
					case Perk.GK_KICK_FROM_GOAL_MASTER: _GK_KickFromGoalMaster.Second = false; break;
					case Perk.GK_JUMP_MASTER: _GK_JumpMaster.Second = false; break;
				}
			}
		}
	}
}
