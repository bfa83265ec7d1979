/*
 * Holds a position's tactical data: the best opening type it allows, plus its attack, start,
 * defend and shift-from-position points.
 */
namespace Library11x11
{
	public partial class Generator
	{
		private class TacticPositions
		{
			#region Properties

			#region MaxAvailableOpeningType
			public OpeningType maxAvailableOpeningType;
			#endregion
			

			#region AttackCoords

			public Coords attackCoords = new Coords();

			#endregion

			#region StartCoords

			public Coords startCoords = new Coords();		

			#endregion

			#region DefendCoords

			public Coords defendCoords = new Coords();		

			#endregion

			#region ShiftFromPositionCoords
			public Coords shiftFromPositionCoords = new Coords();
			#endregion

			#endregion
		}
	}
}
