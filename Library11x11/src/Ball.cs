/*
 * Moves the ball once per frame, either along a scripted list of waypoints or by a simple physics
 * step using gravity, windage, friction and elasticity. The kick methods (sendBallByAirTo,
 * sendBallByGroundTo, sendBallWithBouncesTo) clear _trajectory and fill it with one precomputed
 * point per frame. They then release the owner, set _isScripted, start _trajectoryIterator and
 * derive speed from the first point. moveByScriptedPath consumes one waypoint per call, while
 * moveByPhysics predicts the next speed and position and then resolves ground bounces or stadium
 * collisions, the latter turning the ball back into a scripted path. checkGoalOrOut compares
 * oldCoords with coords to detect out, goal, corner or goal kick, stores the restart point in
 * storedCoords and starts a trigger through ScriptManager.
 */
using System.Collections.Generic;
using System.Linq;

namespace Library11x11
{
    public partial class Generator
    {
        private partial class Ball
        {
            /// <summary>
            /// Applies the current waypoint, raises a ball event for the waypoint's collision type,
            /// spins the ball if it is below one radius in height, and then advances the iterator.
            /// When MoveNext reports no further waypoint, unscript is called, so the last waypoint
            /// is still applied during its own frame.
            /// </summary>
            void moveByScriptedPath()
            {
                // находим скорость вдоль текущего отрезка траектории
                _isCollisionFrame = false;
                // Scripted frames never report a collision frame, so the flag is cleared here. The
                // speed must be read before _physicCoords is overwritten, because it is the
                // difference between the waypoint and the current position and would otherwise be
                // zero in X and Y.
                this.speed = getCurrentWaypointSpeed();

                // двигаем мяч по предпологаемой траектории
                _physicCoords = _trajectoryIterator.Current.point;
                // вращаем мяч по неровной поверхности
                if (GMath.Less(_physicCoords.Z, radius))
                    setSpinBySpeed(speed);

                // Only ground, goal-net and billboard waypoints raise an event; NONE, TRIBUNE and
                // any other type pass silently.
                switch (_trajectoryIterator.Current.collisionType)
                {
                    case CollisionType.GROUND:
                        _generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_GROUND);
                        break;
                    case CollisionType.GATES_MESH_TOP:
                    case CollisionType.GATES_MESH_BACK:
                    case CollisionType.GATES_MESH_SIDE:
                        _generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_MESH);
                        break;
                    case CollisionType.BILLBOARD_LEFT:
                    case CollisionType.BILLBOARD_RIGHT:
                    case CollisionType.BILLBOARD_UPPER:
                        _generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_BOARD);
                        break;
                }
                
                // переходим к следующему отрезку по текущему скрипту
                if (!_trajectoryIterator.MoveNext())
                    unscript();
            }
            
            /// <summary>
            /// The spin direction comes from Geometry.getPerpendicularVector of the speed, and the
            /// value passed to vectorNormalize depends only on radius, so the speed's size does not
            /// affect that value.
            /// </summary>
            void setSpinBySpeed(Coords3d speed)
            {
                spin = Geometry.getPerpendicularVector(speed);
                double value = 1 / (radius * radius);
                spin = Geometry.vectorNormalize(spin, value);
            }

            /// <summary>
            /// The speed is advanced first and the position is then derived from it. Out-of-field
            /// positions go to stadium collision handling, and all others go to ground bounce
            /// handling.
            /// </summary>
            void moveByPhysics()
            {
                var newSpeed = getNextSpeed();
                var newCoords = getNextPhysCoords(newSpeed);
                    
                // если новая точка за воротами, за креслами, вообще за зрителями
                if (Geometry.isCoordsOutOfField(newCoords.Coords2d))
                    checkCollisionsWithStadiumGeometry(newCoords, newSpeed);
                else
                    checkCollisionWithGround(newCoords, newSpeed);
            }

            /// <summary>
            /// Commits the predicted position and speed as they are, with no collision adjustment.
            /// </summary>
            void simpleMoveByPhysics(Coords3d newCoords, Coords3d newSpeed)
            {
                _physicCoords = newCoords;
                speed = newSpeed;
            }

            /// <summary>
            /// Resolves one physics frame against the ground. A rolling ball just moves. A flying
            /// ball that does not reach the ground moves and checks the next frame. A ball whose
            /// ground normal times elasticity is at least gravity is laid flat to roll, and
            /// otherwise it bounces.
            /// </summary>
            void checkCollisionWithGround(Coords3d newCoords, Coords3d newSpeed)
            {
                if (isRollingOnGround)
                {
                    setSpinBySpeed(newSpeed);
                    simpleMoveByPhysics(newCoords, newSpeed);
                }
                else
                {
                    Coords3d collisionPoint = new Coords3d(); 
                    double collisionTime = 0;
                    Coords3d normal;
                    // The intersection is tested from the current _physicCoords along newSpeed,
                    // not against newCoords, and collisionTime is used below as the fraction of
                    // the frame spent before contact.
                    bool intersectWithGround = Geometry.getCollisionPointWithGround(_physicCoords, newSpeed, out normal,
                        out collisionPoint, out collisionTime);
                    if (!intersectWithGround)
                    {
                        simpleMoveByPhysics(newCoords, newSpeed);
                        // The ball has just moved freely, so the look-ahead checks whether the
                        // next frame will touch the ground and fills _collisionCoords early.
                        checkCollisionWithGroundOnNextFrame();
                    }
                    else if (GMath.GreaterOrEqual(normal.Z * elasticity, gravity))
                    {
                        // если мяч слишком слабо подскакивает, он все-таки катится
                        _physicCoords.X += newSpeed.X * collisionTime + normal.X * (1 - collisionTime) * friction;
                        // Weak-bounce case: the ball travels collisionTime of the frame along
                        // newSpeed, and the rest of the frame along the normal damped by friction.
                        // For example, with collisionTime 0.4 and friction 0.9, the normal
                        // contributes normal.X * 0.6 * 0.9 = 0.54 * normal.X. The height and
                        // vertical speed are then forced to zero so the ball rolls from now on.
                        _physicCoords.Y += newSpeed.Y * collisionTime + normal.Y * (1 - collisionTime) * friction;
                        _physicCoords.Z = 0;
                        speed.X = newSpeed.X * friction;
                        speed.Y = newSpeed.Y * friction;
                        speed.Z = 0;
                        setSpinBySpeed(speed);
                    }
                    else
                    {
                        // Estimates the height half a frame ahead from the current Z. Only if that
                        // is still above ground is the bounce point recorded as this frame's
                        // collision, so a ball already at ground level does not flag a collision
                        // again.
                        bool ballIsAboveGround = GMath.Greater(_physicCoords.Z + (newSpeed.Z + gravity / 2) * 0.5, 0);
                        if (ballIsAboveGround)
                        {
                            _collisionCoords = collisionPoint;
                            _isCollisionFrame = true;
                        }
                        speed.X = newSpeed.X * friction;
                        speed.Y = newSpeed.Y * friction;
                        // A real bounce: horizontal speed is damped by friction and vertical speed
                        // is reversed and scaled by elasticity.
                        speed.Z = -newSpeed.Z * elasticity;
                        _physicCoords.X = collisionPoint.X + speed.X * (1 - collisionTime);
                        _physicCoords.Y = collisionPoint.Y + speed.Y * (1 - collisionTime);
                        // The position after the bounce uses only the rest of the frame. For
                        // example, with collisionTime 0.25 the ball rises for 0.75 of a frame: Z =
                        // speed.Z * 0.75 + gravity * 0.5625 * 0.5, measured from ground level.
                        _physicCoords.Z = speed.Z * (1 - collisionTime) + gravity * (1 - collisionTime) * (1 - collisionTime) * 0.5;
                    }
                }
            }

            /// <summary>
            /// Look-ahead that marks the coming ground contact without changing position or speed.
            /// It is skipped for rolling balls and for predictions that leave the field.
            /// </summary>
            void checkCollisionWithGroundOnNextFrame()
            {
                if (isRollingOnGround)
                    return;

                var nextSpeed = getNextSpeed();
                var nextCoords = getNextPhysCoords(nextSpeed);
                if (Geometry.isCoordsOutOfField(nextCoords))
                    return;

                // A midpoint estimate half a frame ahead; a negative value means the ground is
                // crossed during the next frame.
                bool ballWillHitGround = GMath.Less(_physicCoords.Z + (nextSpeed.Z + gravity / 2) * 0.5, 0);
                if (ballWillHitGround)
                {
                    // момент касания земли внутри следующего кадра
                    double discriminant = nextSpeed.Z * nextSpeed.Z - 2 * gravity * _physicCoords.Z;
                    // Solves Z + v*t + gravity*t*t/2 = 0 for t, with discriminant v*v -
                    // 2*gravity*Z. The first root is taken if it is not negative, and otherwise
                    // the second one is used. The horizontal contact point is then projected from
                    // the current position by that time.
                    double firstTime = (-nextSpeed.Z - GMath.Sqrt(discriminant)) / gravity;
                    double secondTime = (-nextSpeed.Z + GMath.Sqrt(discriminant)) / gravity;
                    double hitTime = GMath.GreaterOrEqual(firstTime, 0) ? firstTime : secondTime;
                    _collisionCoords.X = _physicCoords.X + nextSpeed.X * hitTime;
                    _collisionCoords.Y = _physicCoords.Y + nextSpeed.Y * hitTime;
                    _collisionCoords.Z = 0;
                    _isCollisionFrame = true;
                }
            }

            /// <summary>
            /// The step that carries the ball from its physical position to the current waypoint,
            /// with half a gravity step added to the Z part.
            /// </summary>
            public Coords3d getCurrentWaypointSpeed()
            {
                return new Coords3d
                {
                    X = _trajectoryIterator.Current.point.X - _physicCoords.X,
                    Y = _trajectoryIterator.Current.point.Y - _physicCoords.Y,
                    Z = _trajectoryIterator.Current.point.Z - _physicCoords.Z + gravity * 0.5
                };
            }

            public Coords3d getNextSpeed()
            {
                // A ball lying exactly at ground level while moving down first has the field speed
                // reflected in place against the ground, so the step below starts from an upward
                // or flat speed.
                if (GMath.Compare(_physicCoords.Z, 0) && GMath.Less(speed.Z, 0))
                    StadiumGeometry.reflectSegment(CollisionType.GROUND, _physicCoords, ref speed);

                return getNextSpeed(_physicCoords, speed);
            }

            /// <summary>
            /// Предполагаемая скорость мяча
            /// </summary>
            private Coords3d getNextSpeed(Coords3d curCoords, Coords3d curSpeed)
            {
                // Rolling scales the horizontal speed by friction and zeroes the vertical speed.
                // Flying scales the horizontal speed by windage and adds one gravity step to Z.
                double newSpeedX, newSpeedY, newSpeedZ;
                if (isRollingOnGround)
                {
                    newSpeedX = curSpeed.X * friction;
                    newSpeedY = curSpeed.Y * friction;
                    newSpeedZ = 0;
                }
                else
                {
                    newSpeedX = curSpeed.X * windage;
                    newSpeedY = curSpeed.Y * windage;
                    newSpeedZ = curSpeed.Z + gravity;
                }
                return new Coords3d(newSpeedX, newSpeedY, newSpeedZ);
            }

            public Coords3d getNextPhysCoords()
            {
                // In scripted mode the next position is simply the current waypoint.
                return _trajectoryIterator.Current.point;
            }

            /// <summary>
            /// Предполагаемая позиция мяча
            /// </summary>
            public Coords3d getNextPhysCoords(Coords3d newSpeed)
            {
                // Predicts from the current physical position.
                return getNextPhysCoords(_physicCoords, newSpeed);
            }

            public Coords3d getNextPhysCoords(Coords3d curCoords, Coords3d newSpeed)
            {
                // Horizontal motion is a plain Euler step. Height stays 0 when rolling, and
                // otherwise it is Z + v + gravity/2, then corrected for a ground hit within the
                // frame.
                var x = curCoords.X + newSpeed.X;
                var y = curCoords.Y + newSpeed.Y;
                var ret = new Coords3d(x, y, 0);
                if (!isRollingOnGround)
                {
                    ret.Z = curCoords.Z + newSpeed.Z + gravity * 0.5;
                    checkNextPhysCoordsForColisions(curCoords, newSpeed, ref ret);
                }

                return ret;
            }

            /// <summary>
            /// Predicts a ground bounce the same way checkCollisionWithGround does, but writes only
            /// into nextCoords. It leaves speed, _physicCoords and the collision flag untouched, so
            /// it can be used for forecasts.
            /// </summary>
            private void checkNextPhysCoordsForColisions(Coords3d curCoords, Coords3d newSpeed, ref Coords3d nextCoords)
            {
                Coords3d collisionPoint = new Coords3d();
                double collisionTime = 0;
                Coords3d normal;
                bool intersectWithGround = Geometry.getCollisionPointWithGround(curCoords, newSpeed,
                    out normal, out collisionPoint, out collisionTime);
                if (intersectWithGround)
                {
                    // если мяч слишком слабо подскакивает, он все-таки катится
                    if (GMath.GreaterOrEqual(normal.Z * elasticity, gravity))
                    {
                        // Weak bounce: the prediction is laid on the ground at height 0, with the
                        // rest of the frame spent along the friction-damped normal.
                        nextCoords.X = curCoords.X + newSpeed.X * collisionTime + normal.X * (1 - collisionTime) * friction;
                        nextCoords.Y = curCoords.Y + newSpeed.Y * collisionTime + normal.Y * (1 - collisionTime) * friction;
                        nextCoords.Z = 0;
                    }
                    else
                    {
                        newSpeed.X = newSpeed.X * friction;
                        newSpeed.Y = newSpeed.Y * friction;
                        newSpeed.Z = -newSpeed.Z * elasticity;
                        nextCoords.X = collisionPoint.X + newSpeed.X * (1 - collisionTime);
                        nextCoords.Y = collisionPoint.Y + newSpeed.Y * (1 - collisionTime);

                        // Strong bounce: the height after contact uses the reflected vertical
                        // speed and gravity over the remaining (1 - collisionTime) of the frame.
                        nextCoords.Z = newSpeed.Z * (1 - collisionTime) + gravity * (1 - collisionTime) * (1 - collisionTime) * 0.5;
                    }
                }
            }

            /// <summary>
            /// Stops the ball at a footballer who is intercepting it. It returns false when either
            /// the drawn or the physical height is above 1.8. Otherwise it takes the first
            /// footballer in InterceptBallState, and if that footballer's shockCount is 0 it
            /// intersects this frame's 2D step with a 0.6 circle around them.
            /// </summary>
            private bool isFootballerOnWay(TeamOnField team)
            {
                if (GMath.Greater(coords.Z, 1.8) || GMath.Greater(_physicCoords.Z, 1.8))
                    return false;
                
                var footballerIntercept = team.footballersOnField.
                    Find(f => f.State is InterceptBallState);
                if (footballerIntercept != null)
                {
                    if (footballerIntercept.shockCount == 0)
                    {
                        var crossingPoints = Geometry.getCircleAndSegmentIntersection(coords.Coords2d, 
                            _physicCoords.Coords2d, 
                            footballerIntercept.coords, 0.6);

                        // On a hit, the 2D part of _physicCoords is moved onto the circle and true
                        // is returned. With two crossings, the one with the larger
                        // calcDistanceToCompare value to the footballer is taken, and on a tie the
                        // second crossing is used.
                        if (crossingPoints.Count > 0)
                        {
                            if (crossingPoints.Count == 1)
                                _physicCoords.Coords2d = crossingPoints[0];
                            else
                            {
                                double da = Geometry.
                                    calcDistanceToCompare(footballerIntercept.coords, crossingPoints[0]);
                                double db = Geometry.
                                    calcDistanceToCompare(footballerIntercept.coords, crossingPoints[1]);
                                if (GMath.Greater(da, db))
                                    _physicCoords.Coords2d = crossingPoints[0];
                                else
                                    _physicCoords.Coords2d = crossingPoints[1];
                            }

                            return true;
                        }

                    }
                }

                

                return false;
            }

            /// <summary>
            /// Stops play, frees the ball and gives the attack to the opponent of the team that
            /// touched it last. Only then is the given trigger started, so it runs with the new
            /// attack side.
            /// </summary>
            private void startOutTrigger(Trigger trigger)
            {
                _generator.CurrentState.matchIsRunning = false;
                _generator.CurrentState.ball.releaseOwner();
                _generator.CurrentState.setAttackTeam(
                    _generator.CurrentState.teamLastTouch.enemyTeam);
                _generator.ScriptManager.startTriggerAndIterate(trigger);
            }

            /// <summary>
            /// The same restart sequence as startOutTrigger, fixed to the common out trigger.
            /// </summary>
            private void startOut()
            {
                _generator.CurrentState.matchIsRunning = false;
                _generator.CurrentState.ball.releaseOwner();
                _generator.CurrentState.setAttackTeam(
                    _generator.CurrentState.teamLastTouch.enemyTeam);
                _generator.ScriptManager.startTriggerAndIterate(
                    Configuration.CommonTriggers.outTrigger);
            }

            /// <summary>
            /// The goal side comes from the sign of X at the crossing, where X &lt; 0 means the
            /// left goal.
            /// </summary>
            private void startGoal()
            {
                bool goalToLeft = GMath.Less(_physicCoords.X, 0);
                if (_generator.CurrentState.IsTeamAttack)
                {

                    FootballerOnField scoredPlayer = CurrentStateOnField.
                        getScoredPlayer(_generator);
                    // An own goal is recorded when the left team scores into the left goal or its
                    // opponent scores into the right goal. Every other goal counts as a shot and a
                    // shot on goal for the scorer's team.
                    if (scoredPlayer.team == _generator.CurrentState.TeamLeft && goalToLeft ||
                        scoredPlayer.team == _generator.CurrentState.TeamLeft.enemyTeam && !goalToLeft)
                        _generator.EventSystem.handleGameEvent(GameEventType.AUTOGOAL, scoredPlayer, null);
                    else
                    {
                        _generator.EventSystem.handleGameEvent(GameEventType.SHOT);
                        _generator.EventSystem.handleGameEvent(GameEventType.SHOT_ON_GOAL);

                        _generator.TimeRecord.Stats.Shots.AddScoreTo(scoredPlayer.team.order.TeamType);
                        _generator.TimeRecord.Stats.ShotsOnGoal.AddScoreTo(scoredPlayer.team.order.TeamType);

                        // A GOAL event is created only if the current frame does not already hold
                        // one, which prevents duplicates when this runs twice in a frame.
                        if (_generator.CurrentFrame.GameEvents.
                            Find(ge => ge.EventType == GameEventType.GOAL) == null)
                            _generator.ScriptManager.createGoalEvent();
                    }
                }
                // Whether or not a team was attacking, play stops. The left goal gives the attack
                // to the left team's opponent and the right goal gives it to the left team, and
                // then the celebration trigger starts.
                _generator.CurrentState.matchIsRunning = false;
                if (goalToLeft)
                    _generator.CurrentState.setAttackTeam(_generator.CurrentState.TeamLeft.enemyTeam);
                else
                    _generator.CurrentState.setAttackTeam(_generator.CurrentState.TeamLeft);
                _generator.ScriptManager.startTriggerAndIterate(
                    Configuration.CommonTriggers.celebrationTrigger);
            }

            /// <summary>
            /// Tests whether this frame's 2D step crossed a touchline. If it did, the crossing
            /// point becomes the restart point and the out trigger starts.
            /// </summary>
            private bool checkOut(Coords firstCorner, Coords secondCorner)
            {
                Coords? interCoords = null;
                bool ret = Geometry.segmentsIntersection(firstCorner, secondCorner,
                    oldCoords.Coords2d, coords.Coords2d, out interCoords);
                if (ret)
                {
                    storedCoords.Coords2d = interCoords.Value;
                    // Pushes the restart point 5% further from the centre line; for example, Y =
                    // 30 becomes 31.5.
                    storedCoords.Y *= 1.05;
                    storedCoords.Z = 0;

                    startOut();
                    return true; 
                }

                return false;
            }

            /// <summary>
            /// Intersects this frame's 3D step with the vertical plane through a goal line. The
            /// plane is spanned by two ground corners and a point 1 unit above the first corner.
            /// </summary>
            private bool checkFrontLineCrossing(Coords firstCorner, Coords secondCorner)
            {
                Coords3d intersectCoords = new Coords3d();
                Coords3d firstCorner3d = new Coords3d(firstCorner.X, firstCorner.Y, 0);
                Coords3d secondCorner3d = new Coords3d(secondCorner.X, secondCorner.Y, 0);
                Coords3d firstCornerRaised = new Coords3d(firstCorner.X, firstCorner.Y, 1);
                bool ret = Geometry.getIntersectionSegmentAndPlane(oldCoords, coords,
                    firstCorner3d, secondCorner3d, firstCornerRaised, out intersectCoords);
                if (ret)
                {
                    storedCoords = intersectCoords;
                    // A goal needs the crossing strictly between Y -3.66 and 3.66 and strictly
                    // below height 2.44. Any other crossing of the goal line is a corner or a goal
                    // kick.
                    if (GMath.Greater(3.66, storedCoords.Y) && 
                        GMath.Greater(storedCoords.Y, -3.66) && 
                        GMath.Less(storedCoords.Z, 2.44))
                        startGoal();
                    else
                    {
                        bool leftTeamTouchedLast = _generator.CurrentState.TeamLeft == 
                            _generator.CurrentState.teamLastTouch;
                        bool attackLeft = GMath.Less(storedCoords.X, 0);
                        _generator.CurrentState.cornerSideUp = GMath.Greater(storedCoords.Y, 0);
                        // If the left team touched last and the ball left at the left end, or the
                        // right team at the right end, the result is a corner; otherwise it is a
                        // goal kick. cornerSideUp records whether the crossing was at positive Y.
                        if (leftTeamTouchedLast == attackLeft)
                        {
                            startOutTrigger(Configuration.CommonTriggers.cornerTrigger);
                            // The restart point is replaced by a random point in the configured
                            // area, passed through inverseCoords and set to ground level.
                            storedCoords = Configuration.TeleportCornerArea.getRandomCoords(_generator.Random);
                            _generator.CurrentState.inverseCoords(ref storedCoords);
                        }
                        else
                        {
                            startOutTrigger(Configuration.CommonTriggers.goalKickTrigger);
                            storedCoords = Configuration.TeleportGoalkickArea.getRandomCoords(_generator.Random);
                            _generator.CurrentState.inverseCoords(ref storedCoords);
                        }
                       
                        storedCoords.Z = 0;
                    }
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Runs only while the match is running and only on the frame where the ball passes
            /// from inside the field to outside. The field edges are the touchlines at Y = ±30 and
            /// the goal lines at X = ±45, and they are tested in this order, with the first hit
            /// ending the check.
            /// </summary>
            private void checkGoalOrOut()
            {
                if (!_generator.CurrentState.matchIsRunning)
                    return;

                bool insideOld = !Geometry.isCoordsOutOfField(oldCoords);
                bool outsideNew = Geometry.isCoordsOutOfField(coords);
                if (insideOld && outsideNew)
                {
                    Coords a = new Coords(-45, 30);
                    Coords b = new Coords(45, 30);
                    if (checkOut(a, b))
                        return;

                    a = new Coords(-45, -30);
                    b = new Coords(45, -30);
                    if (checkOut(a, b))
                        return;

                    a = new Coords(-45, 30);
                    b = new Coords(-45, -30);
                    if (checkFrontLineCrossing(a, b))
                        return;

                    a = new Coords(45, 30);
                    b = new Coords(45, -30);
                    if (checkFrontLineCrossing(a, b))
                        return;
                }
            }

            /// <summary>
            /// Chooses the stadium part by the first exceeded boundary. X is checked before Y, so a
            /// point beyond both a goal line and a touchline goes to the left or right part. Below
            /// Y -30 a separate simpler handler is used.
            /// </summary>
            private void checkCollisionsWithStadiumGeometry(Coords3d newCoords, Coords3d newSpeed)
            {
                if (GMath.Less(newCoords.X, -45))
                    calcCollisionWithStadiumPart(Configuration.StadiumGeometry.leftPart, newCoords, newSpeed);
                else if (GMath.Greater(newCoords.X, 45))
                    calcCollisionWithStadiumPart(Configuration.StadiumGeometry.rightPart, newCoords, newSpeed);
                else if (GMath.Greater(newCoords.Y, 30))
                    calcCollisionWithStadiumPart(Configuration.StadiumGeometry.upperPart, newCoords, newSpeed);
                else if (GMath.Less(newCoords.Y, -30))
                    checkCollisionWithLowerPart(newCoords, newSpeed);
            }

            /// <summary>
            /// Rebuilds _trajectory as the chain of reflections off the chosen stadium part and
            /// switches the ball to scripted mode. The first waypoint is applied in this same
            /// frame, with events and spin, just as moveByScriptedPath would apply it.
            /// </summary>
            void calcCollisionWithStadiumPart(List<Object3d> stadiumPart, Coords3d newCoords, Coords3d newSpeed)
            {
                _trajectory.Clear();
                
                // Each recursion step adds one waypoint, so a path with k reflections yields k + 1
                // frames of scripted motion.
                getBallWaypointByCollisions(stadiumPart, _physicCoords, newCoords, newSpeed);
                if (_trajectory.Count > 0)
                {
                    _isScripted = true;
                    _trajectoryIterator = _trajectory.GetEnumerator();
                    _trajectoryIterator.MoveNext();
                    speed = _trajectoryIterator.Current.point - _physicCoords;
                    _physicCoords = _trajectoryIterator.Current.point;

                    // вызываем эвенты отражения мяча об конструктив вратанных сеток и рекламных бордов

                    switch (_trajectoryIterator.Current.collisionType)
                    {
                        case CollisionType.GROUND:
                            _generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_GROUND);
                            break;
                        case CollisionType.GATES_MESH_TOP:
                        case CollisionType.GATES_MESH_BACK:
                        case CollisionType.GATES_MESH_SIDE:
                            _generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_MESH);
                            break;
                        case CollisionType.BILLBOARD_LEFT:
                        case CollisionType.BILLBOARD_RIGHT:
                        case CollisionType.BILLBOARD_UPPER:
                            _generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_BOARD);
                            break;
                    }

                    // вращение мяча в конце траектории
                    if (GMath.Less(_physicCoords.Z, radius))
                        setSpinBySpeed(speed);

                    // далее идём по скрипту как обычно
                    if (!_trajectoryIterator.MoveNext())
                        unscript();
                }
                else
                {
                    simpleMoveByPhysics(newCoords, newSpeed);
                    unscript();
                }
            }

            /// <summary>
            /// Recursive step: it finds the first collision between startCoords and endCoords
            /// within the stadium part. With no collision, the end point closes the path. A tribune
            /// hit ends the path and schedules a teleport. Any other hit is reflected and the
            /// remaining segment is searched again.
            /// </summary>
            void getBallWaypointByCollisions(List<Object3d> stadiumPart, Coords3d startCoords, Coords3d endCoords, Coords3d newSpeed)
            {
                BallWaypoint collPoint = StadiumGeometry.getCollisionPoint(stadiumPart, startCoords, endCoords);
                if (collPoint == null)
                {
                    _trajectory.Add(new BallWaypoint(endCoords, CollisionType.NONE));
                }
                else if (collPoint.collisionType == CollisionType.TRIBUNE)
                {
                    // попали в зрителя
                    _trajectory.Add(collPoint);
                    // на выходе телепортация
                    _teleportOnNextFrame = true;
                    // The teleport is only flagged here; teleportateToOut handles it on the next
                    // frame.
                    _generator.EventSystem.handleGameEvent(GameEventType.BALL_TELEPORTATION);
                }
                else
                {
                    _trajectory.Add(collPoint);

                    // если оторвались, отталкиваемся от мяча
                    double distToStart = Geometry.calcDistanceToCompare(startCoords, collPoint.point);
                    double distToEnd = Geometry.calcDistanceToCompare(endCoords, collPoint.point);
                    // The new segment uses the longer of the two pieces split by the hit point,
                    // measured from the start or toward the end, as its length before reflection.
                    if (GMath.Greater(distToStart, distToEnd))
                        newSpeed = collPoint.point - startCoords;
                    else
                        newSpeed = endCoords - collPoint.point;
                    
                    startCoords = collPoint.point;
                    StadiumGeometry.reflectSegment(collPoint.collisionType, collPoint.point, ref newSpeed);
                    endCoords = startCoords + newSpeed;
                    // The field speed follows the last reflected segment, so after the script ends
                    // the physics continues in the bounced direction.
                    this.speed = newSpeed;

                    getBallWaypointByCollisions(stadiumPart, startCoords, endCoords, newSpeed);
                }
            }

            /// <summary>
            /// Clears the teleport flag, ends scripting, appends a final waypoint at storedCoords,
            /// and places the ball there at zero speed.
            /// </summary>
            void teleportateToOut(Coords3d lastCoords)
            {
                _teleportOnNextFrame = false;
                
                unscript();
                // добавляем последний сплайн
                _trajectory.Add(new BallWaypoint(storedCoords, CollisionType.NONE));
                
                // начинаем траекторию заново с телепортированной позиции
                _physicCoords = storedCoords;
                setZeroSpeed();
            }

            /// <summary>
            /// Beyond Y = -39 the ball is stopped and pinned at Y = -39 on the ground. Between -30
            /// and -39 it keeps the ordinary ground handling with no stadium objects.
            /// </summary>
            void checkCollisionWithLowerPart(Coords3d newCoords, Coords3d newSpeed)
            {
                if (GMath.Less(newCoords.Y, -39))
                {
                    setZeroSpeed();
                    _physicCoords = newCoords;
                    _physicCoords.Y = -39;
                    setZeroZ();
                }
                else
                    checkCollisionWithGround(newCoords, newSpeed);
            }

            /// <summary>
            /// Builds a curved path as a quadratic Bezier curve from the drawn position to the
            /// target. The control point is shifted sideways from the midpoint by 12% of the
            /// distance; for example, a 50-unit pass bulges by 6.
            /// </summary>
            void calcPathOfCurlerBall(Coords3d target, int iterations, CurveType crossType)
            {
                double dist = Geometry.calcDistance(_generator.CurrentState.ball.coords.Coords2d, target.Coords2d);
                double bulge = dist * 0.12;
                Coords middle = new Coords((target.X + this.coords.X) / 2, (target.Y + this.coords.Y) / 2);
                double angle = GMath.Atan2(target.Y - this.coords.Y, target.X - this.coords.X);
                // RIGHT turns the offset direction by -90 degrees with positive Z spin, and LEFT
                // turns it by +90 degrees with negative Z spin.
                if (crossType == CurveType.RIGHT)
                {
                    angle -= GMath.PI / 2;
                    this.spin = new Coords3d(0, 0, SPIN_CURLER_BALL);
                }
                else if (crossType == CurveType.LEFT)
                {
                    angle += GMath.PI / 2;
                    this.spin = new Coords3d(0, 0, -SPIN_CURLER_BALL);
                }

                // контрольная точка для beziersInterpolation
                Coords controlPoint = middle;
                controlPoint.X += bulge * GMath.Cos(angle);
                controlPoint.Y += bulge * GMath.Sin(angle);

                // начальное значение приращения
                double dz = (target.Z - this.coords.Z) / iterations - gravity * (iterations - 1) / 2;
                double z = this.coords.Z;
                Coords interCoords = new Coords(this.coords.X, this.coords.Y);
                // Adds points at curve parameters 1/n to (n-1)/n, and the target itself is
                // appended after the loop.
                for (int i = 1; i <= iterations - 1; i++)
                {
                    // прогнозируем следующую точку
                    interCoords = Geometry.beziersInterpolation(this.coords.Coords2d, 
                        target.Coords2d, controlPoint, (double)i / iterations);

                    // приращиваем предполагаемые координаты
                    z += dz;
                    dz += gravity;

                    _trajectory.Add(new BallWaypoint(interCoords.X, interCoords.Y, z, CollisionType.NONE));
                }

                // A target on the ground ends the path with a GROUND waypoint, so the landing
                // raises a ground event.
                if (GMath.Compare(target.Z, 0))
                    _trajectory.Add(new BallWaypoint(target, CollisionType.GROUND));
                else
                    _trajectory.Add(new BallWaypoint(target, CollisionType.NONE));
            }

            /// <summary>
            /// Straight airborne path in n frames. Horizontal steps shrink by windage each frame as
            /// a geometric series whose sum is (windage^n - 1)/(windage - 1), so the first step
            /// equals the distance divided by that sum.
            /// </summary>
            void calcPathOfAirBall(Coords3d target, int iterations)
            {
                // приращение коэффициента трения
                double sumDs = (GMath.Pow(windage, iterations) - 1) / (windage - 1);
                // приращение координат
                double dx = (target.X - this.coords.X) / sumDs;
                // For example, with windage 0.5, n = 3 and 7 units to cover, the sum is 1.75 and
                // the steps are 4, 2 and 1.
                double dy = (target.Y - this.coords.Y) / sumDs;
                double dz;
                // Each frame rises by dz + gravity/2 while dz grows by gravity. Over n frames that
                // totals n*dz + gravity*n*n/2, which gives this first dz. With one frame, no loop
                // step runs and only the target is added.
                if (iterations > 1)
                    dz = (target.Z - this.coords.Z) / iterations - gravity * iterations / 2;
                else
                    dz = target.Z - this.coords.Z;
                spin = Geometry.getPerpendicularVector(new Coords3d(dx, dy, dz));
                // The spin is perpendicular to the first step, with a random value from -5 up to
                // just below SPIN_RANDOM - 5.
                spin = Geometry.vectorNormalize(spin, (_generator.Random.NextDouble() * SPIN_RANDOM) - 5);

                // начальные значения
                double x = this.coords.X, y = this.coords.Y, z = this.coords.Z;
                double delta = 1;
                for (int i = 0; i < iterations - 1; i++)
                {
                    x += dx * delta;
                    y += dy * delta;
                    z += dz + gravity * 0.5;
                    _trajectory.Add(new BallWaypoint(new Coords3d(x, y, z), CollisionType.NONE));
                    dz += gravity;
                    delta *= windage;
                }

                if (GMath.Compare(target.Z, 0))
                    _trajectory.Add(new BallWaypoint(target, CollisionType.GROUND));
                else
                    _trajectory.Add(new BallWaypoint(target, CollisionType.NONE));
            }

            /// <summary>
            /// Builds a free flight from a given initial step. The frame count is the larger
            /// absolute root, rounded down, of the height equation Z + v*t + gravity*t*t/2 = 0.
            /// Only n-1 in-flight points are added, with no final target or ground waypoint.
            /// </summary>
            void calcPathOfAirBall(Coords3d newVector)
            {
                // вычисляем время полёта по оси Z
                int t1 = GMath.
                    Floor(GMath.
                    Abs((newVector.Z - GMath.Sqrt(newVector.Z * newVector.Z -
                    2 * gravity * this.coords.Z)) / gravity));
                int t2 = GMath.
                    Floor(GMath.
                    Abs((newVector.Z + GMath.Sqrt(newVector.Z * newVector.Z -
                    2 * gravity * this.coords.Z)) / gravity));
                int iterations = GMath.Max(t1, t2);

                double dx = newVector.X;
                double dy = newVector.Y;
                double dz = newVector.Z;
                spin = Geometry.getPerpendicularVector(new Coords3d(dx, dy, dz));
                spin = Geometry.vectorNormalize(spin, (_generator.Random.NextDouble() * SPIN_RANDOM) - 5);

                // начальные значения
                double x = this.coords.X, y = this.coords.Y, z = this.coords.Z;
                double delta = 1;
                for (int i = 0; i < iterations - 1; i++)
                {
                    x += dx * delta;
                    y += dy * delta;
                    z += dz + gravity * 0.5;
                    _trajectory.Add(new BallWaypoint(x, y, z, CollisionType.NONE));
                    dz += gravity;
                    delta *= windage;
                }
            }

            /// <summary>
            /// Ground path in n frames: the same geometric series as the air path, with friction in
            /// place of windage. All points lie at height 0, and the exact target closes the path
            /// with a NONE waypoint.
            /// </summary>
            void calcPathOfGroundBall(Coords target, int iterations)
            {
                // приращение коэффициента трения
                double sumDs = (GMath.Pow(friction, iterations) - 1) / (friction - 1);
                // приращение координат
                double dx = (target.X - this.coords.X) / sumDs;
                double dy = (target.Y - this.coords.Y) / sumDs;
                double dz = 0;

                // начальные значения
                double x = this.coords.X, y = this.coords.Y;
                double delta = 1;
                for (int i = 0; i < iterations - 1; i++)
                {
                    x += dx * delta;
                    y += dy * delta;
                    _trajectory.Add(new BallWaypoint(x, y, dz, CollisionType.NONE));
                    delta *= friction;
                }
                _trajectory.Add(new BallWaypoint(target.X, target.Y, 0, CollisionType.NONE));
            }

            /// <summary>
            /// Мяч доходит до точки target, двигаясь по скрипту
            /// </summary>
            public void sendBallByAirTo(Coords3d target, double averageSpeed, 
                CurveType curveType = CurveType.DIRECT)
            {
                // The frame count is one plus the floor of 2D distance over speed; for example, 25
                // units at 10 per frame give 3 frames.
                double dist = Geometry.calcDistance(_generator.CurrentState.ball.coords.Coords2d, target.Coords2d);
                double t = dist / averageSpeed;
                int iterations = GMath.Floor(GMath.Truncate(t)) + 1;
                sendBallByAirTo(target, iterations, curveType);
            }
            /// <summary>
            /// При скорости averageSpeed мяч должен достигнуть цели за iterations
            /// </summary>
            public void sendBallByAirTo(Coords3d target, int iterations, 
                CurveType curveType = CurveType.DIRECT)
            {
                // Common kick setup: it enters scripted mode, drops the old path, clears ball
                // control and releases the owner before a new path is built.
                _isScripted = true;
                _trajectory.Clear();
                controlType = BallControlType.NONE;
                releaseOwner();

                switch (curveType)
                {
                    case CurveType.DIRECT:
                        calcPathOfAirBall(target, iterations);
                        break;
                    case CurveType.LEFT:
                    case CurveType.RIGHT:
                        calcPathOfCurlerBall(target, iterations, curveType);
                        break;
                    case CurveType.INVERSED:
                        // The inversed curl bends the ball out, away from the long axis of the
                        // field: to the side that moves the middle of the path away from y = 0.
                        double flightAngle = GMath.Atan2(target.Y - this.coords.Y, target.X - this.coords.X);
                        // For example, from (0, 10) to (20, 10) the angle is 0 and (10 + 10) * cos
                        // 0 is positive, so LEFT is used. That moves the control point toward +Y,
                        // away from y = 0.
                        calcPathOfCurlerBall(target, iterations, GMath.Less((target.Y + this.coords.Y) * GMath.Cos(flightAngle), 0) ? CurveType.RIGHT : CurveType.LEFT);
                        break;
                }
                
                // The iterator must be moved onto the first element before Current is read. The
                // speed is then the step from the physical position to the first waypoint.
                _trajectoryIterator = _trajectory.GetEnumerator();
                _trajectoryIterator.MoveNext();
                this.speed = _trajectoryIterator.Current.point - _physicCoords;
            }

            /// <summary>
            /// При скорости averageSpeed мяч должен достигнуть цели за iterations
            /// </summary>
            public void sendBallByAirTo(Coords target, double averageSpeed,
                CurveType curveType = CurveType.DIRECT)
            {
                // Lifts the 2D target into 3D and reuses the averageSpeed overload.
                sendBallByAirTo(new Coords3d(target), averageSpeed, curveType);
            }

            /// <summary>
            /// speedVector задает вектор итоговой скорости 
            /// </summary>
            public void sendBallByAirTo(Coords3d speedVector)
            {
                // The same setup as the target-based kick, but the frame count comes from the
                // initial step itself.
                _isScripted = true;
                _trajectory.Clear();
                controlType = BallControlType.NONE;
                releaseOwner();

                calcPathOfAirBall(speedVector);
                
                _trajectoryIterator = _trajectory.GetEnumerator();
                _trajectoryIterator.MoveNext();
                this.speed = _trajectoryIterator.Current.point - _physicCoords;
            }

            public void sendBallByGroundTo(Coords target, double averageSpeed)
            {
                // Uses the same frame-count rule as the air kick: one plus the floor of distance
                // over speed.
                double dist = Geometry.calcDistance(_generator.CurrentState.ball.coords.Coords2d, target);
                double t = dist / averageSpeed;
                int iterations = GMath.Floor(GMath.Truncate(t)) + 1;
                sendBallByGroundTo(target, iterations);
            }

            /// <summary>
            /// При скорости averageSpeed мяч должен достигнуть цели за iterations
            /// </summary>
            public void sendBallByGroundTo(Coords target, int iterations)
            {
                // The same kick setup, followed by a ground path.
                _isScripted = true;
                _trajectory.Clear();
                controlType = BallControlType.NONE;
                releaseOwner();

                calcPathOfGroundBall(target, iterations);
                _trajectoryIterator = _trajectory.GetEnumerator();
                _trajectoryIterator.MoveNext();
                this.speed = _trajectoryIterator.Current.point - _physicCoords;
            }

            /// <summary>
            /// Пробить мяч с количеством отскоков
            /// </summary>
            public void sendBallWithBouncesTo(Coords3d target, double averageSpeed, int bounces)
            {
                // Unlike the air and ground kicks, the frame count here uses the full 3D distance
                // to the target.
                double r2 = (target.X - this.coords.X) * (target.X - this.coords.X) +
                    (target.Y - this.coords.Y) * (target.Y - this.coords.Y) +
                    (target.Z - this.coords.Z) * (target.Z - this.coords.Z);
                int iterations = GMath.Floor(GMath.Truncate(GMath.Sqrt(r2) / averageSpeed)) + 1;
                sendBallWithBouncesTo(target, iterations, bounces);
            }

            /// <summary>
            /// Пробить мяч с количеством отскоков
            /// </summary>
            public void sendBallWithBouncesTo(Coords target, double averageSpeed, int bounces)
            {
                // Lifts the 2D target into 3D and reuses the averageSpeed overload.
                sendBallWithBouncesTo(new Coords3d(target), averageSpeed, bounces);
            }

            /// <summary>
            /// Пробить мяч с количеством отскоков
            /// </summary>
            public void sendBallWithBouncesTo(Coords3d target, int iterations, int bounces)
            {
                // Splits n frames into bounces + 1 hops, each hop elasticity times shorter than
                // the one before. The first hop length is therefore n*(e - 1)/(e^(bounces+1) - 1).
                // For example, n = 14, e = 0.5 and 2 bounces give hops of 8, 4 and 2, so
                // bounceTimes are 0, 8, 12 and 14.
                _trajectory.Clear();
                List<double> bounceTimes = new List<double>(bounces + 1);
                List<double> dz = new List<double>(bounces + 1);
                double sumDs = iterations * (elasticity - 1) / (GMath.Pow(elasticity, bounces + 1) - 1);
                bounceTimes.Add(0);
                bounceTimes.Add(sumDs);
                // This start speed makes v*t + gravity*t*t/2 return to zero after one hop, and
                // each later hop's speed is scaled by the same power of elasticity as its length.
                double curDv = -gravity * sumDs / 2;
                dz.Add(curDv);
                for (int i = 1; i <= bounces; i++)
                {
                    double delta = GMath.Pow(elasticity, i);
                    bounceTimes.Add(bounceTimes[i] + sumDs * delta);
                    dz.Add(curDv * delta);
                }
                // The last bounce time is set exactly to n, removing rounding drift from the
                // series.
                bounceTimes[bounces + 1] = iterations;
                double sigma = getSigma(iterations, bounces, bounceTimes);
                // The first horizontal step is divided by the value from getSigma, and it shrinks
                // by windage on every in-flight frame.
                double dx = (target.X - this.coords.X) / sigma;
                double dy = (target.Y - this.coords.Y) / sigma;
                double x = _physicCoords.X;
                double y = _physicCoords.Y;
                double z = _physicCoords.Z;
                bool alreadyAdded = false;
                for (int k = 0; k <= bounces; k++)
                {
                    // Walks the whole frames inside hop k. Heights are measured from the hop's
                    // start on the ground, so each hop starts from height 0.
                    for (int i = GMath.Floor(GMath.Truncate(bounceTimes[k] + 1)); i <= bounceTimes[k + 1]; i++)
                    {
                        // This frame's slot was already filled by the ground-contact point of the
                        // previous bounce, so it is skipped.
                        if (alreadyAdded)
                        {
                            alreadyAdded = false;
                            continue;
                        }
                        else if (GMath.Greater(GMath.Truncate(bounceTimes[k]), 0) &&
                            i == GMath.Floor(GMath.Truncate(bounceTimes[k] + 1)))
                        {
                            // For a hop after a bounce, the first frame uses the position and
                            // height already advanced past the bounce instead of recomputing them.
                            _trajectory.Add(new BallWaypoint(x, y, z, CollisionType.NONE));
                            dx *= windage;
                            dy *= windage;
                            continue;
                        }

                        double countIt = i - bounceTimes[k];
                        z = dz[k] * countIt + gravity * countIt * countIt / 2;
                        x += dx;
                        y += dy;
                        dx *= windage;
                        dy *= windage;

                        _trajectory.Add(new BallWaypoint(x, y, z, CollisionType.NONE));
                    }

                    if (k < bounces)
                    {
                        // Undoes the last windage step to get the speed in force at the moment of
                        // the bounce. dt is the fractional part of the bounce time, where the ball
                        // touches the ground within the last frame.
                        dx /= windage;
                        dy /= windage;
                        double dt = bounceTimes[k + 1] - GMath.Truncate(bounceTimes[k + 1]);
                        double dxGround = dx * windage;
                        double curDx = dxGround * friction;
                        double dyGround = dy * windage;
                        double curDy = dyGround * friction;
                        dx = curDx;
                        dy = curDy;
                        x += dxGround * dt;
                        // The contact point lies dt along the pre-bounce step. After the bounce
                        // the horizontal speed is damped once by friction.
                        y += dyGround * dt;

                        // удаляем крайний сплайн если мяч отскочил слишком быстро
                        if (GMath.Less(dt, 0.5))
                            _trajectory.RemoveAt(_trajectory.Count - 1);
                        else
                            alreadyAdded = true;

                        // A bounce early in a frame (dt < 0.5) replaces that frame's in-flight
                        // point. A later one keeps that point and takes the next frame's slot
                        // instead. For example, a bounce at 8.3 replaces frame 8, while one at 8.7
                        // takes frame 9.
                        _trajectory.Add(new BallWaypoint(x, y, 0, CollisionType.GROUND));
                        
                        x += curDx * (1 - dt);
                        y += curDy * (1 - dt);
                        // Advances the ball through the rest of the bounce frame, both
                        // horizontally and up the new hop.
                        z = dz[k + 1] * (1 - dt) + gravity * (1 - dt) * (1 - dt) / 2;
                    }
                }

                controlType = BallControlType.NONE;
                releaseOwner();
                // The kicking side becomes the last team to touch the ball, and scripted mode
                // starts only once the path is complete.
                _generator.CurrentState.teamLastTouch = _generator.CurrentState.teamAttack;
                _isScripted = true;

                // в последнем сегменте, возможно, оторвали мяч
                _trajectory.RemoveAt(_trajectory.Count - 1);
                // The last computed point is replaced by the exact target, so the path ends
                // precisely where the kick aimed.
                _trajectory.Add(new BallWaypoint(target, CollisionType.NONE));
                _trajectoryIterator = _trajectory.GetEnumerator();
                _trajectoryIterator.MoveNext();
                this.speed = _trajectoryIterator.Current.point - _physicCoords;
            }
        }
    }
}
