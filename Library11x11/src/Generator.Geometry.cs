using System;
using System.Collections.Generic;

namespace Library11x11
{
    public partial class Generator
    {
        /// <summary>
        /// Вспомогательные геометрические функции: ворота, границы поля, перехват, столкновения.
        /// "Защищаемые ворота" - ворота, которые защищает команда соперника атакующей (x = 45 после
        /// inverseX), "атакующие" - ворота атакующей команды. Углы на ворота - в градусах.
        /// </summary>
        static partial class Geometry
        {
            /// <summary>
            /// Отладочные окружности кадра: центры и радиусы.
            /// </summary>
            internal static List<Coords> circles = new List<Coords>();
            internal static List<double> circlesRadiuses = new List<double>();

            private const double RAD_TO_DEG = 180.0 / GMath.PI;

            #region Векторы и отрезки

            /// <summary>
            /// Единичный вектор того же направления; нулевой вектор остаётся нулевым.
            /// </summary>
            internal static Coords vectorNormalize(Coords vector)
            {
                double length = calcVectorLength(vector);
                if (GMath.Compare(length, 0))
                    return new Coords();
                return vector / length;
            }

            /// <summary>
            /// Вектор того же направления длины magnitude (отрицательная длина разворачивает);
            /// нулевой вектор остаётся нулевым.
            /// </summary>
            internal static Coords3d vectorNormalize(Coords3d vector, double magnitude)
            {
                double length = calcVectorLength(vector);
                if (GMath.Compare(length, 0))
                    return new Coords3d();
                return vector * (magnitude / length);
            }

            /// <summary>
            /// Горизонтальная ось, перпендикулярная движению: векторное произведение на ось Z.
            /// Вокруг неё вращается катящийся мяч.
            /// </summary>
            internal static Coords3d getPerpendicularVector(Coords3d vector)
            {
                return new Coords3d(vector.Y, -vector.X, 0);
            }

            /// <summary>
            /// Точка на луче от start через end на расстоянии length от start; при совпадении
            /// точек - start.
            /// </summary>
            internal static Coords setSegmentLength(Coords start, Coords end, double length)
            {
                return start + vectorNormalize(end - start) * length;
            }

            /// <summary>
            /// Продление отрезка за конец end на length (отрицательная длина укорачивает).
            /// </summary>
            internal static Coords extendSegmentOnLength(Coords start, Coords end, double length)
            {
                return end + vectorNormalize(end - start) * length;
            }

            /// <summary>
            /// Ближайшая к point точка отрезка.
            /// </summary>
            internal static Coords3d getPointOnSegmentNearestToThis(Coords3d segmentStart, Coords3d segmentEnd, Coords3d point)
            {
                Coords3d segment = segmentEnd - segmentStart;
                double lengthSquare = dot(segment, segment);
                if (GMath.Compare(lengthSquare, 0))
                    return segmentStart;
                double t = Geometry.clamp(dot(point - segmentStart, segment) / lengthSquare, 0.0, 1.0);
                return segmentStart + segment * t;
            }

            /// <summary>
            /// Лежит ли точка в треугольнике; граница, с допуском GMath, внутри.
            /// </summary>
            internal static bool isPointInTriangle(Coords point, Coords a, Coords b, Coords c)
            {
                double d1 = cross(b - a, point - a);
                double d2 = cross(c - b, point - b);
                double d3 = cross(a - c, point - c);
                bool hasNegative = GMath.Less(d1, 0) || GMath.Less(d2, 0) || GMath.Less(d3, 0);
                bool hasPositive = GMath.Greater(d1, 0) || GMath.Greater(d2, 0) || GMath.Greater(d3, 0);
                return !(hasNegative && hasPositive);
            }

            private static double cross(Coords a, Coords b)
            {
                return a.X * b.Y - a.Y * b.X;
            }

            private static double dot(Coords3d a, Coords3d b)
            {
                return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
            }

            private static Coords3d cross(Coords3d a, Coords3d b)
            {
                return new Coords3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
            }

            #endregion

            #region Границы поля

            /// <summary>
            /// Прижимает точку к полю: X от -45 до 45, Y от -30 до 30.
            /// </summary>
            internal static void putCoordsToFieldLimits(ref Coords coords)
            {
                putCoordXToFieldLimits(ref coords.X);
                putCoordYToFieldLimits(ref coords.Y);
            }

            internal static void putCoordXToFieldLimits(ref double x)
            {
                Geometry.clamp(ref x, -Configuration.FIELD_WIDTH, Configuration.FIELD_WIDTH);
            }

            internal static void putCoordYToFieldLimits(ref double y)
            {
                Geometry.clamp(ref y, -Configuration.FIELD_HEIGHT, Configuration.FIELD_HEIGHT);
            }

            /// <summary>
            /// Расстояние по X до лицевой линии защищаемых ворот: от 0 у этой линии до 90 у своей.
            /// </summary>
            internal static double getDistanceToFieldEnd(Coords coords, CurrentStateOnField currentState)
            {
                double x = coords.X;
                currentState.inverseX(ref x);
                return Configuration.FIELD_WIDTH - x;
            }

            #endregion

            #region Ворота

            /// <summary>
            /// Центр защищаемых ворот: (45, 0) или (-45, 0) по направлению атаки.
            /// </summary>
            internal static Coords getDefendingGatesCenter(CurrentStateOnField currentState)
            {
                double x = Configuration.FIELD_WIDTH;
                currentState.inverseX(ref x);
                return new Coords(x, 0);
            }

            internal static double getDistanceToDefendingGate(Coords coords, CurrentStateOnField currentState)
            {
                return calcDistance(coords, getDefendingGatesCenter(currentState));
            }

            /// <summary>
            /// Квадрат расстояния до центра защищаемых ворот (для сравнения расстояний).
            /// </summary>
            internal static double getDistanceToDefendingGateCenterToCompare(Coords coords, CurrentStateOnField currentState)
            {
                return calcDistanceToCompare(coords, getDefendingGatesCenter(currentState));
            }

            /// <summary>
            /// Расстояние до центра ворот атакующей команды.
            /// </summary>
            internal static double getDistanceToAttackingGate(Coords coords, CurrentStateOnField currentState)
            {
                Coords center = getDefendingGatesCenter(currentState);
                return calcDistance(coords, new Coords(-center.X, 0));
            }

            /// <summary>
            /// Ближайшая к coords точка лицевой линии защищаемых ворот в пределах halfWidth от оси
            /// поля.
            /// </summary>
            internal static Coords getNearestPointInDefendingGates(Coords coords, CurrentStateOnField currentState, double halfWidth)
            {
                return new Coords(getDefendingGatesCenter(currentState).X, Geometry.clamp(coords.Y, -halfWidth, halfWidth));
            }

            /// <summary>
            /// Направление от точки на центр защищаемых ворот, в радианах.
            /// </summary>
            internal static double getAngleToDefendingGate(Coords coords, CurrentStateOnField currentState)
            {
                Coords center = getDefendingGatesCenter(currentState);
                return GMath.Atan2(center.Y - coords.Y, center.X - coords.X);
            }

            /// <summary>
            /// Углы в градусах от точки на штанги защищаемых ворот: X - больший, Y - меньший. Углы
            /// берутся без разрыва через 180, так что все углы на ворота лежат между ними.
            /// </summary>
            internal static Coords getDefendingGatesPostAngles(Coords coords, CurrentStateOnField currentState)
            {
                double gateX = getDefendingGatesCenter(currentState).X;
                double angle1 = GMath.Atan2(Configuration.POST_Y - coords.Y, gateX - coords.X) * RAD_TO_DEG;
                double angle2 = GMath.Atan2(-Configuration.POST_Y - coords.Y, gateX - coords.X) * RAD_TO_DEG;
                angle2 = unwrapAngle(angle2, angle1);
                return new Coords(GMath.Max(angle1, angle2), GMath.Min(angle1, angle2));
            }

            /// <summary>
            /// Угловой сектор ворот (между postAngle1 и postAngle2), который закрывает круг radius
            /// вокруг blocker при взгляде из shooter: X - больший угол, Y - меньший. Если круг
            /// ворота не закрывает, (0, 0); если shooter внутри круга, закрыты все ворота.
            /// </summary>
            internal static Coords getBlockingAngles(double postAngle1, double postAngle2, Coords shooter, Coords blocker, double radius)
            {
                double maxAngle = GMath.Max(postAngle1, postAngle2);
                double minAngle = GMath.Min(postAngle1, postAngle2);
                double distance = calcDistance(shooter, blocker);
                if (GMath.LessOrEqual(distance, radius))
                    return new Coords(maxAngle, minAngle);

                double center = GMath.Atan2(blocker.Y - shooter.Y, blocker.X - shooter.X) * RAD_TO_DEG;
                center = unwrapAngle(center, (maxAngle + minAngle) / 2);
                double halfAngle = GMath.Asin(radius / distance) * RAD_TO_DEG;
                double upper = GMath.Min(center + halfAngle, maxAngle);
                double lower = GMath.Max(center - halfAngle, minAngle);
                if (!GMath.Greater(upper, lower))
                    return new Coords();
                return new Coords(upper, lower);
            }

            /// <summary>
            /// Отрезок лицевой линии защищаемых ворот между лучами из shooter под углами scatter.X
            /// и scatter.Y (в градусах): (x1, y1) - под углом X, (x2, y2) - под углом Y.
            /// </summary>
            internal static Line getShotLineOnGoal(Coords shooter, Coords scatter, CurrentStateOnField currentState)
            {
                double gateX = getDefendingGatesCenter(currentState).X;
                return new Line(gateX, getYOnGateLine(shooter, scatter.X, gateX), gateX, getYOnGateLine(shooter, scatter.Y, gateX));
            }

            private static double getYOnGateLine(Coords shooter, double angle, double gateX)
            {
                double radians = angle / RAD_TO_DEG;
                return shooter.Y + (gateX - shooter.X) * GMath.Sin(radians) / GMath.Cos(radians);
            }

            /// <summary>
            /// Вероятность забить с места игрока с мячом: доля прямого угла, под которым видны
            /// защищаемые ворота. С 11 м по центру - около 0.4, с 30 м - около 0.15.
            /// </summary>
            internal static double getGoalProbability(TimeGenerator generator)
            {
                Coords postAngles = getDefendingGatesPostAngles(generator.CurrentState.ball.ownerUnit.coords, generator.CurrentState);
                return Geometry.clamp((postAngles.X - postAngles.Y) / 90.0, 0.0, 1.0);
            }

            /// <summary>
            /// Угол, отличающийся от angle на кратное 360 и ближайший к reference.
            /// </summary>
            private static double unwrapAngle(double angle, double reference)
            {
                while (angle - reference > 180)
                    angle -= 360;
                while (angle - reference < -180)
                    angle += 360;
                return angle;
            }

            #endregion

            #region Футболисты и перехват

            /// <summary>
            /// Ближайший к coords футболист списка, кроме exception; при onlyStandingFootballers -
            /// только из стоящих. При равных расстояниях - первый в списке, для пустого - null.
            /// </summary>
            internal static FootballerOnField getNearestFootballerTo(List<FootballerOnField> footballers, Coords coords, bool onlyStandingFootballers = false, FootballerOnField exception = null)
            {
                FootballerOnField nearest = null;
                double minDistance = double.MaxValue;
                foreach (FootballerOnField footballer in footballers)
                {
                    if (footballer == exception || (onlyStandingFootballers && !footballer.isStands()))
                        continue;
                    double distance = calcDistanceToCompare(coords, footballer.coords);
                    if (GMath.Less(distance, minDistance))
                    {
                        minDistance = distance;
                        nearest = footballer;
                    }
                }
                return nearest;
            }

            /// <summary>
            /// count ближайших к coords футболистов по возрастанию расстояния (не больше, чем в
            /// списке). Порядок при равных расстояниях - порядок списка, так что результат не
            /// зависит от реализации сортировки.
            /// </summary>
            internal static List<FootballerOnField> getNearestFootballersTo(List<FootballerOnField> footballers, Coords coords, int count)
            {
                List<FootballerOnField> rest = new List<FootballerOnField>(footballers);
                List<FootballerOnField> result = new List<FootballerOnField>(count);
                while (result.Count < count && rest.Count > 0)
                {
                    FootballerOnField nearest = getNearestFootballerTo(rest, coords);
                    result.Add(nearest);
                    rest.Remove(nearest);
                }
                return result;
            }

            /// <summary>
            /// Точка встречи двух юнитов, бегущих навстречу друг другу: отрезок между ними делится
            /// в отношении их скоростей. Если оба стоят - середина.
            /// </summary>
            internal static Coords getMeetingPoint(Coords firstCoords, double firstSpeed, Coords secondCoords, double secondSpeed)
            {
                double speedSum = firstSpeed + secondSpeed;
                double ratio = GMath.Compare(speedSum, 0) ? 0.5 : firstSpeed / speedSum;
                return firstCoords + (secondCoords - firstCoords) * ratio;
            }

            /// <summary>
            /// Время (в кадрах), через которое мяч со скоростью ballSpeed из ballCoords догонит
            /// юнита, бегущего из unitCoords к unitWaypoint со скоростью unitSpeed: наименьший
            /// положительный корень |unit(t) - ball| = ballSpeed * t. Если мяч не догонит -
            /// double.MaxValue.
            /// </summary>
            internal static double getInterceptTime(Coords unitCoords, Coords unitWaypoint, double unitSpeed, Coords ballCoords, double ballSpeed)
            {
                Coords velocity = vectorNormalize(unitWaypoint - unitCoords) * unitSpeed;
                return getCatchUpTime(unitCoords - ballCoords, velocity, ballSpeed);
            }

            /// <summary>
            /// Первый кадр траектории, в точку которого юнит из coords со скоростью speed успевает
            /// добежать, простояв сначала shockCount кадров; trajectory[i] - положение цели через i
            /// кадров. Если не успевает никуда - int.MaxValue.
            /// </summary>
            internal static int getInterceptTime(List<Coords> trajectory, Coords coords, double speed, int shockCount)
            {
                for (int i = 0; i < trajectory.Count; i++)
                {
                    double reach = speed * GMath.Max(i - shockCount, 0);
                    if (GMath.LessOrEqual(calcDistanceToCompare(coords, trajectory[i]), reach * reach))
                        return i;
                }
                return int.MaxValue;
            }

            /// <summary>
            /// Точка перехвата цели, которая за кадр смещается из targetCoords в targetNextCoords,
            /// юнитом из unitCoords со скоростью unitSpeed. Если не догнать - следующая точка цели.
            /// </summary>
            internal static Coords getWaypointToInterceptTarget(Coords unitCoords, double unitSpeed, Coords targetCoords, Coords targetNextCoords)
            {
                Coords velocity = targetNextCoords - targetCoords;
                double time = getCatchUpTime(targetCoords - unitCoords, velocity, unitSpeed);
                if (time == double.MaxValue)
                    return targetNextCoords;
                return targetCoords + velocity * time;
            }

            /// <summary>
            /// Наименьшее t &gt;= 0, при котором |offset + velocity t| = speed t, то есть догоняющий
            /// со скоростью speed из начала координат встречает цель, стартующую в offset со
            /// скоростью velocity; нет решения - double.MaxValue.
            /// </summary>
            private static double getCatchUpTime(Coords offset, Coords velocity, double speed)
            {
                double a = velocity.X * velocity.X + velocity.Y * velocity.Y - speed * speed;
                double b = 2 * (offset.X * velocity.X + offset.Y * velocity.Y);
                double c = offset.X * offset.X + offset.Y * offset.Y;
                if (GMath.Compare(c, 0))
                    return 0;
                if (GMath.Compare(a, 0))
                    return GMath.Less(b, 0) ? -c / b : double.MaxValue;

                double discriminant = b * b - 4 * a * c;
                if (GMath.Less(discriminant, 0))
                    return double.MaxValue;
                double root = GMath.Sqrt(GMath.Max(discriminant, 0));
                double t1 = (-b - root) / (2 * a);
                double t2 = (-b + root) / (2 * a);
                double t = GMath.Min(t1, t2);
                if (GMath.Less(t, 0))
                    t = GMath.Max(t1, t2);
                return GMath.Less(t, 0) ? double.MaxValue : t;
            }

            #endregion

            #region Столкновения

            /// <summary>
            /// Ближайшая к point точка столкновения; для пустого списка - null.
            /// </summary>
            internal static BallWaypoint getClosestPairToThis(List<BallWaypoint> waypoints, Coords3d point)
            {
                BallWaypoint closest = null;
                double minDistance = double.MaxValue;
                foreach (BallWaypoint waypoint in waypoints)
                {
                    double distance = calcDistanceToCompare(point, waypoint.point);
                    if (GMath.Less(distance, minDistance))
                    {
                        minDistance = distance;
                        closest = waypoint;
                    }
                }
                return closest;
            }

            /// <summary>
            /// Пересечение отрезка с треугольником. Точка в самом начале отрезка не считается, чтобы
            /// отскок от поверхности не ловил её снова.
            /// </summary>
            internal static bool segmentTriangleIntersection(Triangle3d triangle, Coords3d segmentStart, Coords3d segmentEnd, out Coords3d collisionPoint)
            {
                collisionPoint = new Coords3d();
                Coords3d normal = cross(triangle.point2 - triangle.point1, triangle.point3 - triangle.point1);
                Coords3d segment = segmentEnd - segmentStart;
                double denominator = dot(normal, segment);
                if (GMath.Compare(denominator, 0))
                    return false;

                double t = dot(normal, triangle.point1 - segmentStart) / denominator;
                if (!GMath.Greater(t, 0) || GMath.Greater(t, 1))
                    return false;

                collisionPoint = segmentStart + segment * t;
                return isPointInTriangle3d(collisionPoint, triangle);
            }

            /// <summary>
            /// Касание мяча, летящего по отрезку, с треугольниками: центр мяча в момент, когда он
            /// впервые подходит к плоскости треугольника на радиус мяча над его внутренней частью.
            /// Мяч, уже касающийся плоскости в начале отрезка, нового касания не даёт.
            /// </summary>
            internal static bool getCapsuleTrianglesCollision(List<Triangle3d> list, Coords3d segmentStart, Coords3d segmentEnd, out Coords3d collisionPoint)
            {
                collisionPoint = new Coords3d();
                double bestTime = double.MaxValue;
                Coords3d segment = segmentEnd - segmentStart;
                foreach (Triangle3d triangle in list)
                {
                    Coords3d normal = vectorNormalize(cross(triangle.point2 - triangle.point1, triangle.point3 - triangle.point1), 1);
                    double startDistance = dot(segmentStart - triangle.point1, normal);
                    double endDistance = dot(segmentEnd - triangle.point1, normal);
                    double side = startDistance < 0 ? -1 : 1;
                    if (GMath.Less(side * startDistance, Ball.radius) || GMath.Greater(side * endDistance, Ball.radius)
                        || !GMath.Greater(side * (startDistance - endDistance), 0))
                        continue;

                    double t = (side * startDistance - Ball.radius) / (side * (startDistance - endDistance));
                    Coords3d center = segmentStart + segment * t;
                    if (t < bestTime && isPointInTriangle3d(center - normal * (side * Ball.radius), triangle))
                    {
                        bestTime = t;
                        collisionPoint = center;
                    }
                }
                return bestTime != double.MaxValue;
            }

            /// <summary>
            /// Касание мяча, летящего по отрезку, с внешними рёбрами треугольников (каркас ворот;
            /// общее ребро двух треугольников - не край). Возвращает точку ребра, ближайшую к пути
            /// мяча, для первого по пути касания.
            /// </summary>
            internal static bool getCapsuleGateCornerCollision(List<Triangle3d> list, Coords3d segmentStart, Coords3d segmentEnd, out Coords3d collisionPoint)
            {
                List<Coords3d[]> edges = new List<Coords3d[]>();
                foreach (Triangle3d triangle in list)
                {
                    edges.Add(new Coords3d[] { triangle.point1, triangle.point2 });
                    edges.Add(new Coords3d[] { triangle.point2, triangle.point3 });
                    edges.Add(new Coords3d[] { triangle.point3, triangle.point1 });
                }

                collisionPoint = new Coords3d();
                double bestTime = double.MaxValue;
                foreach (Coords3d[] edge in edges)
                {
                    if (edges.FindAll(e => (e[0] == edge[0] && e[1] == edge[1]) || (e[0] == edge[1] && e[1] == edge[0])).Count > 1)
                        continue;

                    double pathTime, edgeTime;
                    closestPointsOnSegments(segmentStart, segmentEnd, edge[0], edge[1], out pathTime, out edgeTime);
                    Coords3d pathPoint = segmentStart + (segmentEnd - segmentStart) * pathTime;
                    Coords3d edgePoint = edge[0] + (edge[1] - edge[0]) * edgeTime;
                    if (GMath.LessOrEqual(calcDistanceToCompare(pathPoint, edgePoint), Ball.radius * Ball.radius) && pathTime < bestTime)
                    {
                        bestTime = pathTime;
                        collisionPoint = edgePoint;
                    }
                }
                return bestTime != double.MaxValue;
            }

            /// <summary>
            /// Параметры (от 0 до 1) ближайших друг к другу точек отрезков p1-p2 и q1-q2.
            /// </summary>
            private static void closestPointsOnSegments(Coords3d p1, Coords3d p2, Coords3d q1, Coords3d q2, out double s, out double t)
            {
                Coords3d d1 = p2 - p1;
                Coords3d d2 = q2 - q1;
                Coords3d r = p1 - q1;
                double a = dot(d1, d1);
                double e = dot(d2, d2);
                double f = dot(d2, r);

                if (GMath.Compare(a, 0) && GMath.Compare(e, 0))
                {
                    s = 0;
                    t = 0;
                    return;
                }
                if (GMath.Compare(a, 0))
                {
                    s = 0;
                    t = Geometry.clamp(f / e, 0.0, 1.0);
                    return;
                }

                double c = dot(d1, r);
                if (GMath.Compare(e, 0))
                {
                    t = 0;
                    s = Geometry.clamp(-c / a, 0.0, 1.0);
                    return;
                }

                // Ближайшие точки прямых, затем поправка на концы отрезков.
                double b = dot(d1, d2);
                double denominator = a * e - b * b;
                s = GMath.Compare(denominator, 0) ? 0 : Geometry.clamp((b * f - c * e) / denominator, 0.0, 1.0);
                t = (b * s + f) / e;
                if (t < 0)
                {
                    t = 0;
                    s = Geometry.clamp(-c / a, 0.0, 1.0);
                }
                else if (t > 1)
                {
                    t = 1;
                    s = Geometry.clamp((b - c) / a, 0.0, 1.0);
                }
            }

            /// <summary>
            /// Лежит ли точка плоскости треугольника внутри него (с допуском GMath).
            /// </summary>
            private static bool isPointInTriangle3d(Coords3d point, Triangle3d triangle)
            {
                Coords3d normal = cross(triangle.point2 - triangle.point1, triangle.point3 - triangle.point1);
                double d1 = dot(cross(triangle.point2 - triangle.point1, point - triangle.point1), normal);
                double d2 = dot(cross(triangle.point3 - triangle.point2, point - triangle.point2), normal);
                double d3 = dot(cross(triangle.point1 - triangle.point3, point - triangle.point3), normal);
                return GMath.GreaterOrEqual(d1, 0) && GMath.GreaterOrEqual(d2, 0) && GMath.GreaterOrEqual(d3, 0);
            }

            #endregion
        }
    }
}
