/*
 * Carries out script-triggered match actions: each static handler takes the triggers manager and a
 * positional argument list, resolves named units, footballers or figures from those arguments, and
 * then changes the shared match state. That state includes ball owner, pass target, control type
 * and height, the attacking and last-touching team, the last toucher and assistant, the running
 * flags and slow mode. Most handlers also raise events on the generator's event system or add to
 * the time record's statistics. All handlers share state only through scriptManager.CurrentState
 * and scriptManager.Generator, so the order in which scripts call them matters. For example,
 * PassTo sets the pass target that a later GiveBallTo checks to credit an accurate pass. Argument
 * positions are fixed per handler, and several handlers skip some indices.
 */
using System;
using System.Collections.Generic;

namespace Library11x11
{
    public partial class Generator
    {
        partial class Mult
        {
            public List<DelegateParameters> functions = new List<DelegateParameters>();

            /// <summary>
            /// Hands the ball to the unit named by args[0], with args[1] choosing the ball control
            /// type. An unknown name makes the call do nothing. Otherwise it switches the unit's
            /// state, settles pass statistics, attaches and places the ball, and updates possession
            /// bookkeeping for footballers.
            /// </summary>
            static public void GiveBallTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                Unit newOwner = scriptManager.getUnitByName(args[0]);

                if (newOwner == null)
                    return;

                // A footballer enters the with-ball state; any other unit the name resolves to is
                // put into RefereeState instead.
                if (newOwner is FootballerOnField)
                    newOwner.setState(new WithBallState(scriptManager.Generator, newOwner as FootballerOnField));
                else
                    newOwner.setState(new RefereeState(scriptManager.Generator, newOwner));

                // An accurate pass is counted only while the match runs and only when the new
                // owner is the unit PassTo stored as the target. This check has to come before
                // passToUnit is cleared below, or no pass would ever be credited.
                if (scriptManager.CurrentState.ball.passToUnit != null && scriptManager.CurrentState.matchIsRunning
                    && scriptManager.CurrentState.ball.passToUnit == newOwner)
                    scriptManager.Generator.TimeRecord.Stats.AccuratePasses.AddScoreTo((newOwner as FootballerOnField).footballer.TeamType);

                // The target is cleared whether or not it was reached, so a later, unrelated
                // pickup is not credited as the end of this pass.
                scriptManager.CurrentState.ball.passToUnit = null;

                // release is called with the new control type before ownerUnit is assigned, so
                // whatever release does to the previous holder happens before the new owner is
                // attached.
                scriptManager.CurrentState.ball.release(TriggersMultsManager.getBallControlTypeEnum(args[1].enumParameter));
                scriptManager.CurrentState.ball.ownerUnit = newOwner;
                scriptManager.CurrentState.ball.CanBeIntercepted = true;

                // The ball takes the owner's 2D position. Its height then depends on the control
                // type: HAND lifts it to 1.2 and HEAD to 1.8. Any other control type leaves Z as
                // it was.
                scriptManager.CurrentState.ball.coords.Coords2d = newOwner.coords;

                switch (scriptManager.CurrentState.ball.controlType)
                {
                    case BallControlType.HAND:
                        scriptManager.CurrentState.ball.coords.Z = 1.2;
                        break;
                    case BallControlType.HEAD:
                        scriptManager.CurrentState.ball.coords.Z = 1.8;
                        break;
                }

                if (newOwner is FootballerOnField)
                {
                    // A change of possession is reported through ballLoss, with the new owner's
                    // team type, before teamAttack is switched, and only while the match runs. A
                    // pickup by the team already attacking reports nothing.
                    if (scriptManager.CurrentState.teamAttack != (newOwner as FootballerOnField).team && scriptManager.CurrentState.matchIsRunning)
                        scriptManager.CurrentState.ballLoss((newOwner as FootballerOnField).team.order.TeamType);

                    scriptManager.CurrentState.teamAttack = (newOwner as FootballerOnField).team;
                    scriptManager.CurrentState.teamLastTouch = scriptManager.CurrentState.teamAttack;

                    // The assistant rotates only when the toucher changes. For example, if A
                    // passes to B, then assistant becomes A and lastTouchPlayer becomes B; if B
                    // regains the ball, both stay as they were, so a player never becomes his own
                    // assistant.
                    if (scriptManager.CurrentState.lastTouchPlayer != newOwner)
                    {
                        scriptManager.CurrentState.assistant = scriptManager.CurrentState.lastTouchPlayer;
                        scriptManager.CurrentState.lastTouchPlayer = newOwner as FootballerOnField;
                    }
                }
            }

            /// <summary>
            /// Records a touch by the footballer named in args[0] while leaving the ball free: any
            /// owner is released, interception is allowed, and possession moves to the toucher's
            /// team. It reports ballLoss on a change of side in a running match, like GiveBallTo,
            /// but leaves the assistant and the pass target untouched.
            /// </summary>
            static public void TouchBall(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);

                if (footballer == null)
                    return;

                if (scriptManager.CurrentState.teamAttack != footballer.team && scriptManager.CurrentState.matchIsRunning)
                    scriptManager.CurrentState.ballLoss(footballer.team.order.TeamType);

                scriptManager.CurrentState.ball.releaseOwner();
                scriptManager.CurrentState.ball.CanBeIntercepted = true;
                scriptManager.CurrentState.lastTouchPlayer = footballer;
                scriptManager.CurrentState.teamAttack = footballer.team;
                scriptManager.CurrentState.teamLastTouch = footballer.team;
            }

            /// <summary>
            /// Records a parry by the footballer named in args[0]: the ball is freed and the touch
            /// is logged. Unlike TouchBall, teamAttack is not changed and no ballLoss is reported,
            /// so a parry does not on its own hand possession to the parrying side.
            /// </summary>
            static public void ParryBall(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);

                if (footballer == null)
                    return;

                scriptManager.CurrentState.ball.releaseOwner();
                scriptManager.CurrentState.ball.CanBeIntercepted = true;
                scriptManager.CurrentState.lastTouchPlayer = footballer;
                scriptManager.CurrentState.teamLastTouch = footballer.team;
            }

            /// <summary>
            /// Frees the ball only if something holds it, setting control type NONE and dropping it
            /// to the ground with setZeroZ. The pass target is cleared in every case, so a pending
            /// pass can no longer be credited.
            /// </summary>
            static public void ReleaseBall(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                if (scriptManager.CurrentState.ball.ownerUnit != null)
                {
                    scriptManager.CurrentState.ball.release(BallControlType.NONE);
                    scriptManager.CurrentState.ball.setZeroZ();
                }

                scriptManager.CurrentState.ball.passToUnit = null;
            }

            /// <summary>
            /// Dispatches on args[0].enumParameter. A few cases read args[1] or args[2] as well.
            /// Most cases forward a GameEventType to the event system, and some also change running
            /// flags or statistics. An enum value not listed here throws.
            /// </summary>
            static public void CreateEvent(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                switch (args[0].enumParameter)
                {
                    case MultFunctionsEnum.StartGame:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.START_GAME);
                        break;
                    case MultFunctionsEnum.StartTime:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.START_TIME);
                        // Starting a period turns on both timeIsRunning and matchIsRunning. Ending
                        // a period or the first extra time turns both off. RunMatch and
                        // SuspendMatch below touch only matchIsRunning and leave the clock alone.
                        scriptManager.CurrentState.timeIsRunning = true;
                        scriptManager.CurrentState.matchIsRunning = true;
                        break;
                    case MultFunctionsEnum.EndTime:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.END_TIME);
                        scriptManager.CurrentState.timeIsRunning = false;
                        scriptManager.CurrentState.matchIsRunning = false;
                        break;
                    case MultFunctionsEnum.EndFirstExtra:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.END_FIRST_EXTRA);
                        scriptManager.CurrentState.timeIsRunning = false;
                        scriptManager.CurrentState.matchIsRunning = false;
                        break;
                    case MultFunctionsEnum.StartSecondExtra:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.START_SECOND_EXTRA);
                        scriptManager.CurrentState.timeIsRunning = true;
                        scriptManager.CurrentState.matchIsRunning = true;
                        break;
                    case MultFunctionsEnum.StartPenaltyShootout:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.START_PENALTY_SHOOTOUT);
                        break;
                    case MultFunctionsEnum.EndPenaltyShootout:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.END_PENALTY_SHOOTOUT);
                        break;
                    // Only clears the generationProcess flag; no event is raised.
                    case MultFunctionsEnum.EndGeneration:
                        scriptManager.CurrentState.generationProcess = false;
                        break;
                    case MultFunctionsEnum.RunMatch:
                        scriptManager.CurrentState.matchIsRunning = true;
                        break;
                    case MultFunctionsEnum.SuspendMatch:
                        scriptManager.CurrentState.matchIsRunning = false;
                        break;
                    case MultFunctionsEnum.PlaySound:
                        // args[1].stringParameter is passed with the PLAY_SOUND event.
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.PLAY_SOUND, args[1].stringParameter);
                        break;
                    case MultFunctionsEnum.Goal:
                        scriptManager.createGoalEvent();
                        break;
                    case MultFunctionsEnum.PenaltyGoal:
                        // The penalty goal is attributed to the last toucher, with null as the
                        // third argument.
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.PENALTY_GOAL, scriptManager.CurrentState.lastTouchPlayer, null);
                        break;
                    case MultFunctionsEnum.PenaltyFail:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.PENALTY_FAIL);
                        break;
                    case MultFunctionsEnum.BallHitsCrossbar:
                        scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_CROSSBAR);
                        break;
                    case MultFunctionsEnum.BallHitsFootballer:
                        scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.BALL_HITS_FOOTBALLER);
                        break;
                    // In a shootout, TimeRecord is used as a PenaltyShootoutRecord and the attempt
                    // is booked to the attacking team. A success is announced as GOAL and a
                    // failure as MISSED_CHANCE.
                    case MultFunctionsEnum.PenaltyShootoutGoal:
                        (scriptManager.Generator.TimeRecord as PenaltyShootoutRecord).addSuccessAttempt(scriptManager.CurrentState.teamAttack.order.TeamType);
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.GOAL, scriptManager.CurrentState.lastTouchPlayer, null);
                        break;
                    case MultFunctionsEnum.PenaltyShootoutFail:
                        (scriptManager.Generator.TimeRecord as PenaltyShootoutRecord).addFailAttempt(scriptManager.CurrentState.teamAttack.order.TeamType);
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.MISSED_CHANCE);
                        break;
                    case MultFunctionsEnum.SeriousInjury:
                        {
                            // Injuries always apply to the last toucher and are skipped entirely
                            // when there is none. The boolean passed to handleInjuryEvent is true
                            // for the serious case and false for the minor one.
                            if (scriptManager.CurrentState.lastTouchPlayer != null)
                            {
                                scriptManager.Generator.TimeRecord.Stats.SeriousInjuredFootballers.Add(scriptManager.CurrentState.lastTouchPlayer.footballer);
                                scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.SERIUOS_INJURY);
                                scriptManager.Generator.EventSystem.handleInjuryEvent(scriptManager.CurrentState.lastTouchPlayer.team.order.TeamType, true);
                            }
                            break;
                        }
                    case MultFunctionsEnum.MinorInjury:
                        {
                            if (scriptManager.CurrentState.lastTouchPlayer != null)
                            {
                                scriptManager.Generator.TimeRecord.Stats.MinorInjuredFootballers.Add(scriptManager.CurrentState.lastTouchPlayer.footballer);
                                scriptManager.CurrentState.lastTouchPlayer.isInjured = true;
                                // Stamina drops by Configuration.MinorInjuryStaminaLoss but never
                                // below 0.05. For example, with stamina 0.3 and a loss of 0.5,
                                // Max(0.05, -0.2) gives 0.05.
                                scriptManager.CurrentState.lastTouchPlayer.stamina = GMath.Max(0.05, scriptManager.CurrentState.lastTouchPlayer.stamina - Configuration.MinorInjuryStaminaLoss);
                                scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.MINOR_INJURY);
                                scriptManager.Generator.EventSystem.handleInjuryEvent(scriptManager.CurrentState.lastTouchPlayer.team.order.TeamType, false);
                            }
                            break;
                        }
                    case MultFunctionsEnum.YellowCard:
                        {
                            // Cards are processed only when IsTeamAttack holds. args[1] names the
                            // carded footballer, and the card is counted toward that footballer's
                            // own team.
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                FootballerOnField footballer = scriptManager.getFootballerByName(args[1]);
                                scriptManager.Generator.TimeRecord.Stats.YellowCardFootballers.Add(footballer.footballer);
                                scriptManager.Generator.TimeRecord.Stats.YellowCards.AddScoreTo(footballer.team.order.TeamType);
                                scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.YELLOW_CARD, footballer);
                            }
                            break;
                        }
                    case MultFunctionsEnum.SecondYellowCard:
                        {
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                FootballerOnField footballer = scriptManager.getFootballerByName(args[1]);
                                // A second yellow is stored in the red-card lists and counters,
                                // while the event raised is still SECOND_YELLOW_CARD.
                                scriptManager.Generator.TimeRecord.Stats.RedCardFootballers.Add(footballer.footballer);
                                scriptManager.Generator.TimeRecord.Stats.RedCards.AddScoreTo(footballer.team.order.TeamType);
                                scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.SECOND_YELLOW_CARD, footballer);
                            }
                            break;
                        }
                    case MultFunctionsEnum.RedCard:
                        {
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                FootballerOnField footballer = scriptManager.getFootballerByName(args[1]);
                                scriptManager.Generator.TimeRecord.Stats.RedCardFootballers.Add(footballer.footballer);
                                scriptManager.Generator.TimeRecord.Stats.RedCards.AddScoreTo(footballer.team.order.TeamType);
                                scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.RED_CARD, footballer);
                            }
                            break;
                        }
                    case MultFunctionsEnum.FreeKick:
                        {
                            // The free kick event is raised only when IsTeamAttack holds; no
                            // statistic is changed.
                            if (scriptManager.CurrentState.IsTeamAttack)
                                scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.FREEKICK);

                            break;
                        }
                    case MultFunctionsEnum.Penalty:
                        {
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                // The stored assistant is cleared before the penalty event is
                                // raised.
                                scriptManager.CurrentState.assistant = null;
                                scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.PENALTY);
                            }
                            break;
                        }
                    case MultFunctionsEnum.AutoSubstitution:
                        {
                            // No IsTeamAttack check here. A footballer named in args[1] is
                            // replaced by his own team, and an unknown name is ignored.
                            FootballerOnField footballer = scriptManager.getFootballerByName(args[1]);

                            if (footballer != null)
                                footballer.team.seriousInjurySubstitution(footballer);
                            break;
                        }
                    case MultFunctionsEnum.Foul:
                        if (scriptManager.CurrentState.IsTeamAttack)
                        {
                            scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.FOUL);
                            // Fouls are booked to the enemy of the attacking team, while shots,
                            // shots on goal and corners below are booked to the attacking team
                            // itself.
                            scriptManager.Generator.TimeRecord.Stats.Fouls.AddScoreTo(scriptManager.CurrentState.teamAttack.enemyTeam.order.TeamType);
                        }
                        break;
                    case MultFunctionsEnum.Shot:
                        if (scriptManager.CurrentState.IsTeamAttack)
                        {
                            scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.SHOT);
                            scriptManager.Generator.TimeRecord.Stats.Shots.AddScoreTo(scriptManager.CurrentState.teamAttack.order.TeamType);
                        }
                        break;
                    case MultFunctionsEnum.ShotOnGoal:
                        if (scriptManager.CurrentState.IsTeamAttack)
                        {
                            scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.SHOT_ON_GOAL);
                            scriptManager.Generator.TimeRecord.Stats.ShotsOnGoal.AddScoreTo(scriptManager.CurrentState.teamAttack.order.TeamType);
                        }
                        break;
                    case MultFunctionsEnum.Corner:
                        if (scriptManager.CurrentState.IsTeamAttack)
                        {
                            scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.CORNER);
                            scriptManager.Generator.TimeRecord.Stats.Corners.AddScoreTo(scriptManager.CurrentState.teamAttack.order.TeamType);
                        }
                        break;
                    case MultFunctionsEnum.StartSlowmode:
                        scriptManager.CurrentState.slowMode = true;
                        // Each start of slow mode increments the time record's slow-mode counter;
                        // ending it only clears the flag.
                        scriptManager.Generator.TimeRecord.incSlowmodeCount();
                        break;
                    case MultFunctionsEnum.EndSlowmode:
                        scriptManager.CurrentState.slowMode = false;
                        break;
                    case MultFunctionsEnum.Perk:
                        // args[1] names the footballer and args[2].stringParameter travels with
                        // the PERK event. Slow mode is switched off afterwards.
                        FootballerOnField fieldFootballer = scriptManager.getFootballerByName(args[1]);
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.PERK, fieldFootballer.footballer, args[2].stringParameter);
                        scriptManager.CurrentState.slowMode = false;
                        break;
                    case MultFunctionsEnum.WalkoverAttack:
                        // A walkover sets the score to 3–0: WalkoverAttack favours the attacking
                        // team and WalkoverDefend favours its enemy. The event carries the winning
                        // team's type.
                        scriptManager.Generator.TimeRecord.Stats.Scores.SetScoresTo(scriptManager.CurrentState.teamAttack.order.TeamType, 3);
                        scriptManager.Generator.TimeRecord.Stats.Scores.SetScoresTo(scriptManager.CurrentState.teamAttack.enemyTeam.order.TeamType, 0);
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.WALKOVER, scriptManager.CurrentState.teamAttack.order.TeamType);
                        break;
                    case MultFunctionsEnum.WalkoverDefend:
                        scriptManager.Generator.TimeRecord.Stats.Scores.SetScoresTo(scriptManager.CurrentState.teamAttack.order.TeamType, 0);
                        scriptManager.Generator.TimeRecord.Stats.Scores.SetScoresTo(scriptManager.CurrentState.teamAttack.enemyTeam.order.TeamType, 3);
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.WALKOVER, scriptManager.CurrentState.teamAttack.enemyTeam.order.TeamType);
                        break;
                    case MultFunctionsEnum.VeryDangerousMoment:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.VERY_DANGEROUS_MOMENT);
                        break;
                    case MultFunctionsEnum.DangerousMoment:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.DANGEROUS_MOMENT);
                        break;
                    case MultFunctionsEnum.MissedGoodChance:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.MISSED_GOOD_CHANCE);
                        break;
                    case MultFunctionsEnum.MissedChance:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.MISSED_CHANCE);
                        break;
                    case MultFunctionsEnum.Cross:
                        scriptManager.Generator.EventSystem.handleGameEvent(GameEventType.CROSS);
                        break;
                    default:
                        // Any unlisted value stops script execution with an exception naming
                        // args[0].
                        throw new Exception("Unknown Event: " + args[0]);
                }
            }

            /// <summary>
            /// Removes the footballer named in args[0] from his own team through removeFootballer.
            /// </summary>
            static public void RemovePlayer(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);
                footballer.team.removeFootballer(footballer);
            }

            /// <summary>
            /// Sets up a pass only when a footballer holds the ball; otherwise the call does
            /// nothing. The target named in args[0] is stored as passToUnit so a later GiveBallTo
            /// can credit an accurate pass.
            /// </summary>
            static public void PassTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                if (scriptManager.CurrentState.ball.ownerUnit is FootballerOnField)
                {
                    FootballerOnField destination = scriptManager.getFootballerByName(args[0]);
                    scriptManager.CurrentState.ball.passToUnit = destination;

                    // The optional args[1] controls interception: exactly 1.0 makes the pass
                    // uninterceptable, and any other value allows interception. When args[1] is
                    // absent, the current CanBeIntercepted value is kept.
                    if (args.Length > 1)
                        scriptManager.CurrentState.ball.CanBeIntercepted = (args[1].floatParameter != 1.0);

                    (scriptManager.CurrentState.ball.ownerUnit as FootballerOnField).passTo(destination);
                }
            }

            /// <summary>
            /// Sends the ball through sendBall at speed 3.3 on a DIRECT curve with the last flag
            /// true; TerribleShotTo names that flag sendByAir.
            /// </summary>
            static public void ThrowInTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.sendBall(args, 3.3, CurveType.DIRECT, true);
            }

            static public void MakeReliablePass(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                if (scriptManager.CurrentState.ball.ownerUnit is FootballerOnField)
                    (scriptManager.CurrentState.ball.ownerUnit as FootballerOnField).makeReliablePass();
            }

            /// <summary>
            /// The shot sound event is raised before the ball leaves at speed 7.5, through the air.
            /// </summary>
            static public void ShotTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.SHOT_SOUND);
                scriptManager.sendBall(args, 7.5, CurveType.DIRECT, true);
            }

            /// <summary>
            /// A wild shot at speed 9.0. It goes through the air unless args[1] is present and
            /// equal to 1.0 under GMath.Compare, in which case it is sent along the ground.
            /// </summary>
            static public void TerribleShotTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.SHOT_TERRIBLE);

                bool sendByAir = true;
                if (args.Length > 1)
                    if (GMath.Compare(args[1].floatParameter, 1.0)) sendByAir = false;

                scriptManager.sendBall(args, 9.0, CurveType.DIRECT, sendByAir);
            }

            /// <summary>
            /// Aims a wild cross at the footballer named in args[0], using his 2D position on a
            /// fresh Coords3d. If no footballer has that name, it aims at the centre of the figure
            /// with that name instead. Only the figure centre goes through inverseCoords.
            /// </summary>
            static public void TerribleCrossTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.SHOT_TERRIBLE);

                Coords3d coords = new Coords3d();
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);

                if (footballer != null)
                    coords.Coords2d = footballer.coords;
                else
                {
                    coords = scriptManager.Figures[args[0].stringParameter].getCenter();
                    scriptManager.CurrentState.inverseCoords(ref coords);
                }

                // The curve depends on the sign of X*Y: a negative product picks DIRECT and
                // anything else picks INVERSED. For example, (10, -5) gives -50 and DIRECT, while
                // (10, 5) gives 50 and INVERSED. Zero counts as not less, so it picks INVERSED.
                CurveType curve = GMath.Less(coords.X * coords.Y, 0) ? CurveType.DIRECT : CurveType.INVERSED;
                scriptManager.CurrentState.ball.sendBallByAirTo(coords, 9.0, curve);
            }

            static public void ForwardingShotTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.SHOT_SOUND);

                // The speed scales with the holder's getSpeedMod(0), so a footballer must own the
                // ball. A mod of 2.0 gives 0.5 * 2.0 = 1.0. The ball is sent along the ground,
                // unlike RainbowTo, which uses the same speed through the air.
                double mod = (scriptManager.CurrentState.ball.ownerUnit as FootballerOnField).getSpeedMod( 0 );
                double flyingSpeed = 0.5 * mod;
                scriptManager.sendBall( args, flyingSpeed, CurveType.DIRECT, false );
            }

            static public void DirectCrossTo( TriggersMultsManager scriptManager, params MultFunctionParameters[] args )
            {
                // The CROSS event is raised first, then the ball flies at a fixed 4.0 on a DIRECT
                // curve through the air.
                scriptManager.Generator.EventSystem.handleBallEvent( GameEventType.CROSS );
                scriptManager.sendBall( args, 4.0, CurveType.DIRECT, true );
            }

            static public void CrossTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The CROSS event is raised even if the method returns early below because no
                // footballer holds the ball.
                scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.CROSS);

                FootballerOnField passer = null;

                if (scriptManager.CurrentState.ball.ownerUnit is FootballerOnField)
                    passer = scriptManager.CurrentState.ball.ownerUnit as FootballerOnField;
                else
                    return;

                // If args[0] names a footballer, the holder crosses to him. Otherwise, if it names
                // a figure, the holder crosses to a random point in that figure after
                // inverseCoords. If it names neither, no cross is made.
                FootballerOnField receiver = scriptManager.getFootballerByName(args[0]);
                if (receiver != null)
                    passer.crossTo(receiver);
                else if (scriptManager.Figures[args[0].stringParameter] != null)
                {
                    Coords3d coords = scriptManager.Figures[args[0].stringParameter].getRandomCoords(scriptManager.Random);
                    scriptManager.CurrentState.inverseCoords(ref coords);
                    passer.crossTo(coords);
                }
            }

            /// <summary>
            /// Uses the same speed, curve and air flag as ThrowInTo, but raises a CROSS event
            /// first.
            /// </summary>
            static public void ChipShotTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.CROSS);
                scriptManager.sendBall(args, 3.3, CurveType.DIRECT, true);
            }

            static public void RainbowTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.Generator.EventSystem.handleBallEvent(GameEventType.CROSS);

                // The same speed formula as ForwardingShotTo, 0.5 times the holder's
                // getSpeedMod(0), but through the air and with a CROSS event.
                double mod = (scriptManager.CurrentState.ball.ownerUnit as FootballerOnField).getSpeedMod( 0 );
                double flyingSpeed = 0.5 * mod;
                scriptManager.sendBall( args, flyingSpeed, CurveType.DIRECT, true );
            }

            /// <summary>
            /// Builds the new direction from args[0] and args[1]. An argument whose string starts
            /// with "Random" is replaced by an angle from getRandomAngle; any other value keeps the
            /// ball's current getBeta or getGamma value. args[2] gives the strength passed to
            /// changeDirection.
            /// </summary>
            static public void ChangeBallDirection(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {                
                double newAlpha;

                if (args[0].stringParameter.StartsWith("Random"))
                    newAlpha = scriptManager.getRandomAngle(args[0].stringParameter);
                else
                    newAlpha = scriptManager.CurrentState.ball.getBeta();

                double newGamma;

                if (args[1].stringParameter.StartsWith("Random"))
                {
                    // Only a random gamma is passed through inverseY; a random alpha is used as
                    // returned.
                    newGamma = scriptManager.getRandomAngle(args[1].stringParameter);
                    scriptManager.CurrentState.inverseY(ref newGamma);
                }
                else
                    newGamma = scriptManager.CurrentState.ball.getGamma();

                double changingStrength = args[2].floatParameter;

                scriptManager.CurrentState.ball.changeDirection(newAlpha, newGamma, changingStrength);
            }

            /// <summary>
            /// Picks a random point inside the figure named by args[0], applies inverseCoords, and
            /// reflects the ball toward it.
            /// </summary>
            static public void ReflectBallTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                string flagName = args[0].stringParameter;
                Coords3d newCoords = scriptManager.Figures[flagName].getRandomCoords(scriptManager.Random);
                scriptManager.CurrentState.inverseCoords(ref newCoords);
                scriptManager.CurrentState.ball.reflectTo(newCoords);
            }

            /// <summary>
            /// Requires exactly two arguments, or it throws: args[0] is the role name and args[1]
            /// the footballer. An unknown footballer is ignored. After updateUserRoles, the
            /// footballer is passed to removeFromOthersAttack if he is on the attacking team, or to
            /// removeFromOthersDefend otherwise.
            /// </summary>
            static public void SetRole(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                if (args.Length != 2)
                    throw new Exception("2 arguments required to set role!");

                FootballerOnField footballer = scriptManager.getFootballerByName(args[1]);

                if (footballer == null)
                    return;

                scriptManager.updateUserRoles(args[0].stringParameter, footballer);

                if (footballer.team == scriptManager.CurrentState.teamAttack)
                    scriptManager.removeFromOthersAttack(footballer, true);
                else
                    scriptManager.removeFromOthersDefend(footballer, true);
            }

            /// <summary>
            /// Chooses the corner side from args[0]. BALL picks up when the ball's Y is greater
            /// than 0 under GMath.Greater, so Y of 0 picks down. RANDOM uses one NextBool. Any
            /// other value throws.
            /// </summary>
            static public void SetCornerSide(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                switch (args[0].enumParameter)
                {
                    case MultFunctionsEnum.DOWN:
                        scriptManager.CurrentState.cornerSideUp = false;
                        break;
                    case MultFunctionsEnum.UP:
                        scriptManager.CurrentState.cornerSideUp = true;
                        break;
                    case MultFunctionsEnum.BALL:
                        scriptManager.CurrentState.cornerSideUp = GMath.Greater(scriptManager.CurrentState.ball.coords.Y, 0);
                        break;
                    case MultFunctionsEnum.RANDOM:
                        scriptManager.CurrentState.cornerSideUp = scriptManager.Random.NextBool();
                        break;
                    default:
                        throw new Exception("CornerSide not found!");
                }
            }

            /// <summary>
            /// Ignores an empty argument list and throws if args[0] names no footballer. The shock
            /// value is applied only when exactly two arguments are given. The float is cast to
            /// byte, so 3.7 becomes 3.
            /// </summary>
            static public void SetFootballerShock(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                if (args.Length == 0)
                    return;

                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);

                if (footballer == null)
                    throw new Exception("Footballer " + args[0].stringParameter + " is not found.");

                if (args.Length == 2)
                {
                    byte value = (byte)args[1].floatParameter;
                    footballer.setShock(value);
                }
            }

            /// <summary>
            /// Follows the same rules as SetFootballerShock but calls setShockRatio. The exception
            /// message here concatenates args[0] itself rather than its stringParameter.
            /// </summary>
            static public void SetFootballerShockRatio(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                if (args.Length == 0)
                    return;

                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);

                if (footballer == null)
                    throw new Exception("Footballer " + args[0] + " is not found");

                if (args.Length == 2)
                {
                    byte value = (byte)args[1].floatParameter;
                    footballer.setShockRatio(value);
                }
            }

            /// <summary>
            /// args[0] is the player to be covered and args[2] is the one who covers; args[1] is
            /// not read. Both are marked scripted only when both names resolve, and the coverer
            /// then switches to CoveringState aimed at the first.
            /// </summary>
            static public void SetCoveredPlayer(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);
                FootballerOnField following = scriptManager.getFootballerByName(args[2]);

                if (footballer != null && following != null)
                {
                    footballer.isScripted = true;
                    following.isScripted = true;
                    following.setState(new CoveringState(scriptManager.Generator, following, footballer));
                }
            }

            /// <summary>
            /// args[0] is the followed unit, which may be any unit, and args[2] is the follower
            /// footballer. args[1] goes both to setUnitScriptedStates and to FollowState, and
            /// args[3] is the state's second number. Nothing happens unless both names resolve.
            /// </summary>
            static public void SetFollowingPlayer(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                Unit unit = scriptManager.getUnitByName(args[0]);
                FootballerOnField following = scriptManager.getFootballerByName(args[2]);

                if (unit != null && following != null)
                {
                    unit.isScripted = true;
                    scriptManager.setUnitScriptedStates(following, args[1].floatParameter);
                    following.setState(new FollowState(scriptManager.Generator, following, unit, args[1].floatParameter, args[3].floatParameter));
                }
            }

            /// <summary>
            /// args[0] names the figure, args[1] is the number passed to FidgetyState, and args[2]
            /// selects units by role. Only footballers among those units are changed. Each one
            /// draws its own random waypoint inside the figure, which goes through inverseCoords
            /// before the state is set.
            /// </summary>
            static public void SetFootballerFidgety(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                Figure figure = scriptManager.Figures[args[0].stringParameter];
                List<Unit> units = scriptManager.getUnitsByRole(args[2]);

                foreach (Unit unit in units)
                    if (unit is FootballerOnField)
                    {
                        unit.isScripted = true;
                        unit.waypoint = figure.getRandomCoords(scriptManager.Random).Coords2d;
                        scriptManager.CurrentState.inverseCoords(ref unit.waypoint);
                        unit.setState(new FidgetyState(scriptManager.Generator, unit, figure, args[1].floatParameter));
                    }
            }

            static public void AddWaypontToRoute(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Arguments from index 2 onward are role selectors and args[1] is the running
                // speed. getNewWaypoint receives the whole list and is called once per unit. A
                // unit matched by two selectors gets a waypoint added twice.
                for (int i = 2; i < args.Length; i++)
                {
                    List<Unit> units = scriptManager.getUnitsByRole(args[i]);
                    foreach (Unit unit in units)
                    {
                        scriptManager.setUnitScriptedStates(unit, 0);
                        Coords firstWaypoint = scriptManager.getNewWaypoint(args);
                        double speed = args[1].floatParameter;

                        // A unit not yet routed gets a fresh RoutedState with this speed and
                        // waypoint as its current target. That same waypoint is then also appended
                        // as the route's first entry below.
                        if (!(unit.State is RoutedState))
                        {
                            unit.setState(new RoutedState(scriptManager.Generator, unit, null, false));
                            unit.setRunningSpeed(speed);
                            unit.waypoint = firstWaypoint;
                        }

                        (unit.State as RoutedState).addWaypoint(new Pair<double, Coords>(speed, firstWaypoint));
                    }
                }
            }

            /// <summary>
            /// Setting Z alone is not enough; setPhysicCoords must follow so the physics
            /// coordinates pick up the new height.
            /// </summary>
            static public void SetBallZ(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                double z = args[0].floatParameter;
                scriptManager.CurrentState.ball.coords.Z = z;
                scriptManager.CurrentState.ball.setPhysicCoords();
            }

            /// <summary>
            /// Hands everyone back to automatic control. The referee returns to RefereeState,
            /// defenders to their defending state, and attackers to their attacking state.
            /// Attackers who are intercepting the ball are the exception: they are unscripted but
            /// keep their InterceptBallState.
            /// </summary>
            static public void UnscriptAll(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.CurrentState.referee.isScripted = false;
                scriptManager.CurrentState.referee.setState(new RefereeState(scriptManager.Generator, scriptManager.CurrentState.referee));

                foreach (FootballerOnField footballer in scriptManager.CurrentState.teamAttack.footballersOnField)
                {
                    footballer.isScripted = false;
                    if (!(footballer.State is InterceptBallState))
                        footballer.setAttackingState();
                }

                foreach (FootballerOnField footballer in scriptManager.CurrentState.teamAttack.enemyTeam.footballersOnField)
                {
                    footballer.isScripted = false;
                    footballer.setDefendingState();
                }
            }

            static public void StoreBallCoords(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Copies the ball's current PhysicCoords into storedCoords for later use.
                scriptManager.CurrentState.ball.storedCoords = scriptManager.CurrentState.ball.PhysicCoords;
            }

            /// <summary>
            /// args[1], floored, is passed to enableMods together with 0.0. args[i + 2] becomes the
            /// mod for the footballer's i-th skill, so the list needs Skills.Count + 2 entries. For
            /// example, with five skills, args[2] to args[6] are read.
            /// </summary>
            static public void SetSkillsMods(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);
                if (footballer == null)
                    return;

                footballer.skills.Mods.enableMods( GMath.Floor(args[1].floatParameter), 0.0 );

                for( int i = 0; i < footballer.footballer.Skills.Count; i++ )
                    footballer.skills.Mods.setMod( footballer.footballer.Skills[ i ].First, args[ i + 2 ].floatParameter );
            }

            /// <summary>
            /// Stores the footballer named in args[0] as the tackling player; an unknown name
            /// leaves the previous value in place.
            /// </summary>
            static public void SetTackingPlayer(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);
                if (footballer == null)
                    return;

                scriptManager.CurrentState.tacklingPlayer = footballer;
            }

            /// <summary>
            /// Throws "FREEKICK FROM OFFSIDE" when the coordinates of the footballer named in
            /// args[0] fall in offside according to isCoordsInOffside. An unknown name is ignored.
            /// </summary>
            static public void DEBUG_FUNCTION(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                FootballerOnField footballer = scriptManager.getFootballerByName(args[0]);
                if (footballer == null)
                    return;

                if (scriptManager.CurrentState.isCoordsInOffside(footballer.coords))
                    throw new Exception("FREEKICK FROM OFFSIDE");
            }
        }
    }
}
