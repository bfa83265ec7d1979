/*
 * Calls Generator's private Geometry routines through Engine with inputs small enough to work by
 * hand. The cases are the frame at which a unit can reach a rolling ball, the meeting time and
 * waypoint of two moving points, the part of a goal's angle range covered by a blocker, and where
 * a segment or a ball-wide capsule first meets a triangle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Library11x11;
using Xunit;

public class GeometryTests
{
    [Fact]
    public void InterceptTimeCountsShockAndRunningSpeed()
    {
        // The ball rolls one unit a frame along y = 0.
        List<Coords> trajectory = Enumerable.Range(0, 50).Select(i => new Coords(i, 0)).ToList();

        // With 0.5 a frame after 2 frames of shock, at frame 14 the unit has covered 6, short of
        // the 6.7 to (14, 0). At frame 15 it has covered 6.5, past the 5.83 to (15, 0).
        Assert.Equal(15, Engine.Call("Geometry", "getInterceptTime", trajectory, new Coords(20, 3), 0.5, 2));
        // Covering 0.1 a frame for 50 frames reaches at most 4.9, never the 40 to the trajectory,
        // so int.MaxValue means no intercept.
        Assert.Equal(int.MaxValue, Engine.Call("Geometry", "getInterceptTime", trajectory, new Coords(0, 40), 0.1, 0));

        // A unit running along x at 1 is met by a ball from (0, 3) at 2 when t^2 + 9 = 4 t^2.
        double meeting = (double)Engine.Call("Geometry", "getInterceptTime", new Coords(0, 0), new Coords(10, 0), 1.0, new Coords(0, 3), 2.0);
        // t^2 + 9 = 4 t^2 gives t = sqrt(3), about 1.732.
        Assert.Equal(Math.Sqrt(3), meeting, 9);
        // The same case seen from the chaser: it starts at (0, 0) at speed 2, and the target
        // starts at (0, 3) heading for (1, 3). At t = sqrt(3) the target is at (sqrt(3), 3),
        // exactly 2 sqrt(3) from the chaser.
        Coords waypoint = (Coords)Engine.Call("Geometry", "getWaypointToInterceptTarget", new Coords(0, 0), 2.0, new Coords(0, 3), new Coords(1, 3));
        Assert.Equal(Math.Sqrt(3), waypoint.X, 9);
        Assert.Equal(3, waypoint.Y, 9);
    }

    [Fact]
    public void BlockingAnglesAreTheCoveredPartOfTheGate()
    {
        // A disc of this radius at distance 10 spans 5 degrees either side of its direction, since
        // sin 5° = radius / 10.
        double radius = 10 * Math.Sin(5 * Math.PI / 180);

        // The gate runs from 10 to -10 degrees. A blocker straight ahead covers 5 to -5, returned
        // as (upper, lower).
        Coords blocked = (Coords)Engine.Call("Geometry", "getBlockingAngles", 10.0, -10.0, new Coords(0, 0), new Coords(10, 0), radius);
        Assert.Equal(5, blocked.X, 9);
        Assert.Equal(-5, blocked.Y, 9);

        // Turned 0.15 rad (about 8.59°), the blocker spans 13.59 to 3.59. This is clipped to the
        // gate's upper 10, leaving 10 down to 3.59.
        Coords clipped = (Coords)Engine.Call("Geometry", "getBlockingAngles", 10.0, -10.0, new Coords(0, 0), new Coords(10 * Math.Cos(0.15), 10 * Math.Sin(0.15)), radius);
        Assert.Equal(10, clipped.X, 9);
        Assert.Equal(0.15 * 180 / Math.PI - 5, clipped.Y, 9);

        // At 90° the blocker covers none of the gate, and the default Coords is returned.
        Assert.Equal(new Coords(), (Coords)Engine.Call("Geometry", "getBlockingAngles", 10.0, -10.0, new Coords(0, 0), new Coords(0, 10), radius));
        // At distance 0.1 the radius of about 0.87 is larger than the distance, so the whole gate,
        // 10 to -10, is covered.
        Assert.Equal(new Coords(10, -10), (Coords)Engine.Call("Geometry", "getBlockingAngles", 10.0, -10.0, new Coords(0, 0), new Coords(0.1, 0), radius));
    }

    [Fact]
    public void BallHitsATriangleWithItsCentreOrItsSurface()
    {
        Type triangleType = Engine.Nested("Triangle3d");
        // A right triangle in the plane x = 0, covering y, z ≥ 0 with y + z ≤ 2.
        object triangle = Engine.New(triangleType, new Coords3d(0, 0, 0), new Coords3d(0, 2, 0), new Coords3d(0, 0, 2));
        IList triangles = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(triangleType));
        triangles.Add(triangle);
        Coords3d start = new Coords3d(-1, 0.5, 0.5);
        Coords3d end = new Coords3d(1, 0.5, 0.5);
        // The whole array is passed so that the out parameter's value lands in args[3]; the null
        // there matches any parameter type.
        object[] args = { triangles, start, end, null };

        // The segment crosses x = 0 at (0, 0.5, 0.5), where 0.5 + 0.5 ≤ 2 puts it inside the
        // triangle.
        Assert.True((bool)Engine.Call("Geometry", "getSegmentTrianglesCollision", args));
        Assert.Equal(new Coords3d(0, 0.5, 0.5), (Coords3d)args[3]);

        // The capsule stops the ball centre one radius before the surface.
        Assert.True((bool)Engine.Call("Geometry", "getCapsuleTrianglesCollision", args));
        double radius = (double)Engine.Nested("Ball").GetField("radius", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(null);
        Assert.Equal(new Coords3d(-radius, 0.5, 0.5), (Coords3d)args[3]);

        // At y = 3, y + z = 3.5 exceeds 2, so the segment passes outside the triangle and neither
        // routine reports a hit.
        args = new object[] { triangles, new Coords3d(-1, 3, 0.5), new Coords3d(1, 3, 0.5), null };
        Assert.False((bool)Engine.Call("Geometry", "getSegmentTrianglesCollision", args));
        Assert.False((bool)Engine.Call("Geometry", "getCapsuleTrianglesCollision", args));
    }
}
