/*
 * Simulates one period of a football match frame by frame: a half or extra time, a penalty
 * shootout, a balance run, or a sequence driven by parsed mult text. Each entry point first calls
 * setStateBeforeGeneratingTime, which rebuilds both TeamOnField objects, links them as enemies and
 * picks the left side and the attacking team. It then stores a fresh record in _timeRecord and
 * starts a trigger. Frames are produced by generateFrame or generatePenaltyFrames until a state
 * flag, the script manager or an iteration cap stops the loop. CurrentStateOnField holds the
 * mutable on-field state these methods share. Its static getters read that state through a
 * TimeGenerator and return boxed doubles, footballers or fixed areas.
 */
using Library11x11.Entities;
using Library11x11.Entities.EventParams;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Library11x11 {

    public partial class Generator {

        partial class TimeGenerator {

            /// <summary>
            /// Prepares for generateMultFrames. It takes the random source from the order, rebuilds
            /// the teams as at a first-half kickoff and stops any running trigger, so the later
            /// mult trigger starts from an idle script manager.
            /// </summary>
            public void setMatchBeforeMultGenerating(MatchOrder matchOrder) {
                setStateBeforeGenerating(matchOrder);
                setStateBeforeGeneratingTime(matchOrder, TimeNumber.FIRST_TIME);
                _scriptManager.stopTrigger();
            }

            /// <summary>
            /// Chooses the generator by period. A shootout uses only the stats and the IsDebug flag
            /// from the parameters; every other period goes through generateTime.
            /// </summary>
            internal TimeRecord generate(GenerationParameters generationParams, Statistics stats = null) {
                if (generationParams.TimeNumber == TimeNumber.PENALTY_SHOOTOUT) {
                    return generatePenaltyShootout(stats, generationParams.IsDebug);
                }
                else {
                    return generateTime(generationParams, stats);
                }
            }

            /// <summary>
            /// Builds a half or extra-time record. It resets the state, replaces the event system,
            /// applies half-time substitutions and then generates frames until generationProcess is
            /// cleared or MAX_ITERATIONS is reached.
            /// </summary>
            internal TimeRecord generateTime(GenerationParameters generationParams, Statistics stats = null) {
                setStateBeforeGeneratingTime(_matchOrder, generationParams.TimeNumber);

                // A new event system is created for every period, so nothing the previous period's
                // system held carries over.
                if(generationParams.IsDebug) {
                    _eventSystem = new DebugEventSystem(this);
                }
                else {
                    _eventSystem = new EventHandlingSystem(this);
                }

                // Extra time gets an ExtraTimeRecord, which is built from the stats alone. Other
                // periods get a TimeRecord that also keeps the generation parameters.
                TimeRecord timeRecord = generationParams.TimeNumber == TimeNumber.EXTRA_TIME ? new ExtraTimeRecord(stats) : new TimeRecord(generationParams, stats);
                // _timeRecord must be set here, because the two substitution steps below read and
                // write its stats and event lists.
                _timeRecord = timeRecord;

                // The remaining-substitution counts are reduced first, and only then are the
                // events for the same substitutions created.
                updateSubstitutionRemains();
                createSubstitutionEvents(generationParams.TimeNumber);

                _currentState.generationProcess = true;
                _scriptManager.startTrigger(Configuration.CommonTriggers.startTrigger);
                int iteration = 0;
                // The clock is reset after the start trigger is launched and before the first
                // frame, so each period counts its own deciseconds from zero.
                _currentState.timeDeciseconds = 0;
                // The post-increment caps the loop at MAX_ITERATIONS frames. checkTimeEnd runs
                // before the frame is stored, so the frame in which time runs out is still added
                // to the record.
                while(_currentState.generationProcess && iteration++ < MAX_ITERATIONS) {
                    Frame frame;

                    if (generationParams.IsDebug) {
                        frame = generateDebugFrame();
                    }
                    else {
                        frame = new Frame();
                        generateFrame(frame);
                    }

                    _currentState.checkTimeEnd(timeRecord);
                    timeRecord.Frames.Add(frame);
                    timeRecord.Stats.incFrames();
                }

                // Substitution events can only be attached now, because the frame list was still
                // empty when createSubstitutionEvents ran.
                addSubstitutionEventsToFirstFrame(generationParams.TimeNumber);

                return timeRecord;
            }

            /// <summary>
            /// Subtracts each team's half-time substitution count from its remaining allowance in
            /// the new record's stats. For example, a side with 3 remaining that makes 2 changes at
            /// half time is left with 1.
            /// </summary>
            void updateSubstitutionRemains() {
                _timeRecord.Stats.SubstitutionsRemains.SetScoresTo(TeamType.HOME, _timeRecord.Stats.SubstitutionsRemains.Home - _matchOrder.OrderHome.SubstitutionsInHalfTime.Count);
                _timeRecord.Stats.SubstitutionsRemains.SetScoresTo(TeamType.GUEST, _timeRecord.Stats.SubstitutionsRemains.Guest - _matchOrder.OrderGuest.SubstitutionsInHalfTime.Count);
            }

            /// <summary>
            /// Home substitutions are added before guest ones. Both are added before any event the
            /// loop produces, so they form the leading run of _timeRecord.GameEvents.
            /// </summary>
            void createSubstitutionEvents(TimeNumber timeNumber) {
                foreach(Pair<Footballer, Footballer> substitution in _matchOrder.OrderHome.SubstitutionsInHalfTime) {
                    createSubstitutionEvent(timeNumber, substitution);
                }
                foreach (Pair<Footballer, Footballer> substitution in _matchOrder.OrderGuest.SubstitutionsInHalfTime) {
                    createSubstitutionEvent(timeNumber, substitution);
                }
            }

            void createSubstitutionEvent(TimeNumber timeNumber, Pair<Footballer, Footballer> substitution) {
                byte beginMinute = TimeType.getBeginMinute(timeNumber);
                // The record's frame list is empty at this point, so the result is the stats'
                // frame count, which is the index the period's first frame will get. For example,
                // stats counting 27000 frames and no frames yet in the record tag the event 27000.
                int frameNumber = _timeRecord.Stats.FramesCount - _timeRecord.Frames.Count;
                // The event is stamped with the period's starting minute, and its team is taken
                // from the first footballer of the pair.
                GameEvent substitutionEvent = new GameEvent(frameNumber, GameEventType.SUBSTITUTION, new SubstitutionEventParams(beginMinute, substitution.First.TeamType, false, substitution.First, substitution.Second));
                _timeRecord.GameEvents.Add(substitutionEvent);
                _timeRecord.Stats.GameEvents.Add(substitutionEvent);
                _timeRecord.Stats.Substitutions.Add(substitution);
            }

            /// <summary>
            /// Skipped for the first half. For later periods it copies the leading substitution
            /// events into frame 0 and stops at the first event of any other type, since the
            /// substitutions were added before the loop. In the first half these events stay only
            /// in the record's and the stats' event lists.
            /// </summary>
            void addSubstitutionEventsToFirstFrame(TimeNumber timeNumber) {
                if(timeNumber != TimeNumber.FIRST_TIME) {
                    foreach (AbstractGameEvent gameEvent in _timeRecord.GameEvents) {
                        if (gameEvent.EventType == GameEventType.SUBSTITUTION) {
                            _timeRecord.Frames[0].GameEvents.Add(gameEvent);
                        }
                        else {
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Runs a shootout of five kicks per side, followed by one-kick sudden-death rounds.
            /// Each kick is a trigger played out through generatePenaltyFrames, and
            /// checkPenaltyShootoutEnds is consulted after every kick.
            /// </summary>
            internal PenaltyShootoutRecord generatePenaltyShootout(Statistics stats, bool debug = false) {
                setStateBeforeGeneratingTime(_matchOrder, TimeNumber.PENALTY_SHOOTOUT);
                Geometry.clearDebugData();

                PenaltyShootoutRecord timeRecord = new PenaltyShootoutRecord(stats);
                _timeRecord = timeRecord;

                // Kicks left in the regulation five for the side that kicks first and for the side
                // that kicks second. They are reset to 1 each for sudden death.
                int firstTeamShootoutLeft = 5;
                int lastTeamShootoutLeft = 5;

                bool teamHomeBegins = _random.NextBool();
                // firstTeam holds whichever side kicks first, chosen at random. The side it holds
                // may be the guest team.
                TeamOnField firstTeam = (teamHomeBegins == true) ? _currentState.teamHome : _currentState.teamGuest;
                // Before the first kick, the attacking team is set to the side opposite the first
                // kicker.
                _currentState.teamAttack = firstTeam.enemyTeam;

                // A random draw picks the goal end. If it is true, the first-kicking side becomes
                // TeamLeft and the ball is stored at x -52. Otherwise, the second-kicking side
                // becomes TeamLeft and the ball is stored at x 52.
                bool penaltyToLeftGate = _random.NextBool();
                if(penaltyToLeftGate == true) {
                    _currentState.TeamLeft = _currentState.teamAttack.enemyTeam;
                    _currentState.ball.storedCoords = new Coords3d(-52, -5, 0);
                }
                else {
                    _currentState.TeamLeft = _currentState.teamAttack;
                    _currentState.ball.storedCoords = new Coords3d(52, -5, 0);
                }

                // Each enumerator is advanced by setCurrentPenaltist once per kick, yielding that
                // team's next taker.
                IEnumerator<FootballerOnField> firstTeamPenaltists = firstTeam.getPenaltyShootoutPlayers();
                IEnumerator<FootballerOnField> lastTeamPenaltists = firstTeam.enemyTeam.getPenaltyShootoutPlayers();

                // The opening trigger's frames are generated before any kick is taken.
                _scriptManager.startTrigger(Configuration.CommonTriggers.penaltyShootoutStartTrigger);
                generatePenaltyFrames(timeRecord, debug);

                int iteration = 0;
                // The pre-increment lets the loop run at most 49 rounds, each with one kick per
                // side.
                while((iteration = iteration + 1) < 50) {
                    _currentState.setCurrentPenaltist(firstTeamPenaltists, firstTeam, penaltyToLeftGate);
                    _scriptManager.startTrigger(Configuration.CommonTriggers.penaltyShootoutTrigger);
                    generatePenaltyFrames(timeRecord, debug);
                    // The counter drops after the kick's frames are generated, so the end check
                    // sees the score including this kick.
                    firstTeamShootoutLeft--;

                    // A true result means checkPenaltyShootoutEnds has already set the winner as
                    // teamAttack and started the end trigger. The frames generated next play out
                    // that trigger.
                    if(checkPenaltyShootoutEnds(teamHomeBegins, firstTeamShootoutLeft, lastTeamShootoutLeft)) {
                        _currentState.setCurrentLeftTeam(_currentState.teamAttack, penaltyToLeftGate);
                        generatePenaltyFrames(timeRecord, debug);
                        break;
                    }
                    else {
                        // The last frame of the kick decides whether the celebration trigger runs.
                        Frame frame = timeRecord.GetLastFrame();
                        if (containsGoalEventInFrame(frame)) {
                            _scriptManager.startTrigger(Configuration.CommonTriggers.penaltyShootoutGoalCelebrateTrigger);
                            generatePenaltyFrames(timeRecord, debug);
                        }
                    }

                    _currentState.setCurrentPenaltist(lastTeamPenaltists, firstTeam.enemyTeam, penaltyToLeftGate);
                    _scriptManager.startTrigger(Configuration.CommonTriggers.penaltyShootoutTrigger);
                    generatePenaltyFrames(timeRecord, debug);
                    lastTeamShootoutLeft--;

                    if(checkPenaltyShootoutEnds(teamHomeBegins, firstTeamShootoutLeft, lastTeamShootoutLeft)) {
                        _currentState.setCurrentLeftTeam(_currentState.teamAttack, penaltyToLeftGate);
                        generatePenaltyFrames(timeRecord, debug);
                        break;
                    } else {
                        Frame frame = timeRecord.GetLastFrame();
                        if (containsGoalEventInFrame(frame)) {
                            _scriptManager.startTrigger(Configuration.CommonTriggers.penaltyShootoutGoalCelebrateTrigger);
                            generatePenaltyFrames(timeRecord, debug);
                        }
                    }

                    // When both sides have used all their kicks and neither has won, both counters
                    // are reset to 1, which starts a sudden-death round. For example, at 3–3 after
                    // five each, both sides get one more kick, and this repeats until a round ends
                    // unequal.
                    if (firstTeamShootoutLeft == 0 && lastTeamShootoutLeft == 0) {
                        firstTeamShootoutLeft = 1;
                        lastTeamShootoutLeft = 1;
                    }
                }

                timeRecord.Stats.addStats(stats);
                return timeRecord;
            }

            /// <summary>
            /// Plays the running trigger until it stops, at most 200 frames per call. Unlike
            /// generateFrame, it runs no team logic, referee decision, ball collision or clock
            /// tick. Each frame is wrapped in a DebugFrame when debug is set.
            /// </summary>
            private void generatePenaltyFrames(TimeRecord timeRecord, bool debug) {
                int iteration = 0;
                while(_scriptManager.IsTriggerRunning && iteration++ < 200) {
                    PenaltyShootoutFrame frame = new PenaltyShootoutFrame();
                    // _currentFrame points at the frame being built, so anything that writes to
                    // the current frame during this iteration reaches this frame.
                    _currentFrame = frame;

                    foreach (FootballerOnField player in _currentState.teamHome.footballersOnField) {
                        player.State.decisionWhatToDo();
                    }
                    foreach (FootballerOnField player in _currentState.teamGuest.footballersOnField) {
                        player.State.decisionWhatToDo();
                    }

                    _scriptManager.iterate();
                    _currentState.moveUnitsToWaypoints();

                    _currentState.ball.calcNewPosition();

                    addDataToPenaltyShootoutFrame(frame);

                    if (debug) {
                        DebugFrame debugFrame = new DebugFrame(frame);
                        addDebugDataToFrame(debugFrame);
                        timeRecord.Frames.Add(debugFrame);
                    } else {
                        timeRecord.Frames.Add(frame);
                    }

                    timeRecord.Stats.incFrames();
                }
            }

            /// <summary>
            /// Maps the first and second kickers' remaining kicks onto home and guest. A side wins
            /// once its score exceeds the rival's score plus the rival's remaining kicks, because
            /// the rival can no longer catch up. For example, first side 3 of 3 and second side 0
            /// after three misses leaves 2 kicks, and 3 &gt; 2 + 0 ends it. With non-negative
            /// counters, both sides can never win at once.
            /// </summary>
            internal bool checkPenaltyShootoutEnds(bool teamHomeBegins, int teamBeginsShootoutLeft, int teamEndsShootoutLeft) {
                int homeShootoutLeft = teamHomeBegins ? teamBeginsShootoutLeft : teamEndsShootoutLeft;
                int guestShootoutLeft = teamHomeBegins ? teamEndsShootoutLeft : teamBeginsShootoutLeft;

                Scores scores = ((PenaltyShootoutRecord)_timeRecord).scores;

                bool teamHomeWins = scores.Home > guestShootoutLeft + scores.Guest;
                bool teamGuestWins = scores.Guest > homeShootoutLeft + scores.Home;

                // On a win, the winner becomes teamAttack and the end trigger starts here, before
                // the caller generates its frames.
                if (teamHomeWins || teamGuestWins) {
                    _currentState.teamAttack = teamHomeWins ? _currentState.teamHome : _currentState.teamGuest;
                    _scriptManager.startTrigger(Configuration.CommonTriggers.penaltyShootoutEndTrigger);
                    return true;
                }
                else {
                    return false;
                }
            }

            /// <summary>
            /// Generates a period for balance statistics, with a balance event system tied to the
            /// record and plain frames only. The teams come from the stored _matchOrder, while the
            /// record's match type comes from the matchOrder argument. No substitution events are
            /// created.
            /// </summary>
            public BalanceTimeRecord generateBalanceTime(MatchOrder matchOrder, TimeNumber timeNumber = TimeNumber.FIRST_TIME, Statistics stats = null, BalanceStatistics balanceStats = null) {
                setStateBeforeGeneratingTime(_matchOrder, timeNumber);

                BalanceTimeRecord timeRecord = new BalanceTimeRecord(new GenerationParameters(matchOrder.MatchType, timeNumber, false, false), stats, balanceStats);
                _eventSystem = new BalanceEventSystem(this, timeRecord);
                _timeRecord = timeRecord;

                _currentState.generationProcess = true;
                _scriptManager.startTrigger(Configuration.CommonTriggers.startTrigger);
                int iteration = 0;
                _currentState.timeDeciseconds = 0;
                while (_currentState.generationProcess && iteration++ < MAX_ITERATIONS) {

                    Frame frame = new Frame();

                    generateFrame(frame);

                    _currentState.checkTimeEnd(timeRecord);
                    timeRecord.Frames.Add(frame);
                    timeRecord.Stats.incFrames();
                }

                return timeRecord;
            }

            /// <summary>
            /// addDebugDataToFrame runs after generateFrame, so the debug data shows the state
            /// after this frame's movement, and it clears the geometry debug data it has copied.
            /// </summary>
            DebugFrame generateDebugFrame() {
                DebugFrame frame = new DebugFrame();
                generateFrame(frame);
                addDebugDataToFrame(frame);
                return frame;
            }

            /// <summary>
            /// Only the random source is taken from the order. Team state is built separately by
            /// setStateBeforeGeneratingTime.
            /// </summary>
            void setStateBeforeGenerating(MatchOrder matchOrder) {
                _random = matchOrder.Random;
            }

            /// <summary>
            /// Rebuilds both TeamOnField objects from the order on every call, so the team objects
            /// from the previous period are dropped. The ball's speed and height are zeroed, but
            /// its x and y are not reset here.
            /// </summary>
            void setStateBeforeGeneratingTime(MatchOrder matchOrder, TimeNumber timeNumber) {
                _currentState.matchIsRunning = false;

                _currentState.teamHome = new TeamOnField(this, matchOrder.OrderHome);
                _currentState.teamGuest = new TeamOnField(this, matchOrder.OrderGuest);
                _currentState.teamHome.enemyTeam = _currentState.teamGuest;
                _currentState.teamGuest.enemyTeam = _currentState.teamHome;

                _currentState.ball.setZeroSpeed();
                _currentState.ball.setZeroZ();

                // In the first half and in extra time, the order's left team and starting team
                // apply. The second half swaps both: if home started on the left, guest is on the
                // left and guest kicks off. A shootout draws the attacking team at random and
                // leaves teamLeft as it was.
                if (timeNumber == TimeNumber.FIRST_TIME || timeNumber == TimeNumber.EXTRA_TIME) {
                    _currentState.teamLeft = matchOrder.LeftTeam;
                    _currentState.teamAttack = (matchOrder.TeamBeginsMatch == TeamType.HOME) ? _currentState.teamHome : _currentState.teamGuest;
                } else if (timeNumber == TimeNumber.SECOND_TIME) {
                    _currentState.teamLeft = (matchOrder.LeftTeam == TeamType.HOME) ? TeamType.GUEST : TeamType.HOME;
                    _currentState.teamAttack = (matchOrder.TeamBeginsMatch == TeamType.HOME) ? _currentState.teamGuest : _currentState.teamHome;
                } else if (timeNumber == TimeNumber.PENALTY_SHOOTOUT) {
                    _currentState.teamAttack = (_random.NextBool()) ? _currentState.teamGuest : _currentState.teamHome;
                }


                // Requires teamAttack to be set by one of the branches above.
                _currentState.teamBeginsTime = _currentState.teamAttack.order.TeamType;

                // Called only after teamLeft and teamAttack are fixed for this period.
                _currentState.teamHome.teamLogic.setInversedPositionCoords();
                _currentState.teamGuest.teamLogic.setInversedPositionCoords();

                Geometry.clearDebugData();
            }

            /// <summary>
            /// One simulation step, in this order: team logic and unit decisions, script step,
            /// movement toward waypoints, ball physics, ball collision, clock tick and snapshot.
            /// Possession gains one point per frame for the attacking team, but only while the
            /// match is running.
            /// </summary>
            public void generateFrame(Frame frame) {
                _currentFrame = frame;
                iterateLogic();
                _scriptManager.iterate();
                _currentState.moveUnitsToWaypoints();
                _currentState.ball.calcNewPosition();
                _currentState.checkCollisionWithBall();
                _currentState.incDeciseconds();
                addDataToFrame(frame);
                if (_currentState.matchIsRunning) {
                    _timeRecord.Stats.BallPossession.AddScoreTo(_currentState.teamAttack.order.TeamType);
                }
            }

            /// <summary>
            /// The attacking and defending team logic update first. Interceptors are chosen only
            /// while the match runs and no unit owns the ball.
            /// </summary>
            void iterateLogic() {
                _currentState.teamAttack.teamLogic.updateInAttacking();
                _currentState.teamAttack.enemyTeam.teamLogic.updateInDefence();
                if (_currentState.matchIsRunning && _currentState.ball.ownerUnit == null) {

                    _currentState.teamAttack.updateInterceptorFootballer();
                    _currentState.teamAttack.enemyTeam.updateInterceptorFootballer();

                }

                thinkUnitsByLogic();
            }

            /// <summary>
            /// The ball holder decides first and is skipped in the team loops, so it decides
            /// exactly once per frame. The referee decides last.
            /// </summary>
            void thinkUnitsByLogic() {
                FootballerOnField playerWithBall = CurrentStateOnField.getPlayerWithBall(this);
                if (playerWithBall != null) {
                    playerWithBall.State.decisionWhatToDo();
                }
                foreach (FootballerOnField player in _currentState.teamHome.footballersOnField) {
                    if (player != playerWithBall) {
                        player.State.decisionWhatToDo();
                    }
                }
                foreach (FootballerOnField player in _currentState.teamGuest.footballersOnField) {
                    if (player != playerWithBall) {
                        player.State.decisionWhatToDo();
                    }
                }
                _currentState.referee.State.decisionWhatToDo();
            }

            /// <summary>
            /// Records every home footballer, then every guest footballer, keyed by footballer,
            /// with their coordinates and stamina. The referee is stored with a stamina value of 1.
            /// </summary>
            void addDataToFrame(Frame frame) {

                foreach (FootballerOnField footballer in _currentState.teamHome.footballersOnField) {
                    UnitInfo unitInfo = new UnitInfo(footballer.coords, InstantUnitState.IDLE_WALL, footballer.stamina);
                    frame.FootballersInfo.Add(footballer.footballer, unitInfo);
                }
                foreach (FootballerOnField footballer in _currentState.teamGuest.footballersOnField) {
                    UnitInfo unitInfo = new UnitInfo(footballer.coords, InstantUnitState.IDLE_WALL, footballer.stamina);
                    frame.FootballersInfo.Add(footballer.footballer, unitInfo);
                }

                frame.ballCoords = _currentState.ball.coords;
                frame.ballSpin = _currentState.ball.spin;
                // The frame's Y spin is written from the negated ball Z spin, and its Z spin from
                // the ball Y spin.
                frame.ballSpin.Y = -_currentState.ball.spin.Z;
                frame.ballSpin.Z = _currentState.ball.spin.Y;
                frame.refereeInfo = new UnitInfo(_currentState.referee.coords, InstantUnitState.IDLE_WALL, 1);

                // Each frame gets its own Scores objects built from the current totals.
                frame.scores = new Scores(_timeRecord.Stats.Scores);
                frame.redCards = new Scores(_timeRecord.Stats.RedCards);

                // In the first extra-time period, once the clock reaches half the period length in
                // deciseconds, it is pinned at half the extra-time length. For a 30-minute period,
                // that pins it at 15 × 600 = 9000 on every later frame.
                if(_currentState.isFirstExtraTime(_timeRecord) && _currentState.timeDeciseconds >= (TimeType.getTimeDurationInMinutes(_timeRecord.TimeNumber) / 2) * 600) {
                    _currentState.timeDeciseconds = (TimeType.getTimeDurationInMinutes(TimeNumber.EXTRA_TIME) / 2) * 600;
                }
                // Match seconds are the period's start minute in deciseconds plus the clock,
                // divided by 10. For example, start minute 45 and clock 1234 give (27000 + 1234) /
                // 10 = 2823.
                frame.currentGameSeconds = (TimeType.getBeginMinute(_timeRecord.TimeNumber) * 600 + _currentState.timeDeciseconds) / 10;
                if(_currentState.ball.ownerUnit is FootballerOnField) {
                    frame.FootballerWithBall = (_currentState.ball.ownerUnit as FootballerOnField).footballer;
                }
                else {
                    frame.FootballerWithBall = null;
                }
                frame.cameraMode = CurrentState.cameraMode;

                frame.isMatchRunning = CurrentState.matchIsRunning;
            }

            /// <summary>
            /// Missing values are written as the string "null". A ball owner that is not a
            /// footballer is shown as "Referee". The geometry circles collected since the last
            /// clear are copied, then cleared, so each debug frame holds only its own circles.
            /// </summary>
            void addDebugDataToFrame(DebugFrame frame) {
                addFootballersDebugDataToFrame(ref frame);
                frame.refereeWaypoint = _currentState.referee.waypoint;
                frame.refereeRunningType = _currentState.referee.RunningSpeed.ToString();
                frame.refereeState = _currentState.referee.State.ToString();

                frame.matchIsRunning = _currentState.matchIsRunning;
                frame.teamAttack = (_currentState.IsTeamAttack) ? _currentState.teamAttack.order.TeamType.ToString() : "null";
                frame.teamLastTouch = (_currentState.teamLastTouch != null) ? _currentState.teamLastTouch.order.TeamType.ToString() : "null";

                if (_currentState.ball.ownerUnit != null) {
                    frame.ballOwnerUnit = (_currentState.ball.ownerUnit is FootballerOnField) ? (_currentState.ball.ownerUnit as FootballerOnField).footballer.Number.ToString() : "Referee";
                } else {
                    frame.ballOwnerUnit = "null";
                }
                frame.ballControlType = _currentState.ball.controlType.ToString();
                frame.ballSpeed = _currentState.ball.speed;
                frame.ballIsScripted = _currentState.ball.IsScripted;
                frame.circles = new List<Coords>(Geometry.circles);
                frame.circlesRadiuses = new List<double>(Geometry.circlesRadiuses);

                // When no trigger is running, the frame is labelled as driven by game logic.
                if (_scriptManager.IsTriggerRunning) {
                    frame.currentTrigger = _scriptManager.CurrentTrigger.Name;
                } else {
                    frame.currentTrigger = "Game logic";
                }

                Geometry.clearDebugData();
            }

            /// <summary>
            /// Shootout attempts and penalty scores are added only when the current record is a
            /// shootout record. Otherwise the frame gets just the normal data.
            /// </summary>
            void addDataToPenaltyShootoutFrame(PenaltyShootoutFrame frame) {
                addDataToFrame(frame);
                PenaltyShootoutRecord penaltyShootoutRecord;
                if ((penaltyShootoutRecord = _timeRecord as PenaltyShootoutRecord) != null) {
                    frame.homeTeamAttempts = new List<bool>(penaltyShootoutRecord.homeTeamAttempts);
                    frame.guestTeamAttempts = new List<bool>(penaltyShootoutRecord.guestTeamAttempts);
                    frame.penaltyScores = new Scores(penaltyShootoutRecord.scores);
                }
            }

            /// <summary>
            /// Home players are added before guest players, matching the order used in
            /// addDataToFrame.
            /// </summary>
            void addFootballersDebugDataToFrame(ref DebugFrame frame) {

                foreach (FootballerOnField footballer in _currentState.teamHome.footballersOnField) {
                    FootballerDebugInfo debugInfo = getDebugDataForFootballer(footballer);
                    frame.TeamsDebugInfo.Add(debugInfo);
                }
                foreach (FootballerOnField footballer in _currentState.teamGuest.footballersOnField) {
                    FootballerDebugInfo debugInfo = getDebugDataForFootballer(footballer);
                    frame.TeamsDebugInfo.Add(debugInfo);
                }
            }

            /// <summary>
            /// A missing opponent is recorded as an empty string. The active zone is stored as its
            /// two corner points.
            /// </summary>
            FootballerDebugInfo getDebugDataForFootballer(FootballerOnField player) {
                FootballerDebugInfo info = new FootballerDebugInfo();

                info.waypoint = player.waypoint;
                info.runningType = player.RunningSpeed.ToString();
                info.shockTime = player.shockCount;
                info.slowpokeCount = player.slowpokeCount;
                info.isScripted = player.isScripted;
                info.opponentNumber = (player.opponent != null) ? player.opponent.footballer.Number.ToString() : "";
                info.attackLineX = player.tacticPositions.attackCoords.X;
                info.defendLineX = player.tacticPositions.defendCoords.X;
                info.state = player.State.ToString();
                info.activeZone = new Pair<Coords, Coords>(new Coords(player.activeZone.x1, player.activeZone.y1), new Coords(player.activeZone.x2, player.activeZone.y2));
                
                return info;
            }

            /// <summary>
            /// Runs the parsed mult text as a temporary trigger from a first-half setup, with the
            /// match not running and the left team attacking. It returns the debug frames in a list
            /// rather than adding them to the record. The loop stops when the trigger ends, when
            /// another trigger replaces it (checked by name), or at MAX_ITERATIONS.
            /// </summary>
            public List<Frame> generateMultFrames(GenerationParameters generationParams, string multText) {
                setStateBeforeGeneratingTime(_matchOrder, TimeNumber.FIRST_TIME);
                _eventSystem = new DebugEventSystem(this);

                // The record has no statistics argument here, so nothing from an earlier period is
                // carried into it.
                _timeRecord = new TimeRecord(generationParams);
                _currentState.setMatchRunning(false);
                _currentState.teamAttack = _currentState.TeamLeft;

                Mult mult = Configuration.parseMult(multText);
                List<Frame> frames = new List<Frame>();

                Trigger trigger = new Trigger("TempTrigger", mult);

                _currentState.generationProcess = true;
                _scriptManager.startTrigger(trigger);
                _currentState.timeDeciseconds = 0;
                int iteration = 0;
                while (_scriptManager.IsTriggerRunning && _scriptManager.CurrentTrigger.Name == "TempTrigger" && iteration++ < MAX_ITERATIONS) {

                    DebugFrame frame = generateDebugFrame();

                    frames.Add(frame);
                }
                return frames;
            }
        }

        partial class CurrentStateOnField {

            /// <summary>
            /// The owning generator, used to build the ball, referee and decision system and to
            /// reach the current record.
            /// </summary>
            private TimeGenerator _generator;

            public FootballerDecisionsSystem decisionSystem;

            public Ball ball;
            public Unit referee;

            /// <summary>
            /// An explicitly set tackler; when it is null, the TacklingPlayer lookup falls back to
            /// the defending side's closest player.
            /// </summary>
            public FootballerOnField tacklingPlayer;
            public FootballerOnField assistant;
            /// <summary>
            /// The last footballer to touch the ball. It answers ScoredPlayer lookups and stands in
            /// for PlayerWithBall when no footballer owns the ball.
            /// </summary>
            public FootballerOnField lastTouchPlayer;

            /// <summary>
            /// Tenths of a second since the start of the current period. Each generation entry
            /// point resets it to zero, and generateFrame advances it through incDeciseconds.
            /// </summary>
            public int timeDeciseconds = 0;

            public TeamOnField teamHome = null;
            public TeamOnField teamGuest = null;
            /// <summary>
            /// A null value means no attacking team, which IsTeamAttack reports and many lookups
            /// below fall back on.
            /// </summary>
            public TeamOnField teamAttack = null;
            public TeamOnField teamLastTouch = null;

            // this team always stands on the left side of the field
            public TeamType teamLeft = TeamType.HOME;

            /// <summary>
            /// Set from the attacking team at the start of each period.
            /// </summary>
            public TeamType teamBeginsTime = TeamType.HOME;

            /// <summary>
            /// The loop flag for generateTime and generateBalanceTime; clearing it ends the period
            /// after the current frame.
            /// </summary>
            public bool generationProcess = true;
            public bool slowMode = false;
            public bool cornerSideUp = true;

            /// <summary>
            /// Gates possession counting and interceptor updates.
            /// </summary>
            public bool matchIsRunning = false;

            public bool timeIsRunning = false;

            internal CameraMode cameraMode = CameraMode.BALL;

            /// <summary>
            /// Builds the ball, the referee with its referee state and the decision system. The
            /// teams stay null until setStateBeforeGeneratingTime assigns them.
            /// </summary>
            public CurrentStateOnField(TimeGenerator generator) {
                _generator = generator;

                ball = new Ball(_generator);
                referee = new Unit(_generator);
                referee.setState(new RefereeState(_generator, referee));
                decisionSystem = new FootballerDecisionsSystem(_generator);
            }

            /// <summary>
            /// The setter stores only the team's TeamType. The getter therefore returns the current
            /// object for that side even after the teams have been rebuilt.
            /// </summary>
            public TeamOnField TeamLeft {
                get {
                    return teamLeft == TeamType.HOME ? teamHome : teamGuest;
                }
                set {
                    teamLeft = value.order.TeamType;
                }
            }

            public bool IsTeamAttack {
                get {
                    return teamAttack != null;
                }
            }
            
            /// <summary>
            /// Resolves a mult function name to a footballer. Without an attacking team, attacking
            /// lookups fall back to home, defending lookups to guest, and Forward and the
            /// nearest-to-ball lookups return null. The corner, set-piece and penalty lookups
            /// require teamAttack to be set.
            /// </summary>
            public FootballerOnField getFootballerByName(MultFunctionParameters name) {
                switch (name.enumParameter) {

                    case MultFunctionsEnum.GoalkeeperAttack:
                        if (IsTeamAttack) {
                            return teamAttack.goalkeeper;
                        }
                        return teamHome.goalkeeper;
                    case MultFunctionsEnum.GoalkeeperDefend:
                        if (IsTeamAttack) {
                            return teamAttack.enemyTeam.goalkeeper;
                        }
                        return teamGuest.goalkeeper;
                    case MultFunctionsEnum.CaptainAttack:
                        if (IsTeamAttack) {
                            return teamAttack.captain;
                        }
                        return teamHome.captain;
                    case MultFunctionsEnum.CaptainDefend:
                        if (IsTeamAttack) {
                            return teamAttack.enemyTeam.captain;
                        }
                        return teamGuest.captain;
                    case MultFunctionsEnum.CornerPlayer:
                        return teamAttack.getCornerExecutor();
                    case MultFunctionsEnum.StandartsPlayer:
                        return teamAttack.getFreekickExecutor();
                    case MultFunctionsEnum.PenaltyPlayer:
                        return teamAttack.penalty;
                    case MultFunctionsEnum.TacklingPlayer:
                        if (IsTeamAttack) {
                            if (tacklingPlayer != null) {
                                return tacklingPlayer;
                            }
                            return teamAttack.enemyTeam.closestToBall;
                        }
                        return teamGuest.closestToBall;
                    case MultFunctionsEnum.Forward:
                        if (IsTeamAttack) {
                            return teamAttack.getForward();
                        }
                        return null;
                    case MultFunctionsEnum.PlayerWithBall:
                        // When the ball is free or held by the referee, the last player to touch
                        // it is returned instead.
                        if(ball.ownerUnit is FootballerOnField) {
                            return ball.ownerUnit as FootballerOnField;
                        }
                        return lastTouchPlayer;
                    case MultFunctionsEnum.NearestToBallAttack:
                        if (IsTeamAttack) {
                            return getNearestToBallAttack(_generator);
                        }
                        return null;
                    case MultFunctionsEnum.SecondNearestToBallAttack:
                        if (IsTeamAttack) {
                            // Takes the second entry of the two footballers nearest the ball.
                            return teamAttack.getNearestFootballersTo(ball.coords.Coords2d, 2)[1];
                        }
                        return null;
                    case MultFunctionsEnum.NearestToBallDefend:
                        if (IsTeamAttack) {
                            return getNearestToBallDefend(_generator);
                        }
                        return null;
                    case MultFunctionsEnum.SecondNearestToBallDefend:
                        if (IsTeamAttack) {
                            return teamAttack.enemyTeam.getNearestFootballersTo(ball.coords.Coords2d, 2)[1];
                        }
                        return null;
                    case MultFunctionsEnum.ScoredPlayer:
                        return lastTouchPlayer;

                    default:
                        return null;
                }
            }

            /// <summary>
            /// Adds the period's start minute to the full minutes elapsed, plus one. For example,
            /// start minute 45 and clock 1234 give 45 + 2 + 1 = 48.
            /// </summary>
            internal byte getCurrentMatchMinute() {
                return (byte)(TimeType.getBeginMinute(_generator.TimeRecord.TimeNumber) + (byte)GMath.Truncate(timeDeciseconds / 600.0) + 1); 
            }

            /// <summary>
            /// Counts from the period's own start. For example, clock 1234 gives 2 full minutes + 1
            /// = 3.
            /// </summary>
            internal byte getCurrentTimeMinute() {
                return (byte)(GMath.Truncate(timeDeciseconds / 600.0) + 1);
            }

            // Parameters methods

            internal static object getDistanceToDefendGoal(TimeGenerator generator) {
                // Measures from the ball to the goal point on the side opposite the attacking
                // team: x 45 when the attacking team is on the left, x -45 when it is on the
                // right. It returns 0.0 when teamAttack is neither team, for example when it is
                // null.
                if(generator.CurrentState.teamAttack == generator.CurrentState.TeamLeft) {
                    return Geometry.calcDistance(generator.CurrentState.ball.coords.Coords2d, new Coords(45.0, 0.0));
                } 
                else if(generator.CurrentState.teamAttack == generator.CurrentState.TeamLeft.enemyTeam) {
                    return Geometry.calcDistance(generator.CurrentState.ball.coords.Coords2d, new Coords(-45.0, 0.0));
                }
                else {
                    // if teamAttack is not installed
                    return 0.0;
                }
            }

            /// <summary>
            /// Only a footballer holding the ball gets a rank. The call recomputes
            /// decisionSystem.bestScatter, overwriting its previous value, and returns its second
            /// element. A free ball or a referee-held ball gives 0.0.
            /// </summary>
            internal static object getShotOnGoalRank(TimeGenerator generator) {
                if (generator.CurrentState.ball.ownerUnit != null) {
                    if(generator.CurrentState.ball.ownerUnit is FootballerOnField) {
                        generator.CurrentState.decisionSystem.calcBestScatter(generator.CurrentState.ball.ownerUnit as FootballerOnField);
                        return generator.CurrentState.decisionSystem.bestScatter.Second;
                    }
                }
                return 0.0;
            }

            /// <summary>
            /// As with the shot rank, a free ball or a ball held by a non-footballer gives 0.0.
            /// </summary>
            internal static object getGoalProbability(TimeGenerator generator) {
                if (generator.CurrentState.ball.ownerUnit != null) {
                    if(generator.CurrentState.ball.ownerUnit is FootballerOnField) {
                        return Geometry.getGoalProbability(generator);
                    }
                }
                return 0.0;
            }

            /// <summary>
            /// Requires teamAttack to be set.
            /// </summary>
            internal static object getDefendGoalkeeperCanSave(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.enemyTeam.isGoalkeeperCanSave() ? 1.0 : 0.0;
            }

            internal static object getDefenderCanSave(TimeGenerator generator) {
                List<FootballerOnField> defenders = generator.CurrentState.teamAttack.enemyTeam.getDefendersCanSave();
                return defenders.Count > 0 ? 1.0 : 0.0;
            }

            internal static object getIsBallInHand(TimeGenerator generator) {
                return generator.CurrentState.ball.controlType == BallControlType.HAND ? 1.0 : 0.0;
            }

            /// <summary>
            /// Returns 1.0 when the last player to touch the ball is not on the attacking team. It
            /// requires lastTouchPlayer to be set.
            /// </summary>
            internal static object getIsOwnGoal(TimeGenerator generator) {
                return getScoredPlayer(generator).team != generator.CurrentState.teamAttack ? 1.0 : 0.0;
            }

            internal static object getIsBallInFoot(TimeGenerator generator) {
                return generator.CurrentState.ball.controlType == BallControlType.FOOT ? 1.0 : 0.0;
            }

            /// <summary>
            /// The ball's height before its latest position update.
            /// </summary>
            internal static object getPreviousBallPositionZ(TimeGenerator generator) {
                return generator.CurrentState.ball.oldCoords.Z;
            }

            /// <summary>
            /// Gives the goal difference from the attacking team's side. At home 2, guest 1, a home
            /// attack gives 1.0 and a guest attack gives -1.0. When teamAttack is null, the guest's
            /// view is used.
            /// </summary>
            internal static object getScoresDifference(TimeGenerator generator) {
                if(generator.CurrentState.teamAttack == generator.CurrentState.teamHome) {
                    return (double)(generator.TimeRecord.Stats.Scores.Home - generator.TimeRecord.Stats.Scores.Guest);
                } else {
                    return (double)(generator.TimeRecord.Stats.Scores.Guest - generator.TimeRecord.Stats.Scores.Home);
                }
            }

            internal static object getCurrentMinute(TimeGenerator generator) {
                return (double)generator.CurrentState.getCurrentMatchMinute();
            }

            /// <summary>
            /// Reads the record's last frame, which in a shootout is the final frame of the kick
            /// just played.
            /// </summary>
            internal static object getIsLastAttemptSuccess(TimeGenerator generator) {
                Frame frame = generator.TimeRecord.GetLastFrame();
                return containsGoalEventInFrame(frame) ? 1.0 : 0.0;
            }

            /// <summary>
            /// Adds the defending team's serious and minor injuries. A footballer listed in both
            /// lists is counted twice.
            /// </summary>
            internal static object getInjuredFootballersInDefendTeamCount(TimeGenerator generator) {
                TeamType team = generator.CurrentState.teamAttack.enemyTeam.order.TeamType;
                int count = generator.TimeRecord.Stats.SeriousInjuredFootballers.FindAll(f => f.TeamType == team).Count;
                count += generator.TimeRecord.Stats.MinorInjuredFootballers.FindAll(f => f.TeamType == team).Count;
                return (double)count;
            }

            /// <summary>
            /// A constant that ignores the generator. It equals the goal x used by
            /// getDistanceToDefendGoal.
            /// </summary>
            internal static object getFieldWidth(TimeGenerator generator) {
                return 45.0;
            }

            // Entities geters

            internal static FootballerOnField getPlayerWithBall(TimeGenerator generator) {
                // Returns null when the ball is free or owned by the referee. thinkUnitsByLogic
                // uses it to pick which unit decides first.
                if (generator.CurrentState.ball.ownerUnit is FootballerOnField) {
                    return generator.CurrentState.ball.ownerUnit as FootballerOnField;
                }
                else return null;
            }

            internal static FootballerOnField getScoredPlayer(TimeGenerator generator) {
                return generator.CurrentState.lastTouchPlayer;
            }

            internal static FootballerOnField getCornerPlayer(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.getCornerExecutor();
            }

            internal static FootballerOnField getStandartsPlayer(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.getFreekickExecutor();
            }

            internal static FootballerOnField getTacklingPlayer(TimeGenerator generator) {
                return generator.CurrentState.tacklingPlayer;
            }

            internal static FootballerOnField getGoalkeeperAttack(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.goalkeeper;
            }

            internal static FootballerOnField getGoalkeeperDefend(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.enemyTeam.goalkeeper;
            }

            /// <summary>
            /// The nearest-player getters measure from ball.PhysicCoords, while the second-nearest
            /// lookups in getFootballerByName use ball.coords.
            /// </summary>
            internal static FootballerOnField getNearestToBallAttack(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.getNearestFootballersTo(generator.CurrentState.ball.PhysicCoords.Coords2d, 1)[0];
            }

            internal static FootballerOnField getNearestToBallDefend(TimeGenerator generator) {
                return generator.CurrentState.teamAttack.enemyTeam.getNearestFootballersTo(generator.CurrentState.ball.PhysicCoords.Coords2d, 1)[0];
            }

            // Area getters

            internal static Rectangle getPenaltyArea(TimeGenerator generator) {
                // The area getters ignore the generator and return fixed areas from Configuration.
                return Configuration.PenaltyArea;
            }

            internal static Rectangle getEndFieldArea(TimeGenerator generator) {
                return Configuration.EndField;
            }

            internal static Rectangle getFreekickWithWallArea(TimeGenerator generator) {
                return Configuration.FreekickWithWallArea;
            }

            internal static Rectangle getFreekickShotArea(TimeGenerator generator) {
                return Configuration.FreekickShotArea;
            }

            /// <summary>
            /// Expects at least one object. A footballer first yields its current shooting skill;
            /// anything else gives 0.0.
            /// </summary>
            internal static object getShootingParameter(TimeGenerator generator, List<object> objects) {
                if(objects[0] is FootballerOnField) {
                    return (objects[0] as FootballerOnField).getCurrentSkill(Skill.SHOOTING);
                }
                else return 0.0;
            }
        }
    }
}
