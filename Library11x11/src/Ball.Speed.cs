/*
 * Moves the ball and predicts its path. It sets, damps, re-aims or zeroes the ball's velocity, and
 * predicts where a running unit can meet the ball. Scripted flights are built by reflectTo, which
 * fills _trajectory and puts _trajectoryIterator on its first point; getPotentialInterceptPoints
 * then reads from that iterator, so it must run after a reflect. Free play is restored through
 * unscript, which clears the trajectory and makes the ball interceptable again. Direction changes
 * and fumbles also ask the teams held in the generator's current state to pick new parallel
 * interceptors.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
	public partial class Generator
	{
		private partial class Ball
		{
			#region Static settings

			public static double radius = 0.4;

			#endregion

			#region Interface

			#region Property

			public bool IsScripted
			{
				get { return _isScripted; }
				set { _isScripted = value; }
			}

			public bool IsTeleportOnNextFrame
			{
				get { return _teleportOnNextFrame; }
				set { _teleportOnNextFrame = value; }
			}

			public bool CanBeIntercepted
			{
				get { return _canBeIntercepted; }
				set { _canBeIntercepted = value; }
			}

			#endregion

			#region Method

			#region setZeroSpeed
			public void setZeroSpeed()
			{
				speed.X = 0;
				speed.Y = 0;
				speed.Z = 0;

				spin.X = spin.Y = spin.Z = 0;
			}
			#endregion

			#region isZeroSpeed
			/// <summary>
			/// Adds the absolute speed components and treats a total up to 0.0003 as stopped; for
			/// example (0.0001, 0.0001, 0.0001) sums to exactly 0.0003 and counts as zero.
			/// </summary>
			public bool isZeroSpeed()
			{
				double sumSpeed = GMath.Abs(speed.X) + GMath.Abs(speed.Y) + GMath.Abs(speed.Z);

				if (GMath.LessOrEqual(GMath.Abs(sumSpeed), 0.0003))
				{
					return true;
				}

				return false;
			}
			#endregion

			#region changeDirection

			public void changeDirection(double beta, double gamma, double damping)
			{
				// The ball first gets its new velocity, then returns to free play. Only after that
				// do both teams choose interceptors, so they see the new motion.
				setNewSpeedByAnglesAndDamping(beta, gamma, damping);

				unscript();

                _generator.CurrentState.teamAttack.setParallelInterceptorFootballer();
                _generator.CurrentState.teamAttack.enemyTeam.setParallelInterceptorFootballer();
            }

			#endregion

			#region failHandling

			public void failHandling(FootballerOnField footballer)
			{
				_generator.CurrentState.ball.IsScripted = false;
				_generator.CurrentState.ball.Trajectory.Clear();

				// A fumble sends the ball up at 60 degrees elevation in a random heading in [0,
				// 2π) at speed 1.5, whatever its previous velocity was.
				double beta = GMath.PI / 3;
				double gamma = _generator.Random.NextDouble() * 2 * GMath.PI;

                footballer.shockCount = 2;
				setNewSpeedAndAngles(beta, gamma, 1.5);

				unscript();

				// The fumbling footballer becomes a non-receiving interceptor, and only the enemy
				// team is asked for a parallel interceptor.
				footballer.setInterceptorState(false);

                _generator.CurrentState.teamAttack.enemyTeam.setParallelInterceptorFootballer();
            }

			#endregion

			#region setNewSpeedByAnglesAndDamping
			/// <summary>
			/// Rescales the current speed by damping along new angles. X and Z use the full 3D
			/// length, while Y uses the horizontal length only. For example, speed (3, 0, 4) with
			/// damping 0.5 and beta = gamma = 0 gives (2.5, 0, 0). All three parts are computed
			/// before any is written, so getSpeedXY still reads the old velocity.
			/// </summary>
			public void setNewSpeedByAnglesAndDamping(double beta, double gamma, double damping)
			{
				double speedLength = Geometry.calcVectorLength(speed);
				double currentSpeed = speedLength * damping;

				double speedX = currentSpeed * GMath.Cos(gamma) * GMath.Cos(beta);
				double speedY = getSpeedXY() * damping * GMath.Sin(gamma);
				double speedZ = currentSpeed * GMath.Sin(beta);

				this.speed.X = speedX;
				this.speed.Y = speedY;
				this.speed.Z = speedZ;
			}
			#endregion

			#region setNewSpeedAndAngles

			/// <summary>
			/// Sets the velocity from elevation beta, heading gamma and a magnitude; for example
			/// beta = 0, gamma = 0 and newSpeed 1.5 gives (1.5, 0, 0).
			/// </summary>
			public void setNewSpeedAndAngles(double beta, double gamma, double newSpeed)
			{
				double speedX = newSpeed * GMath.Cos(gamma) * GMath.Cos(beta);
				double speedY = newSpeed * GMath.Sin(gamma);
				double speedZ = newSpeed * GMath.Sin(beta);

				this.speed.X = speedX;
				this.speed.Y = speedY;
				this.speed.Z = speedZ;
			}

			#endregion

			#region getCrossCoordsWithUnit

			internal Coords getCrossCoordsWithUnit(Unit unit, double ballSpeed)
			{
				// A standing unit is met where it stands.
				if (unit.isStands())
				{
					return unit.coords;
				}

				// Moves the unit along its heading toward the waypoint for the intercept time, but
				// never past the waypoint.
				double workTime = Geometry.getInterceptTime(unit.coords, unit.waypoint, unit.RunningSpeed, this.coords.Coords2d, ballSpeed);
				double unitX = unit.coords.X;
				double unitY = unit.coords.Y;

				double alpha = GMath.Atan2(unit.waypoint.Y - unitY, unit.waypoint.X - unitX);

				Coords pointA;
				pointA.X = unitX + workTime * unit.RunningSpeed * GMath.Cos(alpha);
				pointA.Y = unitY + workTime * unit.RunningSpeed * GMath.Sin(alpha);

				double distToA = Geometry.calcDistanceToCompare(unit.coords, pointA);
				double distToWaypoint = Geometry.calcDistanceToCompare(unit.coords, unit.waypoint);

				if (GMath.Greater(distToA, distToWaypoint))
				{
					pointA = unit.waypoint;
				}
				else
				{
					// Rounds the time up to the next whole frame (2.3 becomes 3, and a whole 2.0
					// also becomes 3). With RunningSpeed 0.2 this puts the point 0.6 along the
					// heading, and that distance is clamped to the waypoint again.
					int upSpeedTime = GMath.Floor(GMath.Truncate(workTime)) + 1;

					pointA.X = unitX + upSpeedTime * unit.RunningSpeed * GMath.Cos(alpha);
					pointA.Y = unitY + upSpeedTime * unit.RunningSpeed * GMath.Sin(alpha);

					double newDist = Geometry.calcDistanceToCompare(unit.coords, pointA);

					if (GMath.Greater(newDist, distToWaypoint))
					{
						pointA = unit.waypoint;
					}
				}

				return pointA;
			}

			#endregion

			#region getBeta
			public double getBeta()
			{

				// Elevation measured against the X component only, not the full horizontal speed.
				return GMath.Atan2(speed.Z, speed.X);
			}
			#endregion
			#region getGamma
			public double getGamma()
			{
				return GMath.Atan2(speed.Y, speed.X);
			}
			#endregion
			#region getSpeedXY

			public double getSpeedXY()
			{
				return GMath.Sqrt(speed.X * speed.X + speed.Y * speed.Y);
			}

			#endregion

			#region Trajectory

			public List<BallWaypoint> Trajectory { get { return _trajectory; } }

			#endregion

			#region getTrajectoryWithPhysicsMove

			/// <summary>
			/// Simulates 50 frames ahead from the current physical position and speed, held in
			/// locals. Each step moves the position first, then derives the next speed from that
			/// new position. The 2D points are returned without the starting point.
			/// </summary>
			public List<Coords> getTrajectoryWithPhysicsMove()
			{
				Coords3d currentSpeed = this.speed;
				Coords3d currentPhysCoord = this.PhysicCoords;
				List<Coords> trajectory = new List<Coords>();

				for (int i = 0; i < 50; i++)
				{
					currentPhysCoord = getNextPhysCoords(currentPhysCoord, currentSpeed);
					currentSpeed = getNextSpeed(currentPhysCoord, currentSpeed);

					trajectory.Add(currentPhysCoord.Coords2d);
				}

				return trajectory;
			}

			#endregion

			#region getSigma

			/// <summary>
			/// Sums per-frame travel factors: windage to the power of the frame number, with each
			/// bounce segment also multiplied by friction to the power of its bounce number. The
			/// list is read at indices 1 through bounces + 1. For example, windage 0.9 and
			/// bounceTimes[1] = 2.5 give the first segment (1 - 0.81) / 0.1 + 0.81 * 0.5 = 2.305.
			/// </summary>
			private double getSigma(int iterations, int bounces, List<double> bounceTimes)
			{
				double a0 = (1 - GMath.Pow(windage, GMath.Truncate(bounceTimes[1]))) / (1 - windage);
				double y_i = bounceTimes[1] % 1;

				a0 += GMath.Pow(windage, GMath.Truncate(bounceTimes[1])) * y_i;

				for (int i = 1; i <= bounces; i++)
				{
					double frictionFactor = GMath.Pow(friction, i);
					// The fraction of the bounce frame left after the bounce, counted into the new
					// segment.
					y_i = 1 - bounceTimes[i] % 1;

					double segmentTravel = GMath.Pow(windage, GMath.Truncate(bounceTimes[i])) * y_i;

					int startTimeElem = (int)(GMath.Truncate(bounceTimes[i]) + 1);
					int endTimeElem = (int)(GMath.Truncate(bounceTimes[i + 1]));
					int timeCount = endTimeElem - startTimeElem;

					for (int j = 1; j <= timeCount; j++)
					{
						double frameTravel = GMath.Pow(windage, GMath.Truncate(bounceTimes[i]) + j);
						segmentTravel += frameTravel;
					}

					// The fraction of the final frame up to the next bounce.
					y_i = bounceTimes[i + 1] % 1;
					segmentTravel += GMath.Pow(windage, GMath.Truncate(bounceTimes[i + 1]) + 1) * y_i;

					a0 += frictionFactor * segmentTravel;
				}
				return a0;
			}

			#endregion

			#region release
			public void release(BallControlType type)
			{
				unscript();
				releaseOwner();

				// Set after releaseOwner, which resets controlType to NONE; the reverse order
				// would lose the type.
				controlType = type;
			}
			#endregion
			#region releaseOwner
			public void releaseOwner()
			{
				var footballer = ownerUnit as FootballerOnField;

				if (footballer != null)
				{
					// Only an unscripted footballer owner is given its maximum opening state and a
					// one-frame shock.
					if (!ownerUnit.isScripted)
					{
						footballer.setMaxAvailableOpeningState();
						footballer.shockCount = 1;
					}
				}

				ownerUnit = null;
				controlType = BallControlType.NONE;
			}
			#endregion

			#region reflectTo
			public void reflectTo(Coords3d targetCoords)
			{
				double distance = Geometry.calcDistance(targetCoords, this.coords);
				double iterSpeed = GMath.Sqrt(speed.X * speed.X + speed.Y * speed.Y + speed.Z * speed.Z);
				double cutIterSpeed = iterSpeed * elasticity;

				// Counts the frames for the reflected flight at the slowed speed. For example,
				// distance 10, speed 2 and elasticity 0.5 give a cut speed of 1 and 11 frames.
				int iterCount = GMath.Floor(GMath.Truncate(distance / cutIterSpeed)) + 1;

				IsScripted = true;

				_trajectory.Clear();

                // The reflection is credited to the defending side, the enemy of the attacking
                // team.
                _generator.CurrentState.teamLastTouch = _generator.CurrentState.teamAttack.enemyTeam;

                calcPathOfAirBall(targetCoords, iterCount);

				_trajectoryIterator = _trajectory.GetEnumerator();
				_trajectoryIterator.MoveNext();

				// The first step's velocity is the offset from the current physical position to
				// the first trajectory point.
				speed = _trajectoryIterator.Current.point - _physicCoords;
			}
			#endregion

			public void setPhysicCoords()
			{
				_physicCoords = coords;
			}

			public void setZeroZ()
			{
				_physicCoords.Z = 0;
			}

			public List<Pair<int, Coords3d>> getPotentialInterceptPoints()
			{
				List<Pair<int, Coords3d>> points = new List<Pair<int, Coords3d>>();

				// Scans from the iterator's current point, so reflectTo must have set the iterator
				// first. Only points at a height of 1.8 or less are returned, each paired with its
				// trajectory index.
				int currentIndex = _trajectory.IndexOf(_trajectoryIterator.Current);

				for (int i = currentIndex; i < _trajectory.Count; i++)
				{
					if (GMath.LessOrEqual(_trajectory[i].point.Z, 1.8))
					{
						points.Add(new Pair<int, Coords3d>(i, _trajectory[i].point));
					}
				}
				return points;
			}



			#endregion

			#endregion

			#region Private

			#region unscript
			private void unscript()
			{
				IsScripted = false;
				CanBeIntercepted = true;

				_trajectory.Clear();
			}
			#endregion

			#endregion
		}
	}
}
