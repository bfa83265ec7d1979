using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Кадр отладочной генерации: к обычному кадру добавлены решения, линии и фигуры логики.
    /// </summary>
    [Serializable]
    public class DebugFrame : Frame
    {
        public List<FootballerDebugInfo> TeamsDebugInfo = new List<FootballerDebugInfo>();
        public Coords refereeWaypoint;
        public string refereeRunningType;
        public string refereeState;
        public bool matchIsRunning;
        public string teamAttack;
        public string teamLastTouch;
        public string ballOwnerUnit;
        public string ballControlType;
        public Coords3d ballSpeed;
        public bool ballIsScripted;
        public string currentTrigger;
        /// <summary>
        /// Триггеры, запущенные в этом кадре.
        /// </summary>
        public List<string> triggersRun = new List<string>();
        public double passRate;
        public double shotRate;
        public double dribblingRate;
        /// <summary>
        /// Лучшие точки паса с их рейтингом.
        /// </summary>
        public List<Pair<Coords, double>> openingPoints = new List<Pair<Coords, double>>();
        /// <summary>
        /// Отрезки парами точек: начало, конец, начало, конец...
        /// </summary>
        public List<Coords> debugLines = new List<Coords>();
        public List<Coords> circles = new List<Coords>();
        public List<double> circlesRadiuses = new List<double>();

        public DebugFrame()
        {
        }

        /// <summary>
        /// Отладочная обёртка готового кадра.
        /// </summary>
        public DebugFrame(Frame frame)
            : base(frame)
        {
        }

        public override bool IsDebug
        {
            get { return true; }
        }
    }
}
