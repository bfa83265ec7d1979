using System.Collections.Generic;
using System;
using MyLibraryCs;

namespace Library11x11
{
public partial class Generator
{
	/// <summary>
	/// Outcome kinds returned by the decision system's getDecisionWithBall;
	/// WithBallState.decisionWhatToDo switches on them to start a trigger, dribble, pass or knock
	/// the ball away.
	/// </summary>
	enum DecisionType
	{
		SHOT,
		TERRIBLE_SHOT,
		PASS,
		DRIBBLING,
		CROSS,
		CROSS_HEADER,
		KNOCK_BALL_AWAY
	}

	enum ConditionType
	{
		GREATER,
		LESS,
		EQUAL,
		GREATEREQUAL,
		LESSEQUAL
	}

	enum CurveType
	{
		RIGHT,
		LEFT,
		DIRECT,
		INVERSED
	}

	enum CollisionType
	{
		GROUND,
		GATES_MESH_TOP,
		GATES_MESH_BACK,
		GATES_MESH_SIDE,
		BILLBOARD_LEFT,
		BILLBOARD_RIGHT,
		BILLBOARD_UPPER,
		TRIBUNE,
		NONE
	}

	/// <summary>
	/// Triggers that the states below start through ScriptManager.startTriggerAndIterate, read from
	/// Configuration.CommonTriggers; for example, TacklingState uses the two tackling triggers and
	/// WithBallState uses the shot, cross and one-on-one triggers.
	/// </summary>
	private struct CommonTriggers
	{
		public Trigger shotTrigger;
		public Trigger shotTerribleTrigger;
		public Trigger crossTrigger;
		public Trigger crossHeaderTrigger;
		public Trigger celebrationTrigger;
		public Trigger goalkeeperThrowInTrigger;
		public Trigger outTrigger;

		public Trigger tacklingTrigger;
		public Trigger tacklingFromBehindTrigger;
		public Trigger goalKickTrigger;
		public Trigger cornerTrigger;
		public Trigger startTrigger;
		public Trigger endTimeTrigger;
		public Trigger oneOnOneTrigger;
		public Trigger struggleTrigger;
		public Trigger penaltyShootoutStartTrigger;
		public Trigger penaltyShootoutTrigger;
		public Trigger penaltyShootoutGoalCelebrateTrigger;
		public Trigger penaltyShootoutEndTrigger;
	}

	enum BallControlType
	{
		NONE,
		FOOT,
		HAND,
		HEAD
	}



	enum LineType
	{
		DEFENDERS,
		DEFENDING_MIDFIELDERS,
		MIDFIELDERS,
		ATTACKING_MIDFIELDERS,
		FORWARDS
	}







	private interface IUpdatableFigure
	{
		void updateDynamicFigure(Coords center);
	}

	/// <summary>
	/// A single argument to a trigger multiplier function; which field is read depends on the
	/// function, and getNewWaypoint reads both stringParameter and enumParameter of the same
	/// argument.
	/// </summary>
	private struct MultFunctionParameters
	{
		public double floatParameter;

		public MultFunctionsEnum enumParameter;

		public string stringParameter;
	}

	private partial class TriggersMultsManager
	{
		/// <summary>
		/// Remove-then-add makes a repeated role name replace the earlier footballer instead of
		/// throwing on a duplicate key. The footballer is also marked scripted, so the states that
		/// check isScripted leave its waypoint alone.
		/// </summary>
		internal void updateUserRoles(string name, FootballerOnField footballer)
		{
			footballer.isScripted = true;

			if (UserRoles.ContainsKey(name))
			{
				UserRoles.Remove(name);
			}

			UserRoles.Add(name, footballer);
		}

		/// <summary>
		/// Resolves a waypoint from the first argument in priority order: a named figure, then the
		/// stored-ball or under-tribune enum values, and finally a meeting point between two units.
		/// The meeting-point branch reads args[2], so it needs at least three arguments.
		/// </summary>
		internal Coords getNewWaypoint(MultFunctionParameters[] args)
		{
			string str = args [0].stringParameter;

			if (_figures.ContainsKey(str))
			{
				var figure = _figures[str];
				
				// A figure yields a random point each call, so repeated calls with the same name
				// give different waypoints. The point is then inverted to the current side.
				Coords waypoint = figure.getRandomCoords (_generator.Random).Coords2d;
				
				_generator.CurrentState.inverseCoords (ref waypoint);
				
				return waypoint;
			}
			else if (args[0].enumParameter == MultFunctionsEnum.StoredBallCoords)
			{
				return _generator.CurrentState.ball.storedCoords.Coords2d;
			}
			else if(args[0].enumParameter == MultFunctionsEnum.UnderTribune)
			{
				return Configuration.UnderTribune.getRandomCoords(_generator.Random).Coords2d;
			}
			else
			{
				Unit firstUnit = getUnitByName (args[0]);
				
				double firstSpeed = firstUnit.RunningSpeed;
				
				Unit secondUnit = getUnitByName (args[2]);
				
				double secondSpeed = secondUnit.RunningSpeed;

				// The meeting point is computed from both units' current coordinates and running
				// speeds. The second unit comes from args[2]; args[1] is not read here.
				return Geometry.getMeetingPoint(firstUnit.coords, firstSpeed, secondUnit.coords, secondSpeed);
			}
		}

		/// <summary>
		/// Parses text shaped like "Random[a; b]" by splitting on the bracket and separator tokens,
		/// then draws a whole number of degrees and converts it to radians. For example,
		/// "Random[10; 30]" gives Random.Next(10, 30), which is 10 to 29 because the upper bound is
		/// exclusive; 20 becomes about 0.349 rad.
		/// </summary>
		internal double getRandomAngle(string randomString)
		{
			var words = randomString.Split(new string[]{"Random[", "; ", "]"}, StringSplitOptions.RemoveEmptyEntries);
			double val = _generator.Random.Next(int.Parse(words[0]), int.Parse(words[1]));
			return val * Math.PI / 180.0;
		}

		/// <summary>
		/// Before the ball leaves, its current owner is switched back to AttackingState so it stops
		/// acting as the ball carrier. The target is either a footballer named by args[0] or,
		/// failing that, a figure with the same name.
		/// </summary>
		internal void sendBall(MultFunctionParameters[] args, double sendSpeed, CurveType crossType, bool sendByAir = true)
		{
			if (_generator.CurrentState.ball.ownerUnit != null)
			{
				_generator.CurrentState.ball.ownerUnit.setState(new AttackingState(_generator, _generator.CurrentState.ball.ownerUnit as FootballerOnField));
			}
			
			FootballerOnField footballer = getFootballerByName(args[0]);
			
			if (footballer != null)
			{
				// The aim point is where the ball meets the receiving footballer at sendSpeed,
				// lifted to a height of 1.2.
				Coords3d forwardCoords3d = new Coords3d(_generator.CurrentState.ball.getCrossCoordsWithUnit(footballer, sendSpeed));
				forwardCoords3d.Z = 1.2;
				// A second argument gives the bounce count, and its float value is floored. For
				// example, 2.7 gives 2 bounces. Without it, sendByAir chooses between an air curve
				// and a ground pass.
				if (args.Length == 2)
				{
					int bounces = GMath.Floor(args[1].floatParameter);
					_generator.CurrentState.ball.sendBallWithBouncesTo (forwardCoords3d, sendSpeed, bounces);
				}
				else
				{
					if (sendByAir)
						_generator.CurrentState.ball.sendBallByAirTo(forwardCoords3d, sendSpeed, crossType);
					else
						_generator.CurrentState.ball.sendBallByGroundTo(forwardCoords3d.Coords2d, sendSpeed);
				}
				// The receiver's shock counter is cleared and it is handed to script control, so
				// its own state does not steer it away from the incoming ball.
				footballer.shockCount = 0;
				footballer.isScripted = true;
			}
			else
			if (_figures[args[0].stringParameter] != null)
			{
				Coords3d waypoint = _figures[args[0].stringParameter].getRandomCoords(_generator.Random);
				
				_generator.CurrentState.inverseCoords(ref waypoint);
				
				// For a figure target, a bounced send happens only when there are two arguments
				// and the ball goes by air; a ground send with two arguments falls through to
				// sendBallByGroundTo.
				if(args.Length == 2 & sendByAir)
				{
					int bounces = GMath.Floor(args[1].floatParameter);
					
					_generator.CurrentState.ball.sendBallWithBouncesTo(waypoint, sendSpeed, bounces);
				}
				else
				{
					if (sendByAir)
						_generator.CurrentState.ball.sendBallByAirTo(waypoint, sendSpeed, crossType);
					else
						_generator.CurrentState.ball.sendBallByGroundTo(waypoint.Coords2d, sendSpeed);
				}
			}
		}
	}

	/// <summary>
	/// Pairs a multiplier function with the arguments it will be called with.
	/// </summary>
	private struct DelegateParameters
	{
		public Action<TriggersMultsManager, MultFunctionParameters[]> func;

		public MultFunctionParameters[] parameters;
	}
	
	/// <summary>
	/// Base of every behaviour; each state holds the generator and redecides its unit's waypoint or
	/// running type whenever decisionWhatToDo is called. States replace one another through
	/// setState.
	/// </summary>
	private abstract class State
	{
		protected TimeGenerator _generator;
		
		internal abstract void decisionWhatToDo();
		
		internal State(TimeGenerator generator)
		{
			_generator = generator;
		}
	}
	
	private class ScriptedState : State
	{
		protected Unit _unit;
		
		public ScriptedState(TimeGenerator generator, Unit unit) : base (generator)
		{
			_unit = unit;
		}
		
		/// <summary>
		/// Deliberately empty, so the unit only moves where a script puts it.
		/// </summary>
		internal override void decisionWhatToDo ()
		{
			
		}
	}

	/// <summary>
	/// Walks a unit through a list of (speed ratio, coordinates) waypoints, advancing only when the
	/// unit has come to a stop.
	/// </summary>
	private class RoutedState : ScriptedState
	{
		List<Pair<double, Coords>> _route;
		
		int _currentWaypoint = 0;
		
		bool _interceptBallRoute = false;
		
		/// <summary>
		/// A null route becomes an empty list, and the unit is then not moved. Otherwise the first
		/// waypoint is applied at once, and checkCollisionsWithMesh may immediately replace it with
		/// a detour point.
		/// </summary>
		internal RoutedState(TimeGenerator generator, Unit unit, List<Pair<double, Coords>> route = null, bool interceptBallRoute = false) : base (generator, unit)
		{
			_route = route == null ? new List<Pair<double, Coords>>() : route;
			if (_route.Count > 0)
			{
				_unit.setRunningSpeed(route[0].First);
				_unit.waypoint = route[0].Second;
			}

			_interceptBallRoute = interceptBallRoute;

			checkCollisionsWithMesh();
		}

		internal void addWaypoint(Pair<double, Coords> pair)
		{
			_route.Add(pair);
		}

		internal override void decisionWhatToDo ()
		{
			if (_unit.isStands())
			{
				// The index advances only while a later waypoint exists, so once the last waypoint
				// is reached the unit simply stays in this state.
				if (_currentWaypoint < _route.Count - 1)
				{
					_currentWaypoint ++;
					
					_unit.setRunningSpeed(_route[_currentWaypoint].First);
					
					// In intercept mode the final waypoint is replaced by the ball's current
					// position at the moment it is reached, not the position stored in the route.
					if (_interceptBallRoute && _currentWaypoint == _route.Count - 1)
					{
						_unit.waypoint = _generator.CurrentState.ball.coords.Coords2d;
					}
					else
					{
						_unit.waypoint = _route[_currentWaypoint].Second;
					}
					
					// In intercept mode, as soon as an advanced waypoint needs no detour the unit
					// hands over to InterceptBallState, which chases the ball directly.
					if (!checkCollisionsWithMesh() && _interceptBallRoute)
					{
						_unit.setState(new InterceptBallState(_generator, _unit, false));
					}
				}
			}
		}
		
		/// <summary>
		/// Applies only while play is stopped and either end of the move is outside the field. It
		/// swaps the waypoint for a route point from getRouteCoords and decrements the index, so
		/// the next advance returns to the same route entry after the detour. In the constructor
		/// this takes the index from 0 to -1.
		/// </summary>
		private bool checkCollisionsWithMesh()
		{
			if (!_generator.CurrentState.matchIsRunning && 
			    (Geometry.isCoordsOutOfField(_unit.coords) ||
					Geometry.isCoordsOutOfField(_unit.waypoint)))
			{
				var myRoute = _unit.getRouteCoords(_unit.waypoint);
				if (myRoute.HasValue)
				{
					_unit.waypoint = myRoute.Value;
					_currentWaypoint--;
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Keeps a unit wandering inside a figure: each time it stops, it picks a new random point,
	/// inverts it to the current side, moves it out of offside and applies the stored speed ratio.
	/// </summary>
	private class FidgetyState : ScriptedState
	{
		Figure _fidgetyFigure;

		double _speedRatio = 0.0f;

		public FidgetyState (TimeGenerator generator, Unit unit, Figure fidgetyFigure, double speedRatio = 0.0f) : base (generator, unit)
		{
			_fidgetyFigure = fidgetyFigure;
			
			_speedRatio = speedRatio;
		}

		internal override void decisionWhatToDo ()
		{
			if (_unit.isStands())
			{
				_unit.waypoint = _fidgetyFigure.getRandomCoords(_generator.Random).Coords2d;
				
				_generator.CurrentState.inverseCoords(ref _unit.waypoint);
				
				_generator.CurrentState.moveCoordsFromOffside(ref _unit.waypoint);
				
				_unit.setRunningSpeed(_speedRatio);
			}
		}
	}
	
	/// <summary>
	/// Keeps the referee near play but inside a central box.
	/// </summary>
	private class RefereeState : State
	{
		protected Unit _unit;
		
		public RefereeState(TimeGenerator generator, Unit unit) : base (generator)
		{
			_unit = unit;
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_unit.isScripted)
			{}
			else
			{
				// The target is the point at distance 15 on the line between the ball and the
				// referee. It is then clamped to X in [-30, 30] and Y in [-15, 15]; for example, a
				// computed (42, -20) becomes (30, -15).
				Coords waypoint = Geometry.getCircleAndLineFromCenterIntersection(_generator.CurrentState.ball.coords.Coords2d, _unit.coords, 15);
					
				if (GMath.Greater(waypoint.X, 30))
				{
					waypoint.X = 30;
				}
				else
				if (GMath.Less(waypoint.X, -30))
				{
					waypoint.X = -30;
				}
					
				if (GMath.Greater(waypoint.Y, 15))
				{
					waypoint.Y = 15;
				}
				else
				if (GMath.Less(waypoint.Y, -15))
				{
					waypoint.Y = -15;
				}
				
				// A new target sets referee running speed, while an unchanged target drops to
				// ON_FOOT.
				if (_unit.waypoint != waypoint)
				{
					_unit.waypoint = waypoint;
					_unit.setRunningType(RunningType.REFEREE_SPEED);
				}
				else
				{
					_unit.setRunningType(RunningType.ON_FOOT);
				}
			}
		}
	}

	/// <summary>
	/// Sends a unit after the ball. In receiving mode it instead waits for the unit to stop and
	/// then clears the flag.
	/// </summary>
	private class InterceptBallState : State
	{
		protected Unit _unit;
		
		private bool _receiving;
		
		public InterceptBallState(TimeGenerator generator, Unit unit, bool receiving = false) : base (generator)
		{
			_unit = unit;
			_receiving = receiving;

			// The unit's marking link is dropped so it no longer counts as covering anyone while
			// it chases the ball.
			if (unit is FootballerOnField)
			{
				(unit as FootballerOnField).removeOpponent();
			}
		}

		public bool isReceiving()
		{
			return _receiving;                        
		}

		internal override void decisionWhatToDo ()
		{
			if (!_receiving)
			{
				// When the ball is stopped or owned, the unit heads straight for it. For an owned
				// ball the ball's speed vector is added, so the unit aims one step ahead of the
				// carrier.
				if (_generator.CurrentState.ball.isZeroSpeed() || _generator.CurrentState.ball.ownerUnit != null)
				{
					_unit.waypoint = _generator.CurrentState.ball.coords.Coords2d;
					if (_generator.CurrentState.ball.ownerUnit != null)
					{
						_unit.waypoint += _generator.CurrentState.ball.speed.Coords2d;
					}
					else
					{
						double dist = Geometry.calcDistance(_unit.coords, _unit.waypoint);
						// For a loose, stopped ball at least 0.6 away, the segment between ball
						// and unit is set to length 0.6 minus Ball.radius, so the unit stops
						// beside the ball rather than on its centre.
						if (GMath.GreaterOrEqual(dist - 0.6, 0))
						{
							_unit.waypoint = Geometry.setSegmentLength(_unit.waypoint, _unit.coords, 0.6 - Ball.radius);
						}
					}
				}
				else
				if (_generator.CurrentState.ball.IsScripted)
				{
					// A scripted ball is chased to the last point of its trajectory, which is
					// where it will end up.
					int end = _generator.CurrentState.ball.Trajectory.Count;
					_unit.waypoint = _generator.CurrentState.ball.Trajectory[end - 1].point.Coords2d;
				}
				else
				{
					// A free-moving ball is predicted one physics step ahead, and the waypoint is
					// the interception point for the unit's running speed. During live play it is
					// clamped to the field.
					Coords3d nextBallSpeed = _generator.CurrentState.ball.getNextSpeed();
					Coords nextBallCoords = _generator.CurrentState.ball.getNextPhysCoords(nextBallSpeed).Coords2d;
					
					_unit.waypoint = Geometry.getWaypointToInterceptTarget(_unit.coords, _unit.RunningSpeed, _generator.CurrentState.ball.coords.Coords2d, nextBallCoords);
					
					if (_generator.CurrentState.matchIsRunning)
					{
						Geometry.putCoordsToFieldLimits(ref _unit.waypoint);
					}
				}
				
				// While play is stopped, a target or position outside the field makes the unit
				// route around the goal mesh. The switch to RoutedState, in intercept mode,
				// happens only when the route has more than one point.
				if (!_generator.CurrentState.matchIsRunning && 
				    (Geometry.isCoordsOutOfField(_unit.coords) || 
						Geometry.isCoordsOutOfField(_unit.waypoint)))
				{
					var myRoute = _unit.makeRouteAroundMesh(_generator.CurrentState.ball.coords.Coords2d);
					
					if (myRoute.Count > 1)
					{
						_unit.setState(new RoutedState(_generator, _unit, myRoute, true));
					}
				}
			}
			else
			{
				if (_unit.checkZeroSpeed())
				{
					_receiving = false;
					
					_unit.setRunningType(RunningType.AVERAGE);
				}
			}
		}
	}

	/// <summary>
	/// Common base for footballer behaviours; every subclass starts at AVERAGE running through this
	/// constructor.
	/// </summary>
	private abstract class FootballerState : State
	{
		protected FootballerOnField _footballer;
		
		public FootballerState(TimeGenerator generator, FootballerOnField footballer) : base (generator)
		{
			_footballer = footballer;
			
			_footballer.setRunningType(RunningType.AVERAGE);
		}
		
		/// <summary>
		/// Tries the sprinter perk only when it is not already active and the target is farther
		/// than maxDist. The comparison squares maxDist to match calcDistanceToCompare; for
		/// example, maxDist 25 is compared as 625. weight goes to the perk roll and skillUp to
		/// setSprinterState.
		/// </summary>
		protected void tryActiveSprinter(Coords waypoint, double maxDist, int weight, int skillUp)
		{
			if (!_footballer.perkMods.isPerkActive(Perk.SPRINTER))
			{
				double dist = Geometry.calcDistanceToCompare(_footballer.coords, waypoint);
				
				if (GMath.Greater(dist, maxDist * maxDist))
				{
					if (_footballer.perkMods.tryActive_Sprinter(weight))
					{
						_footballer.setSprinterState(skillUp);
					}
				}
			}
		}
	}

	private class AttackingState : FootballerState
	{
		public AttackingState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer)
		{
			// A random offset within 1.5 of the attack position is chosen once per state and
			// stored on the footballer. Each decision then reuses it, so the waypoint stays fixed
			// instead of jittering every call.
			const double shiftLength = 1.5F;
			
			Coords attackCoords = _footballer.tacticPositions.attackCoords;
			
			_footballer.tacticPositions.shiftFromPositionCoords = Geometry.getRandomCoordsInCircle(_generator.Random, attackCoords.X, attackCoords.Y, shiftLength) - attackCoords;
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.isScripted || _footballer.slowpokeCount > 0)
			{}
			else
			{
				// Only unscripted, non-delayed footballers are steered; the target is the attack
				// position plus the stored offset, pushed out of offside.
				_footballer.waypoint = _footballer.tacticPositions.attackCoords + _footballer.tacticPositions.shiftFromPositionCoords;
				
				_generator.CurrentState.moveCoordsFromOffside(ref _footballer.waypoint);
				
				_footballer.setRunningType(RunningType.AVERAGE);
			}
		}
	}

	private class DefendingState : FootballerState
	{
		public DefendingState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer)
		{
			// Any existing marking link is cleared, because a defender in this state returns to
			// position instead of covering someone.
			footballer.removeOpponent ();
			
			const double shiftLength = 1.5F;
			
			Coords defenceCoords = _footballer.tacticPositions.defendCoords;
			
			_footballer.tacticPositions.shiftFromPositionCoords = Geometry.getRandomCoordsInCircle(_generator.Random, defenceCoords.X, defenceCoords.Y, shiftLength) - defenceCoords;
			
			// The inverted defensive position is used only for the distance-to-field-end check and
			// the sprint attempt. When that distance is under 30, the sprinter perk is tried for
			// targets farther than 25.
			generator.CurrentState.inverseCoords(ref defenceCoords);
			
			double distToDefendingGate = Geometry.getDistanceToFieldEnd(defenceCoords, generator.CurrentState);
			
			if (GMath.Less(distToDefendingGate, 30))
			{
				tryActiveSprinter(defenceCoords, 25, 3, 3);
			}
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.isScripted || _footballer.slowpokeCount > 0)
			{}
			else
			{
				_footballer.waypoint = _footballer.tacticPositions.defendCoords + _footballer.tacticPositions.shiftFromPositionCoords;
				
				_footballer.setRunningType(RunningType.AVERAGE);
			}
		}
	}

	/// <summary>
	/// Makes a footballer mark a specific opponent, with a random reaction delay whenever that
	/// opponent changes course.
	/// </summary>
	private class CoveringState : FootballerState
	{
		Coords _opponentWaypoint;
		
		int _defenderSlowpokeCount = 0;
		
		public CoveringState(TimeGenerator generator, FootballerOnField footballer, FootballerOnField covered_) : base (generator, footballer)
		{
			// Marking is one-to-one: a previous marker of the covered player, if different, is
			// sent back to DefendingState before the two new players are linked to each other.
			if (covered_.opponent != null && covered_.opponent != _footballer)
			{
				covered_.opponent.setState(new DefendingState(_generator, covered_.opponent));
			}

			footballer.removeOpponent();
			
			footballer.opponent = covered_;

			covered_.opponent = footballer;
			
			_opponentWaypoint = footballer.opponent.waypoint;
			
			setCoverWaypoint();
			
			_footballer.setRunningType(RunningType.AVERAGE);
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.slowpokeCount > 0 || _footballer.isScripted)
			{}
			else
			{
				if (_footballer.opponent == null)
				{
					_footballer.setState(new DefendingState(_generator, _footballer));
					_footballer.setRunningType(RunningType.AVERAGE);
				}
				else
				{
					// If another player has since taken over the covered opponent and stands
					// closer to the defending goal, this one gives up and returns to defending.
					if (_footballer.opponent.opponent != null && _footballer.opponent.opponent != _footballer)
					{
						double distToGateForCoverFootballer = Geometry.getDistanceToDefendingGate(_footballer.coords, _generator.CurrentState);
						
						double distToGateForOtherFootballer = Geometry.getDistanceToDefendingGate(_footballer.opponent.opponent.coords, _generator.CurrentState);
						
						if (GMath.Less(distToGateForOtherFootballer, distToGateForCoverFootballer))
						{
							_footballer.setState(new DefendingState(_generator, _footballer));
							
							_footballer.setRunningType(RunningType.AVERAGE);
							
							return;
						}
					}
					
					// A change in the opponent's waypoint starts a delay. While the delay counts
					// down, the cover point is not recomputed, so the defender reacts late.
					bool opponentWaypointChanged = _opponentWaypoint != _footballer.opponent.waypoint;
					
					if (opponentWaypointChanged)
					{
						setDefenderSlowpokeCount();
						
						_opponentWaypoint = _footballer.opponent.waypoint;
					}
					
					if (!(_defenderSlowpokeCount > 0))
					{
						setCoverWaypoint();
					}
					else
					{
						_defenderSlowpokeCount --;
					}
					
					_footballer.setRunningType(RunningType.AVERAGE);
				}
			}
		}
		
		/// <summary>
		/// Places the defender on the line from the opponent toward the centre of the defender's
		/// goal, (-45, 0) or (45, 0). The distance from the opponent is 8% of the opponent's
		/// distance to the goal; for example, 50 gives 4.
		/// </summary>
		private void setCoverWaypoint()
		{
			if (_footballer.isScripted)
			{}
			else
			{
				Coords opponentCoords = _footballer.opponent.coords;
				
				double centerPointX = _footballer.team == _generator.CurrentState.TeamLeft ? -45 : 45;
				
				Coords centerPoint = new Coords(centerPointX, 0);
				
				double distance = Geometry.getDistanceToDefendingGate(opponentCoords, _generator.CurrentState);
				
				const double coeff = 0.08;
				
				double radius = distance * coeff;
				
				Coords waypointAtCircle = Geometry.getCircleAndLineFromCenterIntersection(opponentCoords, centerPoint, radius);
				
				// The waypoint is re-randomised only when the current waypoint has left a circle
				// of radius 2 around the cover point.
				Circle targetCircle = new Circle(waypointAtCircle.X, waypointAtCircle.Y, 2.0);
				
				// чтобы не тормозили
				if (!targetCircle.isCoordsIn(_footballer.waypoint))
				{
					_footballer.waypoint = targetCircle.getRandomCoords(_generator.Random).Coords2d;
				}                        
			}
		}
		
		/// <summary>
		/// Delay is skipped while one is running or while the opponent is chasing the ball.
		/// </summary>
		private void setDefenderSlowpokeCount()
		{
			if (_defenderSlowpokeCount > 0 || _footballer.opponent.State is InterceptBallState)
			{}
			else
			{
				// Compares tackling skill with the enemy's FirstTeamLevel divided by its players
				// on the field; only the level is divided. For example, a skill of 60 against 770
				// / 11 = 70 gives -10, so the magnitude is clamped to 4 and the delay is drawn
				// from Random.Next(7), 0 to 6. A positive difference gives no delay.
				int skillDiff = GMath.Floor(GMath.Round(_footballer.getCurrentSkill(Skill.TACKLING) - _footballer.team.enemyTeam.order.FirstTeamLevel / _footballer.team.enemyTeam.footballersOnField.Count));
				
				if (skillDiff > 0)
				{
					_defenderSlowpokeCount = 0;
				}
				else
				{
					skillDiff = GMath.Abs(skillDiff);
					
					Geometry.clamp(ref skillDiff, 0, 4);
					
					_defenderSlowpokeCount = _generator.Random.Next(GMath.Abs(skillDiff) + 3);
				}
			}
		}
	}

	/// <summary>
	/// Keeps a footballer about _distance behind a pursued unit, at a fixed speed ratio.
	/// </summary>
	private class FollowState : FootballerState
	{
		Unit _pursued;
		
		double _speedRatio;
		
		double _distance;
		
		public FollowState(TimeGenerator generator, FootballerOnField footballer, Unit pursued, double speedRatio, double distance = 2.0) : base (generator, footballer)
		{
			_pursued = pursued;
			
			_speedRatio = speedRatio;
			
			_distance = distance;
		}
		
		internal override void decisionWhatToDo ()
		{
			setFollowWaypoint();
		}
		
		private void setFollowWaypoint()
		{
			// The anchor is the point at _distance from the pursued unit toward this footballer. A
			// new random point within _distance of it is chosen only when the current waypoint has
			// left that circle, and the speed is set at the same time.
			Coords waypoint = Geometry.setSegmentLength(_pursued.coords, _footballer.coords, _distance);
			
			Circle targetCircle = new Circle(waypoint.X, waypoint.Y, _distance);
			
			// чтобы не тормозили
			if (!targetCircle.isCoordsIn(_footballer.waypoint))
			{
				_footballer.waypoint = targetCircle.getRandomCoords(_generator.Random).Coords2d;
				
				_footballer.setRunningSpeed(_speedRatio);
			}
		}
	}

	/// <summary>
	/// Chases the ball carrier and starts a tackle trigger once in reach.
	/// </summary>
	private class TacklingState : FootballerState
	{
		int _tackleWaitCount;
		
		public TacklingState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer)
		{
			// The wait count before tackling comes from the team's tackling style. For example, a
			// modifier of 1.5 gives floor((3 - 1.5) * 3) = 4 waits. The footballer is also
			// recorded as the current tackling player.
			_tackleWaitCount = GMath.Floor((3.0F - _footballer.team.getTacklingStyleModificator()) * 3.0F);
			_generator.CurrentState.tacklingPlayer = footballer;
			
			tryActiveSprinter(_generator.CurrentState.ball.coords.Coords2d, 10, 1, 5);
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.isScripted || _footballer.shockCount > 0 || _footballer.slowpokeCount > 0)
			{}
			else
			{
				// The tackle is abandoned when nobody on foot holds the ball or the ball is held
				// by hand.
				if (!(_generator.CurrentState.ball.ownerUnit is FootballerOnField) || _generator.CurrentState.ball.controlType == BallControlType.HAND)
				{
					_footballer.setState(new DefendingState(_generator, _footballer));
				}
				else
				{
					_footballer.waypoint = getTacklingWaypoint(_generator.CurrentState.ball.ownerUnit);
					
					bool fromBehind = canFootballerTacklingFromBehind();
					bool faceToFace = canFootballerTacklingFaceToFace();
					bool canTackle = fromBehind | faceToFace;
					
					if (canTackle)
					{
						// In reach, the wait counter only ticks down while no trigger is running;
						// while one is running, the tackle starts at once. Face-to-face is
						// preferred over from behind when both are possible.
						if (_tackleWaitCount > 0 && !_generator.ScriptManager.IsTriggerRunning)
						{
							_tackleWaitCount --;
						}
						else
						{
							if (faceToFace)
							{
								startTacklingTrigger(Configuration.CommonTriggers.tacklingTrigger);
							}
							else
							if (fromBehind)
							{
								startTacklingTrigger(Configuration.CommonTriggers.tacklingFromBehindTrigger);
							}
						}
					}
					
					_footballer.setRunningType(RunningType.AVERAGE);
				}
			}
		}
		
		private void startTacklingTrigger(Trigger trigger)
		{
			// The carrier is recorded as the last toucher before the trigger runs. Afterwards, a
			// tackler who ended up with the ball is forced to dribble on its next decision.
			_generator.CurrentState.lastTouchPlayer = _generator.CurrentState.ball.ownerUnit as FootballerOnField;
			
			_generator.ScriptManager.startTriggerAndIterate(trigger);
			
			bool tacklerHasBall = _footballer.State is WithBallState;
			
			_generator.EventSystem.handleTacklingEvent(new object[] {_footballer.team.order.TeamType, tacklerHasBall});
			
			if (tacklerHasBall)
			{
				(_footballer.State as WithBallState).mustDribbling = true;
			}
		}
		
		/// <summary>
		/// Checks reach against the carrier's next position, its coordinates plus its speed.
		/// </summary>
		private bool canFootballerTacklingFaceToFace()
		{
			Coords forwardFootballerCoords = _generator.CurrentState.ball.ownerUnit.coords + _generator.CurrentState.ball.ownerUnit.Speed;
			
			if (checkTackling(forwardFootballerCoords))
			{
				return true;
			}
			else return false;
		}
		
		/// <summary>
		/// The from-behind point lies 1.08 behind the carrier's next position along its direction
		/// of movement.
		/// </summary>
		private bool canFootballerTacklingFromBehind()
		{
			Coords normSpeed = Geometry.vectorNormalize(_generator.CurrentState.ball.ownerUnit.Speed);
			
			const double tacklingRadius = 1.08;
			
			normSpeed *= tacklingRadius;
			
			Coords forwardFootballerCoords = _generator.CurrentState.ball.ownerUnit.coords + _generator.CurrentState.ball.ownerUnit.Speed;
			
			Coords backFootballerCoords = forwardFootballerCoords - normSpeed;
			
			if (checkTackling(backFootballerCoords))
			{
				return true;
			}
			else return false;
		}
		
		private bool checkTackling(Coords centerOfTacklingCircle)
		{
			// 1.1664 is 1.08 squared, which matches the squared distance from
			// calcDistanceToCompare; the debug circle therefore uses the square root as its
			// radius.
			const double playerTackleDistance = 1.1664;
			
			if (_generator.CurrentFrame.IsDebug)
			{
				Geometry.circles.Add(centerOfTacklingCircle);
				Geometry.circlesRadiuses.Add(GMath.Sqrt(playerTackleDistance));
			}

			bool canTackle = GMath.Less(Geometry.calcDistanceToCompare(_footballer.coords, centerOfTacklingCircle), playerTackleDistance);
			
			if (canTackle)
			{
				return true;
			}
			else return false;
		}
		
		/// <summary>
		/// Aims at points 1.08 from the carrier, now and one step ahead, on the side toward (45,
		/// 0), inverted to the current side. It intercepts them at AVERAGE speed.
		/// </summary>
		private Coords getTacklingWaypoint(Unit ballOwner)
		{
			double targetX = 45.0F;
			
			_generator.CurrentState.inverseX(ref targetX);
			
			double targetY = 0.0F;
			
			const double playerTackleDistance = 1.08;
			
			Coords ownerCoords = Geometry.getCircleAndLineFromCenterIntersection(ballOwner.coords, new Coords(targetX, targetY), playerTackleDistance);
			
			Coords ownerForwardCoords = Geometry.getCircleAndLineFromCenterIntersection(ballOwner.coords + ballOwner.Speed, new Coords(targetX, targetY), playerTackleDistance);
			
			return Geometry.getWaypointToInterceptTarget(_footballer.coords, _footballer.getSpeedByRunningType(RunningType.AVERAGE), ownerCoords, ownerForwardCoords);
		}
	}

	/// <summary>
	/// State of the footballer with the ball; each call either waits, forces a dribble or asks the
	/// decision system what to do.
	/// </summary>
	private class WithBallState : AttackingState
	{
		public bool mustDribbling = false;

		int _newDecisionCount = 0;
		
		public WithBallState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer) 
		{}
		
		internal override void decisionWhatToDo ()
		{
			if (checkSpecialConditions())
			{
				return;
			}

			if (mustDribbling)
			{
				mustDribbling = false;

				// A forced dribble, set after a won tackle, takes priority over the normal
				// decision and is used only once.
				_footballer.waypoint = _generator.CurrentState.decisionSystem.calcDribblingDecision(_footballer, 3).CoordsToDribbling;
				
				_footballer.setRunningType(RunningType.WITH_BALL);

				return;
			}

			// The decision system receives the remaining wait count plus one.
			Decision decision = _generator.CurrentState.decisionSystem.getDecisionWithBall(_generator.Random, _footballer, _newDecisionCount + 1);
			
			switch (decision.Type)
			{
				case DecisionType.SHOT:
					_generator.ScriptManager.startTriggerAndIterate(Configuration.CommonTriggers.shotTrigger);
					_generator.EventSystem.handleShotDecisionEvent(new object[] {_footballer});
				break;

				case DecisionType.TERRIBLE_SHOT:
					_generator.ScriptManager.startTriggerAndIterate(Configuration.CommonTriggers.shotTerribleTrigger);
					_generator.EventSystem.handleShotDecisionEvent(new object[] {_footballer});
				break;
				
				case DecisionType.DRIBBLING:
					_footballer.dribblingTo(decision as DribblingDecision);
				break;
				
				case DecisionType.PASS:
					_footballer.passTo(decision as PassDecision);
				break;
				
				case DecisionType.KNOCK_BALL_AWAY:
					_footballer.knockBallAway();
				break;
				
				case DecisionType.CROSS:
					_generator.ScriptManager.startTriggerAndIterate(Configuration.CommonTriggers.crossTrigger);
				break;
				
				case DecisionType.CROSS_HEADER:
					_generator.ScriptManager.startTriggerAndIterate(Configuration.CommonTriggers.crossHeaderTrigger);
				break;
			}
		}
		
		/// <summary>
		/// Returns true when this call must not decide. That happens for scripted players, when the
		/// one-on-one trigger has been started, and while the wait counter is counting down.
		/// </summary>
		private bool checkSpecialConditions()
		{
			if (_footballer.isScripted)
			{
				return true;
			}
			
			if (_footballer.checkOneOnOneConditions())
			{
				_generator.ScriptManager.startTriggerAndIterate(Configuration.CommonTriggers.oneOnOneTrigger);
				
				return true;
			}
			
			// When the counter is spent or the player stands, a new wait is drawn and this call
			// proceeds to decide. For example, a ratio of 0.5 gives Random.Next(floor(7 - 3)) = 0
			// to 3; a higher ratio gives shorter waits, and 1.0 gives Random.Next(1) = 0.
			if (_newDecisionCount <= 0 || _footballer.isStands())
			{
				double technicalSkill = _footballer.getCurrentSkill(Skill.TECHNICAL);

				double averageMasterOpponentSkills = _footballer.team.enemyTeam.getAverageMasterySkill();

				double ratio = CurrentStateOnField.calcMagicProbabilityFormula(0.66, 0.83, 0.5, technicalSkill, averageMasterOpponentSkills);

				_newDecisionCount = _generator.Random.Next(GMath.Floor(7 - ratio * 6));
			}
			else
			{
				_newDecisionCount --;
				
				return true;
			}
			
			return false;
		}
	}

	/// <summary>
	/// Idles near the attack position: each time the player stops, it walks at ON_FOOT speed to a
	/// random point within 2 of that position, clamped to the field and kept out of offside.
	/// </summary>
	private class PassiveOpeningState : AttackingState
	{
		const double PASSIVE_OPENING_RADIUS = 2.0F;
		
		public PassiveOpeningState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer)
		{
			makeDecision();
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.isStands())
			{
				makeDecision();
			}
		}
		
		private void makeDecision()
		{
			if (_footballer.isScripted || _footballer.slowpokeCount > 0)
			{}
			else
			{
				_footballer.waypoint = Geometry.getRandomCoordsInCircle(_generator.Random, _footballer.tacticPositions.attackCoords, PASSIVE_OPENING_RADIUS);
				
				Geometry.putCoordsToFieldLimits(ref _footballer.waypoint);
				
				_generator.CurrentState.moveCoordsFromOffside(ref _footballer.waypoint);
				
				_footballer.setRunningType(RunningType.ON_FOOT);
			}
		}
	}

	/// <summary>
	/// Looks for space within 10 of the player's current position. The first choice is made in the
	/// constructor, and later ones only when the player stops.
	/// </summary>
	private class NormalOpeningState : AttackingState
	{
		const double NORMAL_OPENING_RADIUS = 10.0F;
		
		public NormalOpeningState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer)
		{
			decisionWhatToDo ();
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.isScripted || _footballer.slowpokeCount > 0)
			{}
			else
			if (_footballer.isStands())
			{
				makeDecision();
			}
		}
		
		private void makeDecision()
		{
			_footballer.waypoint = _generator.CurrentState.decisionSystem.getBestOpeningCoords(_footballer, _footballer.coords, NORMAL_OPENING_RADIUS);
			
			// Offside is corrected before the field clamp here, while PassiveOpeningState clamps
			// first.
			_generator.CurrentState.moveCoordsFromOffside(ref _footballer.waypoint);
			
			Geometry.putCoordsToFieldLimits(ref _footballer.waypoint);
			
			_footballer.setRunningType(RunningType.AVERAGE);
		}
	}

	/// <summary>
	/// Moves to the best spot to receive a pass within 15 of the ball, choosing again each time the
	/// player stops.
	/// </summary>
	private class HelpComradeState : AttackingState
	{
		const double HELP_COMRADE_RADIUS = 15.0F;
		
		public HelpComradeState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer)
		{
			makeDecision();
		}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.slowpokeCount > 0)
			{}
			else
			if (_footballer.isStands())
			{
				makeDecision();
			}
		}
		
		private void makeDecision()
		{
			_footballer.waypoint = _generator.CurrentState.decisionSystem.getBestOpeningCoordsToPass(_footballer, _generator.CurrentState.ball.coords.Coords2d, HELP_COMRADE_RADIUS);
			
			_generator.CurrentState.moveCoordsFromOffside(ref _footballer.waypoint);
			
			_footballer.setRunningType(RunningType.AVERAGE);
		}
	}
	
	/// <summary>
	/// Keeps the goalkeeper on a radius-1 circle around the goal centre, facing the ball. For
	/// example, with the ball straight ahead in +X the angle is 0 and the waypoint is (goal X + 1,
	/// 0).
	/// </summary>
	private class DefendingGateState : DefendingState
	{
		public DefendingGateState(TimeGenerator generator, FootballerOnField footballer) : base (generator, footballer) 
		{}
		
		internal override void decisionWhatToDo ()
		{
			if (_footballer.isScripted)
			{}
			else
			{
				// The angle runs from the goalkeeper's own position to the ball, not from the goal
				// centre.
				double angle = Math.Atan2(_generator.CurrentState.ball.coords.Y - _footballer.coords.Y, _generator.CurrentState.ball.coords.X - _footballer.coords.X);
				
				double gateCoordX = _footballer.team == _generator.CurrentState.TeamLeft ? -45.0F : 45.0F;
				
				_footballer.waypoint.X = gateCoordX + Math.Cos(angle);
				
				_footballer.waypoint.Y = 0 + Math.Sin(angle);
				
				_footballer.setRunningType(RunningType.AVERAGE);
			}
		}
	}
}
}
