using System;

namespace Library11x11
{
    /// <summary>
    /// Юнит в кадре: координаты, состояние и запас сил.
    /// </summary>
    [Serializable]
    public class UnitInfo
    {
        public UnitInfo(Coords coords, InstantUnitState state, double stamina)
        {
            Coords = coords;
            State = state;
            Stamina = stamina;
        }

        public Coords Coords { get; set; }

        public InstantUnitState State { get; set; }

        public double Stamina { get; set; }
    }
}
