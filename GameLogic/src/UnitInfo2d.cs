/*
 * Snapshot of one unit for the 2D viewer: its state, its stamina, and its coordinates narrowed
 * from doubles to a float Vector2. The second constructor copies an existing snapshot.
 */
using Library11x11;
using UnityEngine;

public class UnitInfo2d
{
    public Vector2 Coords { get; set; }
    public InstantUnitState State { get; private set; }

    public double Stamina { get; private set; }

    public UnitInfo2d(UnitInfo src)
    {
        State = src.State;
        Coords = new Vector2((float)src.Coords.X, (float)src.Coords.Y);
        Stamina = src.Stamina;
    }

    public UnitInfo2d(UnitInfo2d src)
    {
        State = src.State;
        Coords = src.Coords;
        Stamina = src.Stamina;
    }
}
