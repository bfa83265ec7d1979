/*
 * Models each player on the pitch during a match simulation. A field player, and its goalkeeper
 * subclass, holds working copies of the footballer's stamina and skills, a perk roller and a
 * behaviour state, and turns the shared decision system's choices into ball actions: passes,
 * crosses, clearances and dribbles. Possession moves through canCaptureBall, captureBall and
 * handlingBall, which switch the attacking team, give the ball an owner and move the player into
 * WithBallState. passTo prepares the receiver before launching the ball. goToWaypoint spends shock
 * and slowpoke counters, and IncTimeOnField drains stamina, which in turn scales speed through
 * getSpeedMod.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Library11x11
{
    public partial class Generator
    {
        private partial class PerksMods
        {
            /// <summary>
            /// When the perk's First flag is set, re-rolls Second to true with a chance of 1 in
            /// value, since Random.Next(value) == 0. A value of 4 gives 25%, 0 or 1 gives a certain
            /// true, and a negative value makes Next throw. Otherwise Second is returned as it
            /// stands. Every roller below repeats this pattern, and a true result stays stored
            /// until the next roll or until something else clears Second.
            /// </summary>
            public bool tryActive_Penaltist(int value)
            {
                if (_penaltist.First)
                {
                    _penaltist.Second = _random.Next(value) == 0;
                }
                return _penaltist.Second;
            }
            public bool tryActive_CornerMaster(int value)
            {
                if (_cornerMaster.First)
                {
                    _cornerMaster.Second = _random.Next(value) == 0;
                }
                return _cornerMaster.Second;
            }
            public bool tryActive_FreekickMaster(int value)
            {
                if (_freekickMaster.First)
                {
                    _freekickMaster.Second = _random.Next(value) == 0;
                }
                return _freekickMaster.Second;
            }
            public bool tryActive_TerribleShot(int value)
            {
                if (_terribleShot.First)
                {
                    _terribleShot.Second = _random.Next(value) == 0;
                }
                return _terribleShot.Second;
            }
            public bool tryActive_Playmaker(int value)
            {
                if (_playmaker.First)
                {
                    _playmaker.Second = _random.Next(value) == 0;
                }
                return _playmaker.Second;
            }
            public bool tryActive_TargetMan(int value)
            {
                if (_targetMan.First)
                {
                    _targetMan.Second = _random.Next(value) == 0;
                }
                return _targetMan.Second;
            }
            public bool tryActive_DribblerMaster(int value)
            {
                if (_dribblerMaster.First)
                {
                    _dribblerMaster.Second = _random.Next(value) == 0;
                }
                return _dribblerMaster.Second;
            }
            public bool tryActive_InterceptorMaster(int value)
            {
                if (_interceptorMaster.First)
                {
                    _interceptorMaster.Second = _random.Next(value) == 0;
                }
                return _interceptorMaster.Second;
            }
            public bool tryActive_TacklingMaster(int value)
            {
                if (_tacklingMaster.First)
                {
                    _tacklingMaster.Second = _random.Next(value) == 0;
                }
                return _tacklingMaster.Second;
            }
            public bool tryActive_StruggleMaster(int value)
            {
                if (_struggleMaster.First)
                {
                    _struggleMaster.Second = _random.Next(value) == 0;
                }
                return _struggleMaster.Second;
            }
            public bool tryActive_Header(int value)
            {
                if (_header.First)
                {
                    _header.Second = _random.Next(value) == 0;
                }
                return _header.Second;
            }
            /// <summary>
            /// Unlike the other rollers, the odds shrink with perk level because the range becomes
            /// value + 3 minus the level. tryActive_Sprinter(8) at level 1 rolls Next(10), a 1 in
            /// 10 chance, and at level 3 rolls Next(8).
            /// </summary>
            public bool tryActive_Sprinter(int value)
            {
                if (_sprinter.First)
                {
                    value = value + 3 - _footballer.getPerkLevel(Perk.SPRINTER);
                    _sprinter.Second = _random.Next(value) == 0;
                }
                return _sprinter.Second;
            }

            /// <summary>
            /// The goalkeeper rollers use the same First/Second pattern with a plain 1 in value
            /// chance.
            /// </summary>
            public bool tryActive_GK_OneOnOneMaster(int value)
            {
                if (_GK_OneOnOneMaster.First)
                {
                    _GK_OneOnOneMaster.Second = _random.Next(value) == 0;
                }
                return _GK_OneOnOneMaster.Second;
            }
            public bool tryActive_GK_PenaltyMaster(int value)
            {
                if (_GK_PenaltyMaster.First)
                {
                    _GK_PenaltyMaster.Second = _random.Next(value) == 0;
                }
                return _GK_PenaltyMaster.Second;
            }
            public bool tryActive_GK_CornerMaster(int value)
            {
                if (_GK_CornerMaster.First)
                {
                    _GK_CornerMaster.Second = _random.Next(value) == 0;
                }
                return _GK_CornerMaster.Second;
            }
            public bool tryActive_GK_FreekickMaster(int value)
            {
                if (_GK_FreekickMaster.First)
                {
                    _GK_FreekickMaster.Second = _random.Next(value) == 0;
                }
                return _GK_FreekickMaster.Second;
            }
            public bool tryActive_GK_KickFromGoalMaster(int value)
            {
                if (_GK_KickFromGoalMaster.First)
                {
                    _GK_KickFromGoalMaster.Second = _random.Next(value) == 0;
                }
                return _GK_KickFromGoalMaster.Second;
            }
            public bool tryActive_GK_JumpMaster(int value)
            {
                if (_GK_JumpMaster.First)
                {
                    _GK_JumpMaster.Second = _random.Next(value) == 0;
                }
                return _GK_JumpMaster.Second;
            }
        }

        /// <summary>
        /// A player in a running match, combining Unit movement with the footballer's live skills,
        /// stamina, perks, current behaviour state and marking link, and executing the ball actions
        /// its state chooses.
        /// </summary>
        private class FootballerOnField : Unit
        {
            /// <summary>
            /// Largest gap, in radians, between the running direction and the direction to the
            /// target for a cross to fly straight; getSuccessPassProbability also uses it as 0.2 in
            /// an exponent.
            /// </summary>
            public const double MAX_ANGLE_TO_DIRECT_CROSS = 0.2;
            public Footballer footballer;
            public Positions position;
            public TeamOnField team;
            public Rectangle activeZone;
            /// <summary>
            /// Holds shiftFromPositionCoords and maxAvailableOpeningType, the ceiling read by the
            /// opening-state methods below.
            /// </summary>
            public TacticPositions tacticPositions = new TacticPositions();
            /// <summary>
            /// Ticks the player stays frozen: while it is positive, goToWaypoint sets zero speed
            /// and skips movement. A pass to the player or a cross to a teammate clears it, and
            /// knockBallAway sets it to 1.
            /// </summary>
            public int shockCount;
            /// <summary>
            /// Spent only on ticks when the player is not shocked; setSlowpokeCount refills it only
            /// once it has reached zero.
            /// </summary>
            public int slowpokeCount;
            /// <summary>
            /// Marking link; removeOpponent clears it on both sides only when the link is mutual.
            /// </summary>
            public FootballerOnField opponent;
            /// <summary>
            /// Time on the pitch in deciseconds (tenths of a second), advanced by IncTimeOnField.
            /// </summary>
            public int decisecondsOnField;
            public bool isInjured;
            public SkillsInfo skills;
            public PerksMods perkMods;
            /// <summary>
            /// Working copy of the footballer's stamina, drained by UpdateStamina and never below
            /// 0.05; getSpeedMod reads it to scale speed.
            /// </summary>
            public double stamina;
            private double _staminaLossPerSecond = 0;
            /// <summary>
            /// Computed lazily from this player's current athleticism and the enemy team's average
            /// current athleticism, then cached. Zero marks the not-yet-computed state, so a
            /// computed loss of exactly zero is recomputed on every read.
            /// </summary>
            internal double StaminaLossPerSecond
            {
                get
                {
                    if (_staminaLossPerSecond == 0)
                    {
                        _staminaLossPerSecond = SpeedMods.getStaminaLossPerSecond(getCurrentSkill(Skill.ATHLETICISM), team.enemyTeam.getAverageCurrentSkill(Skill.ATHLETICISM));
                    }
                    return _staminaLossPerSecond;
                }
            }

            /// <summary>
            /// Copies stamina and skills from the footballer, and starts with no shock, no slowpoke
            /// ticks, an empty active zone and zero time on the field.
            /// </summary>
            public FootballerOnField(TimeGenerator generator, TeamOnField team_, Footballer footballer_)
                : base(generator)
            {
                _generator = generator;
                team = team_;
                footballer = footballer_;
                position = footballer_.CurrentPositionOnField;
                shockCount = 0;
                slowpokeCount = 0;
                activeZone = new Rectangle(0, 0, 0, 0);
                tacticPositions.shiftFromPositionCoords = new Coords();
                decisecondsOnField = 0;
                stamina = footballer.Stamina;
                // Skills are wrapped together with the team order, and perks roll on the
                // generator's shared Random.
                skills = new SkillsInfo(footballer.Skills, team.order);
                perkMods = new PerksMods(footballer_, generator.Random);

                // Runs last and is virtual, so a Goalkeeper's override puts it into
                // DefendingGateState instead of DefendingState; with no previous state, setState
                // accepts it.
                setDefendingState();
            }

            /// <summary>
            /// Applies a flat one-point penalty when the primary position of the occupied slot
            /// matches neither the natural position nor the combination position, then clamps to at
            /// least 1. A raw 1.5 out of position gives 0.5, raised to 1, while a raw 12 gives 11.
            /// </summary>
            internal double getCurrentSkill(Skill skill)
            {
                double positionPenalty = (Position.GetPrimaryPosition(footballer.CurrentPositionOnField) == footballer.Position
                    || Position.GetPrimaryPosition(footballer.CurrentPositionOnField) == footballer.CombinationPosition) ? 0 : 1;
                double rawSkill = skills.getCurrentSkill(skill);
                return Geometry.clamp(rawSkill - positionPenalty, 1, double.MaxValue);
            }

            /// <summary>
            /// Averages getCurrentSkill over every index of the footballer's skill list cast to
            /// Skill, so it relies on Skill values running from 0 to Count-1. An empty skill list
            /// divides 0 by 0 and yields NaN.
            /// </summary>
            private double getCurrentAverageSkill()
            {
                double sumSkill = 0;
                for (int i = 0; i < footballer.Skills.Count; ++i)
                {
                    sumSkill += getCurrentSkill((Skill)i);
                }
                return sumSkill / footballer.Skills.Count;
            }

            /// <summary>
            /// Ignores null, and ignores a new state of the same runtime type as the current one,
            /// so re-entering a state keeps the old instance and its settings.
            /// </summary>
            internal override void setState(State newState)
            {
                if (newState == null)
                {
                    return;
                }
                else if (_state == null || _state.GetType() != newState.GetType())
                {
                    // Moving from marking to attack drops the opponent link, on both sides where
                    // it is mutual, so an attacking player keeps no marker pairing.
                    if (_state is DefendingState && newState is AttackingState)
                        removeOpponent();

                    base.setState(newState);
                }
            }

            /// <summary>
            /// The ball owner gets WithBallState; every other teammate gets AttackingState.
            /// </summary>
            internal void setAttackingState()
            {
                if (this == _generator.CurrentState.ball.ownerUnit)
                    setState(new WithBallState(_generator, this));
                else
                    setState(new AttackingState(_generator, this));
            }

            internal virtual void setDefendingState()
            {
                setState(new DefendingState(_generator, this));
            }

            /// <summary>
            /// Folds stamina, athleticism and perk effects into one modifier and lets the unit
            /// speed model apply it for the chosen running type.
            /// </summary>
            internal override double getSpeedByRunningType(RunningType runningType, double athleticismMod = 0, bool sprinter = false)
            {
                double speedMod = getSpeedMod(athleticismMod);
                return _unitSpeed.getSpeedByRunningType(runningType, speedMod, sprinter);
            }

            internal override void setRunningType(RunningType runningType)
            {
                double mod = getSpeedMod();
                _unitSpeed.setRunningSpeed(runningType, mod);
            }

            internal override void setRunningSpeed(double percentage)
            {
                double mod = getSpeedMod();
                _unitSpeed.setRunningSpeed(percentage, mod);
            }

            /// <summary>
            /// Multiplies the stamina and athleticism modifier from SpeedMods by 1.3 while the
            /// interceptor perk is active, so 0.9 becomes 1.17. athleticismMod lets callers test a
            /// raised or lowered athleticism without changing skills.
            /// </summary>
            public double getSpeedMod(double athleticismMod = 0)
            {
                double currentAthleticism = getCurrentSkill(Skill.ATHLETICISM) + athleticismMod;
                double speedMod = SpeedMods.getSpeedMod(stamina, currentAthleticism);
                double perkMod = perkMods.isPerkActive(Perk.INTERCEPTOR_MASTER) ? 1.3 : 1.0;
                return speedMod * perkMod;
            }

            /// <summary>
            /// time is in deciseconds, and the same amount drains stamina.
            /// </summary>
            internal void IncTimeOnField(int time)
            {
                decisecondsOnField += time;
                UpdateStamina(time);
            }

            /// <summary>
            /// Dividing by 10 turns deciseconds into seconds: with a loss of 0.002 per second, 10
            /// deciseconds take 0.002 from stamina. The floor keeps stamina at 0.05 at least.
            /// </summary>
            internal virtual void UpdateStamina(int time)
            {
                stamina = GMath.Max(0.05, stamina - StaminaLossPerSecond * time / 10);
            }

            /// <summary>
            /// Returns the 1-based minute the player is in: 0 to 599 deciseconds give 1, 600 gives
            /// 2 and 1250 gives 3.
            /// </summary>
            private int getTimeOnField()
            {
                return GMath.Floor(GMath.Truncate(((double)decisecondsOnField) / 600) + 1);
            }

            /// <summary>
            /// A shocked player stands still for the tick and uses up one shock. Only an unshocked
            /// tick spends a slowpoke tick, advances the skill mods and moves toward the waypoint.
            /// </summary>
            internal override void goToWaypoint()
            {
                if (shockCount > 0)
                {
                    _unitSpeed.setZeroSpeed();
                    --shockCount;
                }
                else
                {
                    if (slowpokeCount > 0)
                    {
                        --slowpokeCount;
                    }
                    skills.Mods.tick();
                    base.goToWaypoint();
                }
            }

            /// <summary>
            /// Aims at the point where a ball sent at 4.0 meets the teammate, at a height of 1.2.
            /// It picks the curve from the current running direction, clears the kicker's shock and
            /// marks the unit as scripted.
            /// </summary>
            internal void crossTo(FootballerOnField footballer)
            {
                Coords3d crossCoords = new Coords3d(_generator.CurrentState.ball.getCrossCoordsWithUnit(footballer, 4.0));
                crossCoords.Z = 1.2;

                CurveType curveType = getRequiredCurveType(crossCoords);

                _generator.CurrentState.ball.sendBallByAirTo(crossCoords, 4.0, curveType);

                shockCount = 0;
                isScripted = true;
            }

            /// <summary>
            /// Compares the direction to the target with the running direction: within 0.2 rad the
            /// ball flies direct, otherwise the sign of the sine picks the side. A target at 0.5
            /// rad while running at 0 gives sin 0.48 &gt; 0, so RIGHT; a target at -0.5 gives LEFT.
            /// </summary>
            private CurveType getRequiredCurveType(Coords3d crossCoords)
            {
                double angleToTarget = GMath.Atan2(crossCoords.Y - coords.Y, crossCoords.X - coords.X);
                double speedAngle = _unitSpeed.getSpeedAngle();
                if (GMath.Less(GMath.Abs(angleToTarget - speedAngle), MAX_ANGLE_TO_DIRECT_CROSS))
                {
                    return CurveType.DIRECT;
                }
                else
                {
                    if (GMath.Greater(GMath.Sin(angleToTarget - speedAngle), 0.0))
                    {
                        return CurveType.RIGHT;
                    }
                    else
                    {
                        return CurveType.LEFT;
                    }
                }
            }

            /// <summary>
            /// Crosses to a fixed point at speed 4.0; unlike the overload aimed at a teammate, it
            /// leaves shockCount and isScripted unchanged.
            /// </summary>
            internal void crossTo(Coords3d crossCoords)
            {
                CurveType curveType = getRequiredCurveType(crossCoords);
                _generator.CurrentState.ball.sendBallByAirTo(crossCoords, 4.0, curveType);
            }

            /// <summary>
            /// Rebuilds the Voronoi cells of the enemy players for the attacking team before
            /// rating, so the reliability rating sees current positions. It prefers the most
            /// reliable pass, falls back to the pass rated by distance to goal, and clears the ball
            /// with knockBallAway when neither has a positive rating.
            /// </summary>
            internal void makeReliablePass()
            {
                _generator.CurrentState.teamAttack.teamLogic.voronoiEdges = _generator.CurrentState.decisionSystem.calcVoronoiForAllField(_generator.CurrentState.teamAttack.enemyTeam.footballersOnField);
                PassDecision passDecision = _generator.CurrentState.decisionSystem.getPassByEvaluatingFunction(this, _generator.CurrentState.decisionSystem.ratePassPointByReliability, 1, false);

                if (passDecision == null || GMath.LessOrEqual(passDecision.Rating, 0.0))
                {
                    passDecision = _generator.CurrentState.decisionSystem.getPassByEvaluatingFunction(this, _generator.CurrentState.decisionSystem.ratePassPointByDistanceToGate, 1, false);
                    if (passDecision == null || GMath.LessOrEqual(passDecision.Rating, 0.0))
                    {
                        knockBallAway();
                        return;
                    }
                }

                passTo(passDecision);
            }

            /// <summary>
            /// Works in a fixed order: perks or the accuracy roll settle the final target, then the
            /// receiver is sent to it, the passer's marker reacts, and the ball is launched. The
            /// receiver's waypoint and the ball's flight both use that final, possibly shifted,
            /// target.
            /// </summary>
            internal void passTo(PassDecision passDecision)
            {
                _generator.EventSystem.handleBallEvent(GameEventType.PASS);
                Coords target2d = passDecision.PassPoint.coords;
                bool isPlaymakerActive = perkMods.isPerkActive(Perk.PLAYMAKER);
                bool isTargetManActive = passDecision.ComradeToPass.perkMods.isPerkActive(Perk.TARGET_MAN);
                // A playmaker perk on the passer or a target-man perk on the receiver makes the
                // pass exact, but only outside scripted triggers; otherwise the pass goes through
                // the accuracy roll.
                if ((isPlaymakerActive || isTargetManActive) && !_generator.ScriptManager.IsTriggerRunning)
                {
                    if (isPlaymakerActive)
                    {
                        _generator.EventSystem.handleGameEvent(GameEventType.PERK, footballer, Perk.PLAYMAKER);
                        perkMods.deactivePerk(Perk.PLAYMAKER);
                        // Boosts the receiver's skill mods, with (10, 5.0) for the playmaker here
                        // and (20, 5.0) for the target man below.
                        passDecision.ComradeToPass.skills.Mods.enableMods(10, 5.0);
                    }

                    if (isTargetManActive)
                    {
                        _generator.EventSystem.handleGameEvent(GameEventType.PERK, footballer, Perk.TARGET_MAN);
                        perkMods.deactivePerk(Perk.TARGET_MAN);
                        passDecision.ComradeToPass.skills.Mods.enableMods(20, 5.0);
                    }
                    // Only these perk passes mark the ball uninterceptable; handlingBall sets the
                    // flag back to true once someone controls the ball.
                    _generator.CurrentState.ball.CanBeIntercepted = false;
                }
                else
                {
                    addInaccuracyInPass(ref target2d, passDecision.ComradeToPass.coords, passDecision.PassPoint.distance);
                }


                // A receiver with an active sprinter perk starts sprinting with a skill mod of 3.
                if (passDecision.ComradeToPass.perkMods.isPerkActive(Perk.SPRINTER))
                {
                    passDecision.ComradeToPass.setSprinterState(3);
                }
                passDecision.ComradeToPass.waypoint = target2d;
                passDecision.ComradeToPass.setRunningType(RunningType.AVERAGE);
                // The receiving intercept state sends the receiver to the ball;
                // setInterceptorState first clears intercept states on the receiver's team.
                passDecision.ComradeToPass.setInterceptorState(true);
                passDecision.ComradeToPass.shockCount = 0;
                _generator.CurrentState.ball.passToUnit = passDecision.ComradeToPass;

                // The passer's marker switches to covering this passer unless it is already
                // chasing the ball.
                if (opponent != null)
                {
                    if (!(opponent.State is InterceptBallState))
                        opponent.setState(new CoveringState(_generator, opponent, this));
                }

                // A ball already off the ground always continues through the air. Ground passes
                // shorter than 15 roll, and longer ones bounce once on the way.
                if (passDecision.PassPoint.passByAir || GMath.Greater(_generator.CurrentState.ball.coords.Z, 0.0))
                {
                    _generator.CurrentState.ball.sendBallByAirTo(new Coords3d(target2d), passDecision.PassPoint.passSpeed, CurveType.DIRECT);
                }
                else
                {
                    if (GMath.Less(passDecision.PassPoint.distance, 15.0))
                    {
                        _generator.CurrentState.ball.sendBallByGroundTo(target2d, passDecision.PassPoint.passSpeed);
                    }
                    else
                    {
                        _generator.CurrentState.ball.sendBallWithBouncesTo(new Coords3d(target2d), passDecision.PassPoint.passSpeed, 1);
                    }
                }

                _generator.TimeRecord.Stats.AllPasses.AddScoreTo(passDecision.ComradeToPass.footballer.TeamType);
                // Lets the defending team choose who should chase the new pass.
                team.enemyTeam.updateInterceptorFootballer();
            }

            /// <summary>
            /// Builds a PassDecision for a direct pass to one teammate: speed comes from the
            /// ball-to-teammate distance, and the target is where that teammate meets a ball of
            /// that speed.
            /// </summary>
            internal void passTo(FootballerOnField footballer)
            {
                double passDistance = Geometry.calcDistance(footballer.coords, _generator.CurrentState.ball.coords.Coords2d);
                double passSpeed = Configuration.getPassSpeedByDistance(passDistance);
                Coords target2d = _generator.CurrentState.ball.getCrossCoordsWithUnit(footballer, passSpeed);
                PassDecision passDecision = new PassDecision(new PassPoint(_generator.CurrentState.ball.coords.Coords2d, target2d, footballer, _generator.CurrentState));

                passTo(passDecision);
            }

            /// <summary>
            /// Leaves the target unchanged during scripted triggers or when ball.passToUnit is a
            /// goalkeeper. Otherwise, on a failed roll the target is replaced by the point
            /// Geometry.getCircleAndLineFromCenterIntersection returns for a circle centred on the
            /// teammate. That circle's radius is the teammate's current distance to the target plus
            /// a random 2.4 to 3.4.
            /// </summary>
            private void addInaccuracyInPass(ref Coords target2d, Coords comradeCoords, double passDistance)
            {
                if (_generator.ScriptManager.IsTriggerRunning || ((_generator.CurrentState.ball.passToUnit != null)
                    && _generator.CurrentState.ball.passToUnit.position == Positions.GK))
                {
                    return;
                }

                double successPassProbability = getSuccessPassProbability(target2d, passDistance);
                double rand = _generator.Random.NextDouble();
                bool isSuccessPass = GMath.Less(rand, successPassProbability);
                if (!isSuccessPass)
                {
                    double extraDistance = 2.4 + _generator.Random.NextDouble();
                    double distance = Geometry.calcDistance(comradeCoords, target2d);
                    target2d = Geometry.getCircleAndLineFromCenterIntersection(comradeCoords, target2d, distance + extraDistance);

                    // Records the moved target, with radius 1, in Geometry's shared circle lists.
                    Geometry.circles.Add(target2d);
                    Geometry.circlesRadiuses.Add(1);
                }
            }

            /// <summary>
            /// Adds a skill duel term, own passing against the enemy team's average tackling, to a
            /// distance term 0.75 * (1 - d)^(0.7 * (d + 0.2)), with d the distance over 45 capped
            /// at 1, then clamps to 0..1. Distance 0 adds the full 0.75, distance 22.5 about 0.53
            /// (0.5^0.49 ≈ 0.71), and 45 or more adds nothing.
            /// </summary>
            internal double getSuccessPassProbability(Coords passCenter, double passDistance)
            {
                double currentPassingSkill = getCurrentSkill(Skill.PASSING);
                double currentTacklingSkill = team.enemyTeam.getAverageSkill(Skill.TACKLING);

                double offset = 0.25;
                double scale = 0.6;
                double degree = 0.1;

                double relDist = Geometry.clamp(passDistance / 45, 0, 1);
                double probability = CurrentStateOnField.calcMagicProbabilityFormula(offset, scale, degree, currentPassingSkill, currentTacklingSkill);
                probability += (1 - offset) * GMath.Pow(1 - relDist, 0.7 * (relDist + MAX_ANGLE_TO_DIRECT_CROSS));

                Geometry.clamp(ref probability, 0, 1);

                return probability;
            }

            /// <summary>
            /// Rejects capture while the player is shocked, while anyone owns the ball, during a
            /// scripted trigger, or when the ball is marked uninterceptable. Otherwise the ball
            /// must lie within the player's 0.36 radius and be no higher than 1.8.
            /// </summary>
            internal bool canCaptureBall()
            {
                if (shockCount > 0 || _generator.CurrentState.ball.ownerUnit != null || _generator.ScriptManager.IsTriggerRunning
                    || !_generator.CurrentState.ball.CanBeIntercepted)
                {
                    return false;
                }

                double distanceToBall = Geometry.calcDistanceToCompare(coords, _generator.CurrentState.ball.PhysicCoords.Coords2d);
                const double radiusFootballer = 0.36; // Радиус игрока.

                if (GMath.LessOrEqual(distanceToBall - radiusFootballer, 0.0) && GMath.LessOrEqual(_generator.CurrentState.ball.PhysicCoords.Z, 1.8))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Consumes the interceptor perk, with a perk event, only when the ball was heading to
            /// a player of the other team. Intercept states on both teams end and any running
            /// trigger stops before handlingBall decides whether control succeeds.
            /// </summary>
            internal virtual void captureBall()
            {
                if (perkMods.isPerkActive(Perk.INTERCEPTOR_MASTER) && _generator.CurrentState.ball.passToUnit != null && _generator.CurrentState.ball.passToUnit.team != this.team)
                {
                    perkMods.deactivePerk(Perk.INTERCEPTOR_MASTER);
                    _generator.EventSystem.handleGameEvent(GameEventType.PERK, footballer, Perk.INTERCEPTOR_MASTER);
                }
                team.enemyTeam.removeInterceptStates();
                team.removeInterceptStates();
                _generator.ScriptManager.stopTrigger();
                handlingBall();

                // Only a change of toucher moves the previous toucher into assistant, so repeated
                // touches by one player keep the assistant as it was.
                if (_generator.CurrentState.lastTouchPlayer != this)
                {
                    _generator.CurrentState.assistant = _generator.CurrentState.lastTouchPlayer;
                    _generator.CurrentState.lastTouchPlayer = this;
                }
            }

            /// <summary>
            /// Hands possession to this team if it was defending, then rolls first-touch control
            /// from this player's average current skill against the enemy team's average current
            /// technical skill.
            /// </summary>
            protected virtual void handlingBall()
            {
                if (_generator.CurrentState.teamAttack != team)
                {
                    _generator.CurrentState.ballLoss(team.order.TeamType);
                    _generator.CurrentState.setAttackTeam(team);
                    _generator.CurrentState.teamLastTouch = team;
                }

                double successFootSkill = CurrentStateOnField.calcMagicProbabilityFormula
                                (1.0, 1.0, 0.5, 0.6, 0.9, 0.3, getCurrentAverageSkill(), team.enemyTeam.getAverageCurrentSkill(Skill.TECHNICAL));

                double rand = _generator.Random.NextDouble();
                // Only a ball higher than 0.6 can be fumbled; at or below that height the ball is
                // controlled whatever the roll.
                if (GMath.Greater(rand, successFootSkill) && GMath.Greater(_generator.CurrentState.ball.coords.Z, 0.6))
                {
                    _generator.CurrentState.ball.failHandling(this);
                }
                else
                {
                    _generator.CurrentState.ball.release(BallControlType.FOOT);
                    _generator.CurrentState.ball.ownerUnit = this;
                    _generator.CurrentState.ball.CanBeIntercepted = true;
                    setState(new WithBallState(_generator, this));
                }
            }

            internal void setShock(int newShockCount)
            {
                shockCount = newShockCount;
            }

            /// <summary>
            /// Shock shrinks with technical skill: a ratio of 10 at technical 20 gives 10 / 1.22 ≈
            /// 8.2, rounded to 8 ticks.
            /// </summary>
            internal void setShockRatio(byte shockCountRatio)
            {
                shockCount = GMath.Floor(GMath.Round(shockCountRatio / GMath.Pow(1.01, footballer.getSkill(Skill.TECHNICAL))));
            }

            /// <summary>
            /// Clears intercept states on the player's own team first, so one teammate at a time
            /// chases the ball, then runs at average pace.
            /// </summary>
            internal override void setInterceptorState(bool receiving)
            {
                team.removeInterceptStates();
                setState(new InterceptBallState(_generator, this, receiving));

                setRunningType(RunningType.AVERAGE);
            }

            /// <summary>
            /// Refills only an empty counter, with round(4 / 1.05^tackling) plus 0 or 1. Tackling
            /// 10 gives 4 / 1.63 ≈ 2.46, so 2 or 3 ticks; tackling 30 gives 1 or 2.
            /// </summary>
            internal void setSlowpokeCount()
            {
                if (slowpokeCount > 0)
                {
                    return;
                }
                int tacklingMod = GMath.Floor(GMath.Round(4 / GMath.Pow(1.05, footballer.getSkill(Skill.TACKLING))));
                const int random = 2;
                slowpokeCount = _generator.Random.Next(random) + tacklingMod;
            }

            /// <summary>
            /// Clears the opponent's back link only if it points at this player, leaving any other
            /// pairing of that opponent untouched.
            /// </summary>
            internal void removeOpponent()
            {
                if (opponent != null)
                {
                    if (opponent.opponent == this)
                    {
                        opponent.opponent = null;
                    }
                    opponent = null;
                }
            }

            /// <summary>
            /// Opening types rank ACTIVE over NORMAL over PASSIVE: a type is available when the
            /// player's maximum is that type or higher. PASSIVE is always available, and any other
            /// value throws.
            /// </summary>
            internal bool isAvailableOpeningType(OpeningType openingType)
            {
                switch (openingType)
                {
                    case OpeningType.ACTIVE:
                        return tacticPositions.maxAvailableOpeningType == OpeningType.ACTIVE;
                    case OpeningType.NORMAL:
                        return (tacticPositions.maxAvailableOpeningType == OpeningType.NORMAL || tacticPositions.maxAvailableOpeningType == OpeningType.ACTIVE);
                    case OpeningType.PASSIVE:
                        return true;
                    default: throw new Exception("Unknown OpeningType");
                }
            }

            /// <summary>
            /// ACTIVE and NORMAL maxima both lead to NormalOpeningState, and PASSIVE leads to
            /// PassiveOpeningState; any other value leaves the state as it is.
            /// </summary>
            internal virtual void setMaxAvailableOpeningState()
            {
                OpeningType oType = tacticPositions.maxAvailableOpeningType;
                switch (oType)
                {
                    case OpeningType.ACTIVE:
                        {
                            setState(new NormalOpeningState(_generator, this));
                            break;
                        }
                    case OpeningType.NORMAL:
                        {
                            setState(new NormalOpeningState(_generator, this));
                            break;
                        }
                    case OpeningType.PASSIVE:
                        {
                            setState(new PassiveOpeningState(_generator, this));
                            break;
                        }
                    default: break;
                }
            }

            /// <summary>
            /// Needs the ball between 30 and 40 from the centre along X, the enemy player nearest
            /// the ball farther than 0.36 from it, and an enemy goalkeeper able to save. This
            /// player must then be nearer the closest point of the goal (half-width 3.66) than
            /// every enemy field player. With no enemy field players, minDist stays at
            /// double.MaxValue and the check passes.
            /// </summary>
            internal bool checkOneOnOneConditions()
            {
                double distToFootballer = Geometry.calcDistanceToCompare(team.enemyTeam.closestToBall.coords, _generator.CurrentState.ball.coords.Coords2d);
                double ballX = _generator.CurrentState.ball.coords.X;
                _generator.CurrentState.inverseX(ref ballX);

                if (GMath.Greater(GMath.Abs(_generator.CurrentState.ball.coords.X), 30.0) && GMath.Less(GMath.Abs(_generator.CurrentState.ball.coords.X), 40.0)
                    && GMath.Greater(distToFootballer, 0.36))
                {
                    bool isGoalkeeperCanSave = team.enemyTeam.isGoalkeeperCanSave();
                    if (isGoalkeeperCanSave)
                    {
                        Coords nearestInGatePoint = Geometry.getNearestPointInDefendingGates(coords, _generator.CurrentState, 3.66);
                        double distToNearestInGate = Geometry.calcDistanceToCompare(coords, nearestInGatePoint);
                        double minDist = double.MaxValue;
                        foreach (FootballerOnField opp in team.enemyTeam.footballersOnField)
                        {
                            if (opp.position == Positions.GK)
                            {
                                continue;
                            }
                            double distFromOppToGate = Geometry.calcDistanceToCompare(opp.coords, nearestInGatePoint);
                            if (GMath.Less(distFromOppToGate, minDist))
                            {
                                minDist = distFromOppToGate;
                            }
                        }

                        if (GMath.Less(distToNearestInGate, minDist))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Sends the ball toward the defending goal's direction with up to pi/12 of random
            /// spread either way and a random launch angle. x, y and z are the parts of a vector of
            /// length 6 passed to sendBallByAirTo, and the kicker is then frozen for one shock
            /// tick.
            /// </summary>
            internal void knockBallAway()
            {
                double angleToGate = Geometry.getAngleToDefendingGate(coords, _generator.CurrentState);
                double epsilon = GMath.PI / 6 * (_generator.Random.NextDouble() - 0.5);
                double alpha = GMath.PI / 5 + (_generator.Random.NextDouble() * GMath.PI / 10 - GMath.PI / 20); // альфа - угол от 27 до 45 градусов
                double speed = 6.0;
                double z = speed * GMath.Sin(alpha);
                double x = speed * GMath.Cos(alpha) * GMath.Cos(angleToGate + epsilon);
                double y = speed * GMath.Cos(alpha) * GMath.Sin(angleToGate + epsilon);
                Coords3d crossCoords = new Coords3d(x, y, z);
                _generator.EventSystem.handleBallEvent(GameEventType.CROSS);
                _generator.CurrentState.ball.sendBallByAirTo(crossCoords);

                shockCount = 1;
            }

            /// <summary>
            /// Tries the sprinter perk before setting the dribbling target and running with the
            /// ball.
            /// </summary>
            internal void dribblingTo(DribblingDecision dribblingDecision)
            {
                tryActiveSprinter();

                waypoint = dribblingDecision.CoordsToDribbling;
                setRunningType(RunningType.WITH_BALL);
            }

            private void tryActiveSprinter()
            {
                // The zone is 5 deep ahead of the ball in the attack direction and 5 wide. The
                // sprinter perk is only tried when no opponent is inside it.
                double height = 5.0;
                _generator.CurrentState.inverseX(ref height);
                Rectangle zone = new Rectangle(_generator.CurrentState.ball.coords.X, _generator.CurrentState.ball.coords.Y + (height / 2),
                    _generator.CurrentState.ball.coords.X + height, _generator.CurrentState.ball.coords.Y - (height / 2));

                bool wayIsClear = true;
                foreach (FootballerOnField opponent in team.enemyTeam.footballersOnField)
                {
                    if (zone.isCoordsIn(opponent.coords))
                    {
                        wayIsClear = false;
                        break;
                    }
                }

                // Rolls only when the perk is not already active, via tryActive_Sprinter(8), which
                // gives a 1 in (11 - perk level) chance.
                if (wayIsClear)
                {
                    if (!perkMods.isPerkActive(Perk.SPRINTER))
                    {
                        if (perkMods.tryActive_Sprinter(8))
                            setSprinterState(3);
                    }
                }
            }

            /// <summary>
            /// True when this player is onside and sits toward Y = 0 from the ball: a ball at Y -10
            /// needs the player above -10, and a ball at Y 10 needs the player below 10. The player
            /// must also be 5 to 15 from the ball in Y, -4 to 5 from it in X after inverseX, and a
            /// potential interceptor within 2.0.
            /// </summary>
            internal bool isTeammateToLastPass()
            {
                if (_generator.CurrentState.isCoordsInOffside(coords))
                    return false;

                bool arrivefootballer = GMath.Less(_generator.CurrentState.ball.coords.Y, this.coords.Y) == GMath.Less(_generator.CurrentState.ball.coords.Y, 0.0);

                double widthForMatchLine = this.coords.X - _generator.CurrentState.ball.coords.X;
                _generator.CurrentState.inverseX(ref widthForMatchLine);
                bool isMatchInLine = GMath.Greater(widthForMatchLine, -4) && GMath.Less(widthForMatchLine, 5);

                double yDifference = GMath.Abs(this.coords.Y - _generator.CurrentState.ball.coords.Y);
                bool yDifferenceEqual = GMath.Greater(yDifference, 5) && GMath.Less(yDifference, 15);

                bool isInterceptor = team.isPotentialInterceptor(this, 2.0);

                return arrivefootballer && isInterceptor && yDifferenceEqual && isMatchInLine;
            }

            /// <summary>
            /// Coordinates are mirrored into the left team's frame so one CrossZone serves both
            /// sides. A cross needs the player at least 6 from that zone and outside it, running
            /// toward the defending goal, and within 25 of the field end.
            /// </summary>
            internal bool canCross()
            {
                double distanceToFieldEnd = Geometry.getDistanceToFieldEnd(coords, _generator.CurrentState);
                Coords coordsFromTeamLeft = coords;
                _generator.CurrentState.inverseCoords(ref coordsFromTeamLeft);

                bool isCoordsInSide = Configuration.CrossZone.isCoordsIn(coordsFromTeamLeft);
                double distanceToCrossZone = Geometry.calcDistance(coordsFromTeamLeft, Configuration.CrossZone.getNearestPoint(coordsFromTeamLeft));
                bool canCross = !isCoordsInSide && isRunningToDefendingGates() && !GMath.Less(distanceToCrossZone, 6.0);

                return canCross && !GMath.Greater(distanceToFieldEnd, 25.0);
            }

            /// <summary>
            /// Outside the goal's width (|Y| &gt; 3.66), a player beyond 43.2 in X cannot shoot.
            /// Inside the penalty area anyone can shoot; elsewhere the player must be running
            /// toward the defending goal.
            /// </summary>
            internal bool canShoot()
            {
                if (GMath.Greater(GMath.Abs(coords.Y), 3.66))
                {
                    if (GMath.Greater(GMath.Abs(coords.X), 43.2))
                    {
                        return false;
                    }
                }

                if (_generator.CurrentState.isCoordsInFigure(Configuration.PenaltyArea, coords))
                {
                    return true;
                }

                return isRunningToDefendingGates();
            }

            /// <summary>
            /// True when running within 90 degrees of the direction to the defending goal, since
            /// the cosine of the gap is then positive.
            /// </summary>
            internal bool isRunningToDefendingGates()
            {
                double angleToGate = Geometry.getAngleToDefendingGate(coords, _generator.CurrentState);
                double speedAngle = _unitSpeed.getSpeedAngle();

                return GMath.Greater(GMath.Cos(angleToGate - speedAngle), 0.0);
            }

            /// <summary>
            /// Acts only while the match is running: raises the perk event, switches the unit to
            /// sprinting and enables skill mods (15, skillsMod).
            /// </summary>
            internal void setSprinterState(double skillsMod)
            {
                if (_generator.CurrentState.matchIsRunning)
                {
                    _generator.EventSystem.handleGameEvent(GameEventType.PERK, footballer, Perk.SPRINTER);
                    _unitSpeed.setSprinterState();
                    skills.Mods.enableMods(15, skillsMod);
                }
            }

            /// <summary>
            /// Undoes setSprinterState and also deactivates the sprinter perk.
            /// </summary>
            internal override void removeSprinterState()
            {
                perkMods.deactivePerk(Perk.SPRINTER);
                skills.Mods.disableMods();
                _unitSpeed.removeSprinterState();
            }

            /// <summary>
            /// Returns the GoalsScored count carried by this footballer's latest GOAL event, or 0
            /// when there is none.
            /// </summary>
            internal byte getGoalsScored()
            {
                List<GameEvent> goals = _generator.TimeRecord.Stats.GameEvents.FindAll(ge => ge.EventType == GameEventType.GOAL);
                GameEvent lastGoal = goals.FindLast(ge => (ge.GameEventParams as GoalEventParams).Footballer == this.footballer);

                if (lastGoal != null)
                {
                    return (lastGoal.GameEventParams as GoalEventParams).GoalsScored;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Goalkeeper variant: it defends the goal instead of marking, takes the ball without a
        /// control roll, may handle it inside its zone, and tires at a quarter of the field-player
        /// rate.
        /// </summary>
        private class Goalkeeper : FootballerOnField
        {
            public Goalkeeper(TimeGenerator generator, TeamOnField team_, Footballer footballer_)
                : base(generator, team_, footballer_)
            {
            }

            /// <summary>
            /// Copies the penalty area into activeZone, mirrored in X for the left team. Until it
            /// runs, the zone is the empty rectangle set by the constructor.
            /// </summary>
            internal void setActiveZone()
            {
                if (team == _generator.CurrentState.TeamLeft)
                {
                    activeZone.x1 = -Configuration.PenaltyArea.x1;
                    activeZone.x2 = -Configuration.PenaltyArea.x2;
                    activeZone.y1 = Configuration.PenaltyArea.y1;
                    activeZone.y2 = Configuration.PenaltyArea.y2;
                }
                else
                {
                    activeZone.x1 = Configuration.PenaltyArea.x1;
                    activeZone.x2 = Configuration.PenaltyArea.x2;
                    activeZone.y1 = Configuration.PenaltyArea.y1;
                    activeZone.y2 = Configuration.PenaltyArea.y2;
                }
            }

            /// <summary>
            /// The keeper may go for a ball whose point lies inside the active zone while the ball
            /// is below 3.0.
            /// </summary>
            internal bool canIntercept(Coords interceptCoords)
            {
                bool inZone = activeZone.isCoordsIn(interceptCoords);
                bool height = GMath.Less(_generator.CurrentState.ball.PhysicCoords.Z, 3.0);
                return inZone & height;
            }

            /// <summary>
            /// Takes possession without a control roll. A ball last touched by the other team
            /// inside the active zone is caught in the hands at height 1.2, and any other ball is
            /// put on the ground at the feet. teamLastTouch is read before it is overwritten, and
            /// then the throw-in trigger starts.
            /// </summary>
            protected override void handlingBall()
            {
                if (_generator.CurrentState.teamAttack != team)
                {
                    _generator.CurrentState.ballLoss(team.order.TeamType);
                    _generator.CurrentState.setAttackTeam(team);
                }

                Coords ballCoords2d = _generator.CurrentState.ball.coords.Coords2d;
                if ((_generator.CurrentState.teamLastTouch != team && activeZone.isCoordsIn(ballCoords2d)))
                {
                    _generator.CurrentState.ball.coords.Z = 1.2;
                    _generator.CurrentState.ball.release(BallControlType.HAND);
                }
                else
                {
                    _generator.CurrentState.ball.coords.Z = 0.0;
                    _generator.CurrentState.ball.release(BallControlType.FOOT);
                }
                _generator.CurrentState.ball.ownerUnit = this;
                _generator.CurrentState.ball.CanBeIntercepted = true;

                _generator.CurrentState.teamLastTouch = team;
                _generator.ScriptManager.startTriggerAndIterate(Configuration.CommonTriggers.goalkeeperThrowInTrigger);
            }

            internal override void setDefendingState()
            {
                setState(new DefendingGateState(_generator, this));
            }

            /// <summary>
            /// Loses stamina at a quarter of the field-player rate, with the same 0.05 floor.
            /// </summary>
            internal override void UpdateStamina(int time)
            {
                stamina = GMath.Max(0.05, stamina - StaminaLossPerSecond * time / 10 / 4);
            }

            /// <summary>
            /// The keeper never opens; it returns to defending the goal.
            /// </summary>
            internal override void setMaxAvailableOpeningState()
            {
                setDefendingState();
            }
        }
    }
}
