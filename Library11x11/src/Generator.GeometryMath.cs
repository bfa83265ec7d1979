using System;
using System.Collections.Generic;

namespace Library11x11
{
    /// <summary>
    /// Класс для генерации одного тайм реплея.
    /// </summary>
    public partial class Generator
    {
        
        /// <summary>
        /// Обработка игровых событий.
        /// </summary>
        partial class EventHandlingSystem
        {
            /// <summary>
            /// Добавление звуковых игровых эффектов.
            /// </summary>
            /// <param name="objects">Массив параметров.</param>
            private void addSoundEvent(params Object[] objects)
            {
                // objects[0] goes through ToString before parsing, so callers may pass either the
                // enum value or its name. A name that is not defined makes Enum.Parse throw.
                GameEventType eventType = (GameEventType) Enum.Parse(typeof(GameEventType), objects[0].ToString());
                AbstractGameEvent gameEvent = null;
                
                switch (eventType)
                {
                    case GameEventType.PASS:
                        // Next(2) returns 0 or 1, so each pass sound is picked with equal chance.
                        int soundPass = _generator.Random.Next(2);
                        gameEvent = soundPass == 0 ? new PlaySound(_generator.CurrentFrameNumber, "ball_pass_1", 0.5f) : new PlaySound(_generator.CurrentFrameNumber, "ball_pass_2", 0.5f);
                        break;

                    case GameEventType.SHOT_SOUND:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_shot", 1f);
                        break;
                    
                    case GameEventType.SHOT_TERRIBLE:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_shot_super", 1f);
                        break;
                    
                    case GameEventType.CROSS:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_cross", 1f);
                        break;
                    
                    case GameEventType.BALL_HITS_BOARD:
                        // The volume grows with ball speed and is held to the range 0.1 to 1. For
                        // example, speed 4.5 gives 0.5 and speed 18 gives 1.
                        double boardEventVolume = Geometry.calcVectorLength(_generator.CurrentState.ball.speed) / 9.0;
                        Geometry.clamp(ref boardEventVolume, 0.1, 1.0);
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_hits_board", (float)boardEventVolume);
                        break;
                    
                    case GameEventType.BALL_HITS_GROUND:
                        // Only the vertical speed counts. For example, a Z speed of -9 gives 0.5 *
                        // 9 / 9 = 0.5.
                        double groundEventVolume = 0.5 * GMath.Abs(_generator.CurrentState.ball.speed.Z) / 9.0;
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_hits_ground", (float)groundEventVolume);
                        break;
                    
                    case GameEventType.BALL_HITS_MESH:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_hits_mesh", 1f);
                        break;
                    
                    case GameEventType.BALL_HITS_CROSSBAR:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_hits_crossbar", 1f);
                        break;
                    
                    case GameEventType.BALL_HITS_FOOTBALLER:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "ball_hits_footballer", 1f);
                        break;
                    
                    case GameEventType.END_TIME:
                        bool isFirstTime = _generator.TimeRecord.TimeNumber == TimeNumber.FIRST_TIME;
                        // This is true whenever home and guest goals are equal, not only at 0:0.
                        bool isZeroScore = _generator.TimeRecord.Stats.Scores.Home == _generator.TimeRecord.Stats.Scores.Guest;
                        bool isPlayoff = _generator.TimeRecord.MatchType == MatchType.PLAYOFF;
                        
                        // A long whistle sounds after the first half, or after a second half of a
                        // playoff match that ends level, since play goes on; any other end of a
                        // half gets the end-of-game whistle.
                        if (isFirstTime || !isFirstTime && isZeroScore && isPlayoff)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "referee_long", 0.3f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "referee_endgame", 0.7f);
                        }
                        break;
                    
                    case GameEventType.START_GAME:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_applaus", 1f);
                        break;
                    
                    case GameEventType.START_TIME:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "referee_middle", 0.3f);
                        break;
                    
                    case GameEventType.FOUL:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "referee_short", 0.3f);
                        break;
                    
                    case GameEventType.YELLOW_CARD:
                        // Crowd reactions are chosen from the home side's view: cheering when home
                        // attacks, displeasure otherwise.
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_rejoicing", 0.6f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_displeasure", 0.6f);
                        }
                        break;
                    
                    case GameEventType.RED_CARD:
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_rejoicing", 1f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_displeasure", 1f);
                        }
                        break;
                    
                    case GameEventType.END_FIRST_EXTRA:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "referee_middle", 0.3f);
                        break;
                    
                    case GameEventType.PENALTY:
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_rejoicing", 0.6f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_displeasure", 0.6f);
                        }
                        break;
                    
                    case GameEventType.SUBSTITUTION:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_applaus_substitute", 1f);
                        break;
                    
                    case GameEventType.GOAL:
                        // Goals always cheer; a guest goal only sounds quieter.
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_rejoicing", 1f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_rejoicing", 0.4f);
                        }
                        break;
                    
                    case GameEventType.VERY_DANGEROUS_MOMENT:
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_anticipation", 1f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_anticipation", 0.4f);
                        }
                        break;
                    
                    case GameEventType.DANGEROUS_MOMENT:
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_anticipation", 0.6f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_anticipation", 0.2f);
                        }
                        break;
                    
                    case GameEventType.MISSED_GOOD_CHANCE:
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_disappointment", 1f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_disappointment", 0.4f);
                        }
                        break;
                    
                    case GameEventType.MISSED_CHANCE:
                        if (_generator.CurrentState.teamAttack == _generator.CurrentState.teamHome)
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_disappointment", 0.6f);
                        }
                        else
                        {
                            gameEvent = new PlaySound(_generator.CurrentFrameNumber, "fans_disappointment", 0.2f);
                        }
                        break;
                }
                
                // Event types without a case here leave gameEvent null and add nothing.
                if (gameEvent != null)
                {
                    _generator.CurrentFrame.GameEvents.Add(gameEvent);
                    _generator.TimeRecord.GameEvents.Add(gameEvent);
                }
            }
            
            /// <summary>
            /// Добавление игровых событий.
            /// </summary>
            /// <param name="objects">Массив параметров.</param>
            private void addGameEvent(params Object[] objects)
            {
                GameEventType eventType = (GameEventType) Enum.Parse(typeof(GameEventType), objects[0].ToString());
                AbstractGameEvent gameEvent = null;

                switch (eventType)
                {
                    case GameEventType.PERK:
                        Footballer footballer = objects[1] as Footballer;
                        // The perk name is matched ignoring case. objects[1] must be a Footballer,
                        // because its perk level is read here.
                        Perk perk = (Perk) Enum.Parse(typeof(Perk), objects[2].ToString(), true);
                        gameEvent = new PerkEvent(_generator.CurrentFrameNumber, footballer, new Pair<Perk, int>(perk, footballer.getPerkLevel(perk)));
                        break;
                    
                    case GameEventType.PLAY_SOUND:
                        gameEvent = new PlaySound(_generator.CurrentFrameNumber, objects[1].ToString(), 1f);
                        break;
                        
                    case GameEventType.BALL_TELEPORTATION:
                    case GameEventType.END_FIRST_EXTRA:
                    case GameEventType.START_SECOND_EXTRA:
                    case GameEventType.START_PENALTY_SHOOTOUT:
                    case GameEventType.END_PENALTY_SHOOTOUT:
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, null);
                        break;
                    
                    case GameEventType.START_TIME:
                    case GameEventType.END_TIME:
                        byte beginMinute = TimeType.getBeginMinute(_generator.TimeRecord.TimeNumber);
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new GameEventParams(beginMinute));
                        break;
                    
                    case GameEventType.FOUL:
                    case GameEventType.SHOT_ON_GOAL:
                    case GameEventType.CORNER:
                    case GameEventType.FREEKICK:
                    case GameEventType.SHOT:
                        // The team passed in is the opponent of the attacking team.
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new TeamEventParams(_generator.CurrentState.getCurrentMatchMinute(), _generator.CurrentState.teamAttack.enemyTeam.order.TeamType, _generator.TimeRecord.IsTimeCompensated));
                        break;
                        
                    case GameEventType.PENALTY:
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new TeamEventParams(_generator.CurrentState.getCurrentMatchMinute(), _generator.CurrentState.teamAttack.enemyTeam.order.TeamType, _generator.TimeRecord.IsTimeCompensated));
                        // Only penalties, failed penalties, injuries, cards, new players,
                        // substitutions and goals also go into Stats.GameEvents; fouls, shots,
                        // corners and free kicks appear only in the frame and the time record.
                        _generator.TimeRecord.Stats.GameEvents.Add(gameEvent as GameEvent);
                        break;
                    
                    case GameEventType.WALKOVER:
                        // The team comes from objects[1], parsed ignoring case, not from the
                        // current attacking team.
                        TeamType teamType = (TeamType) Enum.Parse(typeof(TeamType), objects[1].ToString(), true);
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new TeamEventParams(_generator.CurrentState.getCurrentMatchMinute(), teamType, _generator.TimeRecord.IsTimeCompensated));
                        break;
                    
                    case GameEventType.PENALTY_FAIL:
                    case GameEventType.SERIUOS_INJURY:
                    case GameEventType.MINOR_INJURY:
                        // The event is credited to the player who last touched the ball and to
                        // that player's team.
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new FootballerEventParams(_generator.CurrentState.getCurrentMatchMinute(), _generator.CurrentState.lastTouchPlayer.team.order.TeamType, _generator.TimeRecord.IsTimeCompensated, _generator.CurrentState.lastTouchPlayer.footballer));
                        _generator.TimeRecord.Stats.GameEvents.Add(gameEvent as GameEvent);
                        break;
                    
                    case GameEventType.YELLOW_CARD:
                    case GameEventType.SECOND_YELLOW_CARD:
                    case GameEventType.RED_CARD:
                        // objects[1] must be a FootballerOnField; a different type gives null here
                        // and fails on the next line.
                        FootballerOnField footballerOnFieldCard = objects[1] as FootballerOnField;
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new FootballerEventParams(_generator.CurrentState.getCurrentMatchMinute(), footballerOnFieldCard.team.order.TeamType, _generator.TimeRecord.IsTimeCompensated, footballerOnFieldCard.footballer));
                        _generator.TimeRecord.Stats.GameEvents.Add(gameEvent as GameEvent);
                        break;
                    
                    case GameEventType.NEW_FOOTBALLER_ON_FIELD:
                        Footballer newPlayer = objects[1] as Footballer;
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new FootballerEventParams(_generator.CurrentState.getCurrentMatchMinute(), newPlayer.TeamType, _generator.TimeRecord.IsTimeCompensated, newPlayer));
                        _generator.TimeRecord.Stats.GameEvents.Add(gameEvent as GameEvent);
                        break;
                    
                    case GameEventType.SUBSTITUTION:
                        Footballer playerOff = objects[1] as Footballer;
                        Footballer playerIn = objects[2] as Footballer;
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, eventType, new SubstitutionEventParams(_generator.CurrentState.getCurrentMatchMinute(), playerOff.TeamType, _generator.TimeRecord.IsTimeCompensated, playerOff, playerIn));
                        _generator.TimeRecord.Stats.GameEvents.Add(gameEvent as GameEvent);
                        break;
                    
                    case GameEventType.GOAL:
                    case GameEventType.AUTOGOAL:
                    case GameEventType.PENALTY_GOAL:
                        FootballerOnField footballerOnField = objects[1] as FootballerOnField;
                        Footballer assist = objects[2] as Footballer;
                        // This counts the goal being recorded now, so a player's first goal gives
                        // 1. The result is cast to byte.
                        byte goalsCount = (byte) (footballerOnField.getGoalsScored() + 1);
                        // An own goal is scored into the attacking team's net, so the point goes
                        // to the team it is playing against; every other goal type goes to the
                        // attacking team.
                        Order teamOrder = eventType == GameEventType.AUTOGOAL ? _generator.CurrentState.teamAttack.enemyTeam.order : _generator.CurrentState.teamAttack.order;
                        // The score is raised before the event is built so that GoalEventParams
                        // gets the score that already includes this goal.
                        _generator.TimeRecord.Stats.Scores.AddScoreTo(teamOrder.TeamType);
                        // Own and penalty goals are all recorded as GOAL; the original kind is
                        // kept inside GoalEventParams.
                        gameEvent = new GameEvent(_generator.CurrentFrameNumber, GameEventType.GOAL, new GoalEventParams(_generator.CurrentState.getCurrentMatchMinute(), teamOrder.TeamType, _generator.TimeRecord.IsTimeCompensated, footballerOnField.footballer, eventType, assist, goalsCount, _generator.TimeRecord.Stats.Scores));
                        _generator.TimeRecord.Stats.GameEvents.Add(gameEvent as GameEvent);
                        break;
                    
                    // Types not listed here add nothing, so the shared add below never gets a null
                    // event.
                    default: return;
                }

                _generator.CurrentFrame.GameEvents.Add(gameEvent);
                _generator.TimeRecord.GameEvents.Add(gameEvent);
            }
            
            /// <summary>
            /// Обработка потери мяча.
            /// </summary>
            /// <param name="ballLossTeam">Команда, потерявшая мяч.</param>
            private void handleBallLossEvent(TeamType ballLossTeam)
            {
                // устанавливаем новые роли игрокам в соотв. со стычкой
                TeamOnField team = ballLossTeam == TeamType.HOME ? _generator.CurrentState.teamHome : _generator.CurrentState.teamGuest;
                // The team passed in is switched to attacking, and every player on it except the
                // ball holder gets a slowpoke count.
                foreach (FootballerOnField footballerOnField in team.footballersOnField)
                {
                    footballerOnField.setAttackingState();    
                    
                    if (!(footballerOnField.State is WithBallState))
                    {
                        footballerOnField.setSlowpokeCount();
                    }
                }

                // Every opponent is switched to defending and gets a slowpoke count.
                foreach (FootballerOnField footballerOnField in team.enemyTeam.footballersOnField)
                {
                    footballerOnField.setDefendingState();    
                    footballerOnField.setSlowpokeCount();
                }
            }
        }

        /// <summary>
        /// Обработка игровых событий в режиме отладки.
        /// </summary>
        class DebugEventSystem: EventHandlingSystem
        {
            /// <summary>
            /// Конструктор.
            /// </summary>
            /// <param name="generator">Ссылка на объект генератора тайм реплея.</param>
            public DebugEventSystem(TimeGenerator generator): base(generator)
            {
                // In debug mode, triggers are also written into the debug frame.
                TriggerEvent += _generator.ScriptManager.addTriggerToDebugFrame;
            }
        }
        
        /// <summary>
        /// Обработка игровых событий в балансировочном режиме.
        /// </summary>
        class BalanceEventSystem : EventHandlingSystem
        {
            /// <summary>
            /// Конструктор.
            /// </summary>
            /// <param name="generator">Ссылка на объект генератора тайм реплея.</param>
            /// <param name="timeRecord">Ссылка на объект генератора тайм реплея в балансировочном режиме.</param>
            public BalanceEventSystem(TimeGenerator generator, BalanceTimeRecord timeRecord): base(generator)
            {
                // In balance mode, the balance record subscribes to every event so it can gather
                // its statistics.
                TriggerEvent += timeRecord.triggerEvent;
                StruggleEvent += timeRecord.struggleEvent;
                TacklingEvent += timeRecord.tacklingEvent;
                InterceptEvent += timeRecord.interceptEvent;
                ShotDecisionEvent += timeRecord.shotDecisionEvent;
                injuryEvent += timeRecord.injuryEvent;
                staminaLossEvent += timeRecord.staminaLossEvent;
            }
        }
        
        /// <summary>
        /// Вспомогательные геометрические функции.
        /// </summary>
        static partial class Geometry
        {
            /// <summary>
            /// Null approximation.
            /// </summary>
            const double EPSILON = 1.0e-25;

            /// <summary>
            /// Очистка данных, которые использовались для отладки.
            /// </summary>
            internal static void clearDebugData()
            {
                // This clears only the debug circle collections kept by Geometry.
                circles.Clear();
                circlesRadiuses.Clear();
            }
            
            /// <summary>
            /// Вычисление длины между двумя 2D точками.
            /// </summary>
            /// <param name="beginCoords">2D координаты первой точки.</param>
            /// <param name="endCoords">2D координаты второй точки.</param>
            /// <returns>Длина между двумя 2D точками.</returns>
            internal static double calcDistance(Coords beginCoords, Coords endCoords)
            {
                // Equal points return 0 straight away, with no square root.
                if (beginCoords == endCoords)
                    return 0;

                double p1 = (beginCoords.X - endCoords.X) * (beginCoords.X - endCoords.X);
                double p2 = (beginCoords.Y - endCoords.Y) * (beginCoords.Y - endCoords.Y);
                return GMath.Sqrt(p1 + p2);
            }
            
            /// <summary>
            /// Вычисление длины между двумя 3D точками.
            /// </summary>
            /// <param name="beginCoords">3D координаты первой точки.</param>
            /// <param name="endCoords">3D координаты второй точки.</param>
            /// <returns>Длина между двумя 3D точками.</returns>
            internal static double calcDistance(Coords3d beginCoords, Coords3d endCoords)
            {
                if (beginCoords == endCoords)
                    return 0;

                double p1 = (beginCoords.X - endCoords.X) * (beginCoords.X - endCoords.X);
                double p2 = (beginCoords.Y - endCoords.Y) * (beginCoords.Y - endCoords.Y);
                double p3 = (beginCoords.Z - endCoords.Z) * (beginCoords.Z - endCoords.Z);
                return GMath.Sqrt(p1 + p2 + p3);
            }
            
            /// <summary>
            /// Вычисление длины 2D вектора.
            /// </summary>
            /// <param name="vector">2D координаты вектора.</param>
            /// <returns>Длина 2D вектора.</returns>
            internal static double calcVectorLength(Coords vector)
            {           
                double p1 = vector.X * vector.X;
                double p2 = vector.Y * vector.Y;
                
                return GMath.Sqrt(p1 + p2);
            }
            
            /// <summary>
            /// Вычисление длины 3D вектора.
            /// </summary>
            /// <param name="vector">3D координаты вектора.</param>
            /// <returns>Длина 3D вектора.</returns>
            internal static double calcVectorLength(Coords3d vector)
            {
                double p1 = vector.X * vector.X;
                double p2 = vector.Y * vector.Y;
                double p3 = vector.Z * vector.Z;
                
                return GMath.Sqrt(p1 + p2 + p3);
            }

            /// <summary>
            /// Вычисление длины между двумя 2D точками (для последующего сравнения длин).
            /// </summary>
            /// <param name="beginCoords">2D координаты первой точки.</param>
            /// <param name="endCoords">2D координаты второй точки.</param>
            /// <returns>Длина между двумя 2D точками.</returns> 
            internal static double calcDistanceToCompare(Coords beginCoords, Coords endCoords)
            {
                // This returns the squared distance, so compare it only with other squared values
                // or squared thresholds. For example, a distance of 3 gives 9.
                if (beginCoords == endCoords)
                    return 0;

                double p1 = (beginCoords.X - endCoords.X) * (beginCoords.X - endCoords.X);
                double p2 = (beginCoords.Y - endCoords.Y) * (beginCoords.Y - endCoords.Y);
                return p1 + p2;
            }

            /// <summary>
            /// Вычисление длины между двумя 3D точками (для последующего сравнения длин).
            /// </summary>
            /// <param name="beginCoords">3D координаты первой точки.</param>
            /// <param name="endCoords">3D координаты второй точки.</param>
            /// <returns>Длина между двумя 3D точками.</returns>
            internal static double calcDistanceToCompare(Coords3d beginCoords, Coords3d endCoords)
            {
                if (beginCoords == endCoords)
                    return 0;

                double p1 = (beginCoords.X - endCoords.X) * (beginCoords.X - endCoords.X);
                double p2 = (beginCoords.Y - endCoords.Y) * (beginCoords.Y - endCoords.Y);
                double p3 = (beginCoords.Z - endCoords.Z) * (beginCoords.Z - endCoords.Z);
                return p1 + p2 + p3;
            }

            /// <summary>
            /// Получение случайных 2D координат внутри круга.
            /// </summary>
            /// <param name="random">Генератор случайных чисел.</param>
            /// <param name="x">X координата круга.</param>
            /// <param name="y">Y координата круга.</param>
            /// <param name="r">радиус круга.</param>
            /// <returns>Случайные 2D координаты внутри круга.</returns>
            internal static Coords getRandomCoordsInCircle(Random random, double x, double y, double r)
            {
                // The radius is drawn uniformly, so points fall more densely near the centre than
                // near the edge.
                double angle = 2.0 * GMath.PI * random.NextDouble();
                double len = r * random.NextDouble();                                                // генерируем новое расстояние

                double resultX = x + len * GMath.Cos(angle);
                double resultY = y + len * GMath.Sin(angle);

                return new Coords(resultX, resultY);
            }

            /// <summary>
            /// Получение случайных 2D координат внутри круга.
            /// </summary>
            /// <param name="random">Генератор случайных чисел.</param>
            /// <param name="center">2D координаты центра круга.</param>
            /// <param name="r">радиус круга.</param>
            /// <returns>Случайные 2D координаты внутри круга.</returns>
            internal static Coords getRandomCoordsInCircle(Random random, Coords center, double r)
            {
                return getRandomCoordsInCircle(random, center.X, center.Y, r);
            }

            /// <summary>
            /// Определение точки столкновения с поверхностью поля.
            /// </summary>
            /// <param name="beginCoords">Начальная точка сегмента.</param>
            /// <param name="speed">Скорость мяча.</param>
            /// <param name="collisionSpeed">Скорость мяча в точке столкновения.</param>
            /// <param name="collisionPoint">Точка столкновения.</param>
            /// <param name="ratio">Пропорциональное отношение между входным сегментом и сегментом с учетом столкновения.</param>
            /// <returns></returns>
            internal static bool getCollisionPointWithGround(Coords3d beginCoords, Coords3d speed, out Coords3d collisionSpeed, out Coords3d collisionPoint, out double ratio)
            {
                // Находим в какой момент времени t тело пересечет Z = 0
                // с учетом ускорения свободного падения.
                // Ищем корни следующего уравнения:
                // a*t*t + b*t + c = 0,
                // где a = 0.5*g,
                // b = vz0,
                // c = -z0.
                collisionSpeed = new Coords3d();
                collisionPoint = new Coords3d();
                ratio = 0;

                if (GMath.GreaterOrEqual(beginCoords.Z + speed.Z + Ball.gravity / 2.0, 0) || GMath.Less(beginCoords.Z, 0))
                {
                    // Мяч не столкнулся с поверхностью
                    return false;
                }

                double d = speed.Z * speed.Z;                                   // Д = b^2
                double discriminant = d - 2.0 * Ball.gravity * beginCoords.Z;   // Д = b^2 - 2.0 * g * c

                // ratio is the time of contact as a fraction of one step; the first non-negative
                // root is taken.
                double ratio1 = (-speed.Z - GMath.Sqrt(discriminant)) / Ball.gravity;    // первое значение времени
                double ratio2 = (-speed.Z + GMath.Sqrt(discriminant)) / Ball.gravity;    // второе значение времени

                // Определили момент столкновения.
                ratio = GMath.GreaterOrEqual(ratio1, 0) ? ratio1 : ratio2;

                // Z скорость мяча из-за гравитации.
                collisionSpeed.Z = speed.Z + Ball.gravity * ratio;

                // Поправка на сопротивление воздуха
                collisionSpeed.X = speed.X * (1 - (1 - Ball.windage) * ratio);
                collisionSpeed.Y = speed.Y * (1 - (1 - Ball.windage) * ratio);

                // Корректируем координаты.
                collisionPoint.X = beginCoords.X + speed.X * ratio;
                collisionPoint.Y = beginCoords.Y + speed.Y * ratio;
                collisionPoint.Z = 0;

                return true;
            }

            /// <summary>
            /// Определение точки столкновения с поверхностью поля.
            /// </summary>
            /// <param name="beginCoords">Начальная 3D координата мяча.</param>
            /// <param name="endCoords">Конечная 3D координата мяча.</param>
            /// <param name="collision">Точка столкновения.</param>
            /// <returns>Результат определения столкновения.</returns>
            internal static bool getCollisionPointWithGround(Coords3d beginCoords, Coords3d endCoords, BallWaypoint collision)
            {
                // отскок от земли
                if (GMath.GreaterOrEqual(endCoords.Z, 0) || GMath.LessOrEqual(beginCoords.Z, 0))
                {
                    // точки сегмента лежат выше или ниже земли
                    return false;
                }

                // collisionRatio is the share of the segment before Z reaches 0. For example, a
                // start Z of 1 and an end Z of -3 give 1 / 4 = 0.25.
                double lenZ = GMath.Abs(endCoords.Z - beginCoords.Z);
                double lenX = endCoords.X - beginCoords.X;
                double lenY = endCoords.Y - beginCoords.Y;

                double collisionRatio = beginCoords.Z / lenZ;

                collision.point.X = beginCoords.X + lenX * collisionRatio;
                collision.point.Y = beginCoords.Y + lenY * collisionRatio;
                collision.point.Z = 0;
                collision.collisionType = CollisionType.GROUND;
                return true;
            }

            /// <summary>
            /// Определение пересечения линией границы поля.
            /// </summary>
            /// <param name="coords">Координаты.</param>
            /// <returns>Результат определения пересечения границы поля.</returns>
            internal static bool isCoordsOutOfField(Coords coords)
            {
                // The field spans X from -45 to 45 and Y from -30 to 30. Points exactly on the
                // boundary count as inside, within GMath tolerance.
                return GMath.Greater(coords.X, 45.0) || GMath.Less(coords.X, -45.0) || GMath.Greater(coords.Y, 30.0) || GMath.Less(coords.Y, -30.0);
            }
            
            /// <summary>
            /// Определение пересечения линией границы поля.
            /// </summary>
            /// <param name="coords">3D координаты.</param>
            /// <returns>Результат определения пересечения границы поля.</returns>
            internal static bool isCoordsOutOfField(Coords3d coords)
            {
                return isCoordsOutOfField(coords.Coords2d);
            }

            /// <summary>
            /// Определение лежит ли точка сегмента на прямой.
            /// </summary>
            /// <param name="segmentStart">Начальная точка сегмента.</param>
            /// <param name="segmentEnd">Конечная точка сегмента.</param>
            /// <param name="point">Точка.</param>
            /// <returns>Результат определения принадлежности точки прямой.</returns>
            internal static bool isLinePointInSegment(Coords segmentStart, Coords segmentEnd, Coords point)
            {
                // This is only a bounding-box test, so the point must already lie on the segment's
                // line. An axis on which the segment has no extent accepts any value.
                bool intersectionX =    (GMath.LessOrEqual(segmentStart.X, point.X) && GMath.LessOrEqual(point.X, segmentEnd.X)) ||
                                        (GMath.GreaterOrEqual(segmentStart.X, point.X) && GMath.GreaterOrEqual(point.X, segmentEnd.X)) ||
                                        GMath.Compare(segmentStart.X, segmentEnd.X);
                
                bool intersectionY =    (GMath.LessOrEqual(segmentStart.Y, point.Y) && GMath.LessOrEqual(point.Y, segmentEnd.Y)) ||
                                        (GMath.GreaterOrEqual(segmentStart.Y, point.Y) && GMath.GreaterOrEqual(point.Y, segmentEnd.Y)) ||
                                        GMath.Compare(segmentStart.Y, segmentEnd.Y);

                return (intersectionX && intersectionY);
            }
            
            /// <summary>
            /// Определение лежит ли точка сегмента на прямой.
            /// </summary>
            /// <param name="segmentStart">Начальная точка сегмента.</param>
            /// <param name="segmentEnd">Конечная точка сегмента.</param>
            /// <param name="point">Точка.</param>
            /// <returns>Результат определения принадлежности точки прямой.</returns>
            internal static bool isPointInSegment(Coords segmentStart, Coords segmentEnd, Coords point)
            {
                // Unlike isLinePointInSegment, there is no clause for an axis with no extent, so
                // the point must match that coordinate within tolerance.
                bool intersectionX =    (GMath.LessOrEqual(segmentStart.X, point.X) && GMath.LessOrEqual(point.X, segmentEnd.X)) ||
                                        (GMath.GreaterOrEqual(segmentStart.X, point.X) && GMath.GreaterOrEqual(point.X, segmentEnd.X));
                
                bool intersectionY =    (GMath.LessOrEqual(segmentStart.Y, point.Y) && GMath.LessOrEqual(point.Y, segmentEnd.Y)) ||
                                        (GMath.GreaterOrEqual(segmentStart.Y, point.Y) && GMath.GreaterOrEqual(point.Y, segmentEnd.Y));

                return (intersectionX && intersectionY);
            }
            
            /// <summary>
            /// Получение случайной 3D координаты на прямой.
            /// </summary>
            /// <param name="random">Генератор случайных чисел.</param>
            /// <param name="x1">X координата первой точки.</param>
            /// <param name="y1">Y координата первой точки.</param>
            /// <param name="x2">X координата второй точки</param>
            /// <param name="y2">Y координата второй точки</param>
            /// <returns>Случайная 3D координата на прямой.</returns>
            internal static Coords3d getRandomCoordsInLine(Random random, double x1, double y1, double x2, double y2)
            {
                /*
                 x,y - координаты случайной точки внутри прямоугольника
                 y = y1 + (x - x1)*(y2 - y1)/(x2 - x1)
                 */
                
                if (GMath.Compare(GMath.Abs(x2 - x1), 0))
                {
                    // A line with no X extent is handled apart so the general formula never
                    // divides by x2 - x1.
                    double x = x1;
                    double y = y1 + random.NextDouble()*(y2 - y1);

                    return new Coords3d(x, y, 0);
                }

                // X is drawn uniformly between the two ends and Y follows the line, so the point
                // always lies on the segment with Z = 0.
                double xx = x1 + random.NextDouble() * (x2 - x1);
                double temp = (xx - x1) / (x2 - x1);
                double yy = y1 + temp * (y2 - y1);
                
                return new Coords3d(xx, yy, 0); // и ставим
            }

            /// <summary>
            /// Корректировка числового значения из заданного диапазона.
            /// </summary>
            /// <param name="value">Числовое значение.</param>
            /// <param name="min">Минимальное допустимое числовое значение.</param>
            /// <param name="max">Максимальное допустимое числовое значение.</param>
            /// <typeparam name="T">Тип числового значения.</typeparam>
            /// <returns>Скорректированное числовое значение.</returns>
            internal static T clamp<T>(T value, T min, T max)
                where T : IComparable<T>
            {
                // min is checked first, so if min is greater than max the result is min.
                if (value.CompareTo(min) < 0)
                {
                    return min;
                }
                
                if (value.CompareTo(max) > 0)
                {
                    return max;
                }

                return value;
            }
            
            /// <summary>
            /// Корректировка числового значения из заданного диапазона.
            /// </summary>
            /// <param name="value">Числовое значение.</param>
            /// <param name="min">Минимальное допустимое числовое значение.</param>
            /// <param name="max">Максимальное допустимое числовое значение.</param>
            /// <typeparam name="T">Тип числового значения.</typeparam>
            internal static void clamp<T>(ref T value, T min, T max) where T: IComparable<T>
            {
                // This changes value in place, with the same order as the returning overload: min
                // is checked before max.
                if (value.CompareTo(min) < 0)
                {
                    value = min;
                }
                else if (value.CompareTo(max) > 0)
                {
                    value = max;
                }
            }

            /// <summary>
            /// Производится линейная интерполяция между точками.
            /// </summary>
            /// <param name="pointStart">Начальная точка сегмента.</param>
            /// <param name="pointEnd">Конечная точка сегмента.</param>
            /// <param name="pointHelp">Служебная точка сегмента.</param>
            /// <param name="t">Параметр.</param>
            /// <returns>Результат интерполяции.</returns>
            internal static Coords beziersInterpolation(Coords pointStart, Coords pointEnd, Coords pointHelp, double t)
            {
                // This is a quadratic Bezier curve with pointHelp as its control point. For
                // example, t = 0.5 gives 0.25 * start + 0.5 * help + 0.25 * end.
                return pointStart * ((1 - t) * (1 - t)) + pointHelp * (2 * t * (1 - t)) + pointEnd * (t * t);
            }

            /// <summary>
            /// Нахождение точки (пересечения линией и плоскостью).
            /// </summary>
            /// <param name="linePoint_1">Первая точка линии.</param>
            /// <param name="linePoint_2">Вторая точка линии.</param>
            /// <param name="rectPoint_1">Первая точка четырехугольника.</param>
            /// <param name="rectPoint_2">Вторая точка четырехугольника.</param>
            /// <param name="rectPoint_3">Третья точка четырехугольника.</param>
            /// <returns>Координаты точки пересечения.</returns>
            internal static Coords3d getIntersectionLineAndPlane(Coords3d linePoint_1, Coords3d linePoint_2, Coords3d rectPoint_1, Coords3d rectPoint_2, Coords3d rectPoint_3)
            {
                // A, B and C are the plane normal, taken as the cross product of two edges from
                // rectPoint_1; D puts the plane through rectPoint_1.
                double A = (rectPoint_2.Y - rectPoint_1.Y) * (rectPoint_3.Z - rectPoint_1.Z) - (rectPoint_2.Z - rectPoint_1.Z) * (rectPoint_3.Y - rectPoint_1.Y);
                double B = (rectPoint_2.Z - rectPoint_1.Z) * (rectPoint_3.X - rectPoint_1.X) - (rectPoint_2.X - rectPoint_1.X) * (rectPoint_3.Z - rectPoint_1.Z);
                double C = (rectPoint_2.X - rectPoint_1.X) * (rectPoint_3.Y - rectPoint_1.Y) - (rectPoint_2.Y - rectPoint_1.Y) * (rectPoint_3.X - rectPoint_1.X);
                double D = A * rectPoint_1.X + B * rectPoint_1.Y + C * rectPoint_1.Z;
                
                double x0 = linePoint_2.X - linePoint_1.X;
                double y0 = linePoint_2.Y - linePoint_1.Y;
                double z0 = linePoint_2.Z - linePoint_1.Z;
                
                double q = x0 * linePoint_1.Y - y0 * linePoint_1.X;
                double w = x0 * linePoint_1.Z - z0 * linePoint_1.X;
                
                double bx = (x0 * D - q * B - w * C) / (x0 * A + y0 * B + z0 * C);
                double by = (y0 * bx + q) / x0;
                double bz = (z0 * bx + w) / x0;
                
                return new Coords3d(bx, by, bz);
            }
            
            /// <summary>
            /// Нахождение точки (пересечения линией и плоскостью).
            /// </summary>
            /// <param name="segmentStart">Координаты начальной точки сегмента.</param>
            /// <param name="segmentEnd">Координаты конечной точки сегмента.</param>
            /// <param name="rectPoint_1">Первая точка четырехугольника.</param>
            /// <param name="rectPoint_2">Вторая точка четырехугольника.</param>
            /// <param name="rectPoint_3">Третья точка четырехугольника.</param>
            /// <param name="collisionPoint">Координаты точки пересечения.</param>
            /// <returns>Результат определения пересечения линии и плоскости.</returns>
            internal static bool getIntersectionSegmentAndPlane(Coords3d segmentStart, Coords3d segmentEnd, Coords3d rectPoint_1, Coords3d rectPoint_2, Coords3d rectPoint_3, out Coords3d collisionPoint)
            {
                // если не пересекли по сегменту - сегмент равен прямой
                collisionPoint = getIntersectionLineAndPlane(segmentStart, segmentEnd, rectPoint_1, rectPoint_2, rectPoint_3);

                // On each axis where the segment has extent, a point beyond both ends on the same
                // side is rejected unless it equals one of the ends within tolerance.
                if (!GMath.Compare(segmentStart.X, segmentEnd.X))
                {
                    bool left = GMath.Greater(collisionPoint.X, segmentStart.X);
                    bool right = GMath.Greater(collisionPoint.X, segmentEnd.X);
                    
                    if (left == right)
                    {
                        if (!GMath.Compare(collisionPoint.X, segmentStart.X) && !GMath.Compare(collisionPoint.X, segmentEnd.X))
                        {
                            return false;
                        }
                    }
                }
                  
                if (!GMath.Compare(segmentStart.Y, segmentEnd.Y))
                {
                    bool left = GMath.Greater(collisionPoint.Y, segmentStart.Y);
                    bool right = GMath.Greater(collisionPoint.Y, segmentEnd.Y);

                    if (left == right)
                    {
                        if (!GMath.Compare(collisionPoint.Y, segmentStart.Y) && !GMath.Compare(collisionPoint.Y, segmentEnd.Y))
                        {
                            return false;
                        }
                    }
                }
                
                if (!GMath.Compare(segmentStart.Z, segmentEnd.Z))
                {
                    bool left = GMath.Greater(collisionPoint.Z, segmentStart.Z);
                    bool right = GMath.Greater(collisionPoint.Z, segmentEnd.Z);
                    
                    if (left == right)
                    {
                        if (!GMath.Compare(collisionPoint.Z, segmentStart.Z) && !GMath.Compare(collisionPoint.Z, segmentEnd.Z))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            
            /// <summary>
            /// Нахождение точки пересечения сегментов.
            /// </summary>
            /// <param name="firstSegmentStart">Координаты начальной точки первого сегмента.</param>
            /// <param name="firstSegmentEnd">Координаты конечной точки первого сегмента.</param>
            /// <param name="secondSegmentStart">Координаты начальной точки второго сегмента.</param>
            /// <param name="secondSegmentEnd">Координаты конечной точки второго сегмента.</param>
            /// <param name="intersectionPoint">Координаты точки пересечения.</param>
            /// <returns>Результат определения пересечения.</returns>
            internal static bool segmentsIntersection(Coords firstSegmentStart, Coords firstSegmentEnd, Coords secondSegmentStart, Coords secondSegmentEnd, out Coords? intersectionPoint)
            {
                // если не пересекли по сегменту - сегмент равен прямой
                intersectionPoint = getIntersectionBetweenLines(firstSegmentStart, firstSegmentEnd, secondSegmentStart, secondSegmentEnd);

                // A null point means the lines were treated as parallel, and that counts as no
                // intersection.
                if (intersectionPoint != null)
                {
                    bool firstSegmentIntersection = isLinePointInSegment(firstSegmentStart, firstSegmentEnd, (Coords) intersectionPoint);
                    bool secondSegmentIntersection = isLinePointInSegment(secondSegmentStart, secondSegmentEnd, (Coords) intersectionPoint);

                    if (firstSegmentIntersection && secondSegmentIntersection)
                    {
                        return true;
                    }
                }

                return false;
            }
            
            /// <summary>
            /// Нахождение точки пересечения прямых.
            /// </summary>
            /// <param name="firstLineStart">Координаты начальной точки первого отрезка.</param>
            /// <param name="firstLineEnd">Координаты конечной точки первого отрезка.</param>
            /// <param name="secondLineStart">Координаты начальной точки второго отрезка.</param>
            /// <param name="secondLineEnd">Координаты конечной точки второго отрезка.</param>
            /// <returns>Координаты точки пересечения.</returns>
            internal static Coords? getIntersectionBetweenLines(Coords firstLineStart, Coords firstLineEnd, Coords secondLineStart, Coords secondLineEnd)
            {
                double A1 = firstLineEnd.Y - firstLineStart.Y;
                double B1 = firstLineStart.X - firstLineEnd.X;
                double C1 = A1 * firstLineStart.X + B1 * firstLineStart.Y;
                
                double A2 = secondLineEnd.Y - secondLineStart.Y;
                double B2 = secondLineStart.X - secondLineEnd.X;
                double C2 = A2 * secondLineStart.X + B2 * secondLineStart.Y;
      
                // delta is the determinant of the two line equations written as A * x + B * y = C.
                double delta = A1 * B2 - A2 * B1;
      
                if (GMath.Compare(delta, EPSILON))
                {
                    return null;
                }

                double x = (B2 * C1 - B1 * C2) / delta;
                double y = (A1 * C2 - A2 * C1) / delta;
                return new Coords(x, y);    
            }
            
            /// <summary>
            /// Нахождение точки пересечения прямой, проходящей через центр и границы круга.
            /// </summary>
            /// <param name="circleCenter">Координаты центра круга.</param>
            /// <param name="segmentEndPoint">Координаты конечной точки сегмента.</param>
            /// <param name="r">Радиус круга.</param>
            /// <returns>Координаты точки пересечения.</returns>
            internal static Coords getCircleAndLineFromCenterIntersection(Coords circleCenter, Coords segmentEndPoint, double r)
            {
                double dy = segmentEndPoint.Y - circleCenter.Y;
                double dx = segmentEndPoint.X - circleCenter.X;

                // Atan2 gives the direction from the centre to the endpoint. If the two points
                // coincide, Atan2(0, 0) is 0, so the result lies on the +X side.
                double angle = GMath.Atan2(dy, dx);
                return new Coords {X = circleCenter.X + GMath.Cos(angle) * r, Y = circleCenter.Y + GMath.Sin(angle) * r};
            }
            
            /// <summary>
            /// Нормализация угла.
            /// </summary>
            /// <param name="angle">Угол.</param>
            internal static void normalizeAngle(ref double angle)
            {
                // Only one turn of 2π is added or removed, so only inputs between -3π and 3π end
                // up within -π to π.
                if (GMath.Greater(angle, GMath.PI))
                {
                    angle = angle - 2.0 * GMath.PI;
                }
                else if (GMath.Less(angle, -GMath.PI))
                {
                    angle = angle + 2.0 * GMath.PI;
                }
            }

            /// <summary>
            /// Нахождение точек пересечения между сегментом и окружностью.
            /// </summary>
            /// <param name="point1">Координаты 1-ой точки сегмента.</param>
            /// <param name="point2">Координаты 2-ой точки сегмента.</param>
            /// <param name="circleCenter">Координаты центра окружности.</param>
            /// <param name="radius">Радиус окружности.</param>
            /// <returns>Координаты точки пересечения.</returns>
            internal static List<Coords> getIntersectionsLineAndCircle(Coords point1, Coords point2, Coords circleCenter, double radius)
            {
                List<Coords> intersections = new List<Coords>(2);                 
                
                double x1 = circleCenter.X;
                double y1 = circleCenter.Y;

                double A = point2.X - point1.X;
                double B = point2.Y - point1.Y;
                double C = A * A + B * B;
                double D = 2.0 * (A * (point1.X - x1) + B * (point1.Y - y1));
                double E = (point1.X - x1) * (point1.X - x1) + (point1.Y - y1) * (point1.Y - y1) - radius * radius;

                // t is the position along point1 to point2: 0 is point1 and 1 is point2. The roots
                // found here may lie outside 0 to 1, so the points are on the infinite line.
                double discriminant = D * D - 4.0 * C * E;
                
                // A segment of almost zero length, or a line that misses the circle, gives an
                // empty list.
                if (GMath.LessOrEqual(C, EPSILON) || GMath.Less(discriminant, 0))
                {
                    return intersections;
                }
                
                // A zero discriminant means the line touches the circle, so only one point is
                // returned.
                if (GMath.Compare(discriminant, 0))
                {
                    double t = -D/(2.0 * C);
                    intersections.Add(new Coords(point1.X + t * A, point1.Y + t * B));
                    return intersections;
                }

                double t1 = (-D + GMath.Sqrt(discriminant)) / (2.0 * C);
                intersections.Add(new Coords(point1.X + t1 * A, point1.Y + t1 * B));
                double t2 = (-D - GMath.Sqrt(discriminant)) / (2.0 * C);
                intersections.Add(new Coords(point1.X + t2 * A, point1.Y + t2 * B));
                
                return intersections;
            }
            
            /// <summary>
            /// Нахождение точек пересечения сегмента и окружности.
            /// </summary>
            /// <param name="segmentBeginPoint">Координаты начальной точки сегмента.</param>
            /// <param name="segmentEndPoint">Координаты конечной точки сегмента.</param>
            /// <param name="circleCenter">Координаты центра окружности.</param>
            /// <param name="r">Радиус окружности.</param>
            /// <returns>Координаты точки пересечения.</returns>
            internal static List<Coords> getCircleAndSegmentIntersection(Coords segmentBeginPoint, Coords segmentEndPoint, Coords circleCenter, double r)
            {
                List<Coords> intersectionPoints = getIntersectionsLineAndCircle(segmentBeginPoint, segmentEndPoint, circleCenter, r);
                List<Coords> realIntersectionPoints = new List<Coords>(intersectionPoints.Count);                

                foreach (Coords intersectionPoint in intersectionPoints)
                {
                    // Line points are kept only if they fall within the segment's bounding box.
                    if (isLinePointInSegment(segmentBeginPoint, segmentEndPoint, intersectionPoint))
                    {
                        realIntersectionPoints.Add(intersectionPoint);
                    }
                }
                
                return realIntersectionPoints;
            }
            
            /// <summary>
            /// Поворот точки вокруг заданной точки на определенный угол.
            /// </summary>
            /// <param name="x1">X координата точки.</param>
            /// <param name="y1">Y координата точки.</param>
            /// <param name="x2">X координата точки, вокруг которой производится поворот.</param>
            /// <param name="y2">Y координата точки, вокруг которой производится поворот.</param>
            /// <param name="angle">Угол поворота в радианах.</param> 
            /// <returns>Координаты точки после поворота.</returns>
            internal static Coords rotatePoint(double x1, double y1, double x2, double y2, double angle)
            {
                double dx = x1 - x2;
                double dy = y1 - y2;

                double sine = GMath.Sin(angle);
                double cosine = GMath.Cos(angle);
                
                double rx = dx * cosine - dy * sine + x2;
                double ry = dx * sine + dy * cosine + y2;
                return new Coords(rx, ry);
            }
            
            /// <summary>
            /// Получение левой перпендикулярной точки.
            /// </summary>
            /// <param name="x1">X координата точки, вокруг которой производится поворот.</param>
            /// <param name="y1">Y координата точки, вокруг которой производится поворот.</param>           
            /// <param name="x2">X координата точки.</param>
            /// <param name="y2">Y координата точки.</param>
            /// <returns>Координаты точки, находящиеся перпендикулярно прямой.</returns>
            internal static Coords getLeftPerpendicularPoint(double x1, double y1, double x2, double y2)
            {
                double dx = x2 - x1;
                double dy = y2 - y1;
                
                // This turns the direction 90° counterclockwise and places it at the second point.
                // For example, (0,0) to (1,0) gives (1,1).
                return new Coords(x2 - dy, y2 + dx);
            }
            
            /// <summary>
            /// Получение правой перпендикулярной точки.
            /// </summary>
            /// <param name="x1">X координата точки, вокруг которой производится поворот.</param>
            /// <param name="y1">Y координата точки, вокруг которой производится поворот.</param>
            /// <param name="x2">X координата точки.</param>
            /// <param name="y2">Y координата точки.</param>
            /// <returns>Координаты точки, находящиеся перпендикулярно прямой.</returns>
            internal static Coords getRightPerpendicularPoint(double x1, double y1, double x2, double y2)
            {
                double dx = x2 - x1;
                double dy = y2 - y1;
                
                // This turns the direction 90° clockwise and places it at the second point. For
                // example, (0,0) to (1,0) gives (1,-1).
                return new Coords(x2 + dy, y2 - dx);
            }

            /// <summary>
            /// Пересечение сегмента с треугольником.
            /// </summary>
            /// <param name="list">Список треугольников.</param>           
            /// <param name="segmentStart">Начальная точка сегмента.</param>
            /// <param name="segmentEnd">Конечная точка сегмента</param>
            /// <param name="collisionPoint">Точка пересечения.</param>
            /// <returns>Результат определения пересечения сегмента и треугольника.</returns>
            internal static bool getSegmentTrianglesCollision(List<Triangle3d> list, Coords3d segmentStart, Coords3d segmentEnd, out Coords3d collisionPoint)
            {
                collisionPoint = new Coords3d();
                // The first triangle in list order that is hit wins, not the nearest one.
                // collisionPoint may also be written by triangles that miss.
                foreach (Triangle3d currTri in list)
                {
                    if (segmentTriangleIntersection(currTri, segmentStart, segmentEnd, out collisionPoint))
                    {
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
