/*
 * Checks the Voronoi2 generator on three sites, whose edges are worked out by hand, and on eleven
 * sites in a box. There every edge is tested against the defining property of a Voronoi diagram,
 * and a grid scan looks for pairs of sites that tie but have no edge between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Voronoi2;
using Xunit;

public class VoronoiTests
{
    /// <summary>
    /// Allowed error for edge ends and box bounds.
    /// </summary>
    const double Tolerance = 1e-7;

    [Fact]
    public void ThreeSitesMeetAtTheirCircumcentre()
    {
        // Two sites on the lowest row and one above them.
        List<GraphEdge> edges = new Voronoi().generateVoronoi(new double[] { 0, 4, 0 }, new double[] { 0, 0, 4 }, -10, 10, -10, 10);

        Assert.Equal(3, edges.Count);
        // The bisector of sites 0 and 1 is x = 2, running down to the bottom of the box.
        AssertEdge(edges, 0, 1, 2, 2, 2, -10);
        // The bisector of sites 0 and 2 is y = 2, running left to the edge of the box.
        AssertEdge(edges, 0, 2, 2, 2, -10, 2);
        // The bisector of sites 1 and 2 is y = x, running out to the corner (10, 10).
        AssertEdge(edges, 1, 2, 2, 2, 10, 10);
    }

    [Fact]
    public void EdgesOfATeamSeparateExactlyTheNearestSites()
    {
        double[] x = { -40, -25, -25, -25, -25, -10, -10, -10, -10, 5, 5 };
        double[] y = { 0, -20, -7, 7, 20, -15, 0, 0.5, 15, -8, 8 };
        List<GraphEdge> edges = new Voronoi().generateVoronoi(x, y, -43.8, 43.8, -28.8, 28.8);

        // Every point of an edge is equally far from its two sites and no site is nearer.
        foreach (GraphEdge edge in edges)
        {
            // Each edge is checked at both ends and at its midpoint.
            foreach (double t in new[] { 0.0, 0.5, 1.0 })
            {
                double px = edge.x1 + (edge.x2 - edge.x1) * t;
                double py = edge.y1 + (edge.y2 - edge.y1) * t;
                double d1 = Distance(px, py, x[edge.site1], y[edge.site1]);
                Assert.Equal(d1, Distance(px, py, x[edge.site2], y[edge.site2]), 6);
                for (int i = 0; i < x.Length; i++)
                    Assert.True(Distance(px, py, x[i], y[i]) > d1 - 1e-6);
                Assert.InRange(px, -43.8 - Tolerance, 43.8 + Tolerance);
                Assert.InRange(py, -28.8 - Tolerance, 28.8 + Tolerance);
            }
        }

        // Wherever the two nearest sites tie inside the box, an edge between them exists.
        for (double px = -43.5; px < 43.8; px += 0.25)
        {
            for (double py = -28.5; py < 28.8; py += 0.25)
            {
                var nearest = Enumerable.Range(0, x.Length).OrderBy(i => Distance(px, py, x[i], y[i])).Take(2).ToArray();
                if (Math.Abs(Distance(px, py, x[nearest[0]], y[nearest[0]]) - Distance(px, py, x[nearest[1]], y[nearest[1]])) < 0.01)
                    Assert.Contains(edges, e => Math.Min(e.site1, e.site2) == nearest.Min() && Math.Max(e.site1, e.site2) == nearest.Max());
            }
        }
    }

    static double Distance(double x1, double y1, double x2, double y2)
    {
        return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
    }

    static void AssertEdge(List<GraphEdge> edges, int site1, int site2, double xa, double ya, double xb, double yb)
    {
        // Single requires exactly one edge per pair, whatever the order of its sites.
        GraphEdge edge = edges.Single(e => Math.Min(e.site1, e.site2) == site1 && Math.Max(e.site1, e.site2) == site2);
        bool direct = Math.Abs(edge.x1 - xa) < Tolerance && Math.Abs(edge.y1 - ya) < Tolerance && Math.Abs(edge.x2 - xb) < Tolerance && Math.Abs(edge.y2 - yb) < Tolerance;
        bool reverse = Math.Abs(edge.x1 - xb) < Tolerance && Math.Abs(edge.y1 - yb) < Tolerance && Math.Abs(edge.x2 - xa) < Tolerance && Math.Abs(edge.y2 - ya) < Tolerance;
        // The ends may come in either order.
        Assert.True(direct || reverse, $"edge {site1}-{site2}: ({edge.x1}, {edge.y1}) - ({edge.x2}, {edge.y2})");
    }
}
