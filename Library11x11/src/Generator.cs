/*
 * Organises one team's positional play: it splits the outfield players into up to five lines by
 * primary position and moves those lines along the X axis. TeamLogic owns the lines in
 * back-to-front order. In defence it takes a back line from the ball and a front line from the
 * opponent's last defender and hands both to every LineLogic. It then rebuilds each line's X and Y
 * active zones, picks the quickest tackler, and lets each line pair its players with nearby
 * enemies. In attack it places the lines between the tactic's attacking back line and the front
 * line, and moves players between opening states. Left-team zones start from x = -45, and
 * everything for the other team is mirrored by negation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Hungary;

namespace Library11x11
{
    public partial class Generator
    {
        private partial class TeamLogic
        {
            internal List<Voronoi2.GraphEdge> voronoiEdges = new List<Voronoi2.GraphEdge>();
                      
            
            /// <summary>
            /// Lines in back-to-front order: the constructor adds them that way and addFootballer
            /// keeps it, and updateActiveZones depends on it because it builds each zone from the
            /// previous boundary and the next line's required X.
            /// </summary>
            private List<LineLogic> _lineLogics = new List<LineLogic>(5);

            /// <summary>
            /// Builds one LineLogic per non-empty group, so a formation with no attacking
            /// midfielders gets no such line and the list can hold fewer than five entries.
            /// </summary>
            internal TeamLogic(TimeGenerator generator, TeamOnField team)
            {
                this._generator = generator;
                this._team = team;

                List<FootballerOnField> defenders = new List<FootballerOnField>(5);
                List<FootballerOnField> defendingMiddlefielders = new List<FootballerOnField>(5);
                List<FootballerOnField> middlefielders = new List<FootballerOnField>(5);
                List<FootballerOnField> attackingMiddlefielders = new List<FootballerOnField>(5);
                List<FootballerOnField> forwards = new List<FootballerOnField>(5);

                // Players whose primary position is none of the fifteen listed cases are left out
                // of every line, so positional play never moves them.
                foreach (FootballerOnField iFootballer in this._team.footballersOnField)
                {
                    switch (Position.GetPrimaryPosition(iFootballer.position))
                    {
                        case Positions.LD:
                        case Positions.CD:
                        case Positions.RD:
                            defenders.Add(iFootballer);
                            break;

                        case Positions.LWD:
                        case Positions.DM:
                        case Positions.RWD:
                            defendingMiddlefielders.Add(iFootballer);
                            break;

                        case Positions.LM:
                        case Positions.CM:
                        case Positions.RM:
                            middlefielders.Add(iFootballer);
                            break;

                        case Positions.LW:
                        case Positions.AM:
                        case Positions.RW:
                            attackingMiddlefielders.Add(iFootballer);
                            break;

                        case Positions.LF:
                        case Positions.CF:
                        case Positions.RF:
                            forwards.Add(iFootballer);
                            break;
                    }
                }
                // Each range is the span between the most defensive and the most attacking
                // back-line X for that phase.
                double defendRange = Configuration.MaxAttacking_defend - Configuration.MaxDefensive_defend;
                double attackRange = Configuration.MaxAttacking_attack - Configuration.MaxDefensive_attack;

                // Linear interpolation on GeneralTactic: at 0 the back line sits at
                // MaxDefensive_attack, at 1 at MaxAttacking_attack, and at 0.5 halfway between.
                // These values are for the left team; setInversedPositionCoords negates them for
                // the other team.
                this._backLineInAttack = Configuration.MaxDefensive_attack + this._team.order.Tactic.GeneralTactic * attackRange;
                this._backLineInDefend = Configuration.MaxDefensive_defend + this._team.order.Tactic.GeneralTactic * defendRange;

                // Order of these calls fixes the back-to-front order of _lineLogics.
                if (defenders.Count > 0) _lineLogics.Add(new LineLogic(this._generator, defenders, _team, LineType.DEFENDERS));
                if (defendingMiddlefielders.Count > 0) _lineLogics.Add(new LineLogic(this._generator, defendingMiddlefielders, _team, LineType.DEFENDING_MIDFIELDERS));
                if (middlefielders.Count > 0) _lineLogics.Add(new LineLogic(this._generator, middlefielders, _team, LineType.MIDFIELDERS));
                if (attackingMiddlefielders.Count > 0) _lineLogics.Add(new LineLogic(this._generator, attackingMiddlefielders, _team, LineType.ATTACKING_MIDFIELDERS));
                if (forwards.Count > 0) _lineLogics.Add(new LineLogic(this._generator, forwards, _team, LineType.FORWARDS));
            }

            /// <summary>
            /// Concatenates line members in line order (defenders first), so goalkeepers and
            /// players outside every line are not in the result.
            /// </summary>
            internal List<FootballerOnField> getAllFootballersByLines()
            {
                List<FootballerOnField> result = new List<FootballerOnField>();
                foreach (LineLogic line in this._lineLogics)
                {
                    result.AddRange(line.Footballers);
                }
                return result;
            }

            /// <summary>
            /// Sorting must run before the Y zones are rebuilt, because
            /// updateFootballersActiveZonesY assigns bands in list order.
            /// </summary>
            internal void sortRolesByDefendYCoords()
            {
                foreach (LineLogic iLogic in this._lineLogics)
                {
                    iLogic.sortFootballersByYCoord();
                    iLogic.updateFootballersActiveZonesY();
                }
            }

            /// <summary>
            /// Front line for attacking: when the opponent's last defender is ahead of the ball in
            /// this team's attacking direction, it is set 3 units short of that defender; otherwise
            /// it is the ball's X. For the left team, with the enemy line at 20 and the ball at 5
            /// the result is 17; with the ball at 25 it is 25.
            /// </summary>
            internal double getFrontLine()
            {
                double enemyLine = this._team.enemyTeam.getLastDefenderX();

                if (this._team == this._generator.CurrentState.TeamLeft && GMath.Greater(enemyLine, this._generator.CurrentState.ball.coords.X))
                {
                    return enemyLine - 3;
                }
                else if (this._team == this._generator.CurrentState.TeamLeft.enemyTeam && GMath.Less(enemyLine, this._generator.CurrentState.ball.coords.X))
                {
                    return enemyLine + 3;
                }
                else
                {
                    return this._generator.CurrentState.ball.coords.X;
                }
            }

            /// <summary>
            /// Resets every player's tactic coordinates from configuration, refreshes the
            /// goalkeeper's zone, mirrors the back lines for the right-hand team and re-sorts lines
            /// by Y. The back lines are negated on each call rather than set, so for that team
            /// their sign depends on how many times this has run since construction.
            /// </summary>
            internal void setInversedPositionCoords()
            {
                foreach (FootballerOnField footballer in this._team.footballersOnField)
                {
                    this.updateTacticPositions(footballer);
                }

                this._team.goalkeeper.setActiveZone();

                if (this._team == this._generator.CurrentState.TeamLeft.enemyTeam)
                {
                    this.inverseBackLine();
                }

                this.sortRolesByDefendYCoords();
            }

            /// <summary>
            /// Replaces all three tactic points with the configured ones for the player's position.
            /// For the team that is not TeamLeft each point is reflected through the origin (both X
            /// and Y negated), so the same formation table serves both sides.
            /// </summary>
            internal void updateTacticPositions(FootballerOnField footballer)
            {
                PositionsCoords positionCoords = this._generator.Config.getPositionsCoordsByPosition(footballer.position);
                footballer.tacticPositions.attackCoords = positionCoords.Attack;
                footballer.tacticPositions.defendCoords = positionCoords.Defend;
                footballer.tacticPositions.startCoords = positionCoords.Start;

                if (this._team == this._generator.CurrentState.TeamLeft.enemyTeam)
                {
                    footballer.tacticPositions.defendCoords.X = -footballer.tacticPositions.defendCoords.X;
                    footballer.tacticPositions.defendCoords.Y = -footballer.tacticPositions.defendCoords.Y;
                    footballer.tacticPositions.attackCoords.X = -footballer.tacticPositions.attackCoords.X;
                    footballer.tacticPositions.attackCoords.Y = -footballer.tacticPositions.attackCoords.Y;
                    footballer.tacticPositions.startCoords.X = -footballer.tacticPositions.startCoords.X;
                    footballer.tacticPositions.startCoords.Y = -footballer.tacticPositions.startCoords.Y;
                }
            }

            /// <summary>
            /// Flips the sign of both back lines, moving them to the mirrored side of the halfway
            /// line.
            /// </summary>
            internal void inverseBackLine()
            {
                this._backLineInDefend = -this._backLineInDefend;
                this._backLineInAttack = -this._backLineInAttack;
            }

            /// <summary>
            /// The back and front lines are computed once per update and shared, so every line in
            /// the team positions itself against the same pair of values.
            /// </summary>
            internal void updateRequiredLinesInDefence()
            {
                this._requiredBackLine = this.getRequiredBackLine();
                this._requiredFrontLine = this.getRequiredFrontLine();
                foreach (LineLogic logic in this._lineLogics)
                {
                    logic.updateRequiredLineInDefence(this._requiredBackLine, this._requiredFrontLine);
                }
            }
                    
            /// <summary>
            /// Front line in defence: the opponent's last defender X, moved toward this team's own
            /// goal by 5 when pressing and by 12 otherwise. For the left team, with the enemy line
            /// at 10 this gives 5 with pressing and -2 without; the result is then kept inside the
            /// field's X limits.
            /// </summary>
            private double getRequiredFrontLine()
            {
                double attackerLine = this._team.enemyTeam.getLastDefenderX();
                double shift = 0;

                if (this._team.order.Tactic.Pressing)
                {
                    shift = this._generator.CurrentState.TeamLeft == this._team ? -5d : 5d;
                }
                else
                {
                    shift = this._generator.CurrentState.TeamLeft == this._team ? -12d : 12d;
                }                 

                double result = attackerLine + shift;
                Geometry.putCoordXToFieldLimits(ref result);
                return result;
            }

            /// <summary>
            /// Back line in defence follows the ball but never moves past the tactic's defensive
            /// back line or beyond ±44.4. For the left team with _backLineInDefend = -20, a ball at
            /// 30 gives -20 and a ball at -50 gives -44.4.
            /// </summary>
            private double getRequiredBackLine()
            {
                if (this._generator.CurrentState.TeamLeft == this._team)
                {
                    return Geometry.clamp(this._generator.CurrentState.ball.coords.X, -44.4d, this._backLineInDefend);
                }
                else
                {
                    return Geometry.clamp(this._generator.CurrentState.ball.coords.X, this._backLineInDefend, 44.4d);
                }
            }

            /// <summary>
            /// Unlike defence, the attacking back line is the fixed tactic value and only the front
            /// line follows play.
            /// </summary>
            internal void updateRequiredLinesInAttacking()
            {
                double frontLine = this.getFrontLine();
                foreach (LineLogic logic in this._lineLogics)
                {
                    logic.updateRequiredLineInAttacking(this._backLineInAttack, frontLine);
                }
            }

            /// <summary>
            /// Splits the length of the pitch among the lines. Each boundary is the midpoint
            /// between neighbouring required X values, the first zone starts at the team's own end
            /// (±45), and the last extends DistanceBetweenLines past its own required X. For the
            /// left team with lines at -30, -10 and 10, the zones are -45..-20, -20..0 and
            /// 0..10+DistanceBetweenLines. For the right team the boundaries run from 45 downward,
            /// so begin is greater than end.
            /// </summary>
            internal void updateActiveZones()
            {
                double prevX = this._team == this._generator.CurrentState.TeamLeft ? -45d : 45d;
                int linesCount = this._lineLogics.Count;

                for (int i = 0; i < linesCount; i++)
                {
                    double currX;

                    // The last line has no next line to take a midpoint with, so its zone is
                    // extended toward the opponent instead.
                    if (i == linesCount - 1)
                    {
                        if (this._team == this._generator.CurrentState.TeamLeft)
                        {
                            currX = this._lineLogics[i].requiredX + Configuration.DistanceBetweenLines;
                        }
                        else
                        {
                            currX = this._lineLogics[i].requiredX - Configuration.DistanceBetweenLines;
                        }
                    }
                    else
                    {
                        currX = (this._lineLogics[i].requiredX + this._lineLogics[i + 1].requiredX) / 2.0d;
                    }
                    this._lineLogics[i].updateActiveZonesX(prevX, currX);
                    // Y bands are rebuilt right after the X range because the band assignment only
                    // counts players whose current X lies in the new range.
                    this._lineLogics[i].updateFootballersActiveZonesY();

                    prevX = currX;
                }
            }

            /// <summary>
            /// Обновляет позиционную игру
            /// </summary>
            internal void updateInDefence()
            {
                // Required lines are updated even when the match is stopped, so tactic X
                // coordinates stay current during stoppages, while zones, tackling and marking
                // wait for play.
                this.updateRequiredLinesInDefence();

                if (this._generator.CurrentState.matchIsRunning)
                {
                    this.updateActiveZones();
                    // The tackler is chosen before the lines run their marking, so
                    // LineLogic.update can leave a player in TacklingState out of its matching.
                    this.checkTacklingFootballer();

                    foreach (LineLogic logic in this._lineLogics)
                    {
                        logic.update();
                    }
                }
            }

            /// <summary>
            /// Only a player holding the ball triggers a tackle. The chosen player is switched only
            /// when not already tackling, so an ongoing tackle is not restarted every update.
            /// </summary>
            private void checkTacklingFootballer()
            {
                if (this._generator.CurrentState.ball.ownerUnit is FootballerOnField)
                {
                    FootballerOnField ballOwner = this._generator.CurrentState.ball.ownerUnit as FootballerOnField;
                    FootballerOnField bestTackler = this.getBestTacklingFootballer(ballOwner);

                    if (bestTackler == null)
                    {
                        return;
                    }

                    if (!(bestTackler.State is TacklingState))
                    {
                        this.setNewTacklingFootballer(ballOwner, bestTackler);
                    }
                }
            }

            /// <summary>
            /// Predicts the ball carrier running with the ball toward the nearest point of the goal
            /// this team defends and picks the player who can intercept that path in the fewest
            /// ticks. Goalkeepers and players with a positive shockCount are skipped. Ties keep the
            /// earlier player in list order. The result is null if nobody is eligible or no
            /// interception time is below int.MaxValue.
            /// </summary>
            private FootballerOnField getBestTacklingFootballer(FootballerOnField ballOwner)
            {
                // Works on a copy so removing the goalkeeper does not change the team's own list.
                List<FootballerOnField> copyTeam = new List<FootballerOnField>(this._team.footballersOnField);
                copyTeam.Remove(this._team.goalkeeper);
                List<Coords> ballOwnerTrajectory = ballOwner.getMoveTrajectory(Geometry.getNearestPointInDefendingGates(ballOwner.coords, this._generator.CurrentState, 1.83 * 2), ballOwner.getSpeedByRunningType(RunningType.WITH_BALL, 0, false));

                int tickForTackling = int.MaxValue;
                FootballerOnField tacklingFootballer = null;
                foreach (FootballerOnField footballer in copyTeam)
                {
                    if (footballer.shockCount > 0 || footballer.position == Positions.GK)
                    {
                        continue;
                    }
                    // shockCount passed here is always 0, because players with a positive count
                    // were skipped above.
                    int ticksForIntercepting = Geometry.getInterceptTime(ballOwnerTrajectory, footballer.coords, footballer.getSpeedByRunningType(RunningType.AVERAGE, 0, false), footballer.shockCount);
                    if (ticksForIntercepting < tickForTackling)
                    {
                        tickForTackling = ticksForIntercepting;
                        tacklingFootballer = footballer;
                    }
                }
                return tacklingFootballer;
            }

            /// <summary>
            /// Removes the player from the first line that contains it. The line itself stays in
            /// the list even if it becomes empty; LineLogic.update returns early for empty lines.
            /// </summary>
            internal void removeFootballerFromLine(FootballerOnField footballer)
            {
                foreach (LineLogic logic in this._lineLogics)
                {
                    if (logic.Footballers.Contains(footballer))
                    {
                        logic.Footballers.Remove(footballer);
                        break;
                    }
                }
            }

            internal void addFootballer(FootballerOnField newFootballerOnField)
            {
                // Unknown positions map to DEFENDERS. If the team has no line of that type, a new
                // line is inserted in back-to-front order.
                LineType line = LineLogic.getLineTypeByPosition(newFootballerOnField.position);
                // Insertion below keeps _lineLogics ordered by the numeric value of LineType,
                // which is the same order the constructor uses.
                LineLogic target = this.getLineLogicByType(line);
                if (target == null)
                {
                    int index = 0;
                    while (index < this._lineLogics.Count && this._lineLogics[index].LineType < line)
                    {
                        index++;
                    }
                    target = new LineLogic(this._generator, new List<FootballerOnField>(5), this._team, line);
                    this._lineLogics.Insert(index, target);
                }
                target.Footballers.Add(newFootballerOnField);
                // Re-sorting also rebuilds Y bands, so the new player gets a band in its line
                // straight away.
                this.sortRolesByDefendYCoords();
            }
                      

            /// <summary>
            /// Returns the defenders line's own list, not a copy, so changes made by a caller
            /// change the line. It returns null when the team has no defenders line.
            /// </summary>
            internal List<FootballerOnField> Defenders
            {
                get
                {
                    foreach (LineLogic logic in this._lineLogics)
                    {
                        if (logic.LineType == LineType.DEFENDERS)
                        {
                            return logic.Footballers;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Like Defenders: the live list of the forwards line, or null when there is none.
            /// </summary>
            internal List<FootballerOnField> Forwards
            {
                get
                {
                    foreach (LineLogic logic in this._lineLogics)
                    {
                        if (logic.LineType == LineType.FORWARDS)
                        {
                            return logic.Footballers;
                        }
                    }
                    return null;
                }
            }
           
           
            /// <summary>
            /// Swaps who tackles the ball carrier. Whoever was marking the carrier drops to
            /// covering it. The new tackler first releases its own marked opponent, then enters
            /// TacklingState, and the opponent links are set both ways. The links are set last so
            /// that removeOpponent cannot clear the new pairing.
            /// </summary>
            internal void setNewTacklingFootballer(FootballerOnField ballOwner, FootballerOnField newTacklingFootballer)
            {
                if (ballOwner.opponent != null)
                {
                    ballOwner.opponent.setState(new CoveringState(this._generator, ballOwner.opponent, ballOwner));
                }
                newTacklingFootballer.removeOpponent();
                newTacklingFootballer.setState(new TacklingState(this._generator, newTacklingFootballer));
                newTacklingFootballer.opponent = ballOwner;
                ballOwner.opponent = newTacklingFootballer;
            }

            /// <summary>
            /// Обновляет позиционную игру
            /// </summary>
            internal void updateInAttacking()
            {
                // As in defence, required lines are refreshed regardless of match state; states
                // and widths change only while the match runs.
                this.updateRequiredLinesInAttacking();

                if (this._generator.CurrentState.matchIsRunning)
                {
                    this.setOpeningFootballers();
                    setYForPassiveFootballers();
                }
            }

            private void setYForPassiveFootballers()
            {
                foreach (LineLogic logic in this._lineLogics)
                {
                    logic.setYForPassiveFootballers();
                }
            }

            /// <summary>
            /// Устанавливает состояния для открывающих игроков
            /// </summary>
            private void setOpeningFootballers()
            {
                // Active openers are assigned first, so the radius pass below skips them because
                // they are already in NormalOpeningState.
                this.setNormalOpeningToActiveFootballers();
                this.setNormalOpeningInRadius();
            }            

            /// <summary>
            /// устанавливает помогающего открыватсья футболисту, если таковой есть
            /// </summary>
            private void setHelpOpening()
            {
                // Does nothing while a valid helper exists. If the helper was too far and has just
                // been sent back to AttackingState, a new helper is searched for, and the same
                // player can be chosen again.
                if (this.isOpeningHelper())
                {
                    return;
                }
                FootballerOnField helper = this.getOpeningHelper();
                if (helper != null)
                {
                    helper.setState(new HelpComradeState(this._generator, helper));
                }
            }
            
            /// <summary>
            /// Nearest eligible player to the ball by squared distance. It returns null at once if
            /// anyone is already helping, so there is at most one helper from this path. Scripted
            /// players, goalkeepers, the ball owner and players intercepting or in passive opening
            /// are never chosen.
            /// </summary>
            private FootballerOnField getOpeningHelper()
            {
                FootballerOnField result = null;
                double dist = double.MaxValue;
                foreach (FootballerOnField footballer in this._team.footballersOnField)
                {
                    if (footballer.State is HelpComradeState)
                    {
                        return null;
                    }
                    if (footballer.isScripted || footballer.State is InterceptBallState || footballer.State is PassiveOpeningState || footballer.position == Positions.GK || footballer == this._generator.CurrentState.ball.ownerUnit)
                    {
                        continue;
                    }
                    double currDist = Geometry.calcDistanceToCompare(this._generator.CurrentState.ball.coords.Coords2d, footballer.coords);
                    if (GMath.Less(currDist, dist))
                    {
                        result = footballer;
                        dist = currDist;
                    }
                }
                return result;
            }

            /// <summary>
            /// Every eligible player allowed an ACTIVE opening enters NormalOpeningState. Players
            /// already in it keep their current state object.
            /// </summary>
            private void setNormalOpeningToActiveFootballers()
            {
                foreach (FootballerOnField footballer in this._team.footballersOnField)
                {
                    if (footballer.isScripted || footballer.State is InterceptBallState || footballer.State is HelpComradeState || footballer.position == Positions.GK || footballer == this._generator.CurrentState.ball.ownerUnit)
                    {
                        continue;
                    }
                    if (footballer.isAvailableOpeningType(OpeningType.ACTIVE) && !(footballer.State is NormalOpeningState))
                    {
                        footballer.setState(new NormalOpeningState(this._generator, footballer));
                    }
                }
            }

            /// <summary>
            /// For eligible players not yet in normal opening: those not allowed a NORMAL opening
            /// become passive; the rest open normally when closer to the ball than
            /// NORMAL_OPENING_RADIUS, and otherwise go passive. The Passive checks avoid replacing
            /// an existing passive state with a fresh one.
            /// </summary>
            private void setNormalOpeningInRadius()
            {
                foreach (FootballerOnField footballer in this._team.footballersOnField)
                {
                    if (footballer.isScripted || footballer.State is NormalOpeningState || footballer.State is InterceptBallState || footballer.State is HelpComradeState || footballer.position == Positions.GK || footballer == this._generator.CurrentState.ball.ownerUnit)
                    {
                        continue;
                    }
                    if (!footballer.isAvailableOpeningType(OpeningType.NORMAL))
                    {
                        if (!(footballer.State is PassiveOpeningState))
                        {
                            footballer.setState(new PassiveOpeningState(this._generator, footballer));
                        }
                    }
                    else
                    {
                        double dist = Geometry.calcDistance(this._generator.CurrentState.ball.coords.Coords2d, footballer.coords);

                        if (GMath.Less(dist, NORMAL_OPENING_RADIUS))
                        {
                            footballer.setState(new NormalOpeningState(this._generator, footballer));
                        }
                        else
                        {
                            if (!(footballer.State is PassiveOpeningState))
                            {
                                footballer.setState(new PassiveOpeningState(this._generator, footballer));
                            }
                        }
                    }
                }
            }


            /// <summary>
            /// Checks only the first helper found. A helper more than 27 units from the ball (27 *
            /// 27 because the distance is squared) is returned to AttackingState and the check
            /// reports no helper.
            /// </summary>
            private bool isOpeningHelper()
            {
                foreach (FootballerOnField footballer in this._team.footballersOnField)
                {
                    if (footballer.State is HelpComradeState)
                    {
                        double sqrDist = Geometry.calcDistanceToCompare(footballer.coords, this._generator.CurrentState.ball.PhysicCoords.Coords2d);
                        if (GMath.Greater(sqrDist, 27 * 27))
                        {
                            footballer.setState(new AttackingState(this._generator, footballer));
                            return false;
                        }
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// For a line, returns free enemies from the one or two lines directly behind it, so
            /// each line can also take unmarked opponents that slipped past those lines. Defenders
            /// get an empty list, and an unlisted LineType gives null.
            /// </summary>
            internal List<FootballerOnField> getFreeEnemiesInBackLines(LineType lineType)
            {
                switch (lineType)
                {
                    case LineType.DEFENDERS:
                        return new List<FootballerOnField>(0);
                    case LineType.DEFENDING_MIDFIELDERS:
                        // This branch returns the defenders line's own FreeEnemiesInZone list, not
                        // a copy, unlike the merged lists built for the other lines.
                        return this.getFreeEnemiesInLineByLineType(LineType.DEFENDERS);
                    case LineType.MIDFIELDERS:
                        List<FootballerOnField> result2 = new List<FootballerOnField>();

                        result2.AddRange(this.getFreeEnemiesInLineByLineType(LineType.DEFENDERS));
                        result2.AddRange(this.getFreeEnemiesInLineByLineType(LineType.DEFENDING_MIDFIELDERS));

                        return result2;
                    case LineType.ATTACKING_MIDFIELDERS:
                        List<FootballerOnField> result3 = new List<FootballerOnField>();

                        result3.AddRange(this.getFreeEnemiesInLineByLineType(LineType.DEFENDING_MIDFIELDERS));
                        result3.AddRange(this.getFreeEnemiesInLineByLineType(LineType.MIDFIELDERS));

                        return result3;
                    case LineType.FORWARDS:
                        List<FootballerOnField> result4 = new List<FootballerOnField>();

                        result4.AddRange(this.getFreeEnemiesInLineByLineType(LineType.MIDFIELDERS));
                        result4.AddRange(this.getFreeEnemiesInLineByLineType(LineType.ATTACKING_MIDFIELDERS));

                        return result4;
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Missing lines give an empty list, so callers can merge results without null checks.
            /// </summary>
            private List<FootballerOnField> getFreeEnemiesInLineByLineType(LineType lineType)
            {
                LineLogic lineLogic = this.getLineLogicByType(lineType);
                if (lineLogic != null)
                {
                    return lineLogic.FreeEnemiesInZone;
                }
                else
                {
                    return new List<FootballerOnField>();
                }
            }

            /// <summary>
            /// First line of the given type, or null. There is at most one per type, because both
            /// the constructor and addFootballer create one only when none exists.
            /// </summary>
            internal LineLogic getLineLogicByType(LineType lineType)
            {
                foreach (LineLogic iLogic in this._lineLogics)
                {
                    if (iLogic.LineType == lineType)
                    {
                        return iLogic;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// One line of outfield players: it holds the line's required X, its X zone, each member's
        /// active zone and the marking of enemies inside the zone.
        /// </summary>
        private class LineLogic
        {
            /// <summary>
            /// Distance by which centre players' X zones are moved; the constructor passes it
            /// through CurrentState.inverseX before use.
            /// </summary>
            private const double SHIFT_ZONE_TO_GOAL = 5d;

            private TimeGenerator _generator;
            private TeamOnField _team;
            private LineType _line;
            
            /// <summary>
            /// The constructor replaces this with the list it is given, so TeamLogic's construction
            /// list and this field are the same object.
            /// </summary>
            private List<FootballerOnField> _footballers = new List<FootballerOnField>(5);
            /// <summary>
            /// Enemies whose X lies in this line's zone, refilled on each update. The free list is
            /// the subset still without an opponent after marking and is read by other lines
            /// through getFreeEnemiesInBackLines.
            /// </summary>
            private List<FootballerOnField> _enemiesInZone = new List<FootballerOnField>(5);
            private List<FootballerOnField> _freeEnemiesInZone = new List<FootballerOnField>(4);
            
            private double _shiftZoneToGoal;
            /// <summary>
            /// Fraction of the distance from the back line to the front line at which this line
            /// stands in defence.
            /// </summary>
            private double _lineShiftInDefend;
            
            /// <summary>
            /// Границы зоны по Х
            /// </summary>
            private double beginX;
            private double endX;
            /// <summary>
            /// Set by updateRequiredLineInAttacking or updateRequiredLineInDefence, whichever ran
            /// last, and read by TeamLogic.updateActiveZones.
            /// </summary>
            public double requiredX;

            public List<FootballerOnField> FreeEnemiesInZone
            {
                get { return _freeEnemiesInZone; }
            }

            internal LineType LineType
            {
                get
                {
                    return this._line;
                }
            }

            /// <summary>
            /// The footballers list is stored by reference. The defend shift comes from LINE_MODS:
            /// the row for this line type gives a slope on GeneralTactic and an offset. For
            /// example, slope 0.5 and offset 0.368 with GeneralTactic 0.5 give 0.618.
            /// </summary>
            internal LineLogic(TimeGenerator generator, List<FootballerOnField> footballers, TeamOnField team, LineType line)
            {
                this._generator = generator;
                this._footballers = footballers;
                this._team = team;
                this._line = line;

                this._shiftZoneToGoal = SHIFT_ZONE_TO_GOAL;
                this._generator.CurrentState.inverseX(ref this._shiftZoneToGoal);

                double generalTactic = this._team.order.Tactic.GeneralTactic;
                this._lineShiftInDefend = generalTactic * LINE_MODS[(int)this._line, 0] + LINE_MODS[(int)this._line, 1];
            }

            /// <summary>
            /// Places the line a share of the back-to-front distance ahead of the back line, and
            /// the share grows with the numeric value of the line type. With attackLine -10,
            /// frontLine 20, AttackingLineRatio 0.2 and line value 2: -10 + 0.2 * 30 * 2 = 2. Every
            /// member's attack X is overwritten with it.
            /// </summary>
            internal void updateRequiredLineInAttacking(double attackLine, double frontLine)
            {
                double score = frontLine - attackLine;
                this.requiredX = attackLine + Configuration.AttackingLineRatio * score * (int)this._line;

                foreach (FootballerOnField footballer in this._footballers)
                {
                    footballer.tacticPositions.attackCoords.X = this.requiredX;
                }
            }

            internal void updateRequiredLineInDefence(double backline, double frontLine)
            {
                double score = frontLine - backline;
                this.requiredX = backline + this._lineShiftInDefend * score;

                foreach (FootballerOnField footballer in this._footballers)
                {
                    footballer.tacticPositions.defendCoords.X = this.requiredX;
                }
            }

            /// <summary>
            /// Every member gets the line's X range; centre positions (CD, DM, CM, AM, CF) get it
            /// shifted by _shiftZoneToGoal, so their zone overlaps differently with the
            /// neighbouring lines.
            /// </summary>
            internal void updateActiveZonesX(double _beginX, double _endX)
            {
                this.beginX = _beginX;
                this.endX = _endX;
                foreach (FootballerOnField footballer in this._footballers)            
                {
                    footballer.activeZone.x1 = _beginX;
                    footballer.activeZone.x2 = _endX;

                    if (this.isCenterFootballer(footballer.position))
                    {
                        footballer.activeZone.x1 += this._shiftZoneToGoal;
                        footballer.activeZone.x2 += this._shiftZoneToGoal;
                    }
                }
            }

            /// <summary>
            /// Сортирует футболистов по их координате У
            /// </summary>
            internal void sortFootballersByYCoord()
            {
                // Exchange sort, ascending by defend Y. The list is not resized during the loop,
                // so the cached count and the live Count are equal.
                int footballersCount = this._footballers.Count;
                FootballerOnField temp;
                for (int i = 0; i < footballersCount; i++)
                {
                    for (int j = i + 1; j < this._footballers.Count; j++)
                    {
                        if (GMath.Greater(this._footballers[i].tacticPositions.defendCoords.Y, this._footballers[j].tacticPositions.defendCoords.Y))
                        {
                            temp = this._footballers[i];
                            this._footballers[i] = this._footballers[j];
                            this._footballers[j] = temp;
                        }
                    }
                }
            }

            /// <summary>
            /// Divides the width from -30 to 30 into consecutive bands, one per member who is not
            /// scripted, has no opponent and stands inside the line's X range. Band borders are
            /// midpoints of neighbours' configured defend Y (negated for the right-hand team), not
            /// their current positions. For two players configured at -10 and 10 the bands are
            /// -30..0 and 0..30. Other members keep their previous bands.
            /// </summary>
            internal void updateFootballersActiveZonesY()
            {
                double prevY = -30;
                double limitY = 30;
                List<FootballerOnField> computationalFootballers = new List<FootballerOnField>();
                int computationalCount;

                foreach (FootballerOnField footballer in this._footballers)
                {
                    // Comparing the two tests with == accepts X strictly between beginX and endX
                    // in either order, so it also works for the right-hand team, whose zones have
                    // beginX greater than endX. For example, with begin 45, end 20 and x 30, both
                    // tests are false and the player counts as inside.
                    if (!footballer.isScripted && footballer.opponent == null && (GMath.Less(footballer.coords.X, this.endX) == GMath.Greater(footballer.coords.X, this.beginX)))
                    {
                        computationalFootballers.Add(footballer);
                    }
                }
                computationalCount = computationalFootballers.Count;
                if (computationalCount > 1)
                {
                    for (int i = 0; i < computationalCount - 1; i++)
                    {
                        double defendCoordsY = this._generator.Config.getPositionsCoordsByPosition(computationalFootballers[i].position).Defend.Y;
                        double secondDefendCoordsY = this._generator.Config.getPositionsCoordsByPosition(computationalFootballers[i + 1].position).Defend.Y;

                        if (this._team != this._generator.CurrentState.TeamLeft)
                        {
                            defendCoordsY = -defendCoordsY;
                            secondDefendCoordsY = -secondDefendCoordsY;
                        }
                        double y = (defendCoordsY + secondDefendCoordsY) / 2;

                        computationalFootballers[i].activeZone.y1 = prevY;
                        computationalFootballers[i].activeZone.y2 = y;
                        prevY = y;
                    }
                }
                // A single candidate skips the loop and gets the full band from -30 to 30.
                if (computationalCount != 0)
                {
                    computationalFootballers[computationalCount - 1].activeZone.y1 = prevY;
                    computationalFootballers[computationalCount - 1].activeZone.y2 = limitY;
                }            
            }

            /// <summary>
            /// Marking runs in two rounds: first, players not tackling or intercepting are matched
            /// against free enemies left by the lines behind; then players not tackling (and not
            /// intercepting unless covering) are matched against enemies inside this line's X zone.
            /// The second round can reassign players set in the first. Enemies still without an
            /// opponent afterwards become this line's free enemies. Forwards never mark.
            /// </summary>
            internal void update()
            {
                if (this._footballers.Count == 0 || this._line == LineType.FORWARDS)
                {
                    return;
                }
                
                this._enemiesInZone.Clear();

                List<FootballerOnField> backLineEnemies = this._team.teamLogic.getFreeEnemiesInBackLines(this._line);

                List<FootballerOnField> computingFootballers = new List<FootballerOnField>();

                foreach (FootballerOnField footballer in this._footballers)
                {
                    if (footballer.State is TacklingState || footballer.State is InterceptBallState)
                    {
                        continue;
                    }

                    computingFootballers.Add(footballer);
                }

                this.setCoveringDefenders(computingFootballers, backLineEnemies);

                computingFootballers.Clear();

                foreach (FootballerOnField footballer in this._footballers)
                {
                    if (footballer.State is TacklingState || (footballer.State is InterceptBallState && !(footballer.State is CoveringState)))
                    {
                        continue;
                    }   
     
                    computingFootballers.Add(footballer);
                }


                foreach (FootballerOnField enemy in this._team.enemyTeam.footballersOnField)
                {
                    // Same either-direction X range test as in updateFootballersActiveZonesY. The
                    // ball owner is left out because it is handled by the tackling logic.
                    if ((GMath.Greater(enemy.coords.X, this.beginX) == GMath.Less(enemy.coords.X, this.endX)) && (enemy != this._generator.CurrentState.ball.ownerUnit))
                    {
                        this._enemiesInZone.Add(enemy);
                    }
                }
          
                this.setCoveringDefenders(computingFootballers, this._enemiesInZone);
                this._freeEnemiesInZone.Clear();

                foreach (FootballerOnField iEnemy in this._enemiesInZone)
                {
                    if (iEnemy.opponent == null)
                    {
                        this._freeEnemiesInZone.Add(iEnemy);
                    }
                }
            }

            /// <summary>
            /// Pairs players with enemies through an assignment on a square matrix padded with
            /// zeros. Real pairs get the negated floor of their squared distance, so closer pairs
            /// have larger values. A player matched to a padding column (index at or beyond
            /// enemies.Count) is left unchanged. For 3 players and 2 enemies the matrix is 3×3 and
            /// one player is skipped.
            /// </summary>
            private void setCoveringDefenders(List<FootballerOnField> defendersToCoverEnemies, List<FootballerOnField> enemies)
            {
                // No enemies means nothing to assign; without this, a matrix with no real entries
                // would still be solved.
                if (enemies.Count == 0)
                {
                    return;
                }
                int maxCount = GMath.Max(defendersToCoverEnemies.Count, enemies.Count);
                int[,] costMatrix = new int[maxCount, maxCount];
                
                for (int i = 0; i < maxCount; i++)
                {
                    for (int j = 0; j < maxCount; j++)
                    {
                        if (i < defendersToCoverEnemies.Count && j < enemies.Count)
                        {
                            double dist = Geometry.calcDistanceToCompare(defendersToCoverEnemies[i].coords, enemies[j].coords);
                            costMatrix[i, j] = -GMath.Floor(dist);
                        }
                        else
                        {
                            costMatrix[i, j] = 0;
                        }
                    }
                }

                int[] linksArray = HungarianAlghorithm.KuhnMunkres(costMatrix);
                for (int iDefender = 0; iDefender < defendersToCoverEnemies.Count; iDefender++)
                {
                    int j = linksArray[iDefender];

                    if (enemies.Count <= j)
                    {
                        continue;
                    }
                    // A new CoveringState is created only when the player is not already covering
                    // this same enemy, so an ongoing cover is not restarted each update.
                    if (!(defendersToCoverEnemies[iDefender].State is CoveringState) || !(defendersToCoverEnemies[iDefender].opponent == enemies[j]))
                    {
                        defendersToCoverEnemies[iDefender].setState(new CoveringState(this._generator, defendersToCoverEnemies[iDefender], enemies[j]));
                    }
                }
            }

            /// <summary>
            /// Nearest enemy in the zone that is unmarked or marked by someone outside this line;
            /// null if there is none.
            /// </summary>
            private FootballerOnField getFreeEnemy(FootballerOnField footballer)
            {
                FootballerOnField result = null;
                double minDist = double.MaxValue;
                foreach (FootballerOnField enemy in this._enemiesInZone)
                {
                    if (enemy.opponent == null || (enemy.opponent != null && !(this._footballers.Contains(enemy.opponent))))
                    {
                        double currDist = Geometry.calcDistanceToCompare(enemy.coords, footballer.coords);
                        if (GMath.Less(currDist, minDist))
                        {
                            result = enemy;
                            minDist = currDist;
                        }
                    }
                }
                return result;

            }

            /// <summary>
            /// Among free enemies inside the given player's active zone, picks the one closest to
            /// the centre of the goal this team defends, comparing distances without taking square
            /// roots.
            /// </summary>
            private FootballerOnField getMostDangerousEnemyInZone(FootballerOnField footballer)
            {
                FootballerOnField dangerousEnemy = null;
                double min = double.MaxValue;
                foreach (FootballerOnField enemy in this._enemiesInZone)
                {
                    bool isFree = enemy.opponent == null || (enemy.opponent != null && !(this._footballers.Contains(enemy.opponent)));
                    bool isInZone = footballer.activeZone.isCoordsIn(enemy.coords);
                    double dist = Geometry.getDistanceToDefendingGateCenterToCompare(enemy.coords, this._generator.CurrentState);
                    if (isFree && isInZone && GMath.Less(dist, min))
                    {
                        min = dist;
                        dangerousEnemy = enemy;
                    }
                }
                return dangerousEnemy;
            }
            /// <summary>
            /// Nearest non-scripted member of this line to the enemy, or null if all are scripted
            /// or the line is empty.
            /// </summary>
            private FootballerOnField getNearestLineFootballer(FootballerOnField enemy)
            {
                FootballerOnField result = null;
                double minDist = double.MaxValue;
                foreach (FootballerOnField footballer in this._footballers)
                {
                    if (!footballer.isScripted)
                    {
                        double currDist = Geometry.calcDistanceToCompare(enemy.coords, footballer.coords);
                        if (GMath.Less(currDist, minDist))
                        {
                            result = footballer;
                            minDist = currDist;
                        }
                    }
                }
                return result;
            }

            internal List<FootballerOnField> Footballers
            {
                get
                {
                    return _footballers;
                }
            }


            /// <summary>
            /// Same mapping as the TeamLogic constructor, except that any other primary position
            /// falls back to DEFENDERS instead of joining no line.
            /// </summary>
            internal static LineType getLineTypeByPosition(Positions position)
            {
                switch (Position.GetPrimaryPosition(position))
                {
                    case Positions.LD:
                    case Positions.CD:
                    case Positions.RD:
                        return LineType.DEFENDERS;
                    case Positions.LWD:
                    case Positions.DM:
                    case Positions.RWD:
                        return LineType.DEFENDING_MIDFIELDERS;
                    case Positions.LM:
                    case Positions.CM:
                    case Positions.RM:
                        return LineType.MIDFIELDERS;
                    case Positions.LW:
                    case Positions.AM:
                    case Positions.RW:
                        return LineType.ATTACKING_MIDFIELDERS;
                    case Positions.LF:
                    case Positions.CF:
                    case Positions.RF:
                        return LineType.FORWARDS;
                    default:
                        return LineType.DEFENDERS;
                }
            }

            internal bool isCenterFootballer(Positions position)
            {
                switch(Position.GetPrimaryPosition(position))
                {
                    case Positions.CD:
                    case Positions.DM:
                    case Positions.CM:
                    case Positions.AM:
                    case Positions.CF:
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Mirrors requiredX for the right-hand team. Each call negates it again, so the sign
            /// alternates with repeated calls.
            /// </summary>
            internal void inverseCoords()
            {
                if (this._team == this._generator.CurrentState.TeamLeft.enemyTeam)
                {
                    this.requiredX = -this.requiredX;
                }
            }

            /// <summary>
            /// Spreads this line's passive openers across the width the same way
            /// updateFootballersActiveZonesY spreads defenders, but from configured attack Y, and
            /// then sets each one's attack Y to the centre of its band. Players configured at -20,
            /// 0 and 20 get bands with borders -30, -10, 10 and 30 and attack Y -20, 0 and 20. Band
            /// order is list order, so it relies on the sorting done by sortFootballersByYCoord.
            /// </summary>
            internal void setYForPassiveFootballers()
            {
                double prevY = -30;
                double limitY = 30;
                List<FootballerOnField> computationalFootballers = new List<FootballerOnField>();


                foreach (FootballerOnField footballer in this._footballers)
                {
                    if (footballer.State is PassiveOpeningState)
                    {
                        computationalFootballers.Add(footballer);
                    }
                }
                int computationalCount = computationalFootballers.Count;

                if (computationalCount > 1)
                {                  
                    for (int i = 0; i < computationalCount - 1; i++)
                    {
                        double attackCoordsY = this._generator.Config.getPositionsCoordsByPosition(computationalFootballers[i].position).Attack.Y;
                        double secondAttackCoordsY = this._generator.Config.getPositionsCoordsByPosition(computationalFootballers[i + 1].position).Attack.Y;

                        if (this._team != this._generator.CurrentState.TeamLeft)
                        {
                            attackCoordsY = -attackCoordsY;
                            secondAttackCoordsY = -secondAttackCoordsY;
                        }
                        double y = (attackCoordsY + secondAttackCoordsY) / 2;

                        computationalFootballers[i].activeZone.y1 = prevY;
                        computationalFootballers[i].activeZone.y2 = y;
                        prevY = y;
                    }
                }
                if (computationalCount != 0)
                {
                    computationalFootballers[computationalFootballers.Count - 1].activeZone.y1 = prevY;
                    computationalFootballers[computationalFootballers.Count - 1].activeZone.y2 = limitY;
                }
                foreach (FootballerOnField footballer in computationalFootballers)
                {
                    footballer.tacticPositions.attackCoords.Y = (footballer.activeZone.y1 + footballer.activeZone.y2) / 2;
                }
            }

            /// <summary>
            /// Indexed by the numeric value of LineType; column 0 is the slope on GeneralTactic and
            /// column 1 the offset used for _lineShiftInDefend.
            /// </summary>
            static double[,] LINE_MODS =
            {
                {0, 0},
                {0.3, 0.084},
                {0.4, 0.203},
                {0.5, 0.368},
                {0.4, 0.6}
            };
        }

        private partial class TimeGenerator
        {
            private Random _random;
            private TimeRecord _timeRecord;
            private CurrentStateOnField _currentState;
            private TriggersMultsManager _scriptManager;
            private Frame _currentFrame;
            private EventHandlingSystem _eventSystem;
            private MatchOrder _matchOrder;

            /// <summary>
            /// The state, script manager and event system are built before setStateBeforeGenerating
            /// runs, so that call can use all three; each receives this generator as its owner.
            /// </summary>
            internal TimeGenerator(MatchOrder matchOrder)
            {
                this._matchOrder = matchOrder;
                this._currentState = new CurrentStateOnField(this);
                this._scriptManager = new TriggersMultsManager(this);
                this._eventSystem = new EventHandlingSystem(this);
                this.setStateBeforeGenerating(matchOrder);
            }

            internal Random Random
            {
                get { return _random; }
            }

            internal Generator.Configuration Config
            {
                get { return _config; }
            }

            internal TriggersMultsManager ScriptManager
            {
                get
                {
                    return _scriptManager;
                }
            }

            internal TimeRecord TimeRecord { get { return this._timeRecord; } }

            internal Frame CurrentFrame { get { return this._currentFrame; } }
            /// <summary>
            /// Frame number is read from the time record's stats rather than stored separately.
            /// </summary>
            internal int CurrentFrameNumber { get { return this._timeRecord.Stats.FramesCount; } }

            internal CurrentStateOnField CurrentState { get { return this._currentState; } }
            internal EventHandlingSystem EventSystem { get { return this._eventSystem; } }
        }    
    }
}
