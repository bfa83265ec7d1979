/*
 * Exposes read-only match measures to scripts and runs the match state: ball capture, the clock,
 * side switching, offside, figure tests, a probability curve, and team setup. Each parameter
 * getter takes the TimeGenerator, plus a list of arguments for most of them, reads
 * generator.CurrentState or TimeRecord, and returns a boxed value; yes/no answers come back as 1.0
 * or 0.0. Figures are tested in a mirrored frame: inverseCoords flips X when TeamLeft is not
 * teamAttack and flips Y when cornerSideUp is false, so shapes are written once from the attacking
 * side. The clock advances through incDeciseconds and checkTimeEnd ends the time. TeamOnField
 * builds a team's players and set-piece takers from an Order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using System;

namespace Library11x11 {
    public partial class Generator
    {
        private partial class CurrentStateOnField {
            /// <summary>
            /// Skill getters share one pattern: objects[0] must be a FootballerOnField, otherwise
            /// the answer is 0.0, so a script that passes the wrong object type gets a zero skill
            /// instead of an exception. The result is whatever getCurrentSkill returns for the
            /// named Skill.
            /// </summary>
            internal static object getPassingParameter(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).getCurrentSkill(Skill.PASSING);
                }
                else return 0.0;
            }

            internal static object getTechnicalParameter(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).getCurrentSkill(Skill.TECHNICAL);
                }
                else return 0.0;
            }

            internal static object getTacklingParameter(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).getCurrentSkill(Skill.TACKLING);
                }
                else return 0.0;
            }

            internal static object getAthleticParameter(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).getCurrentSkill(Skill.ATHLETICISM);
                }
                else return 0.0;
            }

            internal static object getOneOnOneParameter(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).getCurrentSkill(Skill.ONE_ON_ONE);
                }
                else return 0.0;
            }

            internal static object getTechnicalGkParameter(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).getCurrentSkill(Skill.GK_TECHNICAL);
                }
                else return 0.0;
            }
			internal static object getReactionParameter(TimeGenerator generator, List<object> objects) {
				if (objects[0] is FootballerOnField) {
            		return (objects[0] as FootballerOnField).getCurrentSkill(Skill.REACTION);
            	}
            	else return 0.0;
            }

			internal static object getPositioningParameter(TimeGenerator generator, List<object> objects) {
				if (objects[0] is FootballerOnField) {
            		return (objects[0] as FootballerOnField).getCurrentSkill(Skill.POSITIONING);
            	}
            	else return 0.0;
            }

            /// <summary>
            /// Unlike the per-skill getters, this reads the player's skills.AverageSkill rather
            /// than a current value for one Skill.
            /// </summary>
            internal static object getMasteryParameter(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).skills.AverageSkill;
                }
                else return 0.0;
            }

            internal static object getSummarySkill(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).skills.SummarySkill;
                }
                else return 0.0;
            }

            /// <summary>
            /// A player counts as warned when their Footballer is in the time record's
            /// YellowCardFootballers stats, so the answer comes from the match statistics and not
            /// from the on-field object.
            /// </summary>
            internal static object getIsWarned(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return generator.TimeRecord.Stats.YellowCardFootballers.Contains((objects[0] as FootballerOnField).footballer) ? 1.0 : 0.0;
                } else return 0.0;
            }

            internal static object getIsInjured(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).isInjured ? 1.0 : 0.0;
                }
                else return 0.0;
            }

            /// <summary>
            /// Uses the ball's stored coordinates, while getIsBallIn below uses its current ones.
            /// Both copy the 2D coords and mirror them into the attacking frame before the figure
            /// test, so the ball's own position is left unchanged.
            /// </summary>
            internal static object getIsStoredBallCoordsIn(TimeGenerator generator, List<object> objects) {
                if (objects[0] is Figure) {
                    Coords ballCoords = generator.CurrentState.ball.storedCoords.Coords2d;
                    generator.CurrentState.inverseCoords(ref ballCoords);
                    return (objects[0] as Figure).isCoordsIn(ballCoords) ? 1.0 : 0.0;
                }
                else return 0.0;
            }

            internal static object getIsBallIn(TimeGenerator generator, List<object> objects) {
                if (objects[0] is Figure) {
                    Coords ballCoords = generator.CurrentState.ball.coords.Coords2d;
                    generator.CurrentState.inverseCoords(ref ballCoords);
                    return (objects[0] as Figure).isCoordsIn(ballCoords) ? 1.0 : 0.0;
                }
                else return 0.0;
            }

            internal static object getDistanceToBall(TimeGenerator generator, List<object> objects) {
                // The ball position and the unit position are compared without mirroring, because
                // mirroring both would not change the distance. objects[0] must be a Unit: the
                // "as" cast gives null for anything else and the member access then throws.
                return Geometry.calcDistance(generator.CurrentState.ball.coords.Coords2d, (objects[0] as Unit).coords);
            }

            internal static object getCompareFootballers(TimeGenerator generator, List<object> objects) {
                // Both list items are typed object, so == is reference equality: 1.0 only when the
                // same instance is passed twice.
                return objects[0] == objects[1] ? 1.0 : 0.0;
            }

            /// <summary>
            /// Returns 1.0 as soon as one attacking teammate is inside the figure, is not the ball
            /// owner, and passes isPotentialInterceptor with the argument 2.0. If no teammate
            /// qualifies, or objects[0] is not a Figure, the answer is 0.0.
            /// </summary>
            internal static object getIsOpenTeammateIn(TimeGenerator generator, List<object> objects) {
            	if (objects[0] is Figure) {
                	foreach (FootballerOnField teammate in generator.CurrentState.teamAttack.footballersOnField) {
                		if (generator.CurrentState.isCoordsInFigure(objects[0] as Figure, teammate.coords) && teammate != generator.CurrentState.ball.ownerUnit) {
                    		if (generator.CurrentState.teamAttack.isPotentialInterceptor(teammate, 2.0)) {
								return 1.0;
                    		}
                		}
                	}
                }
                return 0.0;
            }

            internal static object getIsTeammateIn(TimeGenerator generator, List<object> objects) {
                if (objects[0] is Figure) {
                    // No player is excluded here, so the ball owner counts as a teammate inside
                    // the figure. Compare getIsOpenTeammateIn, which skips the owner.
                    return generator.CurrentState.getFootballersInsideFigure(objects[0] as Figure, generator.CurrentState.teamAttack.footballersOnField).Count > 0 ? 1.0 : 0.0;
                }
                else return 0.0;
            }

            internal static object getIsEnemyIn(TimeGenerator generator, List<object> objects) {
                if (objects[0] is Figure) {
                    // The enemy is the defending side, reached through teamAttack.enemyTeam, so
                    // the result follows which team currently attacks.
                    return generator.CurrentState.getFootballersInsideFigure(objects[0] as Figure, generator.CurrentState.teamAttack.enemyTeam.footballersOnField).Count > 0 ? 1.0 : 0.0;
                }
                else return 0.0;
            }

            internal static object hasFootballerPerk(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    // The perk name in objects[1] is parsed case-insensitively, so "terrible_shot"
                    // matches Perk.TERRIBLE_SHOT. A name that is not a Perk member makes
                    // Enum.Parse throw ArgumentException.
                    Perk perk = (Perk)Enum.Parse(typeof(Perk), objects[1] as string, true);
                    return (objects[0] as FootballerOnField).footballer.ContainsPerk(perk) ? 1.0 : 0.0;
                }
                else return 0.0;
            }

            internal static object getPerkLevel(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    Perk perk = (Perk)Enum.Parse(typeof(Perk), objects[1] as string, true);
                    // The integer level is returned as a double so that scripts receive every
                    // numeric parameter in one type.
                    int lvl = (objects[0] as FootballerOnField).footballer.getPerkLevel(perk);
                    return (double)lvl;
                }
                else return 0.0;
            }

            internal static object getIsTimeNumber(TimeGenerator generator, List<object> objects) {
                string timeNumberString = objects[0] as string;
                // Strings starting with "EXTRA" ask about the half of extra time. Outside an
                // ExtraTimeRecord they give 0.0. Inside one, an "EXTRA..." string ending in
                // neither FIRST nor SECOND falls through to the enum parse below.
                if (timeNumberString.StartsWith("EXTRA")) {
                    if (generator.TimeRecord is ExtraTimeRecord) {
                        if (timeNumberString.EndsWith("FIRST")) {
                            return (generator.TimeRecord as ExtraTimeRecord).IsFirstExtraTime ? 1.0 : 0.0;
                        }
                        else if (timeNumberString.EndsWith("SECOND")) {
                            // SECOND is the negation of IsFirstExtraTime, so exactly one of the
                            // two EXTRA forms yields 1.0 at any moment of extra time.
                            return (generator.TimeRecord as ExtraTimeRecord).IsFirstExtraTime ? 0.0 : 1.0;
                        }
                    }
                    else {
                        return 0.0;
                    }
                }

                // Any other string must name a TimeNumber member (case-insensitive) and is
                // compared with the current time record's number.
                TimeNumber timeNumber = (TimeNumber)Enum.Parse(typeof(TimeNumber), objects[0] as string, true);
                return generator.TimeRecord.TimeNumber == timeNumber ? 1.0 : 0.0;
            }

            internal static object getMagicProbabilityFormula(TimeGenerator generator, List<object> objects) {
                // The five arguments are unboxed straight to double, so each must be a boxed
                // double; a boxed int here throws InvalidCastException.
                double p0 = (double)objects[0];
                double p_magic = (double)objects[1];
                double p_minus_magic = (double)objects[2];
                double value1 = (double)objects[3];
                double value2 = (double)objects[4];

                return calcMagicProbabilityFormula(p0, p_magic, p_minus_magic, value1, value2);
            }

            internal static object getInjuryWeightByStamina(TimeGenerator generator, List<object> objects) {
                if (objects[0] is FootballerOnField) {
                    return 1.0;
                }
                else return 1.0;
            }

            /// <summary>
            /// Checks every attacking player except the ball owner and answers 1.0 at the first one
            /// whose isTeammateToLastPass is true.
            /// </summary>
            internal static object getIsTeammateToLastPass(TimeGenerator generator) {
				foreach (FootballerOnField receiver in generator.CurrentState.teamAttack.footballersOnField) {
                	if (receiver != generator.CurrentState.ball.ownerUnit) {
                		if (receiver.isTeammateToLastPass()) return 1.0;
                	}
                }
                return 0.0;
            }

            internal static object getTeamAttackPlayersCount(TimeGenerator generator) {
            	return (double)generator.CurrentState.teamAttack.footballersOnField.Count;
            }

            internal static object getTeamDefendPlayersCount(TimeGenerator generator) {
            	// Counts the defending side, reached as the attacking team's enemyTeam.
            	return (double)generator.CurrentState.teamAttack.enemyTeam.footballersOnField.Count;
            }

            internal static object getTeamAttackSubstitutionsRemains(TimeGenerator generator) {
            	return (double)generator.CurrentState.teamAttack.SubstitutionsRemains;
            }

            internal static object getEnemySaveGoalProbability(TimeGenerator generator) {
            	// The value is only computed when a FootballerOnField holds the ball; with no
            	// owner, or a non-footballer owner, the probability is 0.0.
            	if (generator.CurrentState.ball.ownerUnit != null) {
                	if (generator.CurrentState.ball.ownerUnit is FootballerOnField) {
                		List<Pair<double, double>> enemyAngles = new List<Pair<double, double>>();
            			generator.CurrentState.decisionSystem.calcEnemyAngles(enemyAngles, generator.CurrentState.ball.ownerUnit as FootballerOnField);
                		// The angle-rate calculation runs only when calcEnemyAngles fills more
                		// than two entries. Otherwise the method falls through to 0.0.
                		if (enemyAngles.Count > 2) {
                    		// A holder with the active TERRIBLE_SHOT perk uses
                    		// Configuration.TerribleShotAngle instead of ShotAngle as the shot
                    		// cone.
                    		double shotAngle = (generator.CurrentState.ball.ownerUnit as FootballerOnField).perkMods.isPerkActive(Perk.TERRIBLE_SHOT) ? Configuration.TerribleShotAngle : Configuration.ShotAngle;
		                    // The flag is true when the shot angle is greater than the spread
		                    // between the first and last enemy angle entries, taken by absolute
		                    // value.
		                    bool angleLessShotAngle = GMath.Greater(shotAngle, GMath.Abs(enemyAngles[0].First - enemyAngles[enemyAngles.Count - 1].First));
		                    // bestScatter.First is read from decisionSystem as it stands, so the
		                    // result depends on whatever the decision system last stored there.
		                    // The save probability is the complement of the returned angle rate.
		                    double angleRate = FootballerDecisionsSystem.getAngleRate(generator.CurrentState.decisionSystem.bestScatter.First, shotAngle, enemyAngles, angleLessShotAngle);
		                    return 1.0 - angleRate;
	                    }
                	}
                }
                return 0.0;
            }

            internal static object getGoalkeeperSaveGoalProbability(TimeGenerator generator) {
                if (generator.CurrentState.ball.ownerUnit != null) {
                	if (generator.CurrentState.ball.ownerUnit is FootballerOnField) {
                    	List<Pair<double, double>> defenceAngles = new List<Pair<double, double>>();
			  			// Same computation as getEnemySaveGoalProbability, but the angle list
			  			// comes from goalkeeperAngles for the ball holder.
			  			generator.CurrentState.decisionSystem.goalkeeperAngles(defenceAngles, generator.CurrentState.ball.ownerUnit as FootballerOnField);
			  			if (defenceAngles.Count > 2) {
				  			double shotAngle = (generator.CurrentState.ball.ownerUnit as FootballerOnField).perkMods.isPerkActive(Perk.TERRIBLE_SHOT) ? Configuration.TerribleShotAngle : Configuration.ShotAngle;
	                    	bool angleLessShotAngle = GMath.Greater(shotAngle, GMath.Abs(defenceAngles[0].First - defenceAngles[defenceAngles.Count - 1].First));
	                    	double angleRate = FootballerDecisionsSystem.getAngleRate(generator.CurrentState.decisionSystem.bestScatter.First, shotAngle, defenceAngles, angleLessShotAngle);
	                    	return 1.0 - angleRate;
                    	}
                	}
                }
                return 0.0;
            }

            internal static object getTacklingStyle(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.enemyTeam.getTacklingStyleModificator();
            }

            internal static object getIsOneOnOne(TimeGenerator generator) {
                // No holder means no one-on-one, so the answer is 0.0.
                FootballerOnField playerWithBall = getPlayerWithBall(generator);
                if (playerWithBall == null) {
                    return 0.0;
                }

                Coords defendingGateCenter = Geometry.getDefendingGatesCenter(generator.CurrentState);
                double playerDistToCenter = Geometry.calcDistance(playerWithBall.coords, defendingGateCenter);

                // Finds the defending player nearest to the centre of the goal being attacked; the
                // defending goalkeeper is passed as the excluded footballer, and the false
                // argument lets players who are not standing count too.
                FootballerOnField nearestEnemy = Geometry.getNearestFootballerTo(playerWithBall.team.enemyTeam.footballersOnField,
                                                                                              defendingGateCenter,
                                                                                             /*onlyStandingFootballers:*/false,
                                                                                                playerWithBall.team.enemyTeam.goalkeeper);
                double enemyDistToCenter = Geometry.calcDistance(nearestEnemy.coords, defendingGateCenter);

                // One-on-one holds when the holder is strictly closer to the goal centre than
                // every outfield defender. For example, holder at distance 8 and nearest defender
                // at 12 gives 1.0; equal distances give 0.0.
                if (GMath.Less(playerDistToCenter, enemyDistToCenter)) {
                    return 1.0;
                }
                return 0.0;
            }

            internal static object getIsTutorialTime(TimeGenerator generator) {
				return generator.TimeRecord.IsTutorial ? 1.0 : 0.0;
            }

            internal static object getDistanceToNearestComrade(TimeGenerator generator) {
                // Asks for two attacking players near the ball and takes index 1, skipping the
                // first entry of that list. The list must hold at least two players, or the index
                // throws.
                FootballerOnField nearestComrade = generator.CurrentState.teamAttack.getNearestFootballersTo(generator.CurrentState.ball.coords.Coords2d, 2)[1];
                return Geometry.calcDistance(generator.CurrentState.ball.coords.Coords2d, nearestComrade.coords);
            }

            internal static object getDistanceToEndField(TimeGenerator generator) {
                // Taking |X| folds both halves onto positive X. The distance to (45.0, Y) then
                // equals 45 − |X| inside that range: a ball at (−30, 5) gives 15.
                Coords ballCoords = new Coords(GMath.Abs(generator.CurrentState.ball.coords.Coords2d.X), generator.CurrentState.ball.coords.Coords2d.Y);
                return Geometry.calcDistance(ballCoords, new Coords(45.0, ballCoords.Y));
            }

            internal static object getDefendTeamAverageMasterySkill(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.enemyTeam.getAverageMasterySkill();
            }

            internal void checkCollisionWithBall() {
                // Ball capture is ignored while the match is stopped, for example during set-piece
                // setup after setMatchRunning(false).
                if (!matchIsRunning) {
                    return;
                }
                // closestToBall is recalculated for both teams first, because the reads below use
                // those fields.
                teamHome.calcClosestFootballersToBall();
                teamGuest.calcClosestFootballersToBall();
                FootballerOnField homePlayer = teamHome.closestToBall;
                FootballerOnField guestPlayer = teamGuest.closestToBall;
                bool homeCanCapture = homePlayer.canCaptureBall();
                bool guestCanCapture = guestPlayer.canCaptureBall();

                // When both nearest players can reach the ball, nobody captures it. The defending
                // team's nearest player becomes tacklingPlayer and the struggle trigger starts.
                // The event gets that tackler's team type, the tackler, and the attacking team's
                // nearest footballer, in that order.
                if (homeCanCapture && guestCanCapture) {
                    tacklingPlayer = teamAttack.enemyTeam.closestToBall;
                    Footballer f = tacklingPlayer.footballer;
                    _generator.ScriptManager.startTriggerAndIterate(Configuration.CommonTriggers.struggleTrigger);
                    _generator.EventSystem.handleStruggleEvent(new object[] { f.TeamType, f, _generator.CurrentState.teamAttack.closestToBall.footballer });
                }
                else if (homeCanCapture || guestCanCapture) {
                    // When only one side can reach the ball, that side's nearest player captures
                    // it. If a pass was in flight toward someone other than lastTouchPlayer, an
                    // intercept event is raised with lastTouchPlayer's team type.
                    if (homeCanCapture) { homePlayer.captureBall(); }
                    else { guestPlayer.captureBall(); }
                    if (ball.passToUnit != null && ball.passToUnit != lastTouchPlayer) {
                        TeamType lastTouchPlayerTeamType = lastTouchPlayer.footballer.TeamType;
                        _generator.EventSystem.handleInterceptEvent(new object[] { lastTouchPlayerTeamType });
                    }
                }

                // The pass target is cleared whenever someone could reach the ball, a struggle
                // included. It is counted as an accurate pass for lastTouchPlayer's team only when
                // passToUnit equals lastTouchPlayer at this point.
                if ((homeCanCapture || guestCanCapture) && ball.passToUnit != null) {
                    if (ball.passToUnit == lastTouchPlayer) {
                        _generator.TimeRecord.Stats.AccuratePasses.AddScoreTo(lastTouchPlayer.footballer.TeamType);
                    }
                    ball.passToUnit = null;
                }
            }

            internal void setMatchRunning(bool newState) {
                // Stopping the match also resets everyone: the ball loses its owner, attackers go
                // to the attacking state and defenders to the defending state. Starting it changes
                // only the flag.
                matchIsRunning = newState;
                //On stop match
                if (!matchIsRunning) {
                    ball.releaseOwner();
                    foreach (FootballerOnField f in teamAttack.footballersOnField) {
                        f.setAttackingState();
                    }
                    foreach (FootballerOnField f in teamAttack.enemyTeam.footballersOnField) {
                        f.setDefendingState();
                    }
                }
            }

            /// <summary>
            /// Moves every player of both teams, then the referee, toward their current waypoints.
            /// </summary>
            internal void moveUnitsToWaypoints() {
                foreach (FootballerOnField f in teamHome.footballersOnField) {
                    f.goToWaypoint();
                }
                foreach (FootballerOnField f in teamGuest.footballersOnField) {
                    f.goToWaypoint();
                }
                referee.goToWaypoint();
            }

            internal void setCurrentLeftTeam(TeamOnField currentAttackTeam, bool penaltyToLeftGate) {
                // TeamLeft decides the X mirroring in inverseX. With penaltyToLeftGate the
                // attacking team is treated as the right team, so its shots go toward the left
                // goal; otherwise it is the left team.
                teamAttack = currentAttackTeam;
                if (penaltyToLeftGate) {
                    TeamLeft = teamAttack.enemyTeam;
                }
                else {
                    TeamLeft = teamAttack;
                }
            }

            internal void setCurrentPenaltist(IEnumerator<FootballerOnField> penaltyShootoutPlayersEnumerator, TeamOnField currentAttackTeam, bool penaltyToLeftGate) {
                setCurrentLeftTeam(currentAttackTeam, penaltyToLeftGate);
                // Cycles through the shootout takers: when the enumerator runs out it is reset and
                // advanced once, so the first taker shoots again after the last. The chosen player
                // goes into teamAttack.penalty.
                if (!penaltyShootoutPlayersEnumerator.MoveNext()) {
                    penaltyShootoutPlayersEnumerator.Reset();
                    penaltyShootoutPlayersEnumerator.MoveNext();
                }
                teamAttack.penalty = penaltyShootoutPlayersEnumerator.Current;
            }

            internal void checkTimeEnd(TimeRecord timeRecord) {

                // timeDeciseconds counts tenths of a second, so a minute is 600. Once the regular
                // duration of this time has passed and no compensation has been added yet, added
                // minutes are requested from the time record.
                if (timeDeciseconds >= TimeType.getTimeDurationInMinutes(timeRecord.TimeNumber) * 600 && !timeRecord.IsTimeCompensated) {
                    timeRecord.addCompensateMinutes();
                }

                // The time cannot end while a script trigger runs or while isDangerousAttack
                // holds, so play can run past the nominal end.
                if (!_generator.ScriptManager.IsTriggerRunning && !isDangerousAttack()) {
                    bool isFirstExtra = isFirstExtraTime(timeRecord);
                    int durationInMinutes = TimeType.getTimeDurationInMinutes(timeRecord.TimeNumber);
                    // The first half of extra time lasts half the duration of its TimeNumber. For
                    // example, if that duration were 30 minutes with 2 added, the half would end
                    // at (15 + 2) × 600 = 10200 deciseconds.
                    if (isFirstExtra) durationInMinutes /= 2;
                    if (timeDeciseconds >= (durationInMinutes + timeRecord.AddedMinutes) * 600 && timeIsRunning) {
                        // Both flags are cleared before anything starts next. The first extra half
                        // goes straight into the second without the end-of-time trigger; every
                        // other time starts endTimeTrigger.
                        timeIsRunning = false;
                        matchIsRunning = false;
                        if (isFirstExtra) {
                            startSecondExtra(timeRecord as ExtraTimeRecord);
                        }
                        else {
                            _generator.ScriptManager.startTrigger(Configuration.CommonTriggers.endTimeTrigger);
                        }
                    }
                }
            }
            /// <summary>
            /// True only for an ExtraTimeRecord still in its first half; every other record gives
            /// false.
            /// </summary>
            internal bool isFirstExtraTime(TimeRecord timeRecord) {
                if (timeRecord is ExtraTimeRecord) {
                    if ((timeRecord as ExtraTimeRecord).IsFirstExtraTime) {
                        return true;
                    }
                }
                return false;
            }

            // Атака рядом с воротами соперника
            private bool isDangerousAttack() {
                // inverseX mirrors the ball's X into the attacking frame, where the attacked goal
                // lies toward positive X. The attack is dangerous when that X is greater than
                // 10.0. For example, an attacking right team with the ball at X = −15 gives 15,
                // which counts.
                double ballX = ball.coords.X;
                inverseX(ref ballX);

                return GMath.Greater(ballX, 10.0);
            }

            private void startSecondExtra(ExtraTimeRecord timeRecord) {
                // Marks the second extra half and swaps sides. The team that did not begin the
                // time kicks off: if teamBeginsTime is HOME, the guest team attacks.
                timeRecord.IsFirstExtraTime = false;
                TeamLeft = TeamLeft.enemyTeam;
                teamAttack = teamBeginsTime == TeamType.HOME ? teamGuest : teamHome;
                // Both teams' position coordinates are mirrored, and the back line is inverted for
                // the new TeamLeft only, after the swap above. Then the start trigger begins the
                // new half.
                _generator.CurrentState.teamHome.teamLogic.setInversedPositionCoords();
                _generator.CurrentState.teamGuest.teamLogic.setInversedPositionCoords();
                TeamLeft.teamLogic.inverseBackLine();
                _generator.ScriptManager.startTrigger(Configuration.CommonTriggers.startTrigger);
            }

            internal void incDeciseconds() {  // in 0.1 - sec
                if (timeIsRunning) {
                    // Each tick adds 60 deciseconds (6 seconds) of match time, or 4 (0.4 seconds)
                    // in slow mode. Every player on either team gets the same amount added to
                    // their time on the field.
                    Int16 increment = 0;
                    if (!slowMode) {
                        increment += 60;
                    }
                    else {
                        increment += 4;
                    }

                    timeDeciseconds += increment;
                    foreach (FootballerOnField f in teamHome.footballersOnField) {
                        f.IncTimeOnField(increment);
                    }
                    foreach (FootballerOnField f in teamGuest.footballersOnField) {
                        f.IncTimeOnField(increment);
                    }
                }
            }

            /// <summary>
            /// Every overload mirrors into the attacking frame. Each flip is its own inverse, so
            /// calling it twice restores the original coordinates; pushOutCoordsFromFigure relies
            /// on that.
            /// </summary>
            internal void inverseCoords(ref double x, ref double y) {
                inverseX(ref x);
                inverseY(ref y);
            }

            internal void inverseCoords(ref Coords coords) {
                inverseX(ref coords.X);
                inverseY(ref coords.Y);
            }

            /// <summary>
            /// The Coords3d overload applies the same two flips to X and Y and leaves Z untouched.
            /// </summary>
            internal void inverseCoords(ref Coords3d coords) {
                if (!cornerSideUp) {
                    coords.Y = -coords.Y;
                }
                if (TeamLeft != teamAttack) {
                    coords.X = -coords.X;
                }
            }

            internal void inverseX(ref double x) {
                if (TeamLeft != teamAttack) {
                    x = -x;
                }
            }

            internal void inverseY(ref double y) {
                if (!cornerSideUp) {
                    y = -y;
                }
            }

            internal bool isCoordsInOffside(Coords coords) {
                // Offside is checked only while the match runs, so during stoppages this is always
                // false.
                if (matchIsRunning) {
                    double lastEnemyDefenderX = teamAttack.enemyTeam.getLastDefenderX();
                    // A left attacking team plays toward positive X. Its position is offside when
                    // it lies beyond the last defender's X and in the opponent's half (X > 0). For
                    // example, with the last defender at 20, X = 25 is offside and X = 18 is not.
                    // The right team mirrors this with negative X.
                    if (teamAttack == TeamLeft) {
                        if (GMath.Greater(coords.X, lastEnemyDefenderX) && GMath.Greater(coords.X, 0)) {
                            return true;
                        }
                    }
                    else {
                        if (GMath.Less(coords.X, lastEnemyDefenderX) && GMath.Less(coords.X, 0)) {
                            return true;
                        }
                    }
                }
                return false;
            }

            internal void moveCoordsFromOffside(ref Coords coords) {
                if (isCoordsInOffside(coords)) {
                    // An offside position is pulled back to the attacking team's front line on X
                    // only; Y is kept.
                    double teamAttackFrontLine = teamAttack.teamLogic.getFrontLine();
                    coords.X = teamAttackFrontLine;
                }
            }

            internal void ballLoss(TeamType ballLossTeam) {
                TeamOnField teamLoss = ballLossTeam == TeamType.HOME ? _generator.CurrentState.teamHome : _generator.CurrentState.teamGuest;
                // Players of the team named by ballLossTeam get the attacking state. The
                // WithBallState check reads State after setAttackingState has run, so only those
                // not in WithBallState lose the sprinter state and get a slowpoke count.
                foreach (FootballerOnField f in teamLoss.footballersOnField) {
                    f.setAttackingState();
                    //Mistake if 'WithBallState'
                    if (!(f.State is WithBallState)) {
                        f.removeSprinterState();
                        f.setSlowpokeCount();
                    }
                }
                // Every player of the other team loses the sprinter state, goes to the defending
                // state and gets a slowpoke count.
                foreach (FootballerOnField f in teamLoss.enemyTeam.footballersOnField) {
                    f.removeSprinterState();
                    f.setDefendingState();
                    f.setSlowpokeCount();
                }
            }

            internal void setAttackTeam(TeamOnField team) {
                // The attacking team is set before its teamLogic is updated for attack and the
                // enemy's for defence, because both updates go through teamAttack.
                _generator.CurrentState.teamAttack = team;
                _generator.CurrentState.teamAttack.teamLogic.updateInAttacking();
                _generator.CurrentState.teamAttack.enemyTeam.teamLogic.updateInDefence();
            }

            // Ищет случайного игрока в фигуре figure, если таких нет, то берёт ближайшего к фигуре
            internal FootballerOnField getRandomFootballerInsideFigure(Figure figure, List<FootballerOnField> allFootballers, Unit exceptFootballer = null) {
                // Picks uniformly at random among players inside the figure. If none are inside,
                // it returns the player whose mirrored coordinates are closest to the figure's
                // nearest point, skipping exceptFootballer. With an empty list, or only the
                // excluded player, it returns null.
                List<FootballerOnField> footballersInFigure = getFootballersInsideFigure(figure, allFootballers, exceptFootballer);
                if (footballersInFigure.Count == 0) {
                    double minDist = double.MaxValue;
                    FootballerOnField nearestFootballer = null;

                    foreach (FootballerOnField footballer in allFootballers) {
                        if (footballer == exceptFootballer) {
                            continue;
                        }

                        Coords coords = footballer.coords;
                        // The copy is mirrored like in isCoordsInFigure, so the distance is
                        // measured in the frame the figure is written in.
                        inverseCoords(ref coords);

                        Coords futureCoords = figure.getNearestPoint(coords);

                        // calcDistanceToCompare is used only to rank the candidates. The strict
                        // comparison keeps the first of several equally distant players.
                        double distance = Geometry.calcDistanceToCompare(coords, futureCoords);
                        if (GMath.Greater(minDist, distance)) {
                            minDist = distance;
                            nearestFootballer = footballer;
                        }
                    }
                    return nearestFootballer;
                }
                else {
                    int randIndex = _generator.Random.Next(footballersInFigure.Count);
                    return footballersInFigure[randIndex];
                }
            }
            internal virtual List<FootballerOnField> getFootballersInsideFigure(Figure figure, List<FootballerOnField> allFootballers, Unit exceptFootballer = null) {
                // The result keeps the input order. The capacity of 11 matches the largest team
                // size allowed by the TeamOnField constructor.
                List<FootballerOnField> footballersInsideFigure = new List<FootballerOnField>(11);
                for (int i = 0; i < allFootballers.Count; ++i) {
                    if (isCoordsInFigure(figure, allFootballers[i].coords) && allFootballers[i] != exceptFootballer) {
                        footballersInsideFigure.Add(allFootballers[i]);
                    }
                }
                return footballersInsideFigure;
            }

            internal bool isCoordsInFigure(Figure figure, Coords coords) {
                // coords is a by-value copy, so mirroring it here does not move the caller's
                // position.
                inverseCoords(ref coords);
                if (figure.isCoordsIn(coords)) {
                    return true;
                }
                return false;
            }

            internal Coords pushOutCoordsFromFigure(Figure figure, Coords coords, Coords directionCoords) {
                // The position is mirrored into the figure's frame, pushed out along
                // directionCoords, which is passed as given, and then mirrored back into field
                // coordinates.
                Coords inversedCoords = coords;
                inverseCoords(ref inversedCoords);

                Coords pushOuted = figure.pushOut(inversedCoords, directionCoords);
                inverseCoords(ref pushOuted);
                return pushOuted;
            }

            internal static double calcMagicProbabilityFormula(double p0, double p_magic, double p_minus_magic, double value1, double value2) {
                 // Results lie on a curve between p_min = 0.10 and p_max = 0.90. The curve passes
                 // through p0 at a difference of 0, p_magic at +3 and p_minus_magic at −3. Anchors
                 // at or past the limits are pulled 0.05 inside them, so the logarithms below get
                 // positive ratios.
                 double p_max = 0.90;
                 double p_min = 0.10;

                 if (GMath.LessOrEqual(p_minus_magic, p_min)) {
                     p_minus_magic = p_min + 0.05;
                 }
                 if (GMath.GreaterOrEqual(p_magic, p_max)) {
                     p_magic = p_max - 0.05;
                 }

                 double difference = value1 - value2;      // Разница. Знак определяет то, какая часть кривой будет строиться - верхняя или нижняя

                 double power, result;
                 double maxDiff = 3.0;  // Максимальное абсолютное значение разности,
                 double understrikeValue = GMath.Min(value1, value2);

                 // При вычислении степени значение понижающего множителя в формуле уменьшается
                 // при понижении значений показателей (для удаления гиперболических эффектов)
                 double valueRate = understrikeValue < maxDiff ? understrikeValue * 0.05 + 0.5 : 1.0;

                 // Example for a positive difference: p0 = 0.5, p_magic = 0.7, value1 = 5, value2
                 // = 2. The difference is 3 and valueRate 0.6. log2(0.2 / 0.4) = −1, so power =
                 // 1.8 and the result is 0.9 − 0.4 × 2^(−3/1.8) ≈ 0.774. With valueRate 1 it would
                 // be exactly p_magic.
                 if (GMath.Greater(difference, 0)) {
                     // Вычисляем степень
                     power = -maxDiff / GMath.Log((p_max - p_magic) / (p_max - p0), 2.0) * valueRate;

                     // Вычисляем вероятность     f(x) = p_max - (p_max - p0) * 2^(x/power)
                     result = p_max - (p_max -   p0) * GMath.Pow(2.0,          -difference / power);
                 }
                 else {
                     // Вычисляем степень
                     power = -maxDiff / GMath.Log((p_minus_magic - p_min) / (p0 - p_min), 2.0) * valueRate;
                     // Вычисляем вероятность     f(x) = p_min + (p0 - p_min) * 2^(x/power)
                     result = p_min +   (p0 - p_min) * GMath.Pow(2.0,           difference / power);
                 }
                 // A difference of 0 takes the lower branch and gives exactly p0, since 2^0 = 1.
                 return result;
            }

            internal static double calcMagicProbabilityFormula(double p0absSpeed, double p10absSpeed, double p_minus_10absSpeed, double p0, double p_magic, double p_minus_magic, double value1, double value2) {
                 // Before the curve is built, each anchor probability is moved toward 1.0 by its
                 // speed times (1 − 2^(−value1 / 3)). For example, value1 = 3 gives 0.5, so p0 =
                 // 0.5 with speed 0.2 becomes 0.55. value1 = 0 leaves all three unchanged, and
                 // value2 plays no part here.
                 double linDiff = 3.0;
                 // Значимый абсолютный показатель должен иметь ненулевой вес в противном случае
                 p0      += (1.0 - p0)          * p0absSpeed      * (1.0 - GMath.Pow(2.0, -value1 / linDiff));
                 p_magic += (1.0 - p_magic)     * p10absSpeed     * (1.0 - GMath.Pow(2.0, -value1 / linDiff));
                 p_minus_magic += (1.0 - p_minus_magic) * p_minus_10absSpeed * (1.0 - GMath.Pow(2.0, -value1 / linDiff));

                 return calcMagicProbabilityFormula(p0, p_magic, p_minus_magic, value1, value2);
            }
        }

        private struct PositionsCoords
        {
            public Coords Attack;
            public Coords Defend;
            public Coords Start;

            /// <summary>
            /// The parameter order is defend, attack, start, which differs from the field order, so
            /// callers must pass the defend pair first.
            /// </summary>
            public PositionsCoords(double defendX, double defendY, double attackX, double attackY, double startX, double startY)
            {
                Attack = new Coords(attackX, attackY);
                Defend = new Coords(defendX, defendY);
                Start = new Coords(startX, startY);
            }
        }

        private partial class TeamOnField
        {
            private TimeGenerator _generator;
            /// <summary>
            /// These lists hold the set-piece candidates left over after SetRoles has taken the
            /// first of each as the current taker.
            /// </summary>
            private List<FootballerOnField> _penaltyList;
            private List<FootballerOnField> _rightCornerList;
            private List<FootballerOnField> _leftCornerList;
            private List<FootballerOnField> _rightFreekickList;
            private List<FootballerOnField> _leftFreekickList;
            public Order order;
            public Goalkeeper goalkeeper;
            public FootballerOnField captain;
            public FootballerOnField rightCorner;
            public FootballerOnField leftCorner;
            public FootballerOnField rightFreekick;
            public FootballerOnField leftFreekick;
            public FootballerOnField penalty;
            public TeamOnField enemyTeam;
            /// <summary>
            /// Refreshed by calcClosestFootballersToBall; checkCollisionWithBall calls that for
            /// both teams before reading this field.
            /// </summary>
            public FootballerOnField closestToBall = null;
            public List<FootballerOnField> footballersOnField = new List<FootballerOnField>(11);
            public List<Footballer> substitutes;
            public TeamLogic teamLogic;

            private int _countToUpdateInterceptor = 0;

            public TeamOnField(TimeGenerator generator, Order order_) {
                _generator = generator;
                // A starting line-up must have between 7 and 11 players; any other count throws
                // before anything else is built.
                if (order_.FirstTeam.Count > 11 || order_.FirstTeam.Count < 7) {
                    throw new Exception("Incorrect footballers count in first team: " + order_.FirstTeam.Count);
                }
                order = order_;

                //Init substitutes
                substitutes = new List<Footballer>(order.Substitutes);
                // Substitutes are copied from the order, so sorting them by Position leaves the
                // order's own list untouched.
                substitutes.Sort(delegate(Footballer first, Footballer second) {
                    return first.Position.CompareTo(second.Position);
                });

                _penaltyList = new List<FootballerOnField>();
                _rightCornerList = new List<FootballerOnField>();
                _leftCornerList = new List<FootballerOnField>();
                _rightFreekickList = new List<FootballerOnField>();
                _leftFreekickList = new List<FootballerOnField>();

                //Init footballers
                foreach (Footballer f in order.FirstTeam) {
                    FootballerOnField fOnField = null;
                    // A player whose current position is GK becomes a Goalkeeper and is stored in
                    // the goalkeeper field. If more than one starts in goal, the last one
                    // processed keeps the field.
                    if (f.CurrentPositionOnField == Positions.GK) {
                        fOnField = new Goalkeeper(_generator, this, f);
                        goalkeeper = fOnField as Goalkeeper;
                    }
                    else {
                        fOnField = new FootballerOnField(_generator, this, f);
                    }
                    footballersOnField.Add(fOnField);
                }
                footballersOnField.Sort(delegate(FootballerOnField first, FootballerOnField second) {
                    return first.position.CompareTo(second.position);
                });


                // Runs after footballersOnField is filled, because role players are matched by
                // reference to the Footballer objects built above. Order entries that are not in
                // the starting line-up are skipped.
                InitRoles(order.PenaltyList, _penaltyList);
                InitRoles(order.LeftFreekickList, _leftFreekickList);
                InitRoles(order.RightFreekickList, _rightFreekickList);
                InitRoles(order.LeftCornerList, _leftCornerList);
                InitRoles(order.RightCornerList, _rightCornerList);

                // Roles are set first, then the opening style, then teamLogic is created and the
                // players are sorted, once roster and roles exist.
                SetRoles();
                setMaxOpeningStyleToFootballers();
                teamLogic = new TeamLogic(_generator, this);
                sortFootballersOnField();
            }

            private void InitRoles(List<Footballer> source, List<FootballerOnField> roleFootballers) {
                foreach (Footballer footballer in source) {
                    FootballerOnField footballerOnField = footballersOnField.Find(f => f.footballer == footballer);
                    if (footballerOnField != null) {
                        roleFootballers.Add(footballerOnField);
                    }
                }
            }

            private void SetRoles() {
                // Each set-piece role takes the first remaining candidate from its list and
                // removes it. An empty list falls back to the captain, chosen by
                // getBestRolePlayer(null).
                captain = getBestRolePlayer(null);
                if (_rightCornerList.Count == 0) {
                    rightCorner = captain;
                } else {
                    rightCorner = _rightCornerList[0];
                    _rightCornerList.RemoveAt(0);
                }
                if (_leftCornerList.Count == 0) {
                    leftCorner = captain;
                } else {
                    leftCorner = _leftCornerList[0];
                    _leftCornerList.RemoveAt(0);
                }
                if (_rightFreekickList.Count == 0) {
                    rightFreekick = captain;
                } else {
                    rightFreekick = _rightFreekickList[0];
                    _rightFreekickList.RemoveAt(0);
                }
                if (_leftFreekickList.Count == 0) {
                    leftFreekick = captain;
                } else {
                    leftFreekick = _leftFreekickList[0];
                    _leftFreekickList.RemoveAt(0);
                }
                if (_penaltyList.Count == 0) {
                    penalty = captain;
                } else {
                    penalty = _penaltyList[0];
                    _penaltyList.RemoveAt(0);
                }
            }

            private void setMaxOpeningStyleToFootballers() {
                double averageTactic = order.Tactic.GeneralTactic; // средняя тактика команды
                // GeneralTactic is bucketed with inclusive upper bounds. For example, 0.2 selects
                // super defend, 0.5 balance, and anything above 0.8 super attack.
                if (averageTactic <= 0.2) {
                    setMaxOpeningStyleToFootballersInSuperDefend();
                }
                else if (averageTactic <= 0.4) {
                    setMaxOpeningStyleToFootballersInDefend();
                }
                else if (averageTactic <= 0.6) {
                    setMaxOpeningStyleToFootballersInBalance();
                }
                else if (averageTactic <= 0.8) {
                    setMaxOpeningStyleToFootballersInAttack();
                }
                else {
                    setMaxOpeningStyleToFootballersInSuperAttack();
                }
            }

            // Count of substitutions available for game
            public int SubstitutionsRemains {
                // The count lives in the time record's stats, keyed by this team's TeamType, not
                // in the TeamOnField object.
                get { return _generator.TimeRecord.Stats.SubstitutionsRemains.GetScores(order.TeamType);  }
                set { _generator.TimeRecord.Stats.SubstitutionsRemains.SubtractScoresTo(order.TeamType); }
            }
        }
    }
}
