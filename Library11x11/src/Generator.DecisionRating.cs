/*
 * Rates a ball owner's options and picks passes, dribbles, off-ball runs and shots. For a pass, it
 * gathers candidate receiving points inside each eligible teammate's reach circle and sorts them
 * by distance to the gate. It counts the enemies that could intercept each point, rates the points
 * with an evaluating function and picks the best or a lower-ranked positive entry. Shots split the
 * gate's angular span at enemy and goalkeeper blocking edges and search for the best-weighted
 * window; the result goes into the shared bestScatter field. Several steps change shared state as
 * a side effect: PassPoint fields (rating, potentialInterceptors, passByAir), perk activation and
 * debug drawing lists.
 */
using System;
using System.Collections.Generic;
using Library11x11;

namespace Library11x11 {
    public partial class Generator {
        private partial class FootballerDecisionsSystem {
            /// <summary>
            /// True when the footballer already stands in zone. Otherwise it takes the center of
            /// passZoneForComrade, runs it through inverseCoords and measures it against zone's
            /// nearest point. maxDist is compared directly against the calcDistanceToCompare value,
            /// so it has to be in that same measure.
            /// </summary>
            private bool canCrossToFootballerInZone(Generator.FootballerOnField footballer, Generator.Figure zone, Generator.Figure passZoneForComrade, double maxDist)
            {
                // A footballer inside the zone needs no geometry check.
                if (_generator.CurrentState.isCoordsInFigure(zone, footballer.coords))
                {
                    return true;
                }
                Coords ballTargetCoords = passZoneForComrade.getCenter().Coords2d;
                // Changes ballTargetCoords in place through ref, so the nearest-point search below
                // works on the converted coordinates.
                _generator.CurrentState.inverseCoords(ref ballTargetCoords);
                Coords nearestPoint = zone.getNearestPoint(ballTargetCoords);

                double dist = Generator.Geometry.calcDistanceToCompare(ballTargetCoords, nearestPoint);
                if (GMath.LessOrEqual(dist, maxDist))
                {
                    return true;
                }

                return false;
            }

            private Generator.PassDecision calcPassDecision(Random random, Generator.FootballerOnField footballer)
            {
                // KEEP_PASS_NUMBER bounds random.Next, so the random step can add 0 or 1 to the
                // rank picked below.
                int KEEP_PASS_NUMBER = 2;
                int PASS_RATING_BEST = 1;
                // The activation chance drops by 7 per perk level: level 0 gives 35, level 2 gives
                // 21.
                int playmakerPerkChance = 35 - 7 * footballer.footballer.getPerkLevel(Perk.PLAYMAKER);
                // Without an active Playmaker, the rank to pick is randomly 1 or 2, meaning the
                // best or the second-best pass. With the perk active it stays 1, the best pass.
                if (!footballer.perkMods.tryActive_Playmaker(playmakerPerkChance))
                    PASS_RATING_BEST += random.Next(KEEP_PASS_NUMBER);

                // activeSprinter is true here, so teammates' pass zones may grow through a
                // Sprinter activation attempt.
                var passDecision = getPassByEvaluatingFunction(footballer, ratePassPointBySmartEvaluator, PASS_RATING_BEST, true);
                // Null means no teammate had any usable receiving point. A zero-valued PassPoint
                // then stands in as the decision.
                if (passDecision == null)
                {
                    return new Generator.PassDecision(new Generator.PassPoint(0d));
                }
                return passDecision;
            }

            /// <summary>
            /// Returns the PassDecision for the numberOfPassRating-th best point, or null when
            /// there are no candidate points. Steps run in a fixed order: candidates, sort by gate
            /// distance, interceptor counting, rating, rank pick. Interceptor counts must exist
            /// before evaluatingFunction runs, because the rating functions read
            /// potentialInterceptors.
            /// </summary>
            internal Generator.PassDecision getPassByEvaluatingFunction(Generator.FootballerOnField ballOwner, EvaluatingFunction evaluatingFunction, int numberOfPassRating = 1, bool activeSprinter = false)
            {
                List<Generator.FootballerOnField> comradesToPass = getPassAvailableComradesForPass(ballOwner.team.footballersOnField, ballOwner);
                List<Generator.PassPoint> allPassPoints = getAllPassPoints(comradesToPass, activeSprinter);

                if (allPassPoints.Count == 0)
                    return null;

                // Sorting by distanceToGate matters for ties. getNBestPoints only displaces on a
                // strictly higher rating, so among equal ratings the point closer to the gate
                // keeps the higher rank.
                sortPointsByDistanceToGate(allPassPoints);
                List<Generator.PassPoint> cuttedPassPoints;
                // With Playmaker active the counting step is skipped. The PassPoints keep whatever
                // potentialInterceptors they were built with, so the evaluator does not see
                // enemies in the lanes.
                if (!ballOwner.perkMods.isPerkActive(Perk.PLAYMAKER))
                    cuttedPassPoints = getPotentialInterceptorsToPoints(allPassPoints, ballOwner.team.enemyTeam.footballersOnField, numberOfPassRating);
                else
                    cuttedPassPoints = allPassPoints;//Смех смехом, а подсчет числа возможных перехватчиков ограничивает Playmaker-a
                double maxRating = 0;
                // maxRating comes back as the highest rating before any Target Man bonus. It is
                // later reused to overwrite a Target Man receiver's rating.
                Generator.PassPoint[] passPoints = getNBestPoints(evaluatingFunction, cuttedPassPoints, numberOfPassRating, ref maxRating);
                
                if (_generator.CurrentFrame.IsDebug)
                {
                    var impossibleInterceptionSection = _generator.Config.getImpossibleInterceptionSection(passPoints[numberOfPassRating - 1].distance);
                    var dist = Generator.Geometry.calcDistance(passPoints[numberOfPassRating - 1].coords, _generator.CurrentState.ball.coords.Coords2d);
                    var asin = GMath.Asin(0.35);
                    var atan2 = GMath.Atan2(passPoints[numberOfPassRating - 1].coords.Y - _generator.CurrentState.ball.coords.Y, passPoints[numberOfPassRating - 1].coords.X - _generator.CurrentState.ball.coords.X);
                    var left = atan2 - asin;
                    var right = atan2 + asin;
                }
                // Counts the leading positive entries in the ranked array. This stops the random
                // second-rank pick from choosing a negative pass while a positive one exists.
                int numberLastPositivePassRating = getNumberOfLastPositivePassRating(passPoints);
                Generator.PassPoint pass;
                // Example with numberOfPassRating 2: ratings [0.4, -0.1] give 1, so slot 0 is
                // used. Ratings [0.4, 0.3] give 2, so slot 1 is used.
                if (numberLastPositivePassRating < numberOfPassRating)
                {

                    pass = passPoints[numberLastPositivePassRating - 1];
                }
                else
                {
                    pass = passPoints[numberOfPassRating - 1];
                }
                // A receiver with Target Man active gets the top raw rating. The decision then
                // carries the best available rating even when a lower-ranked point was picked.
                if (pass.comradeToPass.perkMods.isPerkActive(Perk.TARGET_MAN))
                    pass.rating = maxRating;

                return new Generator.PassDecision(pass);
            }

            /// <summary>
            /// Returns the first index i where slot i is negative and slot i-1 is positive, which
            /// equals the count of positives before the sign change. It returns the array length
            /// when no such change exists, including when every rating is zero or negative. The
            /// caller uses the result as a 1-based rank.
            /// </summary>
            private int getNumberOfLastPositivePassRating(Generator.PassPoint[] passPoints)
            {
                // A single slot is always rank 1, and the loop below could not look at a pair.
                if (passPoints.Length == 1)
                {
                    return 1;
                }
                for (int i = 1; i < passPoints.Length; ++i)
                {
                    if (GMath.Less(passPoints[i].rating, 0) && GMath.Greater(passPoints[i - 1].rating, 0))
                    {
                        return i;
                    }
                }
                return passPoints.Length;
            }
            
            /// <summary>
            /// Sorts in place in ascending order, so the point nearest the gate comes first.
            /// </summary>
            private static void sortPointsByDistanceToGate(List<Generator.PassPoint> allPassPoints)
            {
                allPassPoints.Sort(delegate(Generator.PassPoint passPoint1, Generator.PassPoint passPoint2)
                {
                    return passPoint1.distanceToGate.CompareTo(passPoint2.distanceToGate);
                });
            }

            /// <summary>
            /// Keeps a descending top-N array by insertion. Each point is rated once, and any point
            /// beating slot j shifts slots j..N-2 down by one. Every slot is first filled with the
            /// first point, so when there are fewer candidates than N, the trailing slots still
            /// hold a valid point and indexing slot N-1 stays in range. An empty input gives null.
            /// </summary>
            private static Generator.PassPoint[] getNBestPoints(EvaluatingFunction evaluatingFunction, List<Generator.PassPoint> sortedCuttedPassPoints, int numberOfPassRating, ref double maxRating)
            {
                if (sortedCuttedPassPoints.Count == 0)
                {
                    return null;
                }
                Generator.PassPoint[] passPoints = new Generator.PassPoint[numberOfPassRating];
                for (int i = 0; i < numberOfPassRating; ++i)
                {
                    passPoints[i] = sortedCuttedPassPoints[0];
                }
                maxRating = double.MinValue;
                int filledSlots = 0;
                foreach (Generator.PassPoint passPoint in sortedCuttedPassPoints)
                {
                    // The return value is stored explicitly because some evaluators return without
                    // writing passPoint.rating themselves.
                    passPoint.rating = evaluatingFunction(passPoint, passPoint.comradeToPass, passPoint.passSpeed);
                    // maxRating is taken before the Target Man bonus is added, so it stays the
                    // best plain evaluator score.
                    if (GMath.LessOrEqual(maxRating, passPoint.rating))
                        maxRating = passPoint.rating;
                    if (passPoint.comradeToPass.perkMods.isPerkActive(Perk.TARGET_MAN))
                    {
                        passPoint.rating += getTargetManRateMod(passPoint);
                    }
                    for (int j = 0; j < numberOfPassRating; ++j)
                    {
                        // Example with N=2 and ratings 0.2, 0.5, 0.3 in order: [0.2] becomes [0.5,
                        // 0.2], then [0.5, 0.3]. The j >= filledSlots test lets the early points
                        // take empty slots even when their rating is not higher.
                        if (j >= filledSlots || GMath.Greater(passPoint.rating, passPoints[j].rating))
                        {
                            for (int k = numberOfPassRating - 1; k > j; --k)
                            {
                                passPoints[k] = passPoints[k - 1];
                            }

                            passPoints[j] = passPoint;
                            // filledSlots is capped at N because the displaced last slot simply
                            // falls off the array.
                            filledSlots = Math.Min(filledSlots + 1, numberOfPassRating);
                            break;
                        }
                    }
                }
                return passPoints;
            }

            /// <summary>
            /// Bonus of 0 to 0.75, the product of two clamped ramps. rating64 goes from 0 at distX
            /// -10 to 1 at distX +10. rating20 peaks at 1 for a 20-long pass and falls to 0 at 0 or
            /// 40. Example: distX 5 and distance 30 give 0.75 * 0.5 * 0.75 = 0.28125.
            /// </summary>
            private static double getTargetManRateMod(Generator.PassPoint passPoint)
            {
                double rating64 = Geometry.clamp((passPoint.distX / 20) + 0.5d, 0, 1);
                double rating20 = Geometry.clamp(-GMath.Abs(passPoint.distance - 20)/ 20 + 1, 0, 1);
                return rating64 * rating20 * 0.75;
            }
            
            /// <summary>
            /// Adds to each point's potentialInterceptors the number of enemies that pass
            /// isEnemyPotentialInterceptor. It returns the same list object. Counts are
            /// incremented, not reset, so running it twice on the same points adds up.
            /// numberOfPassRating does not affect the result.
            /// </summary>
            internal List<Generator.PassPoint> getPotentialInterceptorsToPoints(List<Generator.PassPoint> allPassPoints, List<Generator.FootballerOnField> enemies, int numberOfPassRating)
            {
                var enemyInfos = new List<EnemyInfo>(enemies.Count);
                foreach (var enemy in enemies)
                {
                    // The chance falls by 3 per perk level, for example 10 at level 1. When the
                    // activation succeeds, that enemy is left out of every interceptor check for
                    // these points.
                    if (enemy.perkMods.ContainsPerk(Perk.INTERCEPTOR_MASTER))
                    {
                        int interceptorMasterPerkChance = 13 - 3 * enemy.footballer.getPerkLevel(Perk.INTERCEPTOR_MASTER);
                        if (enemy.perkMods.tryActive_InterceptorMaster(interceptorMasterPerkChance))
                        {
                            continue;
                        }
                    }
                    var enemyInfo = new EnemyInfo();
                    enemyInfo.enemy = enemy;
                    // Bearing of the enemy as seen from the ball. It is computed once per enemy
                    // and reused for every pass point.
                    enemyInfo.angleToEnemy = GMath.Atan2(enemy.coords.Y - _generator.CurrentState.ball.coords.Y, enemy.coords.X - _generator.CurrentState.ball.coords.X);
                    // Interceptor speed is the average running speed scaled up by 1.3.
                    enemyInfo.speed = enemy.getSpeedByRunningType(RunningType.AVERAGE, 0, false) * 1.3;
                    enemyInfos.Add(enemyInfo);
                }
                for (int index = 0; index < allPassPoints.Count; ++index)
                {
                    Generator.PassPoint passPoint = allPassPoints[index];
                    foreach (var enemyInfo in enemyInfos)
                    {
                        if (isEnemyPotentialInterceptor(enemyInfo, passPoint))
                        {
                            passPoint.potentialInterceptors++;
                        }
                    }
                }
                return allPassPoints;
            }

            private bool isEnemyPotentialInterceptor(EnemyInfo enemyInfo, Generator.PassPoint passPoint)
            {
                //Обязательно нужно привести к одному спектру. Что и делается.
                var angleBorder = GMath.Atan(enemyInfo.speed / passPoint.realAverageSpeed);
                // The enemy can only matter if the pass bearing lies strictly inside a sector
                // around the enemy's bearing. Its half-width is atan(enemy speed / ball speed):
                // for example, an enemy half as fast as the ball gives about 0.46 rad on each
                // side.
                double angleBorderLeft = enemyInfo.angleToEnemy - angleBorder;
                double angleBorderRight = enemyInfo.angleToEnemy + angleBorder;
                double passPointAngle = passPoint.angle;
                
                angleBorderLeft += 2 * GMath.PI;
                angleBorderRight += 2 * GMath.PI;
                passPointAngle += 2 * GMath.PI;
                
                if (!GMath.Greater(passPointAngle, angleBorderLeft) || !GMath.Less(passPointAngle, angleBorderRight))
                {
                    return false;
                }
                // The returned pair marks two distances along the pass (First and Second), which
                // the sector checks further down use as split points.
                var maxPassSectorStart = _generator.Config.getImpossibleInterceptionSection(passPoint.distance);
                // The ball's travel time to the receiving point, times the enemy's speed, gives
                // how far the enemy can run meanwhile.
                double timeTillPointReceiving = passPoint.distance / passPoint.realAverageSpeed;
                double distanceCanBeRanByEnemy = timeTillPointReceiving * enemyInfo.speed;

                //Заранее находим простые вещи, если у пасс-поинта потенциальных интерстоп-ов будет много, но неэффективных, то мы сэкономим
                bool reachesPassPoint = GMath.Less(
                            Geometry.calcDistanceToCompare(enemyInfo.enemy.coords, passPoint.coords), distanceCanBeRanByEnemy * distanceCanBeRanByEnemy);
                // Both tests compare squared lengths. One asks whether the enemy can reach the
                // receiving point before the ball; the other asks whether the enemy is closer to
                // the ball than the pass length. Together with the sector test, the second means
                // the enemy stands inside the pass wedge.
                bool enemyInPassCorridor = GMath.Less(
                            Geometry.calcDistanceToCompare(enemyInfo.enemy.coords, _generator.CurrentState.ball.coords.Coords2d), passPoint.distance * passPoint.distance);
                //Закончили простые вещи
                
                //Случай простого паса, который не включает в себя возможность полета мяча вертикально.
                if (GMath.Compare(maxPassSectorStart.First, 1))
                {
                    // When First equals 1 the pass gets only these two whole-length checks.
                    if (reachesPassPoint || enemyInPassCorridor)
                        return true;
                    else
                        return false;
                }

                //CASE::ПАС, включающий в себя сектор начала интерферинга
                if (reachesPassPoint || enemyInPassCorridor)
                    passPoint.passByAir = true;
                
                //Проверим, что идет в сектор начала интерферинга.
                Coords interferingBorderCoords = new Coords(_generator.CurrentState.ball.coords.X + maxPassSectorStart.First * GMath.Cos(passPoint.angle), _generator.CurrentState.ball.coords.Y + maxPassSectorStart.First * GMath.Sin(passPoint.angle));
                // The passByAir flag set just above stays set even if this function returns false
                // later. It is only ever set to true here, never cleared.
                timeTillPointReceiving = maxPassSectorStart.First / passPoint.realAverageSpeed;
                double distanceToInterferingBorderByEnemy = timeTillPointReceiving * enemyInfo.speed;
                reachesPassPoint = GMath.Less(
                            Geometry.calcDistanceToCompare(enemyInfo.enemy.coords, interferingBorderCoords), distanceToInterferingBorderByEnemy * distanceToInterferingBorderByEnemy);
                enemyInPassCorridor = GMath.Less(
                            Geometry.calcDistanceToCompare(enemyInfo.enemy.coords, _generator.CurrentState.ball.coords.Coords2d), maxPassSectorStart.First * maxPassSectorStart.First);
                if (reachesPassPoint || enemyInPassCorridor)
                    return true;
                
                //CASE::ПАС, включающий в себя сектор дохода до точки приема мяча
                Coords problemErrVelocityCoords = new Coords(_generator.CurrentState.ball.coords.X + maxPassSectorStart.Second * GMath.Cos(passPoint.angle), _generator.CurrentState.ball.coords.Y + maxPassSectorStart.Second * GMath.Sin(passPoint.angle));
                // Final checks cover the stretch from Second to the receiving point. They use the
                // point at distance Second, the receiving point itself, and a ring of enemies
                // farther than Second but closer than the pass length.
                timeTillPointReceiving = maxPassSectorStart.Second / passPoint.realAverageSpeed;
                double distanceToProblemCoordsByEnemy = timeTillPointReceiving * enemyInfo.speed;
                bool reachesProblemPoint = GMath.Less(
                            Geometry.calcDistanceToCompare(enemyInfo.enemy.coords, problemErrVelocityCoords), distanceToProblemCoordsByEnemy * distanceToProblemCoordsByEnemy);
                reachesPassPoint = GMath.Less(
                            Geometry.calcDistanceToCompare(enemyInfo.enemy.coords, passPoint.coords), distanceCanBeRanByEnemy * distanceCanBeRanByEnemy);
                double distToPasser = Geometry.calcDistanceToCompare(enemyInfo.enemy.coords, _generator.CurrentState.ball.coords.Coords2d);
                enemyInPassCorridor = GMath.Greater(
                            distToPasser, maxPassSectorStart.Second * maxPassSectorStart.Second) && GMath.Less(distToPasser, passPoint.distance * passPoint.distance);
                if (reachesProblemPoint || reachesPassPoint || enemyInPassCorridor)
                    return true;
                return false;
            }

            /// <summary>
            /// Gathers the candidate receiving points of all teammates, each at most 45 from the
            /// ball, with no repeated coordinates. When two teammates share a point, the first
            /// teammate in list order keeps it. Target Man activation is attempted here as a side
            /// effect, before any rating reads the perk.
            /// </summary>
            private List<Generator.PassPoint> getAllPassPoints(List<Generator.FootballerOnField> comradesToPass, bool activeSprinter)
            {
                List<Generator.PassPoint> allPassPoints = new List<Generator.PassPoint>();
                HashSet<Coords> passPointsCoordsHashSet = new HashSet<Coords>();
                foreach (Generator.FootballerOnField comrade in comradesToPass)
                {
                    if (comrade.perkMods.ContainsPerk(Perk.TARGET_MAN))
                    {
                        // The chance falls by 2 per level above 1: 7 at level 1, 5 at level 2, 3
                        // at level 3.
                        int targetManPerkChance = 7 - 2 * (comrade.footballer.getPerkLevel(Perk.TARGET_MAN) - 1);
                        comrade.perkMods.tryActive_TargetMan(targetManPerkChance);
                    }
                    // The ball speed is chosen from the teammate's current distance to the ball,
                    // not the distance to each candidate point.
                    double speed = Configuration.getPassSpeedByDistance(Geometry.calcDistance(comrade.coords, _generator.CurrentState.ball.coords.Coords2d));
                    Generator.Circle passZoneForComrade = getPassZoneForComrade(_generator.CurrentState.ball.coords.Coords2d, comrade, speed, activeSprinter);
                    List<Coords> passPointsCoords = getPassPointsForComrade(passZoneForComrade, comrade);
                    foreach (Coords passPoint in passPointsCoords)
                    {
                        // A coordinate is recorded only when accepted. One rejected for this
                        // teammate can still be accepted for a later teammate, since the angle
                        // test depends on the teammate.
                        if (!passPointsCoordsHashSet.Contains(passPoint))
                        {
                            // angle1 is the bearing ball→point and angle2 the bearing
                            // teammate→point. Their gap, wrapped to at most 180°, under 10° means
                            // the point lies nearly on the ball-teammate line, ahead of the
                            // teammate. Example: ball (0,0), teammate (10,0), point (15,0) give a
                            // 0° gap and the point is dropped; point (10,5) gives about 63° and is
                            // kept.
                            var angle1 = GMath.Atan2(passPoint.Y - _generator.CurrentState.ball.coords.Y, passPoint.X - _generator.CurrentState.ball.coords.X);
                            var angle2 = GMath.Atan2(passPoint.Y - comrade.coords.Y, passPoint.X - comrade.coords.X);
                            var angleSubtraction = GMath.Abs(angle1 - angle2) * 180 / GMath.PI;
                            bool isPassPointGarbagePassZone = GMath.Min(angleSubtraction, 360 - angleSubtraction) < 10; //Обгоняя точку.
                            double distance = Geometry.calcDistance(_generator.CurrentState.ball.coords.Coords2d, passPoint);
                            if (GMath.LessOrEqual(distance, 45.0) && !isPassPointGarbagePassZone)
                            {
                                Generator.PassPoint newPassPoint = new Generator.PassPoint(_generator.CurrentState.ball.coords.Coords2d, passPoint, comrade, distance, _generator.CurrentState);
                                allPassPoints.Add(newPassPoint);
                                passPointsCoordsHashSet.Add(passPoint);
                            }
                        }
                    }
                }
                return allPassPoints;
            }

            /// <summary>
            /// Every teammate except the ball owner (matched by reference) and anyone standing in
            /// an offside position.
            /// </summary>
            private List<Generator.FootballerOnField> getPassAvailableComradesForPass(List<Generator.FootballerOnField> comrades, Generator.FootballerOnField ballOwner)
            {
                List<Generator.FootballerOnField> comradesToPass = new List<Generator.FootballerOnField>(10);
                foreach (Generator.FootballerOnField comrade in comrades)
                {
                    if (comrade == ballOwner || _generator.CurrentState.isCoordsInOffside(comrade.coords))
                    {
                        continue;
                    }
                    comradesToPass.Add(comrade);
                }
                return comradesToPass;
            }

            /// <summary>
            /// Returns a score and also writes it to passPoint.rating. Points outside 5..45 return
            /// 0 at once and skip the style multiplier and the distance penalty. The base score
            /// comes from how near the point is to the gate, cubed. Intercepted points are scaled
            /// by a pass-style factor K, then everything is style-weighted and loses a little per
            /// unit of pass length.
            /// </summary>
            internal double ratePassPointBySmartEvaluator(Generator.PassPoint passPoint, Generator.FootballerOnField comrade, double passSpeed)
            {
                if (GMath.Greater(passPoint.distance, 45.0) || GMath.Less(passPoint.distance, 5.0))
                {
                    passPoint.rating = 0;
                    return passPoint.rating;
                }
                double distanceToGateSummand = 90 - getDistanceToGateSummand(passPoint.coords);
                // Example: gate-distance value 30 gives (60/90)^3 ≈ 0.296. Values above 90 make
                // the cube negative.
                double passDistanceEval = GMath.Pow(distanceToGateSummand / 90, 3);

                double K = 0;
                // K is 0, 0.5 or 1 for SHORT, MID or LONG. Any other style leaves K at 0.
                switch (comrade.team.order.Tactic.PassStyle)
                {
                    case PassStyle.SHORT:
                        K = 0;
                        break;
                    case PassStyle.MID:
                        K = 0.5;
                        break;
                    case PassStyle.LONG:
                        K = 1;
                        break;
                }
                // Intercepted passes follow the same piecewise curve as rateDribblingPoint, but
                // multiplied by K. Under SHORT, any intercepted point therefore scores 0 before
                // the penalty.
                if (passPoint.potentialInterceptors > 0)
                {
                    if (GMath.Less(passDistanceEval, EVALUATING_X1))
                    {
                        passPoint.rating = 0;
                    }
                    else if (GMath.Less(passDistanceEval, EVALUATING_X2))
                    {
                        passPoint.rating = K * (passDistanceEval - EVALUATING_X1);
                    }
                    else if (GMath.Less(passDistanceEval, EVALUATING_X3))
                    {
                        passPoint.rating = K * (0.5714285714285713 * passDistanceEval + 0.1142857142857144);
                    }
                    else
                    {
                        passPoint.rating = K * EVALUATING_K3;
                    }
                }
                else
                {
                    // Free passes get a linear ramp up to EVALUATING_X3, then a flat
                    // EVALUATING_MAX.
                    if (GMath.Less(passDistanceEval, EVALUATING_X3))
                    {
                        passPoint.rating = 0.9411764705882354 * passDistanceEval;
                    }
                    else
                    {
                        passPoint.rating = EVALUATING_MAX;
                    }
                }
                // Passes to the goalkeeper are worth half.
                if (comrade.position == Positions.GK)
                {
                    passPoint.rating *= 0.5;
                }
                if (_generator.CurrentFrame.IsDebug)
                {
                    (_generator.CurrentFrame as DebugFrame).openingPoints.Add(new Pair<Coords, double>(passPoint.coords, passPoint.rating));
                }
                // The debug frame above records the score before these two steps. The multiplier
                // is 2 for SHORT, 1.425 for MID and 0.85 for LONG. The penalty for a 45-long pass
                // is 0.2, about 0.114 and 0.08 respectively. Scores can go negative here, which
                // the rank selection relies on.
                passPoint.rating *= (2 - 1.15 * K);
                // Example, SHORT with no interceptors and 0.296 below X3: 0.941*0.296 ≈ 0.279,
                // doubled ≈ 0.558, minus 0.1*20/22.5 ≈ 0.089 for a 20-long pass, about 0.469.
                passPoint.rating -= 0.1 * passPoint.distance / ((45 * (1.5 * K + 1)) / 2);
                return passPoint.rating;
            }

            /// <summary>
            /// Far from the field end (over 25) it returns the plain distance to the end. Closer
            /// in, it returns the distance to the nearest point from
            /// getNearestPointInDefendingGates, called with a parameter X that grows with the
            /// square root of the distance to the end: 3.66 at 0, about 14.2 at 4, 30 at 25.
            /// </summary>
            double getDistanceToGateSummand(Coords coords)
            {
                double distanceToEnd = Geometry.getDistanceToFieldEnd(coords, _generator.CurrentState);
                double R = 25;
                if (GMath.Greater(distanceToEnd, R))
                {
                    return distanceToEnd;
                }
                double X = 26.34 / R * GMath.Sqrt(R * distanceToEnd) + 3.66;
                Coords gateCoords = Geometry.getNearestPointInDefendingGates(coords, _generator.CurrentState, X);
                return Geometry.calcDistance(coords, gateCoords);
            }

            /// <summary>
            /// Prefers short free passes. Rejected points score -105 and are also written to
            /// passPoint.rating. Intercepted points score minus their distance to the defending
            /// gate, which is never positive. Free points score 105 minus the pass length, for
            /// example 85 for a 20-long pass.
            /// </summary>
            internal double ratePassPointByReliability(Generator.PassPoint passPoint, Generator.FootballerOnField comrade, double passSpeed)
            {
                // A point is rejected if the pass is longer than 45 or shorter than 9, if the
                // point is offside, or if it lies within 20 of the attacking gate.
                if (GMath.Greater(passPoint.distance, 45.0)
                    || GMath.Less(passPoint.distance, 9.0)
                    || _generator.CurrentState.isCoordsInOffside(passPoint.coords)
                    || GMath.Less(Geometry.getDistanceToAttackingGate(passPoint.coords, _generator.CurrentState), 20))
                {
                    passPoint.rating = -105;
                    return passPoint.rating;
                }
                if (passPoint.potentialInterceptors > 0)
                {
                    return -Geometry.getDistanceToDefendingGate(passPoint.coords, _generator.CurrentState);
                }
                else
                {
                    return 105 - passPoint.distance;
                }
            }

            /// <summary>
            /// Scores 0 to 1 by gate proximity, for example 0.8 at distanceToGate 21. Unlike the
            /// reliability rating, the offside check here uses the teammate's position, not the
            /// point's.
            /// </summary>
            internal double ratePassPointByDistanceToGate(Generator.PassPoint passPoint, Generator.FootballerOnField comrade, double passSpeed)
            {
                if (GMath.Greater(passPoint.distance, 45.0) || GMath.Less(passPoint.distance, 9.0) || _generator.CurrentState.isCoordsInOffside(comrade.coords))
                {
                    passPoint.rating = 0;
                    return passPoint.rating;
                }
                else
                    return (105 - passPoint.distanceToGate) / 105;
            }

            /// <summary>
            /// Score for an off-ball run target; higher is better. The avoidance part grows as the
            /// point gets nearer the gate. The cooperation part grows with the distance to the
            /// teammate found nearest the point, capped by a style radius. Example, COMBO with MID:
            /// gate value 30 and teammate 10 away give -15 + 5 = -10; a teammate 20 away is clamped
            /// to 13, giving -8.5.
            /// </summary>
            private double rateOpeningPoint(Coords openingPoint, Generator.FootballerOnField comrade)
            {
                Generator.FootballerOnField nearestEnemy = comrade.team.enemyTeam.getNearestFootballerTo(openingPoint, null);
                Generator.FootballerOnField comradeThatShouldPass = comrade.team.getNearestFootballerTo(openingPoint, comrade);
                double comradeThatShouldPassDistance = Geometry.calcDistance(comradeThatShouldPass.coords, openingPoint);
                double distanceToGateSummand = getDistanceToGateSummand(openingPoint);
                
                double cooperation;
                double MAX_COMRADE_RADIUS;
                if (comrade.team.order.Tactic.PassStyle == PassStyle.LONG)
                {
                    MAX_COMRADE_RADIUS = 20;
                }
                else if (comrade.team.order.Tactic.PassStyle == PassStyle.MID)
                {
                    MAX_COMRADE_RADIUS = 13;
                }
                else
                {
                    MAX_COMRADE_RADIUS = 7;
                }

                double COOPERATION_KEFF;
                // COOPERATION_KEFF splits the weight: 0.33, 0.5 or 0.67 goes to cooperation and
                // the rest to avoidance. Any game style other than SHOOT or COMBO gets 0.67.
                if (comrade.team.order.Tactic.GameStyle == GameStyle.SHOOT)
                {
                    COOPERATION_KEFF = 0.33;
                }
                else if (comrade.team.order.Tactic.GameStyle == GameStyle.COMBO)
                {
                    COOPERATION_KEFF = 0.50;
                }
                else
                {
                    COOPERATION_KEFF = 0.67;
                }
                double avoidance = -(1 - COOPERATION_KEFF) * distanceToGateSummand;
                cooperation = COOPERATION_KEFF * Geometry.clamp(comradeThatShouldPassDistance, 0, MAX_COMRADE_RADIUS);
                return avoidance + cooperation;
            }
            
            /// <summary>
            /// Rates a dribble target. It first finds the earliest enemy intercept time along the
            /// with-ball path. A dribble that can be intercepted within 110% of dribblingTime uses
            /// the same piecewise curve as an intercepted pass, without a style factor. Otherwise
            /// the score is the squared gate-proximity value, or the maximum plus a small bonus for
            /// the angle the goal spans.
            /// </summary>
            private double rateDribblingPoint(Generator.FootballerOnField footballer, Coords dribblingPoint, int dribblingTime)
            {
                List<Coords> trajectory = footballer.getMoveTrajectory(dribblingPoint, footballer.getSpeedByRunningType(RunningType.WITH_BALL, 0, false));
                // Starting at Int32.MaxValue means no enemy lowers it unless getInterceptTime
                // gives a smaller value. A negative intercept time also fails the range check
                // below and counts as not intercepted.
                int minInterceptTime = Int32.MaxValue;
                foreach (Generator.FootballerOnField interceptor in footballer.team.enemyTeam.footballersOnField)
                {
                    int interceptTime = Geometry.getInterceptTime(trajectory, interceptor.coords, interceptor.getSpeedByRunningType(RunningType.AVERAGE, 0, false), interceptor.shockCount);
                    if (interceptTime < minInterceptTime)
                    {
                        minInterceptTime = interceptTime;
                    }
                }

                double distanceToGateSummand = 90 - getDistanceToGateSummand(dribblingPoint);
                double eval = distanceToGateSummand / 90;
                // Example: dribblingTime 10 treats any interception at time 0..11 as a threat.
                if (GMath.GreaterOrEqual(minInterceptTime, 0) && GMath.LessOrEqual(minInterceptTime, dribblingTime * 1.1))
                {
                    if (GMath.Less(eval, EVALUATING_X1))
                    {
                        return 0;
                    }
                    else if (GMath.Less(eval, EVALUATING_X2))
                    {
                        return eval - EVALUATING_X1;
                    }
                    else if (GMath.Less(eval, EVALUATING_X3))
                    {
                        return 0.5714285714285713 * eval + 0.1142857142857144;
                    }
                    else
                    {
                        return EVALUATING_K3;
                    }
                }
                if (GMath.Less(eval, EVALUATING_X3))
                {
                    return 0.9411764705882354 * GMath.Pow(eval, 2);
                }
                else
                {
                    return EVALUATING_MAX + (calcFootballerGateAngle(dribblingPoint) / 100);
                }
            }

            /// <summary>
            /// The angle the goal spans from the given point: the absolute difference of the two
            /// post angles.
            /// </summary>
            private double calcFootballerGateAngle(Coords footballerCoords)
            {
                Coords defendingGateAngles = Geometry.getDefendingGatesPostAngles(footballerCoords, _generator.CurrentState);
                return GMath.Abs(defendingGateAngles.X - defendingGateAngles.Y); 
            }

            /// <summary>
            /// Builds the circle of points the teammate reaches no later than the ball: the
            /// Apollonius circle where ball distance equals speedRatio times teammate distance. The
            /// formula needs speedRatio greater than 1. Example: ball 20 away with ratio 2 gives a
            /// center 6.67 beyond the teammate, away from the ball, with radius 13.33. The near
            /// edge sits 13.33 from the ball and 6.67 from the teammate.
            /// </summary>
            private Generator.Circle getPassZoneForComrade(Coords ballCoords, Generator.FootballerOnField comrade, double speed, bool activeSprinter)
            {
                double distance = Geometry.calcDistance(ballCoords, comrade.coords);
                double sprinterBonus = 0;
                // The Sprinter attempt is made only when the caller asks for it. Success adds a
                // bonus of 3 to the running-speed lookup, which shrinks speedRatio and so widens
                // the zone.
                if (activeSprinter && tryActiveSprinter(comrade)) sprinterBonus = 3;
                double speedRatio = speed / comrade.getSpeedByRunningType(RunningType.AVERAGE, sprinterBonus, comrade.perkMods.isPerkActive(Perk.SPRINTER));
                double offsetX = distance / (speedRatio * speedRatio - 1);
                Coords comradeToBall = comrade.coords - ballCoords;
                Coords offsetVector = Geometry.vectorNormalize(comradeToBall);
                Coords passZoneCenter = comrade.coords + offsetVector * offsetX;
                double passZoneRadius = offsetX * speedRatio;
                if (_generator.CurrentFrame.IsDebug)
                {
                    Geometry.circles.Add(passZoneCenter);
                    Geometry.circlesRadiuses.Add(passZoneRadius);
                }
                return new Circle(passZoneCenter.X, passZoneCenter.Y, passZoneRadius);
            }
            /// <summary>
            /// Only teammates within 65 of the field end can try Sprinter, with a fixed chance of
            /// 8.
            /// </summary>
            private bool tryActiveSprinter(Generator.FootballerOnField comrade)
            {
                double distanceToEnd = Geometry.getDistanceToFieldEnd(comrade.coords, _generator.CurrentState);
                if (GMath.LessOrEqual(distanceToEnd, 65.0))
                {
                    return comrade.perkMods.tryActive_Sprinter(8);
                }
                return false;
            }
            /// <summary>
            /// The circle the footballer can cover with the ball: dribblingDuration times the
            /// with-ball speed, centered on the footballer.
            /// </summary>
            private Generator.Circle getDribblingZoneForComrade(Generator.FootballerOnField comrade, int dribblingDuration)
            {
                double radius = dribblingDuration * comrade.getSpeedByRunningType(RunningType.WITH_BALL, 0, false);
                if (_generator.CurrentFrame.IsDebug)
                {
                    Geometry.circles.Add(comrade.coords);
                    Geometry.circlesRadiuses.Add(radius);
                }
                return new Circle(comrade.coords.X, comrade.coords.Y, radius);
            }
            
            /// <summary>
            /// Gives a zero-value decision when the footballer cannot shoot. Otherwise the decision
            /// value is the best scatter rate times the goal probability. calcBestScatter must run
            /// first, since it sets bestScatter. The multiplication changes that shared field in
            /// place, so it holds the scaled value afterwards.
            /// </summary>
            private Generator.ShotDecision calcShotDecision(Random random, Generator.FootballerOnField footballer)
            {
                if (!footballer.canShoot())
                {
                    Generator.ShotDecision emptyShotDecision = new Generator.ShotDecision(footballer, 0);
                    return emptyShotDecision;
                }
                else if (footballer.footballer.ContainsPerk(Perk.TERRIBLE_SHOT))
                {
                    // Terrible Shot activation is only attempted outside the enemy goalkeeper's
                    // active zone, with a chance of 6 minus the perk level.
                    if (!footballer.team.enemyTeam.goalkeeper.activeZone.isCoordsIn(footballer.coords))
                    {
                        int terribleShotPerkChance = 6 - footballer.footballer.getPerkLevel(Perk.TERRIBLE_SHOT);
                        footballer.perkMods.tryActive_TerribleShot(terribleShotPerkChance);
                    }
                }
                calcBestScatter(footballer);
                double goalProbability = Geometry.getGoalProbability(_generator);
                bestScatter.Second *= goalProbability;
                return new Generator.ShotDecision(footballer, bestScatter.Second);
            }
            
            /// <summary>
            /// Picks the highest-rated point in the dribbling circle. Points at zero distance from
            /// the footballer are removed first. Ties keep the earlier point. With no points left,
            /// the result is a default Coords with rating double.MinValue.
            /// </summary>
            internal Generator.DribblingDecision calcDribblingDecision(Generator.FootballerOnField footballer, int dribblingDuration)
            {
                Circle dribblingZone = getDribblingZoneForComrade(footballer, dribblingDuration);
                List<Coords> dribblingPoints = getPassPointsForComrade(dribblingZone, footballer);
                dribblingPoints.RemoveAll(p => GMath.LessOrEqual(Geometry.calcDistanceToCompare(p, footballer.coords), 0));
                if (_generator.CurrentFrame.IsDebug)
                {
                    Geometry.circles.Add(footballer.coords);
                    Geometry.circlesRadiuses.Add(dribblingZone.r);
                }
                double maxRating = double.MinValue;
                Coords bestPoint = new Coords();
                foreach (Coords dribblingPoint in dribblingPoints)
                {
                    if (dribblingPoint == footballer.coords)
                    {
                        if (dribblingPoints.Count == 1)
                        {
                            maxRating = 0;
                        }
                        continue;
                    }
                    double rating = rateDribblingPoint(footballer, dribblingPoint, dribblingDuration);
                    if (GMath.Greater(rating, maxRating))
                    {
                        maxRating = rating;
                        bestPoint = dribblingPoint;
                    }
                }
                return new Generator.DribblingDecision(bestPoint, maxRating);
            }

            /// <summary>
            /// Returns the opening point with the highest rateOpeningPoint score. Ties keep the
            /// first point. With no points it returns a default Coords.
            /// </summary>
            internal Coords getBestOpeningCoords(Generator.FootballerOnField comrade, Coords circleCoords, double radius)
            {
                List<Coords> openingPoints = getOpeningPointsForComrade(new Circle(circleCoords.X, circleCoords.Y, radius), comrade);
                double maxRating = double.MinValue;
                Coords bestPoint = new Coords();
                foreach (Coords openingPoint in openingPoints)
                {
                    double rating = rateOpeningPoint(openingPoint, comrade);
                    if (GMath.Greater(rating, maxRating))
                    {
                        bestPoint = openingPoint;
                        maxRating = rating;
                    }
                }
                return bestPoint;
            }

            /// <summary>
            /// Treats each point in the circle as a pass target from the current ball position,
            /// counts interceptors and keeps the single best by the smart evaluator. It expects at
            /// least one candidate point, because getNBestPoints returns null on an empty list.
            /// </summary>
            internal Coords getBestOpeningCoordsToPass(Generator.FootballerOnField comrade, Coords circleCoords, double radius)
            {
                List<Generator.PassPoint> passPointInfos = new List<Generator.PassPoint>();
                var openingPoints = getPassPointsForComrade(new Circle(circleCoords.X, circleCoords.Y, radius), comrade);
                foreach (Coords passPoint in openingPoints)
                {
                    passPointInfos.Add(new Generator.PassPoint(_generator.CurrentState.ball.coords.Coords2d, passPoint, comrade, _generator.CurrentState));
                }
                List<Generator.PassPoint> cuttedPassPoints = getPotentialInterceptorsToPoints(passPointInfos, comrade.team.enemyTeam.footballersOnField, 1);
                double maxPassRating = 0d;
                Generator.PassPoint[] passPoints = getNBestPoints(ratePassPointBySmartEvaluator, cuttedPassPoints, 1, ref maxPassRating);
                return passPoints[0].coords;
            }

            /// <summary>
            /// The order of calls matters. goalkeeperAngles and calcEnemyAngles each put one copy
            /// of both post angles at the list ends, and calcEnemyAngles sorts the list in between.
            /// The two RemoveAt calls then drop the outer copy at each end, leaving one copy of
            /// each post inside the sorted list. The result is stored in the shared bestScatter
            /// field.
            /// </summary>
            public void calcBestScatter(Generator.FootballerOnField footballer)
            {
                List<Pair<double, double>> angles = new List<Pair<double, double>>();
                goalkeeperAngles(angles, footballer);
                calcEnemyAngles(angles, footballer);
                angles.RemoveAt(0);
                angles.RemoveAt(angles.Count - 1);
                // An active Terrible Shot switches to Configuration.TerribleShotAngle for the shot
                // window.
                double scatterAngle = footballer.perkMods.isPerkActive(Perk.TERRIBLE_SHOT) ? Configuration.TerribleShotAngle : Configuration.ShotAngle;
                bestScatter = getBestScatter(angles, scatterAngle);
            }

            /// <summary>
            /// Adds the goalkeeper's outer and inner blocking edges. The outer pair uses
            /// GoalkeeperCrossRate. The inner pair uses InnerCrossRate/CrossRate, so the product of
            /// coefficients inside the inner band, as getAngleRate builds it, comes to exactly
            /// GoalkeeperInnerCrossRate. A pair is skipped when either edge compares equal to 0.
            /// </summary>
            public void goalkeeperAngles(List<Pair<double, double>> angles, Generator.FootballerOnField footballer)
            {
                Coords defendingGateAngles = Geometry.getDefendingGatesPostAngles(footballer.coords, _generator.CurrentState);
                Coords goalkeeperBlockingAngles = Geometry.getBlockingAngles(
                    defendingGateAngles.X, defendingGateAngles.Y, footballer.coords,
                        footballer.team.enemyTeam.goalkeeper.coords, Configuration.GoalkeeperProtectionRadius);
                if (!GMath.Compare(goalkeeperBlockingAngles.X, 0) && !GMath.Compare(goalkeeperBlockingAngles.Y, 0))
                {
                    addAngles(angles, goalkeeperBlockingAngles, Configuration.GoalkeeperCrossRate);
                }
                goalkeeperBlockingAngles = Geometry.getBlockingAngles(
                    defendingGateAngles.X, defendingGateAngles.Y, footballer.coords,
                        footballer.team.enemyTeam.goalkeeper.coords, Configuration.GoalkeeperInnerProtectionRadius);
                if(!GMath.Compare(goalkeeperBlockingAngles.X, 0) && !GMath.Compare(goalkeeperBlockingAngles.Y, 0))
                {
                    addAngles(angles, goalkeeperBlockingAngles, Configuration.GoalkeeperInnerCrossRate / Configuration.GoalkeeperCrossRate);
                }
                angles.Insert(0, new Pair<double, double>(defendingGateAngles.X, 1));
                angles.Add(new Pair<double, double>(defendingGateAngles.Y, 1));
            }
            /// <summary>
            /// Adds blocking edges for every non-goalkeeper enemy that is nearer the field end than
            /// the shooter. It then sorts the whole list, including the post entries added earlier,
            /// and brackets it with both post angles again.
            /// </summary>
            public void calcEnemyAngles(List<Pair<double, double>> angles, Generator.FootballerOnField footballer)
            {
                Coords defendingGateAngles = Geometry.getDefendingGatesPostAngles(footballer.coords, _generator.CurrentState);
                double fromScatterDistance = Geometry.getDistanceToFieldEnd(footballer.coords, _generator.CurrentState);

                foreach (Generator.FootballerOnField enemy in footballer.team.enemyTeam.footballersOnField)
                {
                    double enemyDistance = Geometry.getDistanceToFieldEnd(enemy.coords, _generator.CurrentState);
                    if (enemy.position != Positions.GK && GMath.Greater(fromScatterDistance, enemyDistance))
                    {
                        Coords blockingAngles = Geometry.getBlockingAngles(defendingGateAngles.X, defendingGateAngles.Y, footballer.coords, enemy.coords, Configuration.FootballerProtectionRadius);
                        if (!GMath.Compare(blockingAngles.X, 0) && !GMath.Compare(blockingAngles.Y, 0))
                        {
                            addAngles(angles, blockingAngles, Configuration.FootballerCrossRate);
                        }
                    }
                }
                sortAngles(angles);
                angles.Insert(0, new Pair<double, double>(defendingGateAngles.X, 1));
                angles.Add(new Pair<double, double>(defendingGateAngles.Y, 1));
            }

            /// <summary>
            /// Swap sort into descending order by angle, changing the list in place. Equal angles
            /// may change order.
            /// </summary>
            private static void sortAngles(List<Pair<double, double>> angles)
            {
                Pair<double, double> temp = new Pair<double, double>();
                for (int i = 0; i < angles.Count; ++i)
                {
                    for (int j = i + 1; j < angles.Count; ++j)
                    {
                        if (GMath.Less(angles[i].First, angles[j].First))
                        {
                            temp = angles[i];
                            angles[i] = angles[j];
                            angles[j] = temp;
                        }
                    }
                }
            }
            /// <summary>
            /// Slides a window of width shotAngle over the sorted edges and keeps the window with
            /// the highest getAngleRate. The first pass anchors the window's right side at each
            /// edge, going down the descending list, while the window stays within the last edge;
            /// the first edge is always tried. If the shot angle is narrower than the whole span,
            /// the list is reversed in place and the left-anchored windows are tried. A wider shot
            /// angle just takes the whole span. With every rate at 0, the scatter stays a default
            /// Coords.
            /// </summary>
            private Pair<Coords, double> getBestScatter(List<Pair<double, double>> angles, double shotAngle)
            {
                bool scatterOutsideGate = GMath.Greater(shotAngle, GMath.Abs(angles[0].First - angles[angles.Count - 1].First));
                // maxRate starts at 0, so a window needs a strictly positive rate to be chosen.
                double maxRate = 0;
                Coords bestRightScatter = new Coords();
                for (int i = 0; i < angles.Count; ++i)
                {
                    double right = angles[i].First;
                    if (GMath.GreaterOrEqual(right - shotAngle, angles[angles.Count - 1].First) || i == 0)
                    {
                        Coords scatter = new Coords(right, right - shotAngle);
                        double rate = getAngleRate(scatter, shotAngle, angles, scatterOutsideGate);
                        if (GMath.Greater(rate, maxRate))
                        {
                            maxRate = rate;
                            bestRightScatter = scatter;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                if (!scatterOutsideGate)
                {
                    angles.Reverse();
                    for (int i = 0; i < angles.Count; ++i)
                    {
                        double left = angles[i].First;
                        if(GMath.LessOrEqual(left + shotAngle, angles[angles.Count - 1].First))
                        {
                            Coords scatter = new Coords(left, left + shotAngle);
                            double rate = getAngleRate(scatter, shotAngle, angles, scatterOutsideGate);
                            if (GMath.Greater(rate, maxRate))
                            {
                                maxRate = rate;
                                bestRightScatter = scatter;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    drawDebugScatter(bestRightScatter);
                    bestRightScatter.X = angles[0].First;
                    bestRightScatter.Y = angles[angles.Count - 1].First;
                }
                return new Pair<Coords, double>(bestRightScatter, maxRate);
            }

            /// <summary>
            /// Returns the weighted share of the window not blocked. It walks the edges in list
            /// order, keeping K as the running product of the coefficients passed, and adds K times
            /// each gap inside the window over the window width. Coefficients of edges before the
            /// window still count, so a blocker that starts outside still weights its part.
            /// Example: window (1.0, 0.8) of width 0.2, edges 1.0×1, 0.9×0.5, 0.85×2, 0.7: 0.5 +
            /// 0.125, then a tail of 0.25 after the break, for 0.875.
            /// </summary>
            public static double getAngleRate(Coords scatter, double scatterAngle, List<Pair<double, double>> angles, bool scatterOutsideGate)
            {
                double rightRate = 0;
                double K = 1;
                double currentAngle = scatter.X;
                bool isInScatter = false;
                bool isRight = GMath.Greater(scatter.X, scatter.Y);
                
                foreach(Pair<double, double> a in angles)
                {
                    if ((GMath.GreaterOrEqual(scatter.X, a.First) && GMath.GreaterOrEqual(a.First, scatter.Y)) 
                        || (GMath.LessOrEqual(scatter.X, a.First) && GMath.LessOrEqual(a.First, scatter.Y)))
                    {
                        isInScatter = true;
                        if (!GMath.Compare(currentAngle, a.First))
                        {
                            double distance = GMath.Abs(currentAngle - a.First);
                            rightRate += K * distance / scatterAngle;
                            currentAngle = a.First;
                        }
                    }
                    else
                    {
                        if (isInScatter)
                        {
                            break;
                        }
                    }
                    // K is updated after the gap is added, so each gap uses the weight in force
                    // before the edge that closes it. Reversed (ascending) windows use the inverse
                    // coefficient because the edges are crossed the other way.
                    double coef = isRight ? a.Second : 1 / a.Second;
                    K *= coef;
                }
                // Adds the stretch from the last edge inside the window to the window's far side.
                // It is skipped when the scatter is wider than the gate.
                if (!GMath.Compare(currentAngle, scatter.Y) && !scatterOutsideGate)
                {
                    double distance = GMath.Abs(currentAngle - scatter.Y);
                    rightRate += K * distance / scatterAngle;
                }
                return rightRate;
            }

            /// <summary>
            /// Gives the pair coefficients coef and 1/coef. Crossing both edges of one blocker
            /// therefore brings K back to its value before the blocker.
            /// </summary>
            private static void addAngles(List<Pair<double, double>> angles, Coords blockingAngles, double coef)
            {
                angles.Add(new Pair<double, double>(blockingAngles.X, coef));
                angles.Add(new Pair<double, double>(blockingAngles.Y, 1 / coef));
            }
        }
    }
}
