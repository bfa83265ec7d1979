using System.Collections.Generic;
using Library11x11;
using UnityEngine;

namespace PostProcessor3d
{
    /// <summary>
    /// Geometry and lookups of the 3D post-processing. Angles are in degrees in (-180, 180] and
    /// measured from the x axis of the pitch, unless the name says radians; a unit's path is read
    /// from its coordinates in consecutive frames.
    /// </summary>
    internal static class PostProcessorUtils
    {
        /// <summary>
        /// Positions closer than this count as the same place.
        /// </summary>
        private const float STAND_EPSILON = 0.001f;

        /// <summary>
        /// Directions closer than this count as one direction.
        /// </summary>
        private const float SIMILAR_ANGLE_DEG = 15f;

        #region Angles

        public static float NormalizeAngle(float angle)
        {
            angle %= 360f;
            if (angle > 180f)
            {
                angle -= 360f;
            }
            else if (angle <= -180f)
            {
                angle += 360f;
            }
            return angle;
        }

        public static float NormalizeAngleRad(float angle)
        {
            return NormalizeAngle(angle * Mathf.Rad2Deg) * Mathf.Deg2Rad;
        }

        /// <summary>
        /// Direction from one point to another.
        /// </summary>
        public static float GetAngleNorm(Vector2 from, Vector2 to)
        {
            return Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg;
        }

        /// <summary>
        /// Direction from a unit to the ball, on the ground.
        /// </summary>
        public static float GetAngleToBall(Vector2 unitCoords, Vector3 ballCoords)
        {
            return GetAngleNorm(unitCoords, ballCoords);
        }

        /// <summary>
        /// Direction in radians in which the ball came into the frame, from the frame before.
        /// </summary>
        public static float GetBallAngleRad(List<Frame3d> frames, int frameNumber)
        {
            Vector3 from = frames[frameNumber - 1].BallCoords;
            Vector3 to = frames[frameNumber].BallCoords;
            return Mathf.Atan2(to.y - from.y, to.x - from.x);
        }

        public static bool IsAnglesSimilarDeg(float angle1, float angle2)
        {
            return Mathf.Abs(NormalizeAngle(angle1 - angle2)) < SIMILAR_ANGLE_DEG;
        }

        public static bool IsAnglesSimilarRad(float angle1, float angle2)
        {
            return IsAnglesSimilarDeg(angle1 * Mathf.Rad2Deg, angle2 * Mathf.Rad2Deg);
        }

        /// <summary>
        /// Direction of the unit's move over the count frames up to the given frame.
        /// </summary>
        public static float GetFootballerAngle(int frameNumber, int count, List<Frame3d> frames, Footballer footballer)
        {
            return GetAngleNorm(GetUnitInfo(frames, frameNumber - count, footballer).Coords,
                GetUnitInfo(frames, frameNumber, footballer).Coords);
        }

        /// <summary>
        /// How far the unit turns at the frame: its direction coming in minus its direction going
        /// out, so that a turn to the right is positive.
        /// </summary>
        public static float GetDeltaAngle(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            Vector2 prev = GetUnitInfo(frames, frameNumber - 1, footballer).Coords;
            Vector2 cur = GetUnitInfo(frames, frameNumber, footballer).Coords;
            Vector2 next = GetUnitInfo(frames, frameNumber + 1, footballer).Coords;
            return NormalizeAngle(GetAngleNorm(prev, cur) - GetAngleNorm(cur, next));
        }

        #endregion

        #region Units

        /// <summary>
        /// The unit in the frame; null outside the frames or when the unit is not in that frame.
        /// </summary>
        public static UnitInfo3d GetUnitInfo(List<Frame3d> frames, int frameNumber, Footballer footballer)
        {
            UnitInfo3d unit;
            if (frameNumber < 0 || frameNumber >= frames.Count
                || !frames[frameNumber].FootballersInfo.TryGetValue(footballer, out unit))
            {
                return null;
            }
            return unit;
        }

        public static Footballer GetFootballerByID(Dictionary<Footballer, UnitInfo3d> footballersInfo, int id)
        {
            foreach (var footballer in footballersInfo.Keys)
            {
                if (footballer.FootballerId == id)
                {
                    return footballer;
                }
            }
            return null;
        }

        /// <summary>
        /// Distance from the footballer to the nearest other unit of the frame.
        /// </summary>
        public static float GetDistToNearestFootballer(Frame3d frame, Footballer footballer)
        {
            Vector2 coords = frame.FootballersInfo[footballer].Coords;
            float nearest = float.MaxValue;
            foreach (var pair in frame.FootballersInfo)
            {
                if (pair.Key != footballer)
                {
                    nearest = Mathf.Min(nearest, Vector2.Distance(coords, pair.Value.Coords));
                }
            }
            return nearest;
        }

        public static bool IsUnitStanding(Vector2 prevCoords, Vector2 coords, Vector2 nextCoords)
        {
            return IsSamePlace(prevCoords, coords) && IsSamePlace(coords, nextCoords);
        }

        /// <summary>
        /// The unit moves on from a stand; with isConstructKeyPoint a unit already moving counts
        /// as starting too.
        /// </summary>
        public static bool IsUnitStarting(Vector2 prevCoords, Vector2 coords, Vector2 nextCoords, bool isConstructKeyPoint)
        {
            return (isConstructKeyPoint || IsSamePlace(prevCoords, coords)) && !IsSamePlace(coords, nextCoords);
        }

        public static bool IsUnitStopping(Vector2 prevCoords, Vector2 coords, Vector2 nextCoords)
        {
            return !IsSamePlace(prevCoords, coords) && IsSamePlace(coords, nextCoords);
        }

        /// <summary>
        /// The unit has not moved into the frame and does not move out of it; a missing
        /// neighbour frame counts as no move.
        /// </summary>
        public static bool IsStandAtFrame(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            UnitInfo3d unit = GetUnitInfo(frames, frameNumber, footballer);
            UnitInfo3d prev = GetUnitInfo(frames, frameNumber - 1, footballer);
            UnitInfo3d next = GetUnitInfo(frames, frameNumber + 1, footballer);
            return IsUnitStanding(prev != null ? prev.Coords : unit.Coords, unit.Coords, next != null ? next.Coords : unit.Coords);
        }

        /// <summary>
        /// The unit moves in each of count frames after the frame, or before it with isReverse.
        /// </summary>
        public static bool IsUnitMovingByFrames(List<Frame3d> frames, int frameNumber, int count, Footballer footballer, bool isReverse)
        {
            int step = isReverse ? -1 : 1;
            for (int i = 0; i < count; i++)
            {
                UnitInfo3d unit = GetUnitInfo(frames, frameNumber + i * step, footballer);
                UnitInfo3d other = GetUnitInfo(frames, frameNumber + (i + 1) * step, footballer);
                if (unit == null || other == null || IsSamePlace(unit.Coords, other.Coords))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Event states are those that call for an animation; the others only tell whether the
        /// unit has the ball.
        /// </summary>
        public static bool StateIsEvent(InstantUnitState state)
        {
            switch (state)
            {
                case InstantUnitState.WITH_BALL:
                case InstantUnitState.WITHOUT_BALL_START:
                case InstantUnitState.WITHOUT_BALL_STOP:
                case InstantUnitState.AliveHasBall:
                    return false;
                default:
                    return true;
            }
        }

        private static bool IsSamePlace(Vector2 a, Vector2 b)
        {
            return Vector2.Distance(a, b) < STAND_EPSILON;
        }

        #endregion

        #region Animations

        /// <summary>
        /// Puts the animation on the unit in each frame it fills, within the limits.
        /// </summary>
        public static void AddAnimation(Animation11x11 animation, List<Frame3d> frames, Footballer footballer, float limitStart = 0, float limitEnd = float.MaxValue)
        {
            int start = Mathf.Max(animation.StartFillFrame, Mathf.CeilToInt(limitStart));
            int end = animation.EndFillFrame;
            if (limitEnd < frames.Count)
            {
                end = Mathf.Min(end, Mathf.FloorToInt(limitEnd));
            }
            end = Mathf.Min(end, frames.Count - 1);

            for (int i = Mathf.Max(start, 0); i <= end; i++)
            {
                UnitInfo3d unit = GetUnitInfo(frames, i, footballer);
                if (unit != null)
                {
                    unit.AddAnimation(animation);
                }
            }
        }

        public static void AddSegmentStartAnimation(Animation11x11 animation, List<Frame3d> frames, Footballer footballer, MovingSegment segment)
        {
            AddAnimation(animation, frames, footballer, segment.StartPoint.TimeInFrames, segment.EndPoint.TimeInFrames);
        }

        public static void AddSegmentEndAnimation(Animation11x11 animation, List<Frame3d> frames, Footballer footballer, MovingSegment segment)
        {
            AddAnimation(animation, frames, footballer, segment.StartPoint.TimeInFrames, segment.EndPoint.TimeInFrames);
        }

        /// <summary>
        /// The unit's latest animation before the frame, within the same scene.
        /// </summary>
        public static Animation11x11 GetPrevAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            for (int i = Mathf.Min(frameNumber, frames.Count) - 1; i >= 0; i--)
            {
                UnitInfo3d unit = GetUnitInfo(frames, i, footballer);
                if (unit != null && unit.GetAnimation() != null)
                {
                    return unit.GetAnimation();
                }
                if (frames[i].IsFadeIn)
                {
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// The unit's next animation after the frame, within the same scene.
        /// </summary>
        public static Animation11x11 GetNextAnimation(int frameNumber, List<Frame3d> frames, Footballer footballer)
        {
            for (int i = Mathf.Max(frameNumber + 1, 0); i < frames.Count; i++)
            {
                UnitInfo3d unit = GetUnitInfo(frames, i, footballer);
                if (unit != null && unit.GetAnimation() != null)
                {
                    return unit.GetAnimation();
                }
                if (frames[i].IsFadeIn)
                {
                    break;
                }
            }
            return null;
        }

        #endregion

        #region Key points

        /// <summary>
        /// The unit standing at the frame, facing the ball.
        /// </summary>
        public static KeyPoint CreateKeyPointAtFrame(List<Frame3d> frames, int frameNumber, Footballer footballer, InstantUnitState state)
        {
            UnitInfo3d unit = GetUnitInfo(frames, frameNumber, footballer);
            float angle = GetAngleToBall(unit.Coords, frames[frameNumber].BallCoords);
            return new KeyPoint(frameNumber, unit.Coords, angle, UnitMovingState.STAND, false, state);
        }

        /// <summary>
        /// The unit in the last frame before the fade-in; the scene cuts there, so the unit may
        /// still be on the move.
        /// </summary>
        public static KeyPoint CreateKeyPointBeforeFadeIn(List<Frame3d> frames, int fadeInFrameNumber, Footballer footballer)
        {
            int frameNumber = Mathf.Max(fadeInFrameNumber - 1, 0);
            UnitInfo3d unit = GetUnitInfo(frames, frameNumber, footballer) ?? GetUnitInfo(frames, fadeInFrameNumber, footballer);
            float angle = GetAngleToBall(unit.Coords, frames[frameNumber].BallCoords);
            return new KeyPoint(frameNumber, unit.Coords, angle, UnitMovingState.MOVE, false, InstantUnitState.WITHOUT_BALL_START);
        }

        #endregion

        #region Conversions

        public static Coords3d Vector3toCoords3d(Vector3 v)
        {
            return new Coords3d(v.x, v.y, v.z);
        }

        public static List<Vector3> Coords3dListToVector3List(List<Coords3d> coords)
        {
            return coords.ConvertAll(c => new Vector3((float)c.X, (float)c.Y, (float)c.Z));
        }

        #endregion
    }
}
