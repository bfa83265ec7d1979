using System.Collections.Generic;
using Library11x11;

namespace Voronoi2
{
  public class Point
  {
    public double x;
    public double y;
    public void setPoint(double x, double y)
    {
      this.x = x;
      this.y = y;
    }
  }
  public class Site
  {
    public Point coord;
    public int sitenbr;
    public Site()
    {
      coord = new Point();
    }
  }
  public class Edge
  {
    public Site[] ep;
    public Site[] reg;
    public double a = 0.0,
      b = 0.0,
      c = 0.0;
    public int edgenbr;
    public Edge()
    {
      // Each edge has exactly two endpoint slots and two region slots, indexed 0 and 1; all four
      // start null.
      ep = new Site[2];
      reg = new Site[2];
    }
  }
  public class Halfedge
  {
    public Halfedge ELleft,
      ELright;
    public Edge ELedge;
    public bool deleted;
    public int ELpm;
    public Site vertex;
    public double ystar;
    public Halfedge PQnext;
    public Halfedge()
    {
      PQnext = null;
    }
  }
  public class GraphEdge
  {
    public double x1;
    public double y1;
    public double x2;
    public double y2;
    public int site1;
    public int site2;
  }
  /// <summary>
  /// Orders sites by y, then by x. Both tests go through GMath.Less and GMath.Greater, so
  /// coordinates that GMath treats as equal compare as 0.
  /// </summary>
  public class SiteSorterYX:IComparer<Site>
  {
    public int Compare(Site p1,Site p2)
    {
      Point s1=p1.coord;
      Point s2=p2.coord;
      if(GMath.Less(s1.y,s2.y))
        return -1;
      if(GMath.Greater(s1.y,s2.y))
        return 1;
      if(GMath.Less(s1.x,s2.x))
        return -1;
      if(GMath.Greater(s1.x,s2.x))
        return 1;
      return 0;
    }
  }

  /// <summary>
  /// Voronoi diagram of points on the field by Fortune's sweep. The sweep line moves up in y;
  /// the beach line is the list of half-edges between leftEnd and rightEnd, each a breakpoint
  /// between the arc of its left region and the arc of its right region. Circle events wait in
  /// a list ordered by ystar and chained through PQnext. Edges come out clipped to the box.
  /// </summary>
  public class Voronoi
  {
    private const int LE = 0;
    private const int RE = 1;

    private Site bottomSite;
    private Halfedge leftEnd;
    private Halfedge rightEnd;
    private Halfedge eventsHead;
    private int vertexCount;
    private int edgeCount;
    private double minX, maxX, minY, maxY;
    private List<GraphEdge> edges;
    private HashSet<Edge> clippedEdges;
    private HashSet<Edge> lowestRowEdges;

    /// <summary>
    /// Edges of the diagram of the sites (xValues[i], yValues[i]) inside the box. GraphEdge.site1
    /// and site2 are indexes of the two sites the edge separates. A site that coincides with
    /// another within GMath tolerance is dropped.
    /// </summary>
    public List<GraphEdge> generateVoronoi(double[] xValues, double[] yValues, double minX, double maxX, double minY, double maxY)
    {
      this.minX = minX;
      this.maxX = maxX;
      this.minY = minY;
      this.maxY = maxY;
      edges = new List<GraphEdge>();
      clippedEdges = new HashSet<Edge>();
      lowestRowEdges = new HashSet<Edge>();
      vertexCount = 0;
      edgeCount = 0;

      List<Site> sites = new List<Site>(xValues.Length);
      for (int i = 0; i < xValues.Length; i++)
      {
        Site site = new Site();
        site.coord.setPoint(xValues[i], yValues[i]);
        site.sitenbr = i;
        sites.Add(site);
      }
      // List.Sort is not stable, so equal sites are ordered by their number to keep the result
      // independent of the sort.
      SiteSorterYX sorter = new SiteSorterYX();
      sites.Sort((s1, s2) => { int c = sorter.Compare(s1, s2); return c != 0 ? c : s1.sitenbr.CompareTo(s2.sitenbr); });
      for (int i = sites.Count - 1; i > 0; i--)
      {
        if (sorter.Compare(sites[i - 1], sites[i]) == 0)
          sites.RemoveAt(i);
      }
      if (sites.Count < 2)
        return edges;

      leftEnd = new Halfedge();
      rightEnd = new Halfedge();
      leftEnd.ELright = rightEnd;
      rightEnd.ELleft = leftEnd;
      eventsHead = new Halfedge();
      bottomSite = sites[0];

      int next = 1;
      // The lowest row: sites level with the bottom site lie side by side, each pair split by
      // a vertical edge open downwards, traced by its LE half-edge alone.
      while (next < sites.Count && GMath.Compare(sites[next].coord.y, bottomSite.coord.y))
      {
        Edge e = bisect(sites[next - 1], sites[next]);
        lowestRowEdges.Add(e);
        insertAfter(rightEnd.ELleft, newHalfedge(e, LE));
        next++;
      }

      while (true)
      {
        Site site = next < sites.Count ? sites[next] : null;
        Halfedge circle = eventsHead.PQnext;
        if (site != null && (circle == null || isBefore(site.coord, circle.ystar, circle.vertex.coord.x)))
        {
          siteEvent(site);
          next++;
        }
        else if (circle != null)
        {
          circleEvent(circle);
        }
        else
        {
          break;
        }
      }

      for (Halfedge he = leftEnd.ELright; he != rightEnd; he = he.ELright)
        clipEdge(he.ELedge);
      return edges;
    }

    /// <summary>
    /// A new site splits the arc above it: the two new breakpoints trace the bisector of the
    /// site and the owner of that arc in opposite directions.
    /// </summary>
    private void siteEvent(Site site)
    {
      Halfedge lbnd = findLeftBoundary(site.coord);
      Halfedge rbnd = lbnd.ELright;
      Site bot = rightRegion(lbnd);
      Edge e = bisect(bot, site);

      Halfedge left = newHalfedge(e, LE);
      insertAfter(lbnd, left);
      Point p = circleVertex(lbnd, left);
      if (p != null)
      {
        removeEvent(lbnd);
        addEvent(lbnd, p, distance(p, site.coord));
      }

      Halfedge right = newHalfedge(e, RE);
      insertAfter(left, right);
      p = circleVertex(right, rbnd);
      if (p != null)
        addEvent(right, p, distance(p, site.coord));
    }

    /// <summary>
    /// Two neighbouring breakpoints meet: the arc between them vanishes at a vertex, their edges
    /// end there and the bisector of the outer regions starts from it.
    /// </summary>
    private void circleEvent(Halfedge lbnd)
    {
      Halfedge llbnd = lbnd.ELleft;
      Halfedge rbnd = lbnd.ELright;
      Halfedge rrbnd = rbnd.ELright;
      Site bot = leftRegion(lbnd);
      Site top = rightRegion(rbnd);

      Site vertex = new Site();
      vertex.coord = lbnd.vertex.coord;
      vertex.sitenbr = vertexCount++;
      removeEvent(lbnd);
      removeEvent(rbnd);
      setEndpoint(lbnd.ELedge, lbnd.ELpm, vertex);
      setEndpoint(rbnd.ELedge, rbnd.ELpm, vertex);
      remove(lbnd);
      remove(rbnd);

      // The new breakpoint has bot on its left and top on its right, and it leaves the vertex
      // behind it, at the RE end.
      Edge e = bisect(bot, top);
      Halfedge bisector = newHalfedge(e, LE);
      insertAfter(llbnd, bisector);
      setEndpoint(e, RE, vertex);

      Point p = circleVertex(llbnd, bisector);
      if (p != null)
      {
        removeEvent(llbnd);
        addEvent(llbnd, p, distance(p, bot.coord));
      }
      p = circleVertex(bisector, rrbnd);
      if (p != null)
        addEvent(bisector, p, distance(p, bot.coord));
    }

    #region Beach line

    private Halfedge newHalfedge(Edge e, int pm)
    {
      Halfedge he = new Halfedge();
      he.ELedge = e;
      he.ELpm = pm;
      return he;
    }

    private void insertAfter(Halfedge lb, Halfedge he)
    {
      he.ELleft = lb;
      he.ELright = lb.ELright;
      lb.ELright.ELleft = he;
      lb.ELright = he;
    }

    private void remove(Halfedge he)
    {
      he.ELleft.ELright = he.ELright;
      he.ELright.ELleft = he.ELleft;
      he.deleted = true;
    }

    private Site leftRegion(Halfedge he)
    {
      if (he.ELedge == null)
        return bottomSite;
      return he.ELpm == LE ? he.ELedge.reg[0] : he.ELedge.reg[1];
    }

    private Site rightRegion(Halfedge he)
    {
      if (he.ELedge == null)
        return bottomSite;
      return he.ELpm == LE ? he.ELedge.reg[1] : he.ELedge.reg[0];
    }

    /// <summary>
    /// The last breakpoint at or left of p when the sweep line passes through p.
    /// </summary>
    private Halfedge findLeftBoundary(Point p)
    {
      Halfedge he = leftEnd;
      while (he.ELright != rightEnd && breakpointX(he.ELright, p.y) <= p.x)
        he = he.ELright;
      return he;
    }

    /// <summary>
    /// X of the breakpoint at sweep line y = sweep. The arc of focus f is
    /// y(x) = ((x - fx)^2 + fy^2 - sweep^2) / (2 (fy - sweep)), and the beach line is the upper
    /// envelope of the arcs, so at the breakpoint y_right - y_left goes from negative to positive:
    /// of the two roots it is the one where the difference grows.
    /// </summary>
    private double breakpointX(Halfedge he, double sweep)
    {
      Point l = leftRegion(he).coord;
      Point r = rightRegion(he).coord;
      double dl = 2 * (l.y - sweep);
      double dr = 2 * (r.y - sweep);
      // A focus on the sweep line is an arc of zero width.
      if (dl == 0 && dr == 0)
        return (l.x + r.x) / 2;
      if (dl == 0)
        return l.x;
      if (dr == 0)
        return r.x;

      double a = 1 / dr - 1 / dl;
      double b = 2 * (l.x / dl - r.x / dr);
      double c = (r.x * r.x + r.y * r.y - sweep * sweep) / dr - (l.x * l.x + l.y * l.y - sweep * sweep) / dl;
      if (GMath.Compare(l.y, r.y))
        return -c / b;
      double discriminant = b * b - 4 * a * c;
      return (-b + GMath.Sqrt(discriminant > 0 ? discriminant : 0)) / (2 * a);
    }

    #endregion

    #region Circle events

    /// <summary>
    /// The vertex where the neighbouring breakpoints el1 and el2 meet, or null when they move
    /// apart. With the sweep going up in y the arc between them vanishes only when its left,
    /// middle and right sites turn counterclockwise.
    /// </summary>
    private Point circleVertex(Halfedge el1, Halfedge el2)
    {
      if (el1.ELedge == null || el2.ELedge == null)
        return null;
      Point a = leftRegion(el1).coord;
      Point b = rightRegion(el1).coord;
      Point c = rightRegion(el2).coord;
      double turn = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);
      if (turn <= 0)
        return null;

      Edge e1 = el1.ELedge;
      Edge e2 = el2.ELedge;
      double d = e1.a * e2.b - e1.b * e2.a;
      if (d == 0)
        return null;
      Point p = new Point();
      p.setPoint((e1.c * e2.b - e2.c * e1.b) / d, (e1.a * e2.c - e2.a * e1.c) / d);
      return p;
    }

    private bool isBefore(Point site, double ystar, double x)
    {
      return site.y < ystar || (site.y == ystar && site.x < x);
    }

    private void addEvent(Halfedge he, Point vertex, double offset)
    {
      he.vertex = new Site();
      he.vertex.coord = vertex;
      he.ystar = vertex.y + offset;
      Halfedge last = eventsHead;
      while (last.PQnext != null && !isBefore(new Point { x = vertex.x, y = he.ystar }, last.PQnext.ystar, last.PQnext.vertex.coord.x))
        last = last.PQnext;
      he.PQnext = last.PQnext;
      last.PQnext = he;
    }

    private void removeEvent(Halfedge he)
    {
      if (he.vertex == null)
        return;
      Halfedge last = eventsHead;
      while (last.PQnext != he)
        last = last.PQnext;
      last.PQnext = he.PQnext;
      he.PQnext = null;
      he.vertex = null;
    }

    #endregion

    #region Edges

    /// <summary>
    /// The bisector a x + b y = c of two sites, reg[0] = s1 and reg[1] = s2.
    /// </summary>
    private Edge bisect(Site s1, Site s2)
    {
      Edge e = new Edge();
      e.reg[0] = s1;
      e.reg[1] = s2;
      e.a = s2.coord.x - s1.coord.x;
      e.b = s2.coord.y - s1.coord.y;
      e.c = e.a * (s1.coord.x + s2.coord.x) / 2 + e.b * (s1.coord.y + s2.coord.y) / 2;
      e.edgenbr = edgeCount++;
      return e;
    }

    private void setEndpoint(Edge e, int side, Site vertex)
    {
      e.ep[side] = vertex;
      if (e.ep[RE - side] != null || lowestRowEdges.Contains(e))
        clipEdge(e);
    }

    /// <summary>
    /// Walking along the bisector in direction u = (-b, a), the left of reg[0] -> reg[1], leads
    /// to the end traced by the LE half-edge, so ep[RE] .. ep[LE] is the edge in growing t, a
    /// missing end lying at infinity. The part inside the box is added once.
    /// </summary>
    private void clipEdge(Edge e)
    {
      if (!clippedEdges.Add(e))
        return;

      double length = GMath.Sqrt(e.a * e.a + e.b * e.b);
      double ux = -e.b / length;
      double uy = e.a / length;
      double mx = (e.reg[0].coord.x + e.reg[1].coord.x) / 2;
      double my = (e.reg[0].coord.y + e.reg[1].coord.y) / 2;

      double tMin = e.ep[RE] != null ? (e.ep[RE].coord.x - mx) * ux + (e.ep[RE].coord.y - my) * uy : double.NegativeInfinity;
      double tMax = e.ep[LE] != null ? (e.ep[LE].coord.x - mx) * ux + (e.ep[LE].coord.y - my) * uy : double.PositiveInfinity;
      if (!clipRange(ux, mx, minX, maxX, ref tMin, ref tMax) || !clipRange(uy, my, minY, maxY, ref tMin, ref tMax))
        return;
      if (!GMath.Less(tMin, tMax))
        return;

      GraphEdge edge = new GraphEdge();
      edge.x1 = mx + ux * tMin;
      edge.y1 = my + uy * tMin;
      edge.x2 = mx + ux * tMax;
      edge.y2 = my + uy * tMax;
      edge.site1 = e.reg[0].sitenbr;
      edge.site2 = e.reg[1].sitenbr;
      edges.Add(edge);
    }

    /// <summary>
    /// Narrows [tMin, tMax] to the t where start + u t lies in [min, max]; false if nothing is
    /// left.
    /// </summary>
    private static bool clipRange(double u, double start, double min, double max, ref double tMin, ref double tMax)
    {
      if (u == 0)
        return start >= min && start <= max;
      double t1 = (min - start) / u;
      double t2 = (max - start) / u;
      if (t1 > t2)
      {
        double t = t1;
        t1 = t2;
        t2 = t;
      }
      if (t1 > tMin)
        tMin = t1;
      if (t2 < tMax)
        tMax = t2;
      return tMin <= tMax;
    }

    private static double distance(Point p, Point q)
    {
      double dx = p.x - q.x;
      double dy = p.y - q.y;
      return GMath.Sqrt(dx * dx + dy * dy);
    }

    #endregion
  }
}
