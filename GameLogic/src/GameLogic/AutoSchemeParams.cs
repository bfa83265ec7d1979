/*
 * Holds named formation schemes whose position names are turned into Library11x11.Positions values
 * on demand.
 */
using Library11x11;
using System;
using System.Collections.Generic;

namespace GameLogic
{
	public class AutoSchemeParams
	{
		public List<Scheme> Schemes;
	}

	[Serializable]
	public class Scheme
	{
		public string Name;

		public List<string> Positions;

		private List<Library11x11.Positions> _enumPositions;

		public List<Library11x11.Positions> EnumPositions
		{
			get
			{
				// Parsed once on first read and cached, so later edits to Positions are not picked
				// up; an unknown name makes Enum.Parse throw.
				if (_enumPositions == null)
				{
					_enumPositions = new List<Library11x11.Positions>();
					foreach (string position in Positions)
					{
						_enumPositions.Add((Library11x11.Positions)Enum.Parse(typeof(Library11x11.Positions), position));
					}
				}
				return _enumPositions;
			}
		}
	}
}
