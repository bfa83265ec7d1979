/*
 * Supplies the geometry behind the match generator's decisions and ball physics. The first part
 * collects candidate pass or opening points for a teammate and builds Voronoi diagrams from
 * footballer positions. StadiumGeometry traces a ball segment against stadium surfaces and the
 * ground, keeps the hit nearest the start, and then reflectSegment changes the speed according to
 * the collision type. The Figure classes answer shared shape queries: random point, nearest point,
 * containment, push-out, center and movement. The Dynamic variants rebuild their bounds from a
 * center each time moveByCoords is called, while the plain shapes shift by the given offset.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
    public partial class Generator
    {
        partial class FootballerDecisionsSystem
        {
            /// <summary>
            /// Keeps an opposing footballer together with an angle toward it and a speed value in
            /// one entry.
            /// </summary>
            private struct EnemyInfo
            {
                public FootballerOnField enemy;
                public double angleToEnemy;
                public double speed;
            };


            /// <summary>
            /// Signature for rating one candidate pass: it receives the target point, the receiving
            /// teammate and the pass speed, and returns a double rating.
            /// </summary>
            public delegate double EvaluatingFunction(PassPoint openingPoint, FootballerOnField comrade, double passSpeed);

            /// <summary>
            /// Draws nothing unless the current frame is flagged as debug; it also assumes that any
            /// frame with IsDebug set is a DebugFrame, because the as-casts below would otherwise
            /// give null. debugLines receives points in consecutive pairs, so each pair of Add
            /// calls forms one segment from the ball owner.
            /// </summary>
            private void drawDebugScatter(Coords bestScatter)
            {
                if (_generator.CurrentFrame.IsDebug)
                {
                    // The shot line toward bestScatter has two ends, (x1,y1) and (x2,y2), and one
                    // debug segment is drawn from the ball owner to each end.
                    Line line = Geometry.getShotLineOnGoal(_generator.CurrentState.ball.ownerUnit.coords, bestScatter,
                        _generator.CurrentState);

                    (_generator.CurrentFrame as DebugFrame).debugLines.Add(_generator.CurrentState.ball.ownerUnit.coords);
                    (_generator.CurrentFrame as DebugFrame).debugLines.Add(new Coords(line.x1, line.y1));

                    (_generator.CurrentFrame as DebugFrame).debugLines.Add(_generator.CurrentState.ball.ownerUnit.coords);
                    (_generator.CurrentFrame as DebugFrame).debugLines.Add(new Coords(line.x2, line.y2));
                }
            }

            /// <summary>
            /// Gathers pass targets inside the circle in three ways: Voronoi vertices of the
            /// teammate's team that lie strictly inside, points where Voronoi edges cross the
            /// circle, and two fixed-direction points on the circle clamped to the field. The
            /// teammate's team must already hold the current Voronoi edges before this call. With
            /// an empty edge list, only the two corner points come back.
            /// </summary>
            internal List<Coords> getPassPointsForComrade(Circle circle, FootballerOnField comrade)
            {
                // The radius is squared once because calcDistanceToCompare is compared against
                // r*r, which means it gives a squared distance. Example: r = 5 gives 25, and an
                // endpoint 4 away gives 16 < 25, so it counts as inside.
                double sqrRadius = circle.r * circle.r;

                List<Coords> openingPoints = new List<Coords>();

                // Each edge is a segment between two Voronoi vertices. Neighbouring edges share
                // vertices, so the same vertex turns up on several edges.
                foreach (Voronoi2.GraphEdge edge in comrade.team.teamLogic.voronoiEdges)
                {
                    Coords p1 = new Coords(edge.x1, edge.y1);
                    Coords p2 = new Coords(edge.x2, edge.y2);
                    Coords center = new Coords(circle.x, circle.y);

                    // GMath.Less is strict, so an endpoint lying exactly on the circle counts as
                    // outside and is reached through the intersection branch instead.
                    bool withinRadius1 = GMath.Less(Geometry.calcDistanceToCompare(p1, center), sqrRadius);
                    bool withinRadius2 = GMath.Less(Geometry.calcDistanceToCompare(p2, center), sqrRadius);

                    //Scatter points inside w/o ray direction for now
                    if (withinRadius1 && !openingPoints.Contains(p1))
                    {
                        // Contains removes repeats of shared Voronoi vertices, but only for
                        // endpoints. Intersection points and the two corner points are appended
                        // without this check.
                        openingPoints.Add(p1);
                    }

                    if (withinRadius2 && !openingPoints.Contains(p2))
                    {
                        openingPoints.Add(p2);
                    }

                    // The circle is convex, so a segment with both ends inside cannot cross its
                    // boundary. With one end outside there is one crossing, and with both outside
                    // there are zero or two; all of them are appended.
                    if (!(withinRadius1 && withinRadius2))//If both inside we dont need intersections
                    {
                        List<Coords> points = Geometry.getCircleAndSegmentIntersection(p1, p2, new Coords(circle.x, circle.y), circle.r);
                        openingPoints.AddRange(points);
                    }
                }

                // The x used to aim the corner points starts at 45.0 and is passed by ref to
                // inverseX, which may change it according to the current state.
                double opponentX = 45.0;
                _generator.CurrentState.inverseX(ref opponentX);

                //Corners for passes
                Coords c1 = Geometry.getCircleAndLineFromCenterIntersection(new Coords(circle.x, circle.y),
                    new Coords(opponentX, comrade.coords.Y), circle.r);
                // c1 is where the ray from the circle center toward (opponentX, teammate's Y)
                // meets the circle, moved into field limits. Clamping can leave it off the circle.
                Geometry.putCoordsToFieldLimits(ref c1);
                openingPoints.Add(c1);

                // c2 is built the same way but aims at (opponentX, 0), so the result always
                // contains at least these two points.
                Coords c2 = Geometry.getCircleAndLineFromCenterIntersection(new Coords(circle.x, circle.y),
                    new Coords(opponentX, 0), circle.r);
                Geometry.putCoordsToFieldLimits(ref c2);
                openingPoints.Add(c2);

                return openingPoints;
            }


            /// <summary>
            /// Same search as getPassPointsForComrade, but the edge endpoints and both corner
            /// points are passed through moveCoordsFromOffside.
            /// </summary>
            internal List<Coords> getOpeningPointsForComrade(Circle circle, FootballerOnField comrade)
            {
                double sqrRadius = circle.r * circle.r;

                List<Coords> openingPoints = new List<Coords>();

                foreach (Voronoi2.GraphEdge edge in comrade.team.teamLogic.voronoiEdges)
                {
                    Coords p1 = new Coords(edge.x1, edge.y1);
                    Coords p2 = new Coords(edge.x2, edge.y2);

                    // Each endpoint is tested against the circle before moveCoordsFromOffside
                    // changes it. The inside flag therefore describes the raw vertex, while the
                    // stored point, the Contains check and the intersection segment all use the
                    // moved coordinates.
                    bool withinRadius1 = GMath.Less(Geometry.calcDistanceToCompare(p1, new Coords(circle.x, circle.y)), sqrRadius);
                    _generator.CurrentState.moveCoordsFromOffside(ref p1);
                    bool withinRadius2 = GMath.Less(Geometry.calcDistanceToCompare(p2, new Coords(circle.x, circle.y)), sqrRadius);
                    _generator.CurrentState.moveCoordsFromOffside(ref p2);

                    //Scatter points inside w/o ray direction for now
                    if (withinRadius1 && !openingPoints.Contains(p1))
                    {
                        // A moved vertex can lie outside the circle and still be added here,
                        // because the test above used its position before the move.
                        openingPoints.Add(p1);
                    }

                    if (withinRadius2 && !openingPoints.Contains(p2))
                    {
                        openingPoints.Add(p2);
                    }

                    if (!(withinRadius1 && withinRadius2))//If both inside we dont need intersections
                    {
                        // The intersection is taken on the segment between the moved endpoints,
                        // not the original Voronoi edge.
                        List<Coords> points = Geometry.getCircleAndSegmentIntersection(p1, p2, new Coords(circle.x, circle.y), circle.r);
                        openingPoints.AddRange(points);
                    }
                }

                double opponentX = 45.0;
                _generator.CurrentState.inverseX(ref opponentX);

                //Corners for passes
                Coords c1 = Geometry.getCircleAndLineFromCenterIntersection(new Coords(circle.x, circle.y),
                    new Coords(opponentX, comrade.coords.Y), circle.r);
                Geometry.putCoordsToFieldLimits(ref c1);
                // Both corner points are moved out of offside after clamping.
                _generator.CurrentState.moveCoordsFromOffside(ref c1);
                openingPoints.Add(c1);

                Coords c2 = Geometry.getCircleAndLineFromCenterIntersection(new Coords(circle.x, circle.y),
                    new Coords(opponentX, 0), circle.r);
                Geometry.putCoordsToFieldLimits(ref c2);
                _generator.CurrentState.moveCoordsFromOffside(ref c2);
                openingPoints.Add(c2);

                return openingPoints;
            }


            /// <summary>
            /// Builds the Voronoi diagram for the given footballers, clipped to a fixed box
            /// symmetric about the origin. The resulting edges are the kind that
            /// getPassPointsForComrade and getOpeningPointsForComrade read from a team's
            /// voronoiEdges.
            /// </summary>
            internal List<Voronoi2.GraphEdge> calcVoronoiForAllField(List<FootballerOnField> enemies)
            {
                List<Voronoi2.GraphEdge> enemyVoronoiEdges = this.getVoronoiDiagram(
                    enemies,
                    -43.8, 43.8,
                    -28.8, 28.8);

                return enemyVoronoiEdges;
            }

            /// <summary>
            /// Despite the parameter name, any list of footballers works. It turns their positions
            /// into two index-aligned coordinate arrays, so entry i of xValues and yValues is the
            /// same footballer.
            /// </summary>
            private List<Voronoi2.GraphEdge> getVoronoiDiagram(List<FootballerOnField> defendersCoords,
                double minX, double maxX, double minY, double maxY)
            {

                // An empty list produces zero-length arrays, which are handed on to the generator
                // unchanged.
                double[] xValues = new double[defendersCoords.Count];
                double[] yValues = new double[defendersCoords.Count];
                for (int i = 0; i < defendersCoords.Count; i++)
                {
                    xValues[i] = defendersCoords[i].coords.X;
                    yValues[i] = defendersCoords[i].coords.Y;
                }

                // The generation step itself is delegated to the shared _voronoi instance held by
                // this object.
                return _voronoi.generateVoronoi(xValues, yValues, minX, maxX, minY, maxY);
            }
        }

        /// <summary>
        /// Holds the stadium surfaces as Object3d groups and the goal frames as segment lists. The
        /// numbers in the constructors are only starting capacities, not limits.
        /// </summary>
        class StadiumGeometry
        {
            public List<Object3d> leftPart = new List<Object3d>(6);
            public List<Object3d> rightPart = new List<Object3d>(6);
            public List<Object3d> upperPart = new List<Object3d>(2);

            public List<Line> leftGateSegments = new List<Line>(3);
            public List<Line> rightGateSegments = new List<Line>(3);

            /// <summary>
            /// Returns the first thing a ball moving from startCoords to endCoords hits. Every
            /// object in the part is tested, a ground hit is added when there is one, and the
            /// waypoint closest to the start is picked, because the nearest hit along the segment
            /// happens first.
            /// </summary>
            internal static BallWaypoint getCollisionPoint(List<Object3d> stadiumPart, Coords3d startCoords, Coords3d endCoords)
            {
                List<BallWaypoint> waypoints = new List<BallWaypoint>();
                foreach (Object3d obj in stadiumPart)
                {
                    Coords3d collisionPoint = new Coords3d();
                    if (obj.getCollision(startCoords, endCoords, out collisionPoint))
                    {
                        // Each hit carries its object's CollisionType, which reflectSegment later
                        // uses to choose how to bounce.
                        waypoints.Add(new BallWaypoint(collisionPoint, obj.type));
                    }
                }
                // The ground waypoint is created up front and handed to
                // getCollisionPointWithGround to fill. It is added to the candidates only when
                // that call reports a hit.
                BallWaypoint collisionWithGround = new BallWaypoint();
                bool collisionWithGroundIsOn = Geometry.getCollisionPointWithGround(startCoords, endCoords, collisionWithGround);
                if (collisionWithGroundIsOn)
                {
                    waypoints.Add(collisionWithGround);
                }

                // Choosing by distance to startCoords lets, for example, a billboard hit 2 units
                // away win over a ground hit 5 units away on the same segment.
                return Geometry.getClosestPairToThis(waypoints, startCoords);
            }


            /// <summary>
            /// Rewrites newSpeed in place through ref for the surface that was hit and returns
            /// coords + newSpeed, the position one step after the bounce. The speed component
            /// normal to the surface is reversed and scaled, and the other components are scaled. A
            /// type with no case leaves the speed unchanged and still advances.
            /// </summary>
            internal static Coords3d reflectSegment(CollisionType collisionType, Coords3d coords, ref Coords3d newSpeed)
            {
                switch (collisionType)
                {
                    case CollisionType.BILLBOARD_LEFT:
                    case CollisionType.BILLBOARD_RIGHT:
                        // Side billboards reverse X. Example with speed (2, 1, -3): the result is
                        // (-2*elasticity, friction, -3*friction).
                        newSpeed.X = -newSpeed.X * Ball.elasticity;
                        newSpeed.Y = newSpeed.Y * Ball.friction;
                        newSpeed.Z = newSpeed.Z * Ball.friction;
                        return coords + newSpeed;
                    case CollisionType.BILLBOARD_UPPER:
                        // The upper billboard reverses Y instead, and X and Z are damped by
                        // friction.
                        newSpeed.Y = -newSpeed.Y * Ball.elasticity;
                        newSpeed.X = newSpeed.X * Ball.friction;
                        newSpeed.Z = newSpeed.Z * Ball.friction;
                        return coords + newSpeed;
                    case CollisionType.GATES_MESH_BACK:
                        // The goal back mesh zeroes Y and Z and keeps only a reversed X scaled by
                        // meshElasticity, so the ball drops straight back off the net.
                        newSpeed.Z = 0.0f;
                        newSpeed.X = -newSpeed.X * Ball.meshElasticity;
                        newSpeed.Y = 0.0f;
                        return coords + newSpeed;
                    case CollisionType.GATES_MESH_SIDE:
                        // The side mesh mirrors the back mesh on the other axis: X and Z become
                        // zero and Y is reversed with meshElasticity.
                        newSpeed.Z = 0.0f;
                        newSpeed.Y = -newSpeed.Y * Ball.meshElasticity;
                        newSpeed.X = 0.0f;
                        return coords + newSpeed;
                    case CollisionType.GATES_MESH_TOP:
                        // The top mesh behaves like a hard surface, reversing Z with the normal
                        // elasticity and damping X and Y with friction.
                        newSpeed.Z = -newSpeed.Z * Ball.elasticity;
                        newSpeed.X = newSpeed.X * Ball.friction;
                        newSpeed.Y = newSpeed.Y * Ball.friction;
                        return coords + newSpeed;
                    case CollisionType.GROUND:
                        // A ball within one radius of the ground whose vertical speed is smaller
                        // than one gravity step stops moving vertically instead of bouncing. This
                        // keeps it rolling rather than making ever-smaller hops.
                        bool zIsSmaller = GMath.Less(GMath.Abs(coords.Z), Ball.radius) &&
                            GMath.Less(GMath.Abs(newSpeed.Z), GMath.Abs(Ball.gravity));
                        if (zIsSmaller)
                        {
                            // Horizontal damping below still applies in both branches, so a ball
                            // resting on the ground slows down by friction each step.
                            newSpeed.Z = 0.0f;
                        }
                        else
                        {
                            newSpeed.Z = -newSpeed.Z * Ball.elasticity;
                        }
                        newSpeed.X = newSpeed.X * Ball.friction;
                        newSpeed.Y = newSpeed.Y * Ball.friction;
                        return coords + newSpeed;
                }

                // This line is reached only for collision types without a case; the speed stays as
                // it was.
                return coords + newSpeed;
            }

        }

        /// <summary>
        /// A flat surface made of four corners split into two triangles and tagged with the
        /// CollisionType that decides both the collision test and the bounce.
        /// </summary>
        class Object3d
        {
            public CollisionType type;
            public List<Triangle3d> triangles = new List<Triangle3d>(2);

            /// <summary>
            /// Neccessary order of points: right-left-left-right
            /// </summary>
            /// <param name="type_"></param>
            /// <param name="points"></param>
            public Object3d(CollisionType type_, List<Coords3d> points)
            {
                // Any point count other than exactly 4 throws, including more than 4.
                if (points.Count != 4)
                {
                    throw new Exception("Not enough points to create triangles!");
                }
                // Both triangles share the diagonal points[0]–points[2], so with the documented
                // corner order they cover the quad without overlapping.
                Triangle3d triangle1 = new Triangle3d(points[0], points[1], points[2]);
                Triangle3d triangle2 = new Triangle3d(points[0], points[2], points[3]);
                triangles.Add(triangle1);
                triangles.Add(triangle2);
                type = type_;
            }

            internal bool getCollision(Coords3d startCoords, Coords3d endCoords, out Coords3d collisionPoint)
            {
                // The goal mesh types are tested with the capsule variant and every other type
                // with a plain segment-triangle test. Both test the same two triangles.
                switch (type)
                {
                    case CollisionType.GATES_MESH_BACK:
                    case CollisionType.GATES_MESH_SIDE:
                    case CollisionType.GATES_MESH_TOP:
                        return Geometry.getCapsuleTrianglesCollision(triangles, startCoords, endCoords,
                            out collisionPoint);
                }

                return Geometry.getSegmentTrianglesCollision(triangles, startCoords, endCoords, out collisionPoint);
            }

            /// <summary>
            /// Only goal mesh types can report a corner hit. On a hit, the point is shifted by one
            /// ball radius upward and sideways, with the sign of X chosen by which of four exact X
            /// values matched and the sign of Y chosen by the side of Y = 0.
            /// </summary>
            internal bool getGateCornerCollision(Coords3d startCoords, Coords3d endCoords, out Coords3d collisionPoint)
            {
                switch (type)
                {
                    case CollisionType.GATES_MESH_BACK:
                    case CollisionType.GATES_MESH_SIDE:
                    case CollisionType.GATES_MESH_TOP:
                        bool hasCollision = Geometry.getCapsuleGateCornerCollision(triangles, startCoords, endCoords,
                                                                                    out collisionPoint);
                        // Example: a hit at (52.1, 2, 1) matches the first branch and becomes
                        // (52.1 - radius, 2 + radius, 1 + radius). A point with Y exactly 0 falls
                        // into the LessOrEqual branches.
                        if (hasCollision)
                        {
                            if (((GMath.Compare(collisionPoint.X, 52.1) ||
                                (GMath.Compare(collisionPoint.X, -55.0))) &&
                                (GMath.Greater(collisionPoint.Y, 0.0f))))
                            {
                                collisionPoint += new Coords3d(-Ball.radius, Ball.radius, Ball.radius);
                            }
                            else if ((GMath.Compare(collisionPoint.X, 55.0) ||
                                (GMath.Compare(collisionPoint.X, -52.1))) &&
                                (GMath.Greater(collisionPoint.Y, 0.0f)))
                            {
                                collisionPoint += new Coords3d(+Ball.radius, Ball.radius, Ball.radius);
                            }
                            else if ((GMath.Compare(collisionPoint.X, 52.1) ||
                                (GMath.Compare(collisionPoint.X, -55.0))) &&
                                (GMath.LessOrEqual(collisionPoint.Y, 0.0f)))
                            {
                                collisionPoint += new Coords3d(-Ball.radius, -Ball.radius, Ball.radius);
                            }
                            else if ((GMath.Compare(collisionPoint.X, 55.0) ||
                                (GMath.Compare(collisionPoint.X, -52.1))) &&
                                (GMath.LessOrEqual(collisionPoint.Y, 0.0f)))
                            {
                                collisionPoint += new Coords3d(+Ball.radius, -Ball.radius, Ball.radius);
                            }
                            // A hit whose X matches none of the four values still returns true,
                            // but with the point unshifted.
                            return true;
                        }

                        return false;
                }

                // Non-mesh objects set the out value to a default point, because C# requires it to
                // be assigned before returning false.
                collisionPoint = new Coords3d();
                return false;
            }
        }

        /// <summary>
        /// Three corner points of one face of an Object3d. The geometry tests read them in the
        /// order they were given.
        /// </summary>
        class Triangle3d
        {
            public Coords3d point1;
            public Coords3d point2;
            public Coords3d point3;

            public Triangle3d(Coords3d point1_, Coords3d point2_, Coords3d point3_)
            {
                point1 = point1_;
                point2 = point2_;
                point3 = point3_;
            }
        }

        /// <summary>
        /// Common shape interface used by the decision logic: random sampling, nearest point,
        /// containment, push-out, center and movement. 3D shapes satisfy the 2D queries with fixed
        /// answers.
        /// </summary>
        abstract class Figure
        {
            public abstract Coords3d getRandomCoords(Random random);
            public abstract Coords getNearestPoint(Coords coords);
            public abstract bool isCoordsIn(Coords coords);
            public abstract Coords pushOut(Coords unitCoords, Coords directionCoords);
            public abstract Coords3d getCenter();

            internal abstract void moveByCoords(Coords coords);

            /// <summary>
            /// Stops at the first footballer whose coordinates isCoordsIn accepts. An empty list
            /// gives false.
            /// </summary>
            internal virtual bool isSomeoneFromListIn(List<FootballerOnField> footballers)
            {
                foreach (FootballerOnField footballer in footballers)
                {
                    if (isCoordsIn(footballer.coords))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A 2D circle on the field with center (x, y) and radius r. The parameterless constructor
        /// makes a zero-radius circle at the origin, which contains no point because the
        /// containment test is strict.
        /// </summary>
        class Circle : Figure
        {
            public double x;
            public double y;
            public double r;

            public Circle(double x_, double y_, double r_)
            {
                x = x_;
                y = y_;
                r = r_;
            }

            public Circle()
            {
                x = 0;
                y = 0;
                r = 0;
            }

            public override Coords3d getRandomCoords(Random random)
            {
                Coords randomCoords2d = Geometry.getRandomCoordsInCircle(random, x, y, r);
                return new Coords3d(randomCoords2d);
            }

            /// <summary>
            /// Points strictly inside are returned unchanged. Any other point is projected onto the
            /// circle along the ray from the center. Example: center (0,0), r = 2 and point (3,4)
            /// give angle atan2(4,3) and result (1.2, 1.6).
            /// </summary>
            public override Coords getNearestPoint(Coords coords)
            {
                double distance = Geometry.calcDistance(coords, new Coords(x, y));
                if (GMath.Less(distance, r))
                {
                    return coords;
                }
                else
                {
                    double angle = GMath.Atan2(coords.Y - y, coords.X - x);
                    double deltaX = x + r * GMath.Cos(angle);
                    double deltaY = y + r * GMath.Sin(angle);
                    return new Coords(deltaX, deltaY);
                }
            }

            /// <summary>
            /// Compares squared distance with r*r under a strict Greater, so points exactly on the
            /// circle count as outside.
            /// </summary>
            public override bool isCoordsIn(Coords coords)
            {
                return GMath.Greater(r * r, Geometry.calcDistanceToCompare(new Coords(coords.X, coords.Y),
                    new Coords(x, y)));
            }

            /// <summary>
            /// Returns the first crossing of the segment from unitCoords to directionCoords with
            /// the circle. If there is no crossing, it falls back to the point where the ray from
            /// the center through unitCoords meets the circle.
            /// </summary>
            public override Coords pushOut(Coords unitCoords, Coords directionCoords)
            {
                Coords center = new Coords(x, y);
                List<Coords> points = Geometry.getCircleAndSegmentIntersection(unitCoords, directionCoords,
                    center, r);
                if (points.Count > 0)
                {
                    return points[0];
                }

                return Geometry.getCircleAndLineFromCenterIntersection(center, unitCoords, r);
            }

            public override Coords3d getCenter()
            {
                return new Coords3d(x, y, 0.0f);
            }

            /// <summary>
            /// Shifts the center by the offset and leaves the radius unchanged. Calling it twice
            /// moves the circle twice.
            /// </summary>
            internal override void moveByCoords(Coords coords)
            {
                x += coords.X;
                y += coords.Y;
            }
        }

        /// <summary>
        /// Like Circle, but updates at now().
        /// </summary>
        class DynamicCircle : Circle, IUpdatableFigure
        {
            /// <summary>
            /// The offset from the given center at which the circle is placed each time it is
            /// updated.
            /// </summary>
            public double shiftX;
            public double shiftY;

            public DynamicCircle(double r_, double shiftX_, double shiftY_)
            {
                x = 0.0f;
                y = 0.0f;
                r = r_;
                shiftX = shiftX_;
                shiftY = shiftY_;
            }

            public DynamicCircle()
            {
                x = 0.0f;
                y = 0.0f;
                r = 0.0f;
                shiftX = 0.0f;
                shiftY = 0.0f;
            }

            /// <summary>
            /// Places the circle absolutely rather than adding to its current position. Example:
            /// shift (2, -1) and center (10, 5) give (12, 4), and calling again with the same
            /// center gives the same place.
            /// </summary>
            public void updateDynamicFigure(Coords center)
            {
                x = center.X + shiftX;
                y = center.Y + shiftY;
            }

            /// <summary>
            /// This changes the meaning of moveByCoords for this type: the argument is treated as
            /// the new anchor point, not as an offset.
            /// </summary>
            internal override void moveByCoords(Coords coords)
            {
                updateDynamicFigure(coords);
            }
        }

        /// <summary>
        /// An axis-aligned rectangle given by two opposite corners. Most methods accept the corners
        /// in either order.
        /// </summary>
        class Rectangle : Figure
        {
            public double x1;
            public double y1;
            public double x2;
            public double y2;

            public Rectangle(double x1_, double y1_, double x2_, double y2_)
            {
                x1 = x1_;
                y1 = y1_;
                x2 = x2_;
                y2 = y2_;
            }

            public Rectangle()
            {
                x1 = 0;
                y1 = 0;
                x2 = 0;
                y2 = 0;
            }

            /// <summary>
            /// Draws x and y independently and uniformly between the corners. A reversed corner
            /// order still works because the span is simply negative.
            /// </summary>
            public override Coords3d getRandomCoords(Random random)
            {
                double deltaX = x1 + random.NextDouble() * (x2 - x1);
                double deltaY = y1 + random.NextDouble() * (y2 - y1);
                return new Coords3d(deltaX, deltaY, 0.0f);
            }

            /// <summary>
            /// Clamps the point into the rectangle one axis at a time, after sorting the corners
            /// into left/right and down/up. Example: box (0,0)-(10,5) and point (12,7) give the
            /// corner (10,5), and (4,9) gives (4,5). Points inside come back unchanged.
            /// </summary>
            public override Coords getNearestPoint(Coords coords)
            {
                double left = x1;
                double down = y1;
                double right = x2;
                double up = y2;
                if (GMath.Greater(left, right))
                {
                    double temp = left;
                    left = right;
                    right = temp;
                }
                if (GMath.Greater(down, up))
                {
                    double temp = down;
                    down = up;
                    up = temp;
                }

                Coords newCoords = new Coords(coords);
                if (GMath.Less(coords.X, left))//Left border
                {
                    if (GMath.Greater(coords.Y, up))//Up border
                    {
                        newCoords = new Coords(left, up);//Left-up angle
                    }
                    else if (GMath.Less(coords.Y, down))//Down border
                    {
                        newCoords = new Coords(left, down);//Left-down angle
                    }
                    else//Inside field
                    {
                        newCoords = new Coords(left, coords.Y);//On left border
                    }
                }
                else if (GMath.Less(right, coords.X))//Right border
                {
                    if (GMath.Greater(coords.Y, up))//Up border
                    {
                        newCoords = new Coords(right, up);//Right-up angle
                    }
                    else if (GMath.Less(coords.Y, down))//Down border
                    {
                        newCoords = new Coords(right, down);//Right-down angle
                    }
                    else//Inside
                    {
                        newCoords = new Coords(right, coords.Y);//On right border
                    }
                }
                else//Inside
                {
                    if (GMath.Greater(coords.Y, up))//Up border
                    {
                        newCoords = new Coords(coords.X, up);//On up border
                    }
                    else if (GMath.Less(coords.Y, down))//Down border
                    {
                        newCoords = new Coords(coords.X, down);//On down border
                    }
                }

                return newCoords;
            }

            /// <summary>
            /// Strict on both axes, so points on an edge count as outside. A rectangle with zero
            /// width or zero height contains nothing, because neither ordering branch can then be
            /// true.
            /// </summary>
            public override bool isCoordsIn(Coords coords)
            {
                double left = x1;
                double down = y1;
                double right = x2;
                double up = y2;

                bool inX = false;
                if (GMath.Greater(right, left))
                {
                    inX = GMath.Greater(coords.X, left) && GMath.Less(coords.X, right);
                }
                else
                {
                    inX = GMath.Greater(coords.X, right) && GMath.Less(coords.X, left);
                }

                bool inY = false;
                if (GMath.Greater(up, down))
                {
                    inY = GMath.Greater(coords.Y, down) && GMath.Less(coords.Y, up);
                }
                else
                {
                    inY = GMath.Greater(coords.Y, up) && GMath.Less(coords.Y, down);
                }

                return inX && inY;
            }

            /// <summary>
            /// Only a point inside is moved. The edges are tried in a fixed order (y1 side, x2
            /// side, y2 side, x1 side), and the first crossing with the segment toward
            /// directionCoords wins.
            /// </summary>
            public override Coords pushOut(Coords unitCoords, Coords directionCoords)
            {
                //rectangle in field!
                if (!isCoordsIn(unitCoords))
                {
                    // A point that is already outside, including one on an edge, is returned as it
                    // is.
                    return unitCoords;
                }

                Coords? result = new Coords?();

                bool findIntersection = Geometry.segmentsIntersection(unitCoords, directionCoords, new Coords(x1, y1),
                        new Coords(x2, y1), out result);
                if (findIntersection)
                {
                    return result.Value;
                }

                findIntersection = Geometry.segmentsIntersection(unitCoords, directionCoords, new Coords(x2, y1),
                    new Coords(x2, y2), out result);
                if (findIntersection)
                {
                    return result.Value;
                }

                findIntersection = Geometry.segmentsIntersection(unitCoords, directionCoords, new Coords(x2, y2),
                    new Coords(x1, y2), out result);
                if (findIntersection)
                {
                    return result.Value;
                }

                findIntersection = Geometry.segmentsIntersection(unitCoords, directionCoords, new Coords(x1, y2),
                    new Coords(x1, y1), out result);
                if (findIntersection)
                {
                    return result.Value;
                }

                // If the segment leaves through no edge, for example because directionCoords is
                // also inside, the point is not moved.
                return unitCoords;
            }

            public override Coords3d getCenter()
            {
                return new Coords3d((x1 + x2) / 2.0, (y1 + y2) / 2.0, 0.0f);
            }

            /// <summary>
            /// Shifts both corners by the offset, so the size stays the same.
            /// </summary>
            internal override void moveByCoords(Coords coords)
            {
                x1 += coords.X;
                y1 += coords.Y;
                x2 += coords.X;
                y2 += coords.Y;
            }
        }

        /// <summary>
        /// Like Rectangle, but updates at now()
        /// </summary>
        class DynamicRectangle : Rectangle, IUpdatableFigure
        {
            /// <summary>
            /// Half-sizes of the box, measured from its anchor point before the shift is added.
            /// </summary>
            public double sizeX;
            public double sizeY;
            public double shiftX;
            public double shiftY;

            /// <summary>
            /// Starts as a box centered on the origin, from (-sizeX, -sizeY) to (sizeX, sizeY),
            /// until the first update places it.
            /// </summary>
            public DynamicRectangle(double sizeX_, double sizeY_, double shiftX_, double shiftY_)
            {
                x1 = -sizeX_;
                y1 = -sizeY_;
                x2 = sizeX_;
                y2 = sizeY_;

                sizeX = sizeX_;
                sizeY = sizeY_;
                shiftX = shiftX_;
                shiftY = shiftY_;
            }

            public DynamicRectangle()
            {
                x1 = 0.0f;
                y1 = 0.0f;
                x2 = 0.0f;
                y2 = 0.0f;

                sizeX = 0.0f;
                sizeY = 0.0f;
                shiftX = 0.0f;
                shiftY = 0.0f;
            }

            /// <summary>
            /// Rebuilds the box from scratch around center + shift. Example: sizeX 5, shiftX 2 and
            /// center X 10 give x1 = 7 and x2 = 17, before the limit step below.
            /// </summary>
            public virtual void updateDynamicFigure(Coords center)
            {
                x1 = center.X - sizeX + shiftX;
                y1 = center.Y - sizeY + shiftY;
                x2 = center.X + sizeX + shiftX;
                y2 = center.Y + sizeY + shiftY;

                // Each coordinate goes through the field-limit helpers on its own, so any change
                // applies per edge and the box can end up smaller than 2*sizeX by 2*sizeY.
                Geometry.putCoordXToFieldLimits(ref x1);
                Geometry.putCoordXToFieldLimits(ref x2);
                Geometry.putCoordYToFieldLimits(ref y1);
                Geometry.putCoordYToFieldLimits(ref y2);
            }

            /// <summary>
            /// As with DynamicCircle, the argument is the new anchor point, not an offset.
            /// </summary>
            internal override void moveByCoords(Coords coords)
            {
                updateDynamicFigure(coords);
            }
        }

        /// <summary>
        /// A 2D segment from (x1,y1) to (x2,y2). It is also used as a shot line and a defensive
        /// wall line.
        /// </summary>
        class Line : Figure
        {
            public double x1;
            public double y1;
            public double x2;
            public double y2;

            public Line(double x1_, double y1_, double x2_, double y2_)
            {
                x1 = x1_;
                y1 = y1_;
                x2 = x2_;
                y2 = y2_;
            }

            public Line()
            {
                x1 = 0;
                y1 = 0;
                x2 = 0;
                y2 = 0;
            }

            /// <summary>
            /// Places a wall segment in front of the ball. Everything is computed from the absolute
            /// values of the ball coordinates, so the stored endpoints are in that mirrored frame.
            /// The intended width is the footballer width times the maximum number of footballers
            /// in a wall.
            /// </summary>
            internal void createWallLine(Coords ballCoords)
            {
                double wallLineWidth = Configuration.getFootballerWidth() * Configuration.getMaxFootballersInWall();
                double absBallCoordsX = GMath.Abs(ballCoords.X);
                double absBallCoordsY = GMath.Abs(ballCoords.Y);

                double currentOpponentsGateLineX = Configuration.getFieldHalfWidth();
                //Point opportunity to kick
                Coords goalCentreToBall = new Coords(currentOpponentsGateLineX, 0.0f);

                // The opening point is where the circle of radius CentralRingRadius around the
                // ball meets the line toward (currentOpponentsGateLineX, 0).
                Coords openingPoint = Geometry.getCircleAndLineFromCenterIntersection(
                    new Coords(absBallCoordsX, absBallCoordsY), goalCentreToBall, CentralRingRadius);

                // Check, if to the point exactly from the side of the gate.
                if (GMath.Compare(openingPoint.Y, 0.0f))
                {
                    // When the opening point has Y = 0, the wall is drawn straight across at X =
                    // ball X + CentralRingRadius, centered on Y = 0. Example: a width of 2.5 gives
                    // Y from 1.25 to -1.25.
                    this.x1 = absBallCoordsX + CentralRingRadius;
                    this.y1 = wallLineWidth / 2.0;
                    this.x2 = absBallCoordsX + CentralRingRadius;
                    this.y2 = -wallLineWidth / 2.0;
                    return;
                }

                //Let's find perpendicular line, that goes from center to goal via 
                //opening point. Now we have angle. And the lenght of wall. Lets the 
                //closest side be defended. So we simply move the line too left or right.

                //Getting left and right points on circle by perpedicular and havng 
                //respective them center
                Coords perpendicularPoint1 = Geometry.getLeftPerpendicularPoint(
                    absBallCoordsX, absBallCoordsY, openingPoint.X, openingPoint.Y);
                // The two perpendicular points set the direction of the wall line that passes
                // through the opening point at right angles to the ball-to-target direction.
                Coords perpendicularPoint2 = Geometry.getRightPerpendicularPoint(
                    absBallCoordsX, absBallCoordsY, openingPoint.X, openingPoint.Y);

                // Each end of the wall is where that perpendicular crosses the line from the ball
                // to a point at Y = +3.66 or -3.66 on the gate line. .Value throws
                // InvalidOperationException if either pair of lines has no intersection.
                goalCentreToBall = new Coords(currentOpponentsGateLineX, 3.66);
                Coords intersection1 = (Geometry.getIntersectionBetweenLines(
                    perpendicularPoint1, perpendicularPoint2,
                    new Coords(absBallCoordsX, absBallCoordsY), goalCentreToBall)).Value;

                goalCentreToBall = new Coords(currentOpponentsGateLineX, -3.66);
                Coords intersection2 = (Geometry.getIntersectionBetweenLines(
                    perpendicularPoint1, perpendicularPoint2,
                    new Coords(absBallCoordsX, absBallCoordsY), goalCentreToBall)).Value;


                //To find x - compare distances
                double dx = intersection2.X - intersection1.X;
                double dy = intersection2.Y - intersection1.Y;
                // If the span between the two crossings is at most the wall width, both crossings
                // are kept as they are.
                double wallLengthFromIntersections = GMath.Sqrt(dx * dx + dy * dy);
                // For a span that is too wide, the distance from each crossing to its own target
                // point on the gate line is compared.
                if (GMath.Greater(wallLengthFromIntersections, wallLineWidth))
                {
                    dx = currentOpponentsGateLineX - intersection1.X;
                    dy = 3.66 - intersection1.Y;
                    double upDistance = GMath.Sqrt(dx * dx + dy * dy);

                    dx = currentOpponentsGateLineX - intersection2.X;
                    dy = -3.66 - intersection2.Y;
                    double downDistance = GMath.Sqrt(dx * dx + dy * dy);

                    // If the first crossing is closer to its target, the second end is pulled to a
                    // point 3.0 away from the first, along the wall. The mirror case trims the
                    // first end instead. Equal distances trim neither end.
                    if (GMath.Less(upDistance, downDistance))//Left intersection point is nearest to the ball
                    {
                        intersection2 = Geometry.getCircleAndLineFromCenterIntersection(intersection1, intersection2, 3.0);
                    }
                    else if (GMath.Greater(upDistance, downDistance))//Right intersection point is nearest to the ball
                    {
                        intersection1 = Geometry.getCircleAndLineFromCenterIntersection(intersection2, intersection1, 3.0);
                    }
                }

                // The wall is written back into this line's fields, replacing any earlier
                // endpoints.
                this.x1 = intersection1.X;
                this.y1 = intersection1.Y;
                this.x2 = intersection2.X;
                this.y2 = intersection2.Y;
            }

            /// <summary>
            /// Sampling is delegated to Geometry.getRandomCoordsInLine using the endpoints as they
            /// are.
            /// </summary>
            public override Coords3d getRandomCoords(Random random)
            {
                return Geometry.getRandomCoordsInLine
                    (random, x1, y1, x2, y2);
            }

            /// <summary>
            /// Lifts everything to z = 0, finds the nearest point on the segment in 3D, and then
            /// drops back to 2D.
            /// </summary>
            public override Coords getNearestPoint(Coords coords)
            {
                return Geometry.getPointOnSegmentNearestToThis(
                    new Coords3d(x1, y1, 0),
                    new Coords3d(x2, y2, 0),
                    new Coords3d(coords)).Coords2d;
            }

            /// <summary>
            /// This is an inclusive bounding-box test, not a test for lying on the segment. For the
            /// line (0,0)-(2,2), the point (2,0) also counts as in.
            /// </summary>
            public override bool isCoordsIn(Coords coords)
            {
                bool inX = (GMath.LessOrEqual(x1, coords.X) && GMath.LessOrEqual(coords.X, x2))
                 || (GMath.GreaterOrEqual(x1, coords.X) && GMath.GreaterOrEqual(coords.X, x2));
                bool inY = (GMath.LessOrEqual(y1, coords.Y) && GMath.LessOrEqual(coords.Y, y2))
                 || (GMath.GreaterOrEqual(y1, coords.Y) && GMath.GreaterOrEqual(coords.Y, y2));
                return inX && inY;
            }

            /// <summary>
            /// A line is treated as having no area, so nothing is pushed off it.
            /// </summary>
            public override Coords pushOut(Coords unitCoords, Coords directionCoords)
            {
                return unitCoords;
            }

            public override Coords3d getCenter()
            {
                return new Coords3d((x1 + x2) / 2.0, (y1 + y2) / 2.0, 0.0f);
            }

            internal override void moveByCoords(Coords coords)
            {
                x1 += coords.X;
                y1 += coords.Y;
                x2 += coords.X;
                y2 += coords.Y;
            }
        }

        /// <summary>
        /// Like Line, but updates at now()
        /// </summary>
        class DynamicLine : Line, IUpdatableFigure
        {
            /// <summary>
            /// Half-extents on each axis from the anchor to the line ends, plus a fixed shift of
            /// the anchor.
            /// </summary>
            public double sizeX;
            public double sizeY;
            public double shiftX;
            public double shiftY;

            /// <summary>
            /// The endpoints start at (-sizeX, -sizeY) and (sizeX, sizeY), a segment through the
            /// origin. With sizeY = 0 it is horizontal, with sizeX = 0 vertical, and otherwise
            /// diagonal.
            /// </summary>
            public DynamicLine(double sizeX_, double sizeY_, double shiftX_, double shiftY_)
            {
                x1 = -sizeX_;
                y1 = -sizeY_;
                x2 = sizeX_;
                y2 = sizeY_;

                sizeX = sizeX_;
                sizeY = sizeY_;
                shiftX = shiftX_;
                shiftY = shiftY_;
            }

            public DynamicLine()
            {
                x1 = 0.0f;
                y1 = 0.0f;
                x2 = 0.0f;
                y2 = 0.0f;

                sizeX = 0.0f;
                sizeY = 0.0f;
                shiftX = 0.0f;
                shiftY = 0.0f;
            }

            /// <summary>
            /// Each call rebuilds the endpoints around center + shift and then passes each
            /// coordinate through the field-limit helpers on its own, like DynamicRectangle.
            /// </summary>
            public virtual void updateDynamicFigure(Coords center)
            {
                x1 = center.X - sizeX + shiftX;
                y1 = center.Y - sizeY + shiftY;
                x2 = center.X + sizeX + shiftX;
                y2 = center.Y + sizeY + shiftY;

                Geometry.putCoordXToFieldLimits(ref x1);
                Geometry.putCoordXToFieldLimits(ref x2);
                Geometry.putCoordYToFieldLimits(ref y1);
                Geometry.putCoordYToFieldLimits(ref y2);
            }

            internal override void moveByCoords(Coords coords)
            {
                updateDynamicFigure(coords);
            }
        }

        /// <summary>
        /// A vertical panel standing over the ground segment (x1,y1)-(x2,y2) between heights z1 and
        /// z2. It only takes part in random sampling and center queries.
        /// </summary>
        class VerticalRectangle : Figure
        {
            public double x1;
            public double y1;
            public double x2;
            public double y2;
            public double z1;
            public double z2;

            public VerticalRectangle(double x1_, double y1_, double x2_, double y2_,
                double z1_, double z2_)
            {
                x1 = x1_;
                y1 = y1_;
                x2 = x2_;
                y2 = y2_;
                z1 = z1_;
                z2 = z2_;
            }

            public VerticalRectangle()
            {
                x1 = 0;
                y1 = 0;
                x2 = 0;
                y2 = 0;
                z1 = 0;
                z2 = 0;
            }

            /// <summary>
            /// Produces a random point on the panel surface.
            /// </summary>
            public override Coords3d getRandomCoords(Random random)
            {
                // When x1 equals x2 the base is parallel to the Y axis, so X stays fixed and Y and
                // Z are drawn on their own. This also avoids dividing by zero in the ratio below.
                if (GMath.Compare(GMath.Abs(x2 - x1), 0.0f))
                {
                    double deltaX = x1;
                    double deltaY = y1 + random.NextDouble() * (y2 - y1);
                    double deltaZ = z1 + random.NextDouble() * (z2 - z1);
                    return new Coords3d(deltaX, deltaY, deltaZ);
                }
                else
                {
                    // Otherwise X is drawn first and Y follows the base segment at the same
                    // fraction. Example: base (0,0)-(4,2) with deltaX 1 gives ratio 0.25 and Y
                    // 0.5. Height is drawn separately.
                    double deltaX = x1 + random.NextDouble() * (x2 - x1);
                    double ratio = (deltaX - x1) / (x2 - x1);
                    double deltaY = y1 + ratio * (y2 - y1);
                    double deltaZ = z1 + random.NextDouble() * (z2 - z1);
                    return new Coords3d(deltaX, deltaY, deltaZ);
                }
            }

            /// <summary>
            /// The 2D queries return fixed values: a default point, no containment and no push-out.
            /// </summary>
            public override Coords getNearestPoint(Coords coords)
            {
                return new Coords();
            }

            public override bool isCoordsIn(Coords coords)
            {
                return false;
            }

            public override Coords pushOut(Coords unitCoords, Coords directionCoords)
            {
                return unitCoords;
            }

            public override Coords3d getCenter()
            {
                return new Coords3d((x1 + x2) / 2.0f, (y1 + y2) / 2.0f, (z1 + z2) / 2.0f);
            }

            /// <summary>
            /// Overridden to return false, so no footballer is ever reported inside a vertical
            /// panel.
            /// </summary>
            internal override bool isSomeoneFromListIn(List<FootballerOnField> team)
            {
                return false;
            }

            /// <summary>
            /// Moves the panel over the ground only; its heights z1 and z2 stay the same.
            /// </summary>
            internal override void moveByCoords(Coords coords)
            {
                x1 += coords.X;
                y1 += coords.Y;
                x2 += coords.X;
                y2 += coords.Y;
            }
        }

        /// <summary>
        /// A 3D segment that, like VerticalRectangle, gives fixed answers to the 2D queries.
        /// </summary>
        class Line3d : Figure
        {
            public double x1;
            public double y1;
            public double z1;
            public double x2;
            public double y2;
            public double z2;

            public Line3d(double x1_, double y1_, double z1_,
                double x2_, double y2_, double z2_)
            {
                x1 = x1_;
                y1 = y1_;
                x2 = x2_;
                y2 = y2_;
                z1 = z1_;
                z2 = z2_;
            }

            public Line3d()
            {
                x1 = 0;
                y1 = 0;
                x2 = 0;
                y2 = 0;
                z1 = 0;
                z2 = 0;
            }

            /// <summary>
            /// Produces a random point on or near the 3D segment.
            /// </summary>
            public override Coords3d getRandomCoords(Random random)
            {
                // With equal X values, Y and Z are drawn independently between their ends instead
                // of together.
                if (GMath.Compare(GMath.Abs(x2 - x1), 0.0f))
                {
                    double deltaX = x1;
                    double deltaY = y1 + random.NextDouble() * (y2 - y1);
                    double deltaZ = z1 + random.NextDouble() * (z2 - z1);
                    return new Coords3d(deltaX, deltaY, deltaZ);
                }
                else
                {
                    // Otherwise one X draw sets a single ratio that is used for both Y and Z, so
                    // the point lies on the segment. Example: (0,0,0)-(2,4,6) with deltaX 1 gives
                    // (1, 2, 3).
                    double deltaX = x1 + random.NextDouble() * (x2 - x1);
                    double ratio = (deltaX - x1) / (x2 - x1);
                    double deltaY = y1 + ratio * (y2 - y1);
                    double deltaZ = z1 + ratio * (z2 - z1);
                    return new Coords3d(deltaX, deltaY, deltaZ);
                }
            }

            public override Coords getNearestPoint(Coords coords)
            {
                return new Coords();
            }

            public override bool isCoordsIn(Coords coords)
            {
                return false;
            }

            public override Coords pushOut(Coords unitCoords, Coords directionCoords)
            {
                return unitCoords;
            }

            public override Coords3d getCenter()
            {
                return new Coords3d((x1 + x2) / 2.0f, (y1 + y2) / 2.0f, (z1 + z2) / 2.0f);
            }

            /// <summary>
            /// Shifts the segment horizontally; z1 and z2 stay the same.
            /// </summary>
            internal override void moveByCoords(Coords coords)
            {
                x1 += coords.X;
                y1 += coords.Y;
                x2 += coords.X;
                y2 += coords.Y;
            }
        }

        

        partial class TeamLogic
        {

            /// <summary>
            /// Written as a float literal but stored as a double; 27.0 is exact in both types.
            /// </summary>
            private const double NORMAL_OPENING_RADIUS = 27.0f;

            private TimeGenerator _generator;

            private TeamOnField _team;

            // If no ball ownership, when whole team must play at defense.
            private double _backLineInDefend;

            // If ball ownership, the narrowest acceptable position to avoid
            // situation gone "too late".
            private double _backLineInAttack;

            // Maintained back line. If back line is left, it tries so much
            // to come back ASAP.
            private double _requiredBackLine;

            private double _requiredFrontLine;
        }
    }
}
