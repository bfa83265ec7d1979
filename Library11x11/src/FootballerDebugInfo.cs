/*
 * Each entry of a debug frame's TeamsDebugInfo list is one of these: plain serializable fields
 * with no logic of their own.
 */
using System;

namespace Library11x11
{
    /// <summary>
    /// Отладочные данные футболиста в отладочном кадре.
    /// </summary>
    [Serializable]
    public class FootballerDebugInfo
    {
        public Coords waypoint;
        public string runningType;
        public int shockTime;
        public int slowpokeCount;
        public bool isScripted;
        public string opponentNumber;
        public double attackLineX;
        public double defendLineX;
        public string state;
        public Pair<Coords, Coords> activeZone;
    }
}
