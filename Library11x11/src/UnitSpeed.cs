/*
 * Works out a unit's per-frame velocity toward its waypoint from its running speed and manages a
 * sprint boost. calcSpeed aims at the waypoint, clamps each axis so the unit doesn't overshoot,
 * and advances the sprint timer. While the timer is positive, running speeds set here are
 * multiplied by 1.2, and removeSprinterState divides that boost back out.
 */
namespace Library11x11
{
	public partial class Generator
	{
		private class UnitSpeed
		{
			public const int SPRINTER_TIME = 15;
			private const double SPRINTER_MOD = 1.2;

			private Unit _unit;
			private Coords _speed;

			public Coords Speed
			{
				get
				{
					return _speed;
				}
				set
				{
					_speed = value;
				}
			}
			public double RunningSpeed { get; set; }

			#region Constructor
			public UnitSpeed(Unit unit)
			{
				_unit = unit;
				_speed = new Coords();
				RunningSpeed = 0;
			}
			#endregion

			#region Private

			int _sprinterTimer = 0;

			#region calcSpeed

			internal void calcSpeed()
			{
				double dy = _unit.waypoint.Y - _unit.coords.Y;
				double dx = _unit.waypoint.X - _unit.coords.X;

				double angle = GMath.Atan2(dy, dx);

				_speed.X = GMath.Cos(angle) * RunningSpeed;
				_speed.Y = GMath.Sin(angle) * RunningSpeed;

				// Clamps each axis to the remaining gap. For example, a gap of 0.3 at running
				// speed 0.5 moves exactly 0.3.
				if (GMath.Less(GMath.Abs(dx), GMath.Abs(Speed.X)))
				{
					_speed.X = dx;
				}

				if (GMath.Less(GMath.Abs(dy), GMath.Abs(Speed.Y)))
				{
					_speed.Y = dy;
				}

				checkSprinter();
			}

			void checkSprinter()
			{
				if (_sprinterTimer > 0)
				{
					// At 1 the timer is not decremented; instead the unit's removeSprinterState is
					// called, and the timer stays at 1 unless that call clears it.
					if (_sprinterTimer == 1)
					{
						_unit.removeSprinterState();
					}
					else
					{
						_sprinterTimer--;
					}
				}
			}

			#endregion		
			#region setZeroSpeed
			internal void setZeroSpeed()
			{
				_speed.X = 0;
				_speed.Y = 0;
			}
			#endregion
			#region checkZeroSpeed
			internal bool checkZeroSpeed()
			{
				return GMath.Compare(_speed.X, 0) && GMath.Compare(_speed.Y, 0);
			}
			#endregion

			#region getSpeedByRunningType
			internal double getSpeedByRunningType(RunningType runningType, double mod = 1, bool sprinter = false)
			{
				double output = Configuration.RunningTypeSpeeds[runningType] * mod;

				// The non-short-circuit | evaluates both sides; either an active timer or the
				// sprinter flag applies the 1.2 boost.
				if (_sprinterTimer > 0 | sprinter) output *= SPRINTER_MOD;
				return output;
			}
			#endregion
			#region setRunningSpeed

			internal void setRunningSpeed(RunningType runningType, double mod = 1)
			{
                RunningSpeed = Configuration.RunningTypeSpeeds[runningType] * mod;
				// An active sprint scales the new speed, for example from 0.2 to 0.24.
				if (_sprinterTimer > 0) RunningSpeed *= SPRINTER_MOD;
			}

			internal void setRunningSpeed(double speed, double mod = 1)
			{
				RunningSpeed = speed * mod;
				if (_sprinterTimer > 0) RunningSpeed *= SPRINTER_MOD;
			}
			#endregion

			#region getSpeedAngle
			internal double getSpeedAngle()
			{
				return GMath.Atan2(_speed.Y, _speed.X);
			}
			#endregion

			#region setSprinterState
			internal void setSprinterState()
			{
				_sprinterTimer = SPRINTER_TIME;
			}
			#endregion

			#region removeSprinterState
			internal void removeSprinterState()
			{
				if (_sprinterTimer > 0)
				{
					_sprinterTimer = 0;
					// Undoes the 1.2 boost, but only while a sprint is active, so calling it twice
					// doesn't slow the unit further.
					RunningSpeed /= SPRINTER_MOD;
				}
			}
			#endregion

			#endregion
		}
	}
}
