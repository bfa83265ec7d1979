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
}
