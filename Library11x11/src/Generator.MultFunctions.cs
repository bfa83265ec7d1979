/*
 * Script actions for the nested Mult class, each a static method taking the TriggersMultsManager
 * and a params array of MultFunctionParameters and reading or changing the manager's CurrentState.
 * They fall into groups: choosing which roles take part (UsesRoles, ExcludeRoles), building
 * figures stored by the string key in args[0] through updateFiguresDictionary, picking footballers
 * into named user roles through updateUserRoles, moving units by setting coords or waypoints and
 * then calling setUnitScriptedStates and usually setScriptedState, waiting on SleepConditions, and
 * placing the ball. Functions that look a figure up in scriptManager.Figures by key depend on a
 * Create or BuildWall call having stored it under that key first. Figure coordinates and field
 * coordinates are converted with CurrentState.inverseCoords, which the code applies in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Library11x11
{
    public partial class Generator
    {
        private partial class Mult
        {
            /// <summary>
            /// Смена ролей, которые будут участвовать в скриптах
            /// </summary>        
            public static void UsesRoles(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Each parameter names one role. Single roles resolve to one unit, while
                // OthersAttack and OthersDefend walk the manager's whole collection.
                foreach (var parameter in args)
                {
                    // Every case except Referee reads from teamAttack only when IsTeamAttack is
                    // true, so when it is false unit is still null when it reaches
                    // setUnitScriptedStates at the end of the iteration.
                    Unit unit = null;
                    // Attacking roles are read from teamAttack and defending roles from
                    // teamAttack.enemyTeam, so which side counts as defending always follows the
                    // current attacking team.
                    switch (parameter.enumParameter)
                    {
                        case MultFunctionsEnum.GoalkeeperAttack:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                unit = scriptManager.CurrentState.teamAttack.goalkeeper;
                            }
                            break;

                        case MultFunctionsEnum.GoalkeeperDefend:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                unit = scriptManager.CurrentState.teamAttack.enemyTeam.goalkeeper;
                            }
                            break;

                        case MultFunctionsEnum.CaptainAttack:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                unit = scriptManager.CurrentState.teamAttack.captain;
                            }
                            break;

                        case MultFunctionsEnum.CaptainDefend:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                unit = scriptManager.CurrentState.teamAttack.enemyTeam.captain;
                            }
                            break;

                        case MultFunctionsEnum.CornerPlayer:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                unit = scriptManager.CurrentState.teamAttack.getCornerExecutor();
                            }
                            break;

                        case MultFunctionsEnum.StandartsPlayer:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                unit = scriptManager.CurrentState.teamAttack.getFreekickExecutor();
                            }
                            break;

                        case MultFunctionsEnum.PenaltyPlayer:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                unit = scriptManager.CurrentState.teamAttack.penalty;
                            }
                            break;

                        case MultFunctionsEnum.OthersAttack:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                // Every footballer in OthersAttack is given the same call that a
                                // single role gets below, with 0 as the second argument.
                                foreach (var footballer in scriptManager.OthersAttack)
                                {
                                    scriptManager.setUnitScriptedStates(footballer, 0);
                                }
                            }
                            break;

                        case MultFunctionsEnum.OthersDefend:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                foreach (var footballer in scriptManager.OthersDefend)
                                {
                                    scriptManager.setUnitScriptedStates(footballer, 0);
                                }
                            }
                            break;

                        case MultFunctionsEnum.Referee:
                            unit = scriptManager.CurrentState.referee;
                            break;

                        default:
                            // The message joins the whole parameter value, through its ToString,
                            // rather than just enumParameter.
                            throw new Exception("Role '" + parameter + "' not found!");
                    }
                    // The second argument is always 0 here, while the Involve and GoTo functions
                    // pass args[1].floatParameter from the script.
                    scriptManager.setUnitScriptedStates(unit, 0);
                }
                // The role loop can change OthersAttack and OthersDefend, so both enumerator sets
                // are rebuilt from the current collections once every parameter has been handled.
                scriptManager.MultEnumerators.updateOthersAttackIEnumerators(scriptManager.OthersAttack);
                scriptManager.MultEnumerators.updateOthersDefendIEnumerators(scriptManager.OthersDefend);
            }

            /// <summary>
            /// Исключает роли из всех участвующих в скриптах
            /// </summary>        
            public static void ExcludeRoles(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Only roles belonging to a single unit can be excluded. Each one is taken out of
                // OthersAttack or OthersDefend, depending on its side, with false as the second
                // argument.
                foreach (var parameter in args)
                {
                    // As in UsesRoles, no case does anything unless IsTeamAttack is true. The one
                    // difference is that a role unknown to this switch still throws.
                    switch (parameter.enumParameter)
                    {
                        case MultFunctionsEnum.GoalkeeperAttack:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                scriptManager.removeFromOthersAttack(scriptManager.CurrentState.teamAttack.goalkeeper, false);
                            }
                            break;

                        case MultFunctionsEnum.GoalkeeperDefend:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                scriptManager.removeFromOthersDefend(scriptManager.CurrentState.teamAttack.enemyTeam.goalkeeper, false);
                            }
                            break;

                        case MultFunctionsEnum.CaptainAttack:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                scriptManager.removeFromOthersAttack(scriptManager.CurrentState.teamAttack.captain, false);
                            }
                            break;

                        case MultFunctionsEnum.CaptainDefend:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                scriptManager.removeFromOthersDefend(scriptManager.CurrentState.teamAttack.enemyTeam.captain, false);
                            }
                            break;

                        case MultFunctionsEnum.CornerPlayer:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                scriptManager.removeFromOthersAttack(scriptManager.CurrentState.teamAttack.getCornerExecutor(), false);
                            }
                            break;

                        case MultFunctionsEnum.StandartsPlayer:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                scriptManager.removeFromOthersAttack(scriptManager.CurrentState.teamAttack.getFreekickExecutor(), false);
                            }
                            break;

                        case MultFunctionsEnum.PenaltyPlayer:
                            if (scriptManager.CurrentState.IsTeamAttack)
                            {
                                scriptManager.removeFromOthersAttack(scriptManager.CurrentState.teamAttack.penalty, false);
                            }
                            break;

                        // OthersAttack, OthersDefend and Referee have no case in this switch and
                        // land here, so passing them throws.
                        default:
                            throw new Exception("Role '" + parameter + "' not found!");
                    }

                }
                // Removals change the collections, so the enumerators are rebuilt after the loop,
                // the same way UsesRoles does it.
                scriptManager.MultEnumerators.updateOthersAttackIEnumerators(scriptManager.OthersAttack);
                scriptManager.MultEnumerators.updateOthersDefendIEnumerators(scriptManager.OthersDefend);
            }

            /// <summary>
            /// Устанавливает в начало списка OthersTeam/OthersDefend перечисленные через параметры вратаря из атакующей/защищающейся команды
            /// </summary>        
            public static void ResetNextOther(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Only args[0] is read. An empty argument array makes the indexing throw.
                scriptManager.MultEnumerators.ResetNextOther(args[0].enumParameter);
            }

            /// <summary>
            /// Создает круг и сохраняет в глобальный список фигур (Ключ - параметр[0])
            /// </summary>
            public static void CreateCircle(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                Circle result;
                double centerX;
                double centerY;
                double radius;

                // The argument count picks the layout. With five or more arguments the figure is
                // dynamic, its numbers sit in args[2..4], and args[1] is left for
                // createDynamicFigure, which gets the whole array. With four arguments the figure
                // is static and its numbers sit in args[1..3]. Example: ["c", 0, 0, 9.15] gives a
                // static circle centred at (0,0) with radius 9.15.
                if (args.Length > 4)
                {
                    centerX = args[2].floatParameter;
                    centerY = args[3].floatParameter;
                    radius = args[4].floatParameter;
                    // DynamicCircle takes the radius first, while Circle below takes it last. Keep
                    // this order in mind when changing either call.
                    result = new DynamicCircle(radius, centerX, centerY);
                    scriptManager.createDynamicFigure(args, result);
                }
                else
                {
                    // Static layout: args[1] and args[2] are the centre and args[3] is the radius.
                    centerX = args[1].floatParameter;
                    centerY = args[2].floatParameter;
                    radius = args[3].floatParameter;
                    result = new Circle(centerX, centerY, radius);
                }

                // Both branches store the figure under the key in args[0], so later functions find
                // it by that name.
                scriptManager.updateFiguresDictionary(args[0].stringParameter, result);

            }

            /// <summary>
            /// Создает прямую и сохраняет в глобальный список фигур (Ключ - параметр[0])
            /// </summary>
            public static void CreateLine(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                Line result;
                double x1;
                double y1;
                double x2;
                double y2;

                // Six or more arguments give a dynamic line with endpoints in args[2..5], args[1]
                // going to createDynamicFigure. Five arguments give a static line with endpoints
                // in args[1..4]. BuildWall reads the static positions back from the array it
                // passes in.
                if (args.Length > 5)
                {
                    x1 = args[2].floatParameter;
                    y1 = args[3].floatParameter;
                    x2 = args[4].floatParameter;
                    y2 = args[5].floatParameter;
                    result = new DynamicLine(x1, y1, x2, y2);
                    scriptManager.createDynamicFigure(args, result);
                }
                else
                {
                    // Static layout: (args[1], args[2]) to (args[3], args[4]).
                    x1 = args[1].floatParameter;
                    y1 = args[2].floatParameter;
                    x2 = args[3].floatParameter;
                    y2 = args[4].floatParameter;
                    result = new Line(x1, y1, x2, y2);
                }



                scriptManager.updateFiguresDictionary(args[0].stringParameter, result);
            }

            /// <summary>
            /// Создает двойную прямую и сохраняет в глобальный список фигур (Ключ - параметр[0])
            /// </summary>
            public static void CreateLine3d(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The layout is always fixed at seven entries: key, x1, y1, x2, y2, then z1 and z2
                // after all the planar values. There is no dynamic variant.
                var x1 = args[1].floatParameter;
                var y1 = args[2].floatParameter;
                var x2 = args[3].floatParameter;
                var y2 = args[4].floatParameter;
                var z1 = args[5].floatParameter;
                var z2 = args[6].floatParameter;
                var result = new Line3d(x1, y1, x2, y2, z1, z2);
                scriptManager.updateFiguresDictionary(args[0].stringParameter, result);
            }

            /// <summary>
            /// Создает вертикальный прямоугольник и сохраняет в глобальный список фигур (Ключ - параметр[0])
            /// </summary>
            public static void CreateVerticalRectangle(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Same seven-entry layout as CreateLine3d, with the lower and upper heights in
                // args[5] and args[6].
                var x1 = args[1].floatParameter;
                var y1 = args[2].floatParameter;
                var x2 = args[3].floatParameter;
                var y2 = args[4].floatParameter;
                var zBottom = args[5].floatParameter;
                var zTop = args[6].floatParameter;
                var result = new VerticalRectangle(x1, y1, x2, y2, zBottom, zTop);
                scriptManager.updateFiguresDictionary(args[0].stringParameter, result);
            }

            /// <summary>
            /// Создает прямоугольник и сохраняет в глобальный список фигур (Ключ - параметр[0])
            /// </summary>
            public static void CreateRectangle(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                Rectangle result;
                double x1;
                double y1;
                double x2;
                double y2;

                // Same count rule as CreateLine: more than five arguments means dynamic with
                // args[2..5], otherwise static with args[1..4].
                if (args.Length > 5)
                {
                    x1 = args[2].floatParameter;
                    y1 = args[3].floatParameter;
                    x2 = args[4].floatParameter;
                    y2 = args[5].floatParameter;
                    result = new DynamicRectangle(x1, y1, x2, y2);
                    scriptManager.createDynamicFigure(args, result);
                }
                else
                {
                    x1 = args[1].floatParameter;
                    y1 = args[2].floatParameter;
                    x2 = args[3].floatParameter;
                    y2 = args[4].floatParameter;
                    result = new Rectangle(x1, y1, x2, y2);
                }

                scriptManager.updateFiguresDictionary(args[0].stringParameter, result);
            }

            /// <summary>
            /// Создает "прямоугольник" и сохраняет в глобальный список фигур (Ключ - параметр[0])
            /// (Используется для ударов)
            /// </summary>
            public static void CreateShotRect(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The shot starts from the attacking footballer nearest the ball. calcBestScatter
                // has to run before bestScatter is read, because it fills in the target point for
                // that footballer.
                var nearestToBall = CurrentStateOnField.getNearestToBallAttack(scriptManager.Generator);
                scriptManager.CurrentState.decisionSystem.calcBestScatter(nearestToBall);
                var point = scriptManager.CurrentState.decisionSystem.bestScatter.First;
                var gatePointA = new Coords(45, 3.66);
                var gatePointB = new Coords(45, -3.66);
                scriptManager.CurrentState.inverseX(ref gatePointA.X);
                scriptManager.CurrentState.inverseX(ref gatePointB.X);
                // The shot line toward the goal is built from the shooter's coords and the target
                // point returned by the scatter calculation.
                var shotLine = Geometry.getShotLineOnGoal(nearestToBall.coords, point, scriptManager.CurrentState);
                // Taking the absolute value puts both x values on the positive-x side whatever
                // their sign before, and then both move outward by half a ball radius.
                shotLine.x1 = GMath.Abs(shotLine.x1) + Ball.radius / 2;
                shotLine.x2 = GMath.Abs(shotLine.x2) + Ball.radius / 2;
                // A value in args[1] that matches no case leaves this default-constructed
                // rectangle, and it is still stored under the key.
                var result = new VerticalRectangle();
                // args[1] names the band to build. Every variant is a vertical rectangle standing
                // at x = shotLine.x1.
                switch (args[1].stringParameter)
                {
                    case "Gate":
                        // The y ends are clamped to [-3.66 + 2r, 3.66 - 2r], where r is
                        // Ball.radius, and the top is 2.44 - 2r, so the band stays two ball radii
                        // inside the ±3.66 and 2.44 bounds.
                        Geometry.clamp(ref shotLine.y1, -3.66 + 2 * Ball.radius, 3.66 - 2 * Ball.radius);
                        Geometry.clamp(ref shotLine.y2, -3.66 + 2 * Ball.radius, 3.66 - 2 * Ball.radius);
                        result = new VerticalRectangle(shotLine.x1, shotLine.y1, shotLine.x1, shotLine.y2, 0, 2.44 - 2 * Ball.radius);
                        break;
                    case "AboveGate":
                        // The y span is left as the shot line gives it. The height band runs from
                        // 2.44 + 2r to 2.44 + 4r, a strip two radii tall starting two radii above
                        // 2.44.
                        result = new VerticalRectangle(shotLine.x1, shotLine.y1, shotLine.x1, shotLine.y2, 2.44 + 2 * Ball.radius, 2.44 + 4 * Ball.radius);
                        break;
                    case "Poster":
                        // The sign of y1 picks the side. Positive gives y from 3.66 + 4r to 3.66 +
                        // 2r, and anything else gives the mirror, -3.66 - 2r to -3.66 - 4r, a
                        // strip two radii wide just outside ±3.66.
                        if (GMath.Greater(shotLine.y1, 0))
                        {
                            shotLine.y1 = 3.66 + 4 * Ball.radius;
                            shotLine.y2 = 3.66 + 2 * Ball.radius;
                        }
                        else
                        {
                            shotLine.y1 = -3.66 - 2 * Ball.radius;
                            shotLine.y2 = -3.66 - 4 * Ball.radius;
                        }
                        result = new VerticalRectangle(shotLine.x1, shotLine.y1, shotLine.x1, shotLine.y2, 0, 2.44 - 2 * Ball.radius);
                        break;
                }
                scriptManager.updateFiguresDictionary(args[0].stringParameter, result);
            }//CreateShotRect

            /// <summary>
            /// Создает фигуру - стену и сохраняет в глобальный список фигур (Ключ - параметр[0], параметр[1], параметр[2], Ключ3 - параметр[3])
            /// </summary>
            public static void BuildWall(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The ball's storedCoords are converted into figure space, and CentralRingRadius
                // sets the size of every shape the wall uses.
                var x = scriptManager.CurrentState.ball.storedCoords.X;
                var y = scriptManager.CurrentState.ball.storedCoords.Y;
                var r = CentralRingRadius;
                scriptManager.CurrentState.inverseCoords(ref x, ref y);

                // MultFunctionParameters is filled field by field in freshly allocated arrays.
                // Four entries send CreateCircle down its static branch, giving a circle of radius
                // r around the ball under the key args[0].
                var wallcircle = new MultFunctionParameters[4];
                wallcircle[0].stringParameter = args[0].stringParameter;
                wallcircle[1].floatParameter = x;
                wallcircle[2].floatParameter = y;
                wallcircle[3].floatParameter = r;
                CreateCircle(scriptManager, wallcircle);

                // Five entries also pick CreateRectangle's static branch. With r = 10 the
                // rectangle spans x from x - 5 to x - 2.5 and y from y + 2 to y - 2, on the
                // lower-x side of the ball, and is stored under args[1].
                var wallrect = new MultFunctionParameters[5];
                wallrect[0].stringParameter = args[1].stringParameter;
                wallrect[1].floatParameter = x - r / 2;
                wallrect[2].floatParameter = y + r / 5;
                wallrect[3].floatParameter = x - r / 4;
                wallrect[4].floatParameter = y - r / 5;
                CreateRectangle(scriptManager, wallrect);

                // createWallLine gets the raw ball coords, not the inverted x and y above, and
                // returns a ready argument array for CreateLine whose key comes from args[2].
                var wallline = scriptManager.createWallLine(args[2].stringParameter, scriptManager.CurrentState.ball.storedCoords.Coords2d);

                CreateLine(scriptManager, wallline);

                // Only when exactly four arguments are given is a vertical rectangle added under
                // args[3]. It stands on the wall line's four coordinates and runs from height 0 to
                // 1.8.
                if (args.Length == 4)
                {
                    var vert = new MultFunctionParameters[7];
                    vert[0].stringParameter = args[3].stringParameter;
                    // These indices match the static CreateLine layout, so they hold the line's
                    // endpoints only when that branch was taken.
                    vert[1].floatParameter = wallline[1].floatParameter;
                    vert[2].floatParameter = wallline[2].floatParameter;
                    vert[3].floatParameter = wallline[3].floatParameter;
                    vert[4].floatParameter = wallline[4].floatParameter;
                    vert[5].floatParameter = 0;
                    vert[6].floatParameter = 1.8;
                    CreateVerticalRectangle(scriptManager, vert);
                }
            }//BuildWall

            /// <summary>
            /// Выбор случайного футболиста из атакующей команды, 
            /// находящегося внутри требуемой области
            /// </summary>
            public static void GetRandomAttackPlayerIn(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The figure named by args[0] must already be stored. The footballer chosen from
                // the attacking team's footballersOnField is saved under the user role named by
                // args[1].
                var requiredArea = scriptManager.Figures[args[0].stringParameter];
                var result = scriptManager.CurrentState.getRandomFootballerInsideFigure(requiredArea,
                    scriptManager.CurrentState.teamAttack.footballersOnField);
                scriptManager.updateUserRoles(args[1].stringParameter, result);
            }

            /// <summary>
            /// Выбор случайного футболиста из атакующей команды,
            /// находящегося внутри требуемой области
            /// при этом, не имеющего мяча
            /// </summary>
            public static void GetRandomAttackPlayerWithoutBallIn(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                var requiredArea = scriptManager.Figures[args[0].stringParameter];
                // Differs from GetRandomAttackPlayerIn only in also passing the ball's ownerUnit
                // to getRandomFootballerInsideFigure.
                var result = scriptManager.CurrentState.getRandomFootballerInsideFigure(
                    requiredArea,
                    scriptManager.CurrentState.teamAttack.footballersOnField,
                    scriptManager.CurrentState.ball.ownerUnit);
                scriptManager.updateUserRoles(args[1].stringParameter, result);
            }

            /// <summary>
            /// Выбор случайного футболиста из защищающейся команды, 
            /// находящегося внутри требуемой области
            /// </summary>
            public static void GetRandomDefendPlayerIn(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                var requiredArea = scriptManager.Figures[args[0].stringParameter];
                // Same as the attacking version, but it draws from teamAttack.enemyTeam's
                // footballers.
                var result = scriptManager.CurrentState.getRandomFootballerInsideFigure(requiredArea,
                    scriptManager.CurrentState.teamAttack.enemyTeam.footballersOnField);
                scriptManager.updateUserRoles(args[1].stringParameter, result);
            }

            /// <summary>
            /// Выбор случайного защитника, способного прервать пас
            /// </summary>        
            public static void GetRandomDefendCanSave(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                var defend = (scriptManager.CurrentState.teamAttack.enemyTeam.getDefendersCanSave());
                // When no defender qualifies, the role in args[0] is not updated and keeps
                // whatever it held before.
                if (defend.Count > 0)
                {
                    FootballerOnField man = defend[scriptManager.Random.Next(defend.Count)];
                    scriptManager.updateUserRoles(args[0].stringParameter, man);
                }
            }

            /// <summary>
            /// Выбор ближайшего к юниту n-го футболиста, где n - параметр[2]
            /// </summary>
            public static void GetNearestToUnit(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Layout: args[0] is the reference unit, args[1] the team to search (OthersAttack,
                // with any other value meaning OthersDefend), args[2] is n, floored, and args[3]
                // the role that receives the result.
                var referenceUnit = scriptManager.getUnitByName(args[0]);
                FootballerOnField result;
                var n = GMath.Floor(args[2].floatParameter);
                // Если команда, из которой ищем ближайших
                if (args[1].enumParameter == MultFunctionsEnum.OthersAttack)
                {
                    // Если юнит из той же команды
                    if (referenceUnit is FootballerOnField
                        && (referenceUnit as FootballerOnField).team == scriptManager.CurrentState.teamAttack)
                    {
                        // When the reference footballer belongs to the searched team, n grows by
                        // one so the lookup skips one more entry, on the basis that the reference
                        // itself ranks among its own team's nearest. Example: n = 1 becomes 2, and
                        // index 1, the second-nearest, is taken.
                        n++;
                    }
                    // getNearestFootballersTo returns n footballers sorted by distance, and the
                    // last one, index n - 1, is the n-th nearest.
                    result = Geometry.getNearestFootballersTo(scriptManager.OthersAttack, referenceUnit.coords, n)[n - 1];
                }
                else
                {
                    // Если юнит из той же команды
                    if (referenceUnit is FootballerOnField
                        && (referenceUnit as FootballerOnField).team == scriptManager.CurrentState.teamAttack.enemyTeam)
                    {
                        n++;
                    }
                    result = Geometry.getNearestFootballersTo(scriptManager.OthersDefend, referenceUnit.coords, n)[n - 1];
                }
                scriptManager.updateUserRoles(args[3].stringParameter, result);
            }

            /// <summary>
            /// Выбор лучшего футболиста для паса в штрафную
            /// </summary>
            public static void GetCrossBestComrade(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The last decision must be a CrossDecision. The recipient is drawn uniformly at
                // random from its Footballers, so no ranking is applied here.
                var recipientsList = (scriptManager.CurrentState.decisionSystem.lastDecision as CrossDecision).Footballers;

                int index = scriptManager.Random.Next(recipientsList.Count);
                var recipient = recipientsList[index];

                scriptManager.updateUserRoles(args[0].stringParameter, recipient);
            }

            /// <summary>
            /// Расставляет юнитов в фигуре
            /// </summary>        
            public static void PutUnitsTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // args[0] is the destination and args[1..] are roles. Units are moved at once by
                // setting coords rather than a waypoint, and each is flagged isScripted.
                for (var i = 1; i < args.Length; i++)
                {
                    var units = scriptManager.getUnitsByRole(args[i]);
                    foreach (var unit in units)
                    {
                        unit.isScripted = true;
                        if (unit is FootballerOnField)
                        {
                            // For footballers, the strings AttackPosition and DefendPosition move
                            // them straight to their tactic coordinates and skip the figure
                            // lookup.
                            if (args[0].stringParameter == "AttackPosition")
                            {
                                ((unit as FootballerOnField)).coords = ((unit as FootballerOnField)).tacticPositions.attackCoords;
                                continue;
                            }

                            if (args[0].stringParameter == "DefendPosition")
                            {
                                ((unit as FootballerOnField)).coords = ((unit as FootballerOnField)).tacticPositions.defendCoords;
                                continue;
                            }
                        }

                        // UnderTribune is checked on enumParameter and uses Configuration's area
                        // as it is, while any other destination is looked up as a figure by
                        // stringParameter and then converted to field coordinates.
                        if (args[0].enumParameter == MultFunctionsEnum.UnderTribune)
                        {
                            unit.coords = Configuration.UnderTribune.getRandomCoords(scriptManager.Random).Coords2d;
                        }
                        else
                        {
                            unit.coords = scriptManager.Figures[args[0].stringParameter].getRandomCoords(scriptManager.Random).Coords2d;
                            scriptManager.CurrentState.inverseCoords(ref unit.coords);
                        }
                    }
                }
            }//PutUnitsTo

            /// <summary>
            /// Раставляет юнитов вдоль коллекции из фигур-граней
            /// </summary>        
            public static void InvolveUnitsTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // args[0] and the rest of the array go to getNewWaypoint, args[1] is the value for
                // setUnitScriptedStates, and roles start at args[2].
                for (var i = 2; i < args.Length; i++)
                {
                    var units = scriptManager.getUnitsByRole(args[i]);
                    foreach (var unit in units)
                    {
                        // getNewWaypoint is called again for every unit, so each unit gets its own
                        // result.
                        unit.waypoint = scriptManager.getNewWaypoint(args);
                        scriptManager.setUnitScriptedStates(unit, args[1].floatParameter);
                        unit.setScriptedState();
                    }
                }
            }//InvolveUnitsTo

            /// <summary>
            /// Раставляет юнитов в ближайших точках коллекции фигур-граней
            /// </summary>        
            public static void InvolveUnitsToNearestPoint(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                for (var i = 2; i < args.Length; i++)
                {
                    var units = scriptManager.getUnitsByRole(args[i]);
                    foreach (Unit unit in units)
                    {
                        // The unit's position goes into figure space, the nearest point of the
                        // figure is found there, and that point is converted back to field
                        // coordinates for the waypoint.
                        var unitCoords = unit.coords;
                        scriptManager.CurrentState.inverseCoords(ref unitCoords);
                        var waypoint = scriptManager.Figures[args[0].stringParameter].getNearestPoint(unitCoords);
                        scriptManager.CurrentState.inverseCoords(ref waypoint);
                        unit.waypoint = waypoint;
                        scriptManager.setUnitScriptedStates(unit, args[1].floatParameter);
                        unit.setScriptedState();
                    }
                }
            }//InvolveUnitsToNearestPoint


            /// <summary>
            /// Расставляет юнитов в точку столкновения прямых, построенных по координатам двух юнитов,
            /// смещая её на (x)
            /// </summary>
            public static void InvolveUnitsToMeetingPoint(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                //Получаем юнит1, для которого будет построена прямая 
                var unit1 = scriptManager.getUnitByName(args[0]);
                // Layout: args[0] and args[2] name the two units, args[1] and args[3] their values
                // for setUnitScriptedStates, and args[4] the offset applied to the meeting point.
                scriptManager.setUnitScriptedStates(unit1, args[1].floatParameter);
                unit1.setScriptedState();
                //Получаем юнит2, для которого будет построена прямая 
                var unit2 = scriptManager.getUnitByName(args[2]);
                scriptManager.setUnitScriptedStates(unit2, args[3].floatParameter);
                // Both units are switched to the scripted state before their waypoints are set.
                // Each waypoint is then the meeting point moved along the unit's segment by
                // args[4] with its sign flipped, which is the reverse of extending the segment.
                unit2.setScriptedState();
                //Получаем координаты точки пересечения прямых
                var waypoint = scriptManager.getNewWaypoint(args);

                //Аргументом функции получем координаты последней, продлевая прямую первого до пересечения с другой прямой
                unit1.waypoint = Geometry.extendSegmentOnLength(unit1.coords, waypoint, -args[4].floatParameter);
                //Аналогично для второй прямой
                unit2.waypoint = Geometry.extendSegmentOnLength(unit2.coords, waypoint, -args[4].floatParameter);
            }//InvolveUnitsToMeetingPoint

            /// <summary>
            /// Отправляет юнитов(роли начиная с 2) к указанной фиге-линии и предельно заполняет её,
            /// приостанавливая их выполнение скрипта на (параметр[1]) круг(ов)
            /// </summary>        
            public static void InvolveUnitsToWall(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The figure under args[0] is used as a Line. Its length decides how many
                // footballers fit along it.
                if (scriptManager.Figures[args[0].stringParameter] != null)
                {
                    var line = scriptManager.Figures[args[0].stringParameter] as Line;
                    var len = Geometry.calcDistance(new Coords(line.x1, line.y1), new Coords(line.x2, line.y2));
                    var playersToSend = GMath.Floor(len / (Configuration.getFootballerWidth()));

                    for (var i = 2; i < args.Length; i++)
                    {
                        var units = scriptManager.getUnitsByRole(args[i]);
                        // count restarts for each role, so the playersToSend limit applies to each
                        // role separately rather than to the total.
                        var count = 1;
                        // The role's list is walked from its end backward, so the last entries are
                        // sent first.
                        for (var j = units.Count - 1; j >= 0; j--)
                        {
                            if (count > playersToSend) break;
                            var player = units[j] as FootballerOnField;
                            // Each footballer sent to the wall leaves OthersDefend, so no other
                            // script action takes it as a spare defender.
                            scriptManager.OthersDefend.Remove(player);
                            player.waypoint = scriptManager.getNewWaypoint(args);
                            scriptManager.setUnitScriptedStates(player, args[1].floatParameter);
                            player.setScriptedState();
                            count++;
                        }
                    }
                    // OthersDefend has changed, so only this enumerator is replaced with a fresh
                    // one over it. The update methods used by UsesRoles are not called.
                    scriptManager.MultEnumerators._othersDefendFromGoalkeeperIterator = scriptManager.OthersDefend.GetEnumerator();
                }
            }

            /// <summary>
            /// Задействовать юнитов с ролями начиная с параметра [2], чья точка назначения
            /// находится в фигуре (параметр [0]), выталкивая их из фигуры
            /// по направлению к центру защищаемых ворот
            /// </summary>
            public static void PushOut(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Layout: args[0] is the figure, args[1] the value for setUnitScriptedStates, and
                // roles start at args[2]. An empty argument array does nothing.
                if (args.Length != 0)
                {
                    var figure = scriptManager.Figures[args[0].stringParameter];
                    for (var i = 2; i < args.Length; i++)
                    {
                        var units = scriptManager.getUnitsByRole(args[i]);
                        foreach (var unit in units)
                        {
                            // A unit is pushed only when its current waypoint, not its position,
                            // lies inside the figure.
                            if (scriptManager.CurrentState.isCoordsInFigure(figure, unit.waypoint))
                            {
                                var defendingGateCenter = Geometry.getDefendingGatesCenter(scriptManager.CurrentState);
                                // The new waypoint is worked out from the unit's current coords,
                                // moved out of the figure toward the centre of the defending goal.
                                unit.waypoint = scriptManager.CurrentState.pushOutCoordsFromFigure(figure, unit.coords, defendingGateCenter);
                                scriptManager.setUnitScriptedStates(unit, args[1].floatParameter);
                                unit.setScriptedState();
                            }
                        }
                    }
                }
            }//PushOut

            /// <summary>
            /// Задействовать юнитов, находящихся внутри фигуры (первый параметр),
            /// выталкивая из данной фигуры, 
            /// и отправлять в случайную точку внутри второй фиги (второй параметр)
            /// </summary>        
            public static void PushOutAndInvolveTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Layout: args[0] is the area to avoid, args[1] the area to sample, args[2] the
                // value for setUnitScriptedStates, and roles start at args[3].
                for (var i = 3; i < args.Length; i++)
                {
                    var units = scriptManager.getUnitsByRole(args[i]);
                    foreach (var unit in units)
                    {
                        var limiter = scriptManager.Figures[args[0].stringParameter];
                        var area = scriptManager.Figures[args[1].stringParameter];
                        Coords coordsForDest;
                        var count = 0;
                        // Random points are drawn from the area until one lies outside the
                        // limiter. count grows only after a draw that falls inside, so there are
                        // at most 100 draws, and if all of them land inside, the last one is used
                        // anyway.
                        do
                        {
                            coordsForDest = area.getRandomCoords(scriptManager.Random).Coords2d;
                        } while (limiter.isCoordsIn(coordsForDest) && (++count) < 100);
                        // The point is picked in figure space and converted to field coordinates
                        // before it becomes the waypoint.
                        scriptManager.CurrentState.inverseCoords(ref coordsForDest);
                        unit.waypoint = coordsForDest;
                        scriptManager.setUnitScriptedStates(unit, args[2].floatParameter);
                        unit.setScriptedState();
                    }
                }
            } //PushOutAcdInvolveTo

            /// <summary>
            /// Отправляет юнита с определенной ролью к мячу
            /// </summary>
            public static void UnitGoToBall(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                var unit1 = scriptManager.getUnitByName(args[0]);
                // Nothing happens if the role is unknown or the unit already owns the ball.
                if (unit1 != null && unit1 != scriptManager.CurrentState.ball.ownerUnit)
                {
                    // Everything below needs a second argument, so a call with only args[0]
                    // changes nothing.
                    if (args.Length > 1)
                    {
                        // This switches to the interceptor state and sets the waypoint to the
                        // unit's current coords, without calling setScriptedState as most other
                        // actions do.
                        unit1.setInterceptorState(false);
                        unit1.waypoint = unit1.coords;
                        scriptManager.setUnitScriptedStates(unit1, args[1].floatParameter);
                    }
                }
            }//UnitGoToBall

            public static void UnitGoToBallTryCatch(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                var unit1 = scriptManager.getUnitByName(args[0]);
                if (unit1 != null)
                {
                    // The unit heads for the last point of the ball's trajectory, flattened to 2D.
                    // An empty trajectory leaves it as it was, and no inverseCoords conversion is
                    // applied.
                    var trajectoryLength = scriptManager.CurrentState.ball.Trajectory.Count;
                    if (trajectoryLength > 0)
                    {
                        unit1.waypoint = scriptManager.CurrentState.ball.Trajectory[trajectoryLength - 1].point.Coords2d;
                        scriptManager.setUnitScriptedStates(unit1, args[1].floatParameter);
                        unit1.setScriptedState();
                    }
                }
            }//UnitGoToBallTryCatch

            public static void GoToPositions(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // Layout: args[0] is the destination kind, args[1] the value for
                // setUnitScriptedStates, and roles start at args[2].
                for (var i = 2; i < args.Length; i++)
                {
                    var units = scriptManager.getUnitsByRole(args[i]);
                    foreach (var unit in units)
                    {
                        // UnderTribune applies to any unit. The other destinations apply only to
                        // footballers, so other units keep their waypoint and still receive
                        // setUnitScriptedStates below.
                        if (args[0].enumParameter == MultFunctionsEnum.UnderTribune)
                        {
                            unit.waypoint = Configuration.UnderTribune.getRandomCoords(scriptManager.Random).Coords2d;
                        }
                        else
                        {
                            if (unit is FootballerOnField)
                            {
                                // Both teams' required lines are refreshed before each
                                // footballer's tactic positions are read. This happens again for
                                // every footballer.
                                scriptManager.CurrentState.teamAttack.enemyTeam.teamLogic.updateRequiredLinesInDefence();
                                scriptManager.CurrentState.teamAttack.teamLogic.updateRequiredLinesInAttacking();

                                // START sets ScriptedState, DEFEND sets the defending state and
                                // ATTACK sets AttackingState. The two latter add
                                // shiftFromPositionCoords to the base position. Any other value
                                // sets no waypoint.
                                switch (args[0].enumParameter)
                                {
                                    case MultFunctionsEnum.START:
                                        unit.waypoint = (unit as FootballerOnField).tacticPositions.startCoords;
                                        unit.setState(new ScriptedState(scriptManager.Generator, unit as FootballerOnField));
                                        break;
                                    case MultFunctionsEnum.DEFEND:
                                        unit.waypoint = (unit as FootballerOnField).tacticPositions.defendCoords +
                                            (unit as FootballerOnField).tacticPositions.shiftFromPositionCoords;
                                        (unit as FootballerOnField).setDefendingState();
                                        break;
                                    case MultFunctionsEnum.ATTACK:
                                        unit.waypoint = (unit as FootballerOnField).tacticPositions.attackCoords +
                                            (unit as FootballerOnField).tacticPositions.shiftFromPositionCoords;
                                        unit.setState(new AttackingState(scriptManager.Generator, unit as FootballerOnField));
                                        break;
                                }
                            }
                        }
                        // This runs for every unit after any state change above, whichever branch
                        // was taken.
                        scriptManager.setUnitScriptedStates(unit, args[1].floatParameter);
                    }
                }
            }//GoToPositions

            public static void Sleep(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // The cast to short drops the fraction, so a value of 2.9 gives 2.
                scriptManager.SleepConditions.Sleep((short)args[0].floatParameter);
            }//Sleep;

            public static void SleepUntilAllStop(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.SleepConditions.SleepUntilAllStop();
            }//SleepWhileAllStop;

            public static void SleepUntilBallStop(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.SleepConditions.SleepUntilBallStop();
            }//SleepWhileBallStop;

            public static void SleepUntilBallTouch(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.SleepConditions.SleepUntilBallTouch();
            }//SleepUntilBallTouch;

            public static void SleepUntilBallScripted(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                scriptManager.SleepConditions.SleepUntilBallScripted();
            }//SleepUntilBallScripted;

            public static void SleepUntilUnitStop(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                var unit = scriptManager.getUnitByName(args[0]);
                // An unknown role sets no sleep condition.
                if (unit == null)
                    return;
                scriptManager.SleepConditions.SleepUntilStop(unit);
            }//SleepUntilUnitStop;

            public static void BallTo(TriggersMultsManager scriptManager, params MultFunctionParameters[] args)
            {
                // A single argument is a figure key and the ball goes to a random point in it,
                // keeping the point's full coordinates rather than Coords2d. Otherwise args[0] and
                // args[1] give x and y.
                if (args.Length == 1) //выкидываем мяч в случайную точку фигуры
                {
                    var coords = scriptManager.Figures[args[0].stringParameter].getRandomCoords(scriptManager.Random);
                    scriptManager.CurrentState.inverseCoords(ref coords);
                    scriptManager.CurrentState.ball.coords = coords;
                }
                else //выкидываем в определенную точку
                {
                    scriptManager.CurrentState.ball.coords.X = args[0].floatParameter;
                    scriptManager.CurrentState.ball.coords.Y = args[1].floatParameter;
                    if (args.Length > 2)
                    {
                        // Without a third argument, Z keeps whatever value the ball had before.
                        scriptManager.CurrentState.ball.coords.Z = args[2].floatParameter;
                    }
                    // The coordinates are given in figure space and converted in place on the ball
                    // itself.
                    scriptManager.CurrentState.inverseCoords(ref scriptManager.CurrentState.ball.coords);
                }

                // After the move, the ball is released with BallControlType.NONE, its physics
                // coordinates are set from the new position, and its speed is zeroed.
                scriptManager.CurrentState.ball.release(BallControlType.NONE);
                scriptManager.CurrentState.ball.setPhysicCoords();
                scriptManager.CurrentState.ball.setZeroSpeed();
            }
			
        }//class Mult
    }//class Generator
}//namespace Library11x11
