/*
 * Manages one team's players during a simulated football match, and moves the ball frame by frame.
 * The team part caps how far each line of players may open up under each tactical stance, picks
 * set-piece takers by the ball's side, and hands roles and field positions over when a player
 * leaves or an injured one is replaced. It also chooses the single player who chases the ball as
 * interceptor. That choice reads the ball's trajectory and scripted flag from the generator's
 * CurrentState, and it falls back on closestToBall, which calcClosestFootballersToBall stores. The
 * ball part advances each frame through calcNewPosition, which uses a scripted path, a pending
 * teleport, carrying by an owner, or free physics, and raises a ground-hit event on collision
 * frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;

//-------------------------Library generator-----------------------------
namespace Library11x11
{

    public partial class Generator
    {
        private partial class TeamOnField
        {
            /// <summary>
            /// Sets caps for the most defensive stance: forwards get NORMAL and every other line
            /// gets PASSIVE. The line comes from LineLogic for the player's position, and a line
            /// outside the five listed throws. Across the five stance methods, from SuperDefend to
            /// SuperAttack, each line's cap only stays the same or rises.
            /// </summary>
            private void setMaxOpeningStyleToFootballersInSuperDefend()
            {
                foreach (FootballerOnField footballer in footballersOnField)
                {
                    LineType lineType = LineLogic.getLineTypeByPosition(footballer.position);
                    switch (lineType)
                    {
                        case LineType.FORWARDS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;                   
                            break;
                        case LineType.ATTACKING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            break;
                        case LineType.MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            break;
                        case LineType.DEFENDING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            break;
                        case LineType.DEFENDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            break;
                        default:
                            throw new Exception(
                                "Unknown footballer's linetype");
                    }
                }
            }

            /// <summary>
            /// Sets caps for the Defend stance: forwards get ACTIVE, attacking midfielders and
            /// midfielders get NORMAL, and defensive midfielders and defenders get PASSIVE.
            /// </summary>
            private void setMaxOpeningStyleToFootballersInDefend()
            {
                foreach (FootballerOnField footballer in footballersOnField)
                {
                    LineType lineType = LineLogic.getLineTypeByPosition(footballer.position);
                    switch (lineType)
                    {
                        case LineType.FORWARDS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.ATTACKING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;
                            break;
                        case LineType.MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;
                            break;
                        case LineType.DEFENDING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            break;
                        case LineType.DEFENDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            break;
                        default:
                            throw new Exception(
                                "Unknown footballer's linetype");
                    }
                }
            }

            /// <summary>
            /// Sets caps for the Balance stance: forwards and attacking midfielders get ACTIVE,
            /// midfielders and defensive midfielders get NORMAL, and defenders get PASSIVE.
            /// </summary>
            private void setMaxOpeningStyleToFootballersInBalance()
            {
                foreach (FootballerOnField footballer in footballersOnField)
                {
                    LineType lineType = LineLogic.getLineTypeByPosition(footballer.position);
                    switch (lineType)
                    {
                        case LineType.FORWARDS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.ATTACKING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;
                            break;
                        case LineType.DEFENDING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;
                            break;
                        case LineType.DEFENDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            break;
                        default:
                            throw new Exception(
                                "Unknown footballer's linetype");
                    }
                }
            }

            /// <summary>
            /// Sets caps for the Attack stance: every line from midfield forward gets ACTIVE,
            /// defensive midfielders get NORMAL, and defenders are split by primary position below.
            /// </summary>
            private void setMaxOpeningStyleToFootballersInAttack()
            {
                foreach (FootballerOnField footballer in footballersOnField)
                {
                    LineType lineType = LineLogic.getLineTypeByPosition(footballer.position);
                    switch (lineType)
                    {
                        case LineType.FORWARDS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.ATTACKING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.DEFENDING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;
                            break;
                        case LineType.DEFENDERS:
                            // Defenders whose primary position is CD stay PASSIVE even in attack.
                            // Any other defender may open up to NORMAL.
                            if (Position.GetPrimaryPosition(footballer.position) == Positions.CD)
                            {
                                footballer.tacticPositions.maxAvailableOpeningType = OpeningType.PASSIVE;
                            }
                            else
                            {
                                footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;
                            }
                            break;
                        default:
                            throw new Exception(
                                "Unknown footballer's linetype");
                    }
                }
            }

            /// <summary>
            /// Sets caps for the SuperAttack stance: every line except defenders gets ACTIVE, and
            /// defenders get NORMAL, so this is the only stance where no line is capped at PASSIVE.
            /// </summary>
            private void setMaxOpeningStyleToFootballersInSuperAttack()
            {
                foreach (FootballerOnField footballer in footballersOnField)
                {
                    LineType lineType = LineLogic.getLineTypeByPosition(footballer.position);
                    switch (lineType)
                    {
                        case LineType.FORWARDS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.ATTACKING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.DEFENDING_MIDFIELDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.ACTIVE;
                            break;
                        case LineType.DEFENDERS:
                            footballer.tacticPositions.maxAvailableOpeningType = OpeningType.NORMAL;
                            break;
                        default:
                            throw new Exception(
                                "Unknown footballer's linetype");
                    }
                }
            }

            private void sortFootballersOnField()
            {
                // Empties and refills the same list object, so every holder of this reference sees
                // the new order: goalkeeper first, then the players teamLogic returns grouped by
                // line.
                footballersOnField.Clear();
                footballersOnField.Add(goalkeeper);
                footballersOnField.AddRange(teamLogic.getAllFootballersByLines());
                
            }

            public FootballerOnField getCornerExecutor()
            {
                // The taker depends on both the team's side and the sign of the ball's Y. For
                // example, with the ball at Y = 12 the left team gets leftCorner and the other
                // team gets rightCorner. Y exactly 0 is not greater than 0, so the left team then
                // gets rightCorner.
                if (this == _generator.CurrentState.TeamLeft)
                {
                    if (GMath.Greater(_generator.CurrentState.ball.coords.Y, 0))
                    {
                        return leftCorner;
                    }
                    else
                    {
                        return rightCorner;
                    }
                }
                else
                {
                    if (GMath.Greater(_generator.CurrentState.ball.coords.Y, 0))
                    {
                        return rightCorner;
                    }
                    else
                    {
                        return leftCorner;
                    }
                }
            }

            public FootballerOnField getFreekickExecutor()
            {
                // Uses the same side-and-Y rule as getCornerExecutor, applied to the free-kick
                // takers.
                if (this == _generator.CurrentState.TeamLeft)
                {
                    if (GMath.Greater(_generator.CurrentState.ball.coords.Y, 0))
                    {
                        return leftFreekick;
                    }
                    else
                    {
                        return rightFreekick;
                    }
                }
                else
                {
                    if (GMath.Greater(_generator.CurrentState.ball.coords.Y, 0))
                    {
                        return rightFreekick;
                    }
                    else
                    {
                        return leftFreekick;
                    }
                }
            }

            //calculate nearest footballers
            internal List<FootballerOnField> getNearestFootballersTo(Coords coords, int unitsCount = 1)
            {
                // Searches the whole on-field list, goalkeeper included. Callers in this class
                // take element [0] of the result, so they rely on at least one player being on the
                // field.
                return Geometry.getNearestFootballersTo(footballersOnField, coords, unitsCount);
            }

            internal FootballerOnField getNearestFootballerTo(Coords coords, Unit exceptUnit = null)
            {
                // Scans every player once, skipping exceptUnit by reference. Because the
                // comparison is strict, the earlier player wins a tie. The result is null when the
                // list is empty or holds only exceptUnit.
                FootballerOnField resultFootballer = null;
                double distance = double.MaxValue;

                foreach (FootballerOnField footballer in footballersOnField)
                {
                    if (footballer == exceptUnit) continue;
                    double currentDistance = Geometry.calcDistanceToCompare(coords, footballer.coords);
                    if (GMath.Less(currentDistance, distance))
                    {
                        resultFootballer  = footballer;
                        distance = currentDistance;
                    }
                }

                return resultFootballer;
            }

            public FootballerOnField getForward()
            {
                // The X of the reference point (45, 0) is passed through CurrentState.inverseX.
                // The single player nearest that point, goalkeeper included, is returned.
                Coords coords = new Coords(45, 0);
                _generator.CurrentState.inverseX(ref coords.X);
                return getNearestFootballersTo(coords, 1)[0];
            }

            //remove from team and set Roles to other player
            public void removeFootballer(FootballerOnField footballer)
            {
                // The leaving player is taken out of footballersOnField and all five reserve lists
                // before roles are reassigned. This way neither a reserve list nor
                // getBestRolePlayer can hand a role back to that player.
                footballersOnField.Remove(footballer);
                if (_penaltyList.Contains(footballer)) _penaltyList.Remove(footballer);
                if (_rightCornerList.Contains(footballer)) _rightCornerList.Remove(footballer);
                if (_leftCornerList.Contains(footballer)) _leftCornerList.Remove(footballer);
                if (_rightFreekickList.Contains(footballer)) _rightFreekickList.Remove(footballer);
                if (_leftFreekickList.Contains(footballer)) _leftFreekickList.Remove(footballer);
                setRoleToOtherPlayer(footballer);

                // Renumbers the remaining players who share the leaving player's natural position
                // (footballer.Position, not the on-field position) before teamLogic drops the
                // player from its line and re-sorts roles.
                updateFootballersPositionOnField(footballer.footballer.Position);

                teamLogic.removeFootballerFromLine(footballer);
                teamLogic.sortRolesByDefendYCoords();


                // Writes the on-field stamina back to the underlying Footballer, so that object
                // keeps the value it had when the player left.
                footballer.footballer.Stamina = footballer.stamina;
            }

            private void setRoleToOtherPlayer(FootballerOnField footballer)
            {
                // For each set-piece role the leaving player held, the first player in that role's
                // reserve list takes over and is removed from the list. A role whose list is empty
                // still points at the leaving player until SetRoleToBestPlayer below.
                if (rightCorner == footballer)
                {
                    if (_rightCornerList.Count > 0)
                    {
                        rightCorner = _rightCornerList[0];
                        _rightCornerList.RemoveAt(0);
                    }
                }

                if (leftCorner == footballer)
                {
                    if (_leftCornerList.Count > 0)
                    {
                        leftCorner = _leftCornerList[0];
                        _leftCornerList.RemoveAt(0);
                    }
                }

                if (rightFreekick == footballer)
                {
                    if (_rightFreekickList.Count > 0)
                    {
                        rightFreekick = _rightFreekickList[0];
                        _rightFreekickList.RemoveAt(0);
                    }
                }
                if (leftFreekick == footballer)
                {
                    if (_leftFreekickList.Count > 0)
                    {
                        leftFreekick = _leftFreekickList[0];
                        _leftFreekickList.RemoveAt(0);
                    }
                }


                if (penalty == footballer)
                {
                    if (_penaltyList.Count > 0)
                    {
                        penalty = _penaltyList[0];
                        _penaltyList.RemoveAt(0);
                    }
                }

                 // Runs after the reserve lists, so it changes only roles the leaving player still
                 // holds, plus captain, which has no reserve list.
                 SetRoleToBestPlayer(footballer);
            }

            private void SetRoleToBestPlayer(FootballerOnField footballer)
            {

                // Every role still held by the leaving player goes to one player, the best current
                // shooter. If getBestRolePlayer finds nobody, those roles become null.
                FootballerOnField bestPlayer = getBestRolePlayer(footballer);

                if (captain == footballer) captain = bestPlayer;
                if (rightCorner == footballer) rightCorner = bestPlayer;
                if (leftCorner == footballer) leftCorner = bestPlayer;
                if (rightFreekick == footballer) rightFreekick = bestPlayer;
                if (leftFreekick == footballer) leftFreekick = bestPlayer;
                if (penalty == footballer) penalty = bestPlayer;
            }

            private FootballerOnField getBestRolePlayer(FootballerOnField footballer)
            {
                // Starting at 0 and comparing with <= lets any candidate with a floored current
                // shooting of 0 or more win, and the later player in the list wins ties. The
                // goalkeeper and the leaving player are never picked, so the result is null when
                // no other outfield player remains.
                int bestSkill = 0;
                FootballerOnField bestPlayer = null;

                foreach (FootballerOnField candidate in footballersOnField)
                {
                    if (candidate != footballer && candidate != goalkeeper)
                    {
                        int shootingSkill = GMath.Floor(candidate.getCurrentSkill(Skill.SHOOTING));
                        if (bestSkill <= shootingSkill)
                        {
                            bestSkill = shootingSkill;
                            bestPlayer = candidate;
                        }
                    }
                }

                return bestPlayer;
            }

            private void updateFootballersPositionOnField(Positions position)
            {
                // Collects every player whose position maps to the given primary position. A
                // single match gets the plain position. With several matches, player i (from 0)
                // gets Position.Generate(position, i + 1, count), so three players get indices 1,
                // 2 and 3 of 3. Each change is followed by updateTacticPositions so tactic
                // coordinates follow the new position.
                List<FootballerOnField> footballers = footballersOnField.FindAll(
                    f => Position.GetPrimaryPosition(f.position) == position);
                if (footballers.Count > 0)
                {
                    if (footballers.Count == 1)
                    {
                        footballers[0].position = position;
                        teamLogic.updateTacticPositions(footballers[0]);
                        return;
                    }
                    for (int i = 0; i < footballers.Count; i++)
                    {
                        footballers[i].position = Position.Generate(position, i + 1, footballers.Count);
                        teamLogic.updateTacticPositions(footballers[i]);
                    }
                }
            }

            public IEnumerator<FootballerOnField> getPenaltyShootoutPlayers()
            {
                // lst is the same list object as footballersOnField, so the swaps below reorder
                // the team's own list.
                List<FootballerOnField> lst = footballersOnField;
                FootballerOnField tmp;
                for (int i = 0; i < lst.Count; i++)
                {
                    // For each slot i, a later player j is swapped in if j holds the PENALTIST
                    // perk or has higher base shooting than the player now at i. This pushes perk
                    // holders and strong shooters toward the front without giving a strict order
                    // by either key.
                    for (int j = i + 1; j < lst.Count; j++)
                        if (lst[j].perkMods.ContainsPerk(Perk.PENALTIST) || lst[i].footballer.getSkill(Skill.SHOOTING) < lst[j].footballer.getSkill(Skill.SHOOTING))
                        {
                            tmp = lst[i]; lst[i] = lst[j]; lst[j] = tmp;
                        }
                }
                // The designated penalty taker goes first. Then come the other outfield players in
                // the new order, skipping any already in _penaltyList, and the goalkeeper last.
                _penaltyList.Insert(0, penalty);
                foreach (FootballerOnField f in lst)
                {
                    if (!_penaltyList.Contains(f) && f != goalkeeper)
                    {
                        _penaltyList.Add(f);
                    }
                }
                _penaltyList.Add(goalkeeper);

                // The enumerator walks _penaltyList itself. A List<T> enumerator throws once its
                // list changes, so _penaltyList must stay untouched while the shootout iterates
                // it.
                return _penaltyList.GetEnumerator();
            }

            //do it once per frame
            internal void calcClosestFootballersToBall()
            {
                // Uses the ball's physics position in 2D. setParallelInterceptorFootballer falls
                // back on the stored closestToBall when no player can intercept in time.
                closestToBall = getNearestFootballersTo(_generator.CurrentState.ball.PhysicCoords.Coords2d, 1)[0];
            }

            internal void seriousInjurySubstitution(FootballerOnField injuredFootballer)
            {
                // Returns without effect when no substitutions remain or no usable substitute
                // exists. Otherwise one substitution is consumed and the player leaves the bench
                // before the events are raised.
                if (injuredFootballer.team.SubstitutionsRemains <= 0) return;

                Footballer bestSubstitute = getBestSubstitute(injuredFootballer);
                if (bestSubstitute == null)
                {
                    return;
                }

                injuredFootballer.team.SubstitutionsRemains--;
                substitutes.Remove(bestSubstitute);
                // Raises SUBSTITUTION (injured player, substitute) and then
                // NEW_FOOTBALLER_ON_FIELD, then records the pair in the match stats.
                _generator.EventSystem.handleGameEvent(new object[] {
                    GameEventType.SUBSTITUTION, injuredFootballer.footballer, bestSubstitute });
                _generator.EventSystem.handleGameEvent(new object[] {
                    GameEventType.NEW_FOOTBALLER_ON_FIELD, bestSubstitute });
                _generator.TimeRecord.Stats.Substitutions.Add(new Pair<Footballer, Footballer>(injuredFootballer.footballer, bestSubstitute));
                // The newcomer takes the injured player's on-field position, tactic coordinates
                // and active zone. It starts at a random point from Configuration.UnderTribune and
                // jogs, scripted, toward attackCoords.
                FootballerOnField newOnField = new FootballerOnField(_generator, this, bestSubstitute);
                newOnField.position = injuredFootballer.position;
                newOnField.tacticPositions.attackCoords = injuredFootballer.tacticPositions.attackCoords;
                newOnField.tacticPositions.startCoords = injuredFootballer.tacticPositions.startCoords;
                newOnField.tacticPositions.defendCoords = injuredFootballer.tacticPositions.defendCoords;
                newOnField.activeZone = injuredFootballer.activeZone;
                newOnField.coords = Configuration.UnderTribune.getRandomCoords(_generator.Random).Coords2d;
                newOnField.setRunningType(RunningType.JOGGING);
                newOnField.waypoint = newOnField.tacticPositions.attackCoords;
                newOnField.isScripted = true;

                // Renumbering runs before the newcomer is added, so it covers only players already
                // on the field who share the substitute's natural position. The newcomer keeps the
                // position copied above. The injured player is not removed in this method.
                updateFootballersPositionOnField(newOnField.footballer.Position);
                injuredFootballer.team.footballersOnField.Add(newOnField);
                teamLogic.addFootballer(newOnField);
                _generator.CurrentState.cornerSideUp = true;

            }

            private Footballer getBestSubstitute(FootballerOnField injuredFootballer)
            {
                // Compares the injured player's current on-field position with each substitute's
                // natural Position, so only an exact match counts. Goalkeepers are excluded here
                // and in getMostSkilfulFootballer.
                List<Footballer> samePositionSubstitutes = new List<Footballer>(3);
                foreach (Footballer footballer in substitutes)
                {
                    if (footballer.Position != Positions.GK && injuredFootballer.position == footballer.Position)
                    {
                        samePositionSubstitutes.Add(footballer);
                    }
                }

                if (samePositionSubstitutes.Count > 1)
                {
                    return getMostSkilfulFootballer(samePositionSubstitutes);
                }
                else if (samePositionSubstitutes.Count == 1)
                {
                    return samePositionSubstitutes[0];
                }
                else if (samePositionSubstitutes.Count == 0)
                {
                    // With no positional match, the whole bench is searched, still skipping
                    // goalkeepers. The result is null if the bench is empty or holds only
                    // goalkeepers, and the caller then skips the substitution.
                    return getMostSkilfulFootballer(substitutes);
                }
                else return null;
            }

            private Footballer getMostSkilfulFootballer(List<Footballer> footballers)
            {
                // The first non-goalkeeper seeds the choice, and only a strictly higher
                // SummarySkill replaces it, so ties keep the earlier bench player.
                Footballer bestSubstitute = null;

                foreach (Footballer footballer in footballers)
                {
                    if (footballer.Position == Positions.GK) continue;
                    if (bestSubstitute == null)
                    {
                        bestSubstitute = footballer;
                    }
                    else if (footballer.SummarySkill > bestSubstitute.SummarySkill)
                    {
                        bestSubstitute = footballer;
                    }
                }
                return bestSubstitute;
            }

            //changed FootballerState to seize ball at InterceptBallState
            //at start, on restart etc.
            public void removeInterceptStates()
            {
                // FindAll returns a new list, so changing states inside the loop does not disturb
                // the search. Each interceptor returns to attacking if this team is
                // CurrentState.teamAttack, otherwise to defending.
                List<FootballerOnField> footballers = footballersOnField.FindAll(f => f.State is InterceptBallState);
                foreach (FootballerOnField footballer in footballers)
                {
                    if (this == _generator.CurrentState.teamAttack)
                    {
                        footballer.setAttackingState();
                        continue;
                    }
                    footballer.setDefendingState();
                }
            }

            public void updateInterceptorFootballer()
            {
                // Throttles reassignment: while the countdown is positive and someone is
                // intercepting, each call only decrements it. With no interceptor present, the
                // choice is redone at once whatever the countdown.
                bool isInterceptorPresent = footballersOnField.FindAll(f => f.State is InterceptBallState).Count > 0;
                if (_countToUpdateInterceptor > 0 & isInterceptorPresent)
                {
                    _countToUpdateInterceptor--;
                    return;
                }
                // A new countdown is drawn on each reassignment. A first-team level above the
                // enemy's gives Random.Next(2), so 0 or 1. Otherwise the level gap is clamped to
                // 0..5, and Random.Next(gap + 2) gives 0..gap+1. For example, levels 3 against 7
                // give gap 4 and a wait of 0 to 5 calls, and equal levels give 0 or 1.
                int lvlDif = order.FirstTeamLevel - enemyTeam.order.FirstTeamLevel;
                if (lvlDif > 0)
                {
                    //good team
                    _countToUpdateInterceptor = _generator.Random.Next(2);
                }
                else
                {
                    //bad team
                    lvlDif = GMath.Abs(lvlDif);
                    Geometry.clamp(ref lvlDif, 0, 5);
                    _countToUpdateInterceptor = _generator.Random.Next(GMath.Abs(lvlDif) + 2);
                }


                // When this team attacks and the ball is heading to a pass target, current states
                // are kept. The new countdown still applies.
                if ((_generator.CurrentState.teamAttack == this && _generator.CurrentState.ball.passToUnit != null))
                {
                    return;
                }

                // Clears existing interceptors first, so each branch below leaves at most the one
                // player it picks intercepting.
                removeInterceptStates();




                if (!_generator.CurrentState.ball.IsScripted)
                {
                    setParallelInterceptorFootballer();
                    return;
                }


                // Skips already scripted players. The chosen player is put in interceptor state
                // with true and sent to the point near the ball's path. With the
                // INTERCEPTOR_MASTER perk active, that player runs at 1.3 times the configured
                // AVERAGE speed. If no receiver is found, selection falls back to
                // setParallelInterceptorFootballer.
                Pair<FootballerOnField, Coords> scriptedInterceptor = findScriptedBallReceiver(true);
                if (scriptedInterceptor.First != null)
                {
                    scriptedInterceptor.First.setInterceptorState(true);

                    scriptedInterceptor.First.waypoint = scriptedInterceptor.Second;

                    if (scriptedInterceptor.First.perkMods.isPerkActive(Perk.INTERCEPTOR_MASTER))
                    {
                        double interceptorSpeed = Configuration.RunningTypeSpeeds[RunningType.AVERAGE] * 1.3;
                        scriptedInterceptor.First.setRunningSpeed(interceptorSpeed);
                    }
                }
                else
                {
                    setParallelInterceptorFootballer();
                }
            }

            public Pair<FootballerOnField, Coords> findScriptedBallReceiver(bool excludeScripted)
            {
                List<Pair<int, Coords3d>> ballPotentialInterceptPoints = _generator.CurrentState.ball.getPotentialInterceptPoints();

                int bestFrame = int.MaxValue;
                FootballerOnField result = null;
                Coords waypoint = new Coords();

                foreach (FootballerOnField footballer in this.footballersOnField)
                {
                    if (excludeScripted && footballer.isScripted) continue;

                    if (footballer is Goalkeeper)
                    {
                        // A goalkeeper is considered only if canIntercept accepts the last point
                        // of the ball's trajectory, so Trajectory must hold at least one waypoint
                        // here.
                        Coords ballEndCoords = _generator.CurrentState.ball.Trajectory[_generator.CurrentState.ball.Trajectory.Count - 1].point.Coords2d;
                        if (!(footballer as Goalkeeper).canIntercept(ballEndCoords)) continue;
                    }

                    // isPassInterceptor is false here, so the INTERCEPTOR_MASTER reach bonus in
                    // getReceivingPoint does not apply to this search.
                    Pair<int, Coords3d> receivingPoint = getReceivingPoint(footballer, ballPotentialInterceptPoints, false);
                    if (receivingPoint != null)
                    {
                        // Keeps the player who reaches the ball at the earliest frame, and the
                        // strict comparison keeps the earlier player on ties. The waypoint is a
                        // random spot within 0.6 of the 2D intercept point. If nobody can reach
                        // the ball, First is null and the waypoint is a default Coords.
                        if (bestFrame > receivingPoint.First)
                        {
                            bestFrame = receivingPoint.First;
                            result = footballer;
                            waypoint = Geometry.getRandomCoordsInCircle(_generator.Random, receivingPoint.Second.Coords2d, 0.6);
                        }
                    }
                }

                return new Pair<FootballerOnField, Coords>(result, waypoint);
            }

            internal void setParallelInterceptorFootballer()
            {
                // No interceptor is chosen while the ball is held in the hand or the match is not
                // running.
                if (_generator.CurrentState.ball.controlType == BallControlType.HAND || _generator.CurrentState.matchIsRunning == false)
                {
                    return;
                }
                FootballerOnField bestFootballer = null;
                if (_generator.CurrentState.ball.IsScripted)
                {
                    // For a scripted ball, the player nearest the trajectory's end point becomes
                    // interceptor with state false.
                    int lastFrame = _generator.CurrentState.ball.Trajectory.Count;
                    Coords ballEndCoords = _generator.CurrentState.ball.Trajectory[lastFrame - 1].point.Coords2d;
                    bestFootballer = Geometry.getNearestFootballerTo(footballersOnField, ballEndCoords);
                    if (bestFootballer != null)
                    {
                        bestFootballer.setInterceptorState(false);
                    }
                }
                else
                {
                    // For a free ball, each player's intercept time is measured against the
                    // physics-predicted trajectory, using that player's AVERAGE speed and
                    // shockCount.
                    List<Coords> ballTrajectory = _generator.CurrentState.ball.getTrajectoryWithPhysicsMove();
                    int enemyInterceptTime = getEnemyInterceptTime(ballTrajectory);
                    int bestInterceptTime = int.MaxValue;

                    foreach (FootballerOnField footballer in footballersOnField)
                    {
                        int currentInterceptTime = Geometry.getInterceptTime(ballTrajectory, footballer.coords,
                            footballer.getSpeedByRunningType(RunningType.AVERAGE), footballer.shockCount);

                        if (currentInterceptTime < bestInterceptTime)
                        {
                            // A goalkeeper is skipped when slower than the enemy's current
                            // interceptor. With no enemy interceptor, that time is int.MaxValue,
                            // so the keeper is never excluded on this ground.
                            if (footballer is Goalkeeper && currentInterceptTime > enemyInterceptTime)
                            {
                                continue;
                            }
                            bestInterceptTime = currentInterceptTime;
                            bestFootballer = footballer;
                        }
                    }
                    // If no time beat int.MaxValue, the player stored by
                    // calcClosestFootballersToBall is used, so closestToBall must already be set.
                    if (bestFootballer == null)
                    {
                        bestFootballer = closestToBall;
                    }
                    bestFootballer.setInterceptorState(false);
                }
            }

            
            private Pair<int, Coords3d> getReceivingPoint(FootballerOnField footballer,
                List<Pair<int, Coords3d>> potentialInterceptPoints, bool isPassInterceptor)
            {
                foreach (Pair<int, Coords3d> interceptPoint in potentialInterceptPoints)
                {
                    // Reach is (frame + 1 - shockCount) times AVERAGE speed, and a negative reach
                    // skips the point. For example, frame 10, shockCount 2 and speed 0.5 give 4.5,
                    // or 5.85 with the perk when isPassInterceptor is true.
                    double available = (interceptPoint.First + 1 - footballer.shockCount) * footballer.getSpeedByRunningType(RunningType.AVERAGE);
                    if (GMath.GreaterOrEqual(available, 0))
                    {
                        double distance = Geometry.calcDistanceToCompare(interceptPoint.Second.Coords2d, footballer.coords);
                        if (footballer.perkMods.ContainsPerk(Perk.INTERCEPTOR_MASTER) & isPassInterceptor)
                        {
                            available *= 1.3;
                        }
                        // The value from calcDistanceToCompare is tested against reach squared
                        // plus 0.6, so 4.5 gives a limit of 20.85. Points are tried in list order,
                        // and the first that passes is returned, or null if none passes.
                        if (GMath.LessOrEqual(distance, available * available + 0.6))
                        {
                            return interceptPoint;
                        }
                    }
                }
                return null;
            }

            internal bool isPotentialInterceptor(FootballerOnField comrade, double averageSpeed)
            {
                // Builds one PassPoint from the ball to comrade and has the decision system count
                // enemy interceptors on it. The result is true only when that count is exactly 1.
                List<PassPoint> points = new List<PassPoint>();
                points.Add(new PassPoint(_generator.CurrentState.ball.PhysicCoords.Coords2d, comrade.coords, comrade, _generator.CurrentState));
                _generator.CurrentState.decisionSystem.getPotentialInterceptorsToPoints(points, enemyTeam.footballersOnField, 1);
                if (points[0].potentialInterceptors == 1)
                {
                    return true;
                }
                return false;
            }

            internal double getLastDefenderX()
            {
                // For the left team this is the smallest X among players whose on-field position
                // is not GK. For the other team it is the largest X. With no such player, the
                // start value double.MaxValue or double.MinValue is returned.
                if (this == _generator.CurrentState.TeamLeft)
                {
                    double value = double.MaxValue;
                    foreach (FootballerOnField footballer in this.footballersOnField)
                    {
                        if (footballer.position != Positions.GK && GMath.Less(footballer.coords.X, value))
                        {
                            value = footballer.coords.X;
                        }
                    }
                    return value;
                }
                else
                {
                    double value = double.MinValue;
                    foreach (FootballerOnField footballer in this.footballersOnField)
                    {

                        if (footballer.position != Positions.GK && GMath.Greater(footballer.coords.X, value))
                        {
                            value = footballer.coords.X;
                        }
                    }
                    return value;
                }
            }

            internal double getFirstForwardX()
            {
                // Mirrors getLastDefenderX: the largest X for the left team, the smallest for the
                // other team, with the same fallback when no outfield player is found.
                if (this == _generator.CurrentState.TeamLeft)
                {
                    double value = double.MinValue;
                    foreach (FootballerOnField footballer in this.footballersOnField)
                    {
                        if (footballer.position != Positions.GK && GMath.Greater(footballer.coords.X, value))
                        {
                            value = footballer.coords.X;
                        }
                    }
                    return value;
                }
                else
                {
                    double value = double.MaxValue;
                    foreach (FootballerOnField footballer in this.footballersOnField)
                    {

                        if (footballer.position != Positions.GK && GMath.Less(footballer.coords.X, value))
                        {
                            value = footballer.coords.X;
                        }
                    }
                    return value;
                }
            }

            internal bool isGoalkeeperCanSave()
            {
                // Widens the goal by 0.6 above the top post and below the bottom post, and passes
                // both post X values through inverseX. The result is whether the goalkeeper stands
                // inside the triangle formed by the ball and the two widened posts.
                Coords topCoords = Configuration.TOP_POST_COORDS;
                topCoords.Y += 0.6;
                Coords bottomCoords = Configuration.BOTTOM_POST_COORDS;
                bottomCoords.Y -= 0.6;

                _generator.CurrentState.inverseX(ref topCoords.X);
                _generator.CurrentState.inverseX(ref bottomCoords.X);
                return Geometry.isPointInTriangle(this.goalkeeper.coords, _generator.CurrentState.ball.PhysicCoords.Coords2d, topCoords, bottomCoords);
            }

            internal List<FootballerOnField> getDefendersCanSave()
            {
                Coords topCoords = Configuration.TOP_POST_COORDS;
                topCoords.Y += 0.6;
                Coords bottomCoords = Configuration.BOTTOM_POST_COORDS;
                bottomCoords.Y -= 0.6;

                _generator.CurrentState.inverseX(ref topCoords.X);
                _generator.CurrentState.inverseX(ref bottomCoords.X);

                List<FootballerOnField> result = new List<FootballerOnField>();

                foreach (FootballerOnField footballer in footballersOnField)
                {
                    if (footballer == goalkeeper) continue;
                    // The triangle's apex is not the ball itself. It comes from
                    // extendSegmentOnLength on (topCoords.X, 0) and the ball with length -7.5.
                    // Each outfield player inside that triangle with the widened posts is
                    // returned, and an empty list means none qualify.
                    Coords externalPoint = Geometry.extendSegmentOnLength(
                        new Coords(topCoords.X, 0), _generator.CurrentState.ball.PhysicCoords.Coords2d, -7.5);
                    if (Geometry.isPointInTriangle(footballer.coords, externalPoint, topCoords, bottomCoords))
                    {
                        result.Add(footballer);
                    }
                }
                return result;
            }

            internal double getPlayStyleModificator()
            {
                // TECH gives 2, COMBO gives 1 and SHOOT gives 0.4. Any other GameStyle falls
                // through to 2.
                switch (order.Tactic.GameStyle)
                {
                    case GameStyle.TECH:
                        return 2;
                    case GameStyle.COMBO:
                        return 1;
                    case GameStyle.SHOOT:
                        return 0.4;                        
                }
                return 2;
            }

            internal double getTacklingStyleModificator()
            {
                // Gives 1 with pressing on and 0 without, so the result can act as a switch when
                // multiplied in.
                return order.Tactic.Pressing ? 1 : 0;
            }

            internal double getMaxEnemySpeed()
            {
                // Highest AVERAGE running speed among enemy players, or double.MinValue when the
                // enemy list is empty.
                double value = double.MinValue;
                foreach (FootballerOnField footballer in enemyTeam.footballersOnField)
                {
                    double potentialValue = footballer.getSpeedByRunningType(RunningType.AVERAGE);
                    if (GMath.Greater(potentialValue, value))
                    {
                        value = potentialValue;
                    }
                }
                return value;
            }

            internal double getMinEnemySpeed()
            {
                // Lowest AVERAGE running speed among enemy players, or double.MaxValue when the
                // enemy list is empty.
                double value = double.MaxValue;
                foreach (FootballerOnField footballer in enemyTeam.footballersOnField)
                {
                    double potentialValue = footballer.getSpeedByRunningType(RunningType.AVERAGE);
                    if (GMath.Less(potentialValue, value))
                    {
                        value = potentialValue;
                    }
                }
                return value;
            }

            internal int getEnemyInterceptTime(List<Coords> ballTrajectory)
            {
                // The first enemy in InterceptBallState, by list order, sets the time. When there
                // is none, int.MaxValue is returned, which any real intercept time beats.
                FootballerOnField enemyInterceptor = enemyTeam.footballersOnField.Find(f => f.State is InterceptBallState);
                if (enemyInterceptor != null)
                {
                    return Geometry.getInterceptTime(ballTrajectory, enemyInterceptor.coords,
                        enemyInterceptor.getSpeedByRunningType(RunningType.AVERAGE), enemyInterceptor.shockCount);
                }
                else return int.MaxValue;
            }

            internal double getAverageSkill(Skill skill)
            {
                // Averages base skill over players whose base value is non-zero only. For example,
                // values 60, 0 and 80 give 140 divided by 2.
                int value = 0;
                int divideFactor = 0;

                foreach (FootballerOnField footballer in footballersOnField)
                {
                    int currentValue = footballer.footballer.getSkill(skill);
                    if (currentValue != 0)
                    {
                        value += currentValue;
                        divideFactor++;
                    }
                }

                return value / divideFactor;
            }

            internal double getAverageCurrentSkill(Skill skill)
            {
                // Filters on the base skill like getAverageSkill but sums each player's current
                // skill, so a player with a non-zero base counts with the current value.
                double value = 0;
                int divideFactor = 0;

                foreach (FootballerOnField footballer in footballersOnField)
                {
                    int currentValue = footballer.footballer.getSkill(skill);
                    if (currentValue != 0)
                    {
                        value += footballer.getCurrentSkill(skill);
                        divideFactor++;
                    }
                }

                return value / divideFactor;
            }

            internal double getAverageMasterySkill()
            {
                // Mean of skills.AverageSkill over every on-field player, goalkeeper included,
                // with no zero filter.
                double value = 0;
                foreach (FootballerOnField footballer in footballersOnField)
                {   
                    value += footballer.skills.AverageSkill;
                }

                return value / footballersOnField.Count;
            }

        }

        /// <summary>
        /// One point of a ball trajectory plus the kind of collision at that point. Every
        /// constructor defaults the collision to NONE.
        /// </summary>
        private class BallWaypoint
        {
            internal CollisionType collisionType;
            /// <summary> 
            /// Coords for current waypoint  
            /// </summary>
            internal Coords3d point;

            internal BallWaypoint(Coords3d point_, CollisionType collisionType_ = CollisionType.NONE)
            {
                this.collisionType = collisionType_;
                this.point = point_;
            }
            internal BallWaypoint(double x, double y, double z, CollisionType collisionType_ = CollisionType.NONE)
            {
                this.collisionType = collisionType_;
                this.point = new Coords3d(x, y, z);
            }
            internal BallWaypoint()
            {
                this.collisionType = CollisionType.NONE;
                this.point = new Coords3d();
            }
        }

        private partial class Ball
        {
            private TimeGenerator _generator;

            /// <summary>
            /// Per-frame displacement: moveWithUnit adds its X and Y to _physicCoords each frame.
            /// </summary>
            public Coords3d speed = new Coords3d();
            public BallControlType controlType;
            /// <summary>
            /// Position exposed after each frame: _physicCoords normally, or _collisionCoords on a
            /// collision frame.
            /// </summary>
            public Coords3d coords = new Coords3d();
            /// <summary>
            /// Holds coords as they were before the latest calcNewPosition.
            /// </summary>
            public Coords3d oldCoords = new Coords3d();
            public Coords3d storedCoords = new Coords3d();
            private Coords3d _collisionCoords = new Coords3d();
            private Coords3d _physicCoords = new Coords3d();

            private IEnumerator<BallWaypoint> _trajectoryIterator;

            /// <summary>
            /// Cleared after it is consumed, and also cancelled when a player is on the ball's way.
            /// </summary>
            private bool _isCollisionFrame = false;
            private bool _isScripted = false;
            private bool _canBeIntercepted = true;
            /// <summary>
            /// Acted on only while no unit owns the ball. It is cleared as soon as an owner carries
            /// the ball.
            /// </summary>
            private bool _teleportOnNextFrame = false;

            private List<BallWaypoint> _trajectory = new List<BallWaypoint>();


            public Coords3d spin = new Coords3d();
            public Unit ownerUnit = null;
            public FootballerOnField passToUnit = null;

            /// <summary>
            /// Static, so these physics settings are shared by every Ball instance.
            /// </summary>
            public static double gravity;
            public static double elasticity;
            public static double meshElasticity;
            public static double windage;
            public static double friction;

            private const double SPIN_CURLER_BALL = 15;
            private const double SPIN_RANDOM = 10;
            
            //#CHECK_BALL_HIT_GROUND
            private bool isRollingOnGround
            {
                get
                {
                    // True when the height is below the radius in magnitude and the vertical speed
                    // is no larger in magnitude than gravity.
                    return GMath.Less(GMath.Abs(_physicCoords.Z), radius) &&
                        GMath.LessOrEqual(GMath.Abs(speed.Z), GMath.Abs(gravity));
                }
            }

            public Coords3d PhysicCoords { get { return _physicCoords; } }

            public Ball(TimeGenerator generator)
            {
                this._generator = generator;
            }

            public void calcNewPosition()
            {
                // Branch priority: a scripted path first, then a pending teleport with no owner,
                // then carrying by the owner, then free physics.
                if (_isScripted)
                {
                    moveByScriptedPath();
                }
                else if (_teleportOnNextFrame && ownerUnit == null)
                {
                    teleportateToOut(coords);
                }
                else if (ownerUnit != null)
                {
                    _teleportOnNextFrame = false;
                    moveWithUnit();
                }
                else
                {
                    //freebies physic
                    moveByPhysics();

                    //check for waypointWasChanged in flight
                    if (isFootballerOnWay(this._generator.CurrentState.teamAttack) || isFootballerOnWay(this._generator.CurrentState.teamAttack.enemyTeam))
                    {
                        // A collision found by physics is dropped when a player of either team is
                        // on the ball's way, so no ground-hit event fires that frame.
                        _isCollisionFrame = false;
                    }
                }

                // Saved before coords is overwritten, so oldCoords holds the previous frame's
                // reported position.
                oldCoords = coords;

                if (_isCollisionFrame)
                {
                    // On a collision frame the reported position is the collision point. Spin is
                    // rebuilt from the speed, the flag is cleared, and one BALL_HITS_GROUND event
                    // is raised.
                    coords = _collisionCoords;
                    //correction on collision
                    setSpinBySpeed(speed);
                    _isCollisionFrame = false;
                    _generator.EventSystem.handleBallEvent(new object[] { GameEventType.BALL_HITS_GROUND });
                }
                else
                {
                    coords = _physicCoords;
                }
                

                // Runs every frame on the new coords, whichever branch moved the ball.
                checkGoalOrOut();
            }

            private void moveWithUnit()
            {
                _isCollisionFrame = false;
                // Speed is set to the gap between the ball and its owner, so adding it puts the
                // ball on the owner plus any lead added below. For example, an owner at (10, 5)
                // moving along +X with the ball at (9, 5) gives speed (1.6, 0) and a ball at
                // (10.6, 5).
                speed.X = ownerUnit.coords.X - _physicCoords.Coords2d.X;
                speed.Y = ownerUnit.coords.Y - _physicCoords.Coords2d.Y;

                if (controlType == BallControlType.FOOT)
                {
                    // With the ball at the feet, it is kept on the ground 0.6 ahead along the
                    // owner's direction of movement, and spin follows the speed.
                    double direction = GMath.Atan2(ownerUnit.Speed.Y, ownerUnit.Speed.X);
                    speed.X += 0.6 * GMath.Cos(direction);
                    speed.Y += 0.6 * GMath.Sin(direction);
                    this._physicCoords.Z = 0;
                    setSpinBySpeed(speed);
                }
                else if (controlType == BallControlType.HAND)
                {
                    // A ball held in the hand is kept at height 1.2 with no spin.
                    this._physicCoords.Z = 1.2;
                    this.spin.X = this.spin.Y = this.spin.Z = 0;
                }
                // Only X and Y are advanced. Z was set directly above, and for any other control
                // type it is left unchanged.
                this._physicCoords.X += speed.X;
                this._physicCoords.Y += speed.Y;
            }
        }
    }
}
