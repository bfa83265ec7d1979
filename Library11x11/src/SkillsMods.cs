/*
 * Keeps one modifier per skill that applies only while a frame timer is positive. enableMods sets
 * every modifier and the timer, tick counts the timer down, and getMod returns 0 once the timer
 * reaches zero, even if modifiers are still stored.
 */
using System.Collections.Generic;

namespace Library11x11
{
	public partial class Generator
	{
		private class SkillsMods
		{
			private int _time;
			private List<Pair<Skill, double>> _mods;

			#region Constructor
			public SkillsMods(List<Pair<Skill, int>> skills )
			{
				_time = 0;
				_mods = new List<Pair<Skill, double>>(5);
				foreach (Pair<Skill, int> skill in skills)
				{
					_mods.Add(new Pair<Skill, double>(skill.First, 0));
				}
			}
			#endregion

			public void enableMods( int time, double mod)
			{
				_time = time;
				_mods.ForEach( m => m.Second = mod);
			}

			public void disableMods()
			{
				_time = 0;
				_mods.ForEach(m => m.Second = 0);
			}

			public void setMod( Skill skill, double value)
			{
				foreach(Pair<Skill, double> item in _mods)
				{
					if (item.First == skill)
					{
						item.Second = value;
						return;
					}
				}
				// A skill not yet listed is appended, so setMod never fails on an unknown skill.
				_mods.Add(new Pair<Skill, double>( skill, value));
			}

			public double getMod(Skill skill)
			{
				if (_time > 0)
				{
					foreach (Pair<Skill, double> item in _mods)
					{
						if (item.First == skill)
						{
							return item.Second;
						}
					}
				}
				return 0;
			}

			public void tick()
			{
				if ( _time > 0) _time--;
			}
		}
	}
}
