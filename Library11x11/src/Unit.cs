/*
 * Base for moving field units. Its coordinates step toward a waypoint through a UnitSpeed, which
 * owns the per-frame velocity and running speed. goToWaypoint recalculates the velocity each
 * frame, moves the unit and stops it when it arrives. setRunningTypeStanding can keep an
 * intercepting unit moving unless the ball is close and low. Before the match runs, scripted moves
 * off the field may route around the gate segments.
 */
using System.Collections.Generic;

namespace Library11x11
{
	public partial class Generator
	{
		private class Unit
		{
			protected TimeGenerator _generator;
			protected UnitSpeed _unitSpeed;
			protected State _state;

			#region Properties

			#region Speed
			public Coords Speed
			{
				get
				{
					return _unitSpeed.Speed;
				}
			}
			#endregion
			#region RunningSpeed
			public double RunningSpeed
			{
				get
				{
					return _unitSpeed.RunningSpeed;
				}
			}
			#endregion
			#region State
			internal State State
			{
				get
				{
					return _state;
				}
			}
			#endregion

			public Coords coords;
			public Coords waypoint;

			public bool isScripted;

			#endregion

			#region Constructor
			public Unit(TimeGenerator generator)
			{
				_generator = generator;
				_unitSpeed = new UnitSpeed(this);
			}
			#endregion

			#region setState
			internal virtual void setState(State newState)
			{
				// Assigns only a different instance; setInterceptorState always builds a new one,
				// so that call always replaces the state.
				if (!ReferenceEquals(_state, newState))
				{
					_state = newState;
				}
			}
			#endregion

			#region Running
			internal virtual double getSpeedByRunningType(RunningType runningType, double athleticismMod = 0, bool sprinter = false)
			{
				return _unitSpeed.getSpeedByRunningType(runningType, 1, false);
			}

			internal virtual void setRunningType(RunningType runningType)
			{
				_unitSpeed.setRunningSpeed(runningType, 1);
			}

			internal virtual void setRunningSpeed(double percentage)
			{
				// The percentage is a fraction of the configured MAX_SPEED running speed.
				_unitSpeed.setRunningSpeed(Configuration.RunningTypeSpeeds[RunningType.MAX_SPEED] * percentage, 1);
			}
			#endregion

			#region goToWaypoint
			internal virtual void goToWaypoint()
			{
				_unitSpeed.calcSpeed();

				// A zero velocity after recalculation means the unit has nothing left to cover, so
				// it stands.
				if (GMath.Compare(GMath.Abs(_unitSpeed.Speed.X), 0) && GMath.Compare(GMath.Abs(_unitSpeed.Speed.Y), 0))
				{
					setRunningTypeStanding();
					_unitSpeed.setZeroSpeed();
				}

				coords.X += _unitSpeed.Speed.X;
				coords.Y += _unitSpeed.Speed.Y;

				// calcSpeed clamps each axis to the remaining distance, which lets the unit land
				// exactly on the waypoint.
				if (coords == waypoint)
				{
					setRunningTypeStanding();
				}
			}
			#endregion

			#region setRunningTypeStanding
			private void setRunningTypeStanding()
			{
				InterceptBallState interceptState = _state as InterceptBallState;

				// An intercepting unit that is not receiving stops only if the ball's next
				// position is within 0.36 and no higher than 1.8. Otherwise it keeps its running
				// speed.
				if (interceptState != null && !interceptState.isReceiving())
				{
					double interceptDistance = 0.36;
					Coords3d nextBallCoords;

					// The ball's next position comes from its script, its stored teleport target
					// or a physics step, in that order.
					if (_generator.CurrentState.ball.IsScripted)
					{
						nextBallCoords = _generator.CurrentState.ball.getNextPhysCoords();
					}
					else if (_generator.CurrentState.ball.IsTeleportOnNextFrame)
					{
						nextBallCoords = _generator.CurrentState.ball.storedCoords;
					}
					else
					{
						Coords3d nextBallSpeed = _generator.CurrentState.ball.getNextSpeed();
						nextBallCoords = _generator.CurrentState.ball.getNextPhysCoords(nextBallSpeed);
					}

					double distance = Geometry.calcDistanceToCompare(coords, nextBallCoords.Coords2d);

					if (!GMath.LessOrEqual(distance - interceptDistance, 0) || GMath.Less(1.8, nextBallCoords.Z))
					{
						return;
					}
				}

				_unitSpeed.RunningSpeed = 0;
			}
			#endregion

			#region isStands
			internal bool isStands()
			{
				return GMath.Compare(_unitSpeed.RunningSpeed, 0);
			}
			#endregion

			#region checkZeroSpeed
			internal bool checkZeroSpeed()
			{
				return _unitSpeed.checkZeroSpeed();
			}
			#endregion

			#region setInterceptorState
			internal virtual void setInterceptorState(bool receiving)
			{
				setState(new InterceptBallState(_generator, this, receiving));
			}
			#endregion

			#region setScriptedState
			internal void setScriptedState()
			{
				// Only before the match runs, and only when the unit or its target is off the
				// field, is a route around the gate segments tried.
				if (!_generator.CurrentState.matchIsRunning && (Geometry.isCoordsOutOfField(coords) || Geometry.isCoordsOutOfField(waypoint)))
				{
					List<Pair<double, Coords>> route = makeRouteAroundMesh(waypoint);

					// makeRouteAroundMesh always adds the waypoint, so a count above 1 means a
					// bypass point was found.
					if (route.Count > 1)
					{
						_state = new RoutedState(_generator, this, route, false);
						return;
					}
				}

				_state = new ScriptedState(_generator, this);
			}
			#endregion

			#region makeRouteAroundMesh
			internal List<Pair<double, Coords>> makeRouteAroundMesh(Coords waypoint)
			{
				List<Pair<double, Coords>> route = new List<Pair<double, Coords>>();
				Coords? routeCoords = getRouteCoords(waypoint);

				if (routeCoords.HasValue)
				{
					route.Add(new Pair<double, Coords>(_unitSpeed.RunningSpeed, routeCoords.Value));
				}

				route.Add(new Pair<double, Coords>(_unitSpeed.RunningSpeed, waypoint));
				return route;
			}
			#endregion

			#region getRouteCoords
			internal Coords? getRouteCoords(Coords waypoint)
			{
				// The gate side comes from the sign of the waypoint's X. Entries come in pairs:
				// the even index is a segment and the next one is its bypass offset.
				List<Line> gateSegments = GMath.Greater(waypoint.X, 0)
					? Configuration.StadiumGeometry.rightGateSegments
					: Configuration.StadiumGeometry.leftGateSegments;

				Coords? routeCoords = null;

				for (int i = 0; i < gateSegments.Count; i += 2)
				{
					Line segment = gateSegments[i];
					Coords segmentStart = new Coords(segment.x1, segment.y1);
					Coords segmentEnd = new Coords(segment.x2, segment.y2);
					Coords? intersection = new Coords();

					bool isCrossed = Geometry.segmentsIntersection(segmentStart, segmentEnd, coords, waypoint, out intersection);
					bool isBallOnSegment = Geometry.isPointInSegment(segmentStart, segmentEnd, _generator.CurrentState.ball.PhysicCoords.Coords2d);

					if (isCrossed && !isBallOnSegment)
					{
						// The bypass goes to negative Y when the segment isn't horizontal and the
						// crossing is below Y = 0.
						int sign = (!GMath.Compare(segment.y1, segment.y2) && GMath.Less(intersection.Value.Y, 0)) ? -1 : 1;
						Line offset = gateSegments[i + 1];

						Coords? bypassCoords = new Coords(segment.x1 + offset.x1, sign * (segment.y1 + offset.y1));
						double distance = Geometry.calcDistanceToCompare(bypassCoords.Value, coords);

						// If the bypass is the target itself or where the unit already stands, the
						// other side of the offset is used.
						if (bypassCoords.Value == waypoint || GMath.LessOrEqual(distance, 0))
						{
							bypassCoords = new Coords(segment.x1 + offset.x1, sign * (segment.y1 - offset.y1));
						}

						waypoint = bypassCoords.Value;
						// The path now ends at the bypass, and the same segment is checked again
						// against that shorter path.
						i -= 2;

						if (routeCoords.HasValue)
						{
							double distToRoute = Geometry.calcDistanceToCompare(coords, routeCoords.Value);
							double distToBypass = Geometry.calcDistanceToCompare(coords, bypassCoords.Value);

							if (GMath.Less(distToRoute, distToBypass))
							{
								// A second bypass ends the search, and the nearer of the two
								// bypass points is returned.
								return routeCoords;
							}
							return bypassCoords;
						}

						routeCoords = bypassCoords;
					}
				}

				return routeCoords;
			}
			#endregion

			#region removeSprinterState
			internal virtual void removeSprinterState()
			{
			}
			#endregion

			#region getMoveTrajectory
			/// <summary>
			/// Gives 50 points, starting at the current coordinates, each one step of the given
			/// speed along the heading toward the waypoint.
			/// </summary>
			internal List<Coords> getMoveTrajectory(Coords waypoint, double speed)
			{
				double dy = waypoint.Y - coords.Y;
				double dx = waypoint.X - coords.X;

				Coords stepSpeed;
				double angle = GMath.Atan2(dy, dx);
				stepSpeed.X = GMath.Cos(angle) * speed;
				stepSpeed.Y = GMath.Sin(angle) * speed;

				Coords currentCoords = coords;
				List<Coords> trajectory = new List<Coords>();

				for (int i = 0; i < 50; i++)
				{
					trajectory.Add(currentCoords);
					currentCoords += stepSpeed;
				}

				return trajectory;
			}
			#endregion
		}
	}
}
