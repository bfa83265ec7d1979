/*
 * Holds the fixed numbers of the match simulation and, when constructed, reads an XML
 * configuration text into tactic positions, field zones, tactic-line values, ball physics, running
 * speeds, speed modifiers, goal-protection values and stadium geometry. The constructor runs a
 * fixed sequence: parseConfig, then calcImpossibleInterceptionSectionsTable, then the
 * name-to-function table for Mult is filled, and only after that are parseMults and parseTriggers
 * given their texts. Many results land in static members (this class's public statics, Ball's
 * fields, SpeedMods' coefficients), so each Configuration built overwrites what the previous one
 * set. A value read directly here has no default: when its element or attribute is absent, the
 * lookup returns null and the next member access throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Security;
using System.Xml;

namespace Library11x11
{    
    public partial class Generator
    {
        private partial class Configuration
        {
            // Max allowed calcs count per minute.
            internal const byte CALCS_PER_VIRTUAL_MINUTE = 8;
            /// <summary>
            /// Declared as int, while the per-virtual-minute count above is a byte; both are 8.
            /// </summary>
            internal const int CALCS_PER_REAL_SECOND = 8;
            /// <summary>
            /// 600 deciseconds is one 60-second minute at 10 ticks per second.
            /// </summary>
            internal const short DECISECONDS_IN_VIRTUAL_MINUTE = 600;
            /// <summary>
            /// With 600 deciseconds per virtual minute, 600 / 60 gives 10 iterations in each
            /// virtual minute.
            /// </summary>
            internal const short DECISECONDS_IN_ITERATION = 60;
            /// <summary>
            /// Tolerance for comparing doubles, so values closer than 0.0001 can be treated as
            /// equal instead of tested with ==.
            /// </summary>
            internal const double EPS = 0.0001;
            /// <summary>
            /// Set by parseConfig from the MaxDifferenceInFirstTime element's Value attribute; it
            /// is static, so every Generator sees the last value parsed.
            /// </summary>
            public static int MaxDifferenceInFirstTime;
            /// <summary>
            /// A plain multiplier on the Y coordinate: 1.05 stretches a value by 5 percent, so 30.0
            /// becomes 31.5.
            /// </summary>
            internal const double OUT_COORDS_Y_RATIO = 1.05;
            // Высота рук футболиста  
            internal const double FOOTBALLER_HANDS_HEIGHT = 1.2;
            // Высота футболиста
            internal const double FOOTBALLER_HEIGHT = 1.8;
            /// <summary>
            /// Pass speeds are bounded by 2.0 below and 5.0 above; both sit below the shot speeds
            /// that follow.
            /// </summary>
            internal const double PASS_MIN_SPEED = 2.0;
            /// <summary>
            /// Upper bound of the pass speed range that starts at PASS_MIN_SPEED.
            /// </summary>
            internal const double PASS_MAX_SPEED = 5.0;
            /// <summary>
            /// Speeds in this block rise from 0.5 (forwarding shot) to 9.0 (terrible shot); the
            /// regular shot at 7.5 is faster than any pass.
            /// </summary>
            internal const double SHOT_SPEED = 7.5;
            /// <summary>
            /// At 9.0, faster than the regular SHOT_SPEED of 7.5 by 1.5.
            /// </summary>
            internal const double TERRIBLE_SHOT_SPEED = 9.0;
            /// <summary>
            /// The slowest of the ball speeds listed here, a tenth of PASS_MAX_SPEED.
            /// </summary>
            internal const double FORWARDING_SHOT_SPEED = 0.5;
            internal const double KNOCK_AWAY_SPEED = 6.0;
            internal const double CROSS_SPEED = 4.0;
            internal const double CHIP_SHOT_SPEED = 3.3;
            internal const double RAINBOW_CROS = 0.5;
            internal const double REFEREE_SHIFT = 15.0;

            /// <summary>
            /// Kept apart from TACKLING_DISTANCE (1.08), which is larger by 0.48.
            /// </summary>
            internal const double ACTION_RADIUS = 0.6;
            // Дистанция на которой разрешена отборка
            internal const double TACKLING_DISTANCE = 1.08;
            // размер поля (ширина)
            internal const double FIELD_WIDTH = 45.0;
            // размер поля (высота)
            internal const double FIELD_HEIGHT = 30.0;
            // Высота столба
            internal const double POST_Y = 3.66;
            // Высота перекладины
            internal const double BAR_Z = 2.44;
            // Радиус вбрасывания из центра
            internal const double CENTRAL_RING_RADIUS = 9.15;
            // Ширина футболиста
            internal const double FOOTBALLER_WIDTH = 0.5;
            // Радиус футболиста
            internal const double FOOTBALLER_RADIUS = Configuration.FOOTBALLER_WIDTH / 2;
            // Максимальное количество игроков в стенке
            internal const int MAX_FOOTBALLERS_IN_WALL = 6;
            // Ширина ворот
            internal const double FOOTBALL_GOAL_WIDTH = 7.32;
            // Нижняя граница стадиона
            internal const double LOWER_STADIUM_BORDER = -39.0;

            /// <summary>
            /// The pass distances keep a rising order: 5 (minimum) &lt; 9 (reliable) &lt; 15 (low
            /// pass limit) &lt; 31 (bounced pass limit) &lt; 45 (overall limit).
            /// </summary>
            internal const double MIN_DIST_TO_PASS = 5.0;
            /// <summary>
            /// Larger than MIN_DIST_TO_PASS by 4.0.
            /// </summary>
            internal const double MIN_DIST_TO_RELIABLE_PASS = 9.0;
            /// <summary>
            /// Lies between the reliable-pass minimum of 9 and the bounced-pass maximum of 31.
            /// </summary>
            internal const double MAX_DIST_TO_LOW_PASS = 15.0;
            /// <summary>
            /// Equal to FIELD_WIDTH (45.0).
            /// </summary>
            internal const double MAX_DIST_TO_PASS = 45.0;
            /// <summary>
            /// Smaller than MAX_DIST_TO_PASS by 14.0.
            /// </summary>
            internal const double MAX_DIST_TO_BOUNCED_PASS = 31.0;
            /// <summary>
            /// An X threshold; compared with FIELD_WIDTH of 45.0 it leaves a strip 15.0 wide.
            /// </summary>
            internal const double MIN_X_COORD_TO_ONE_ON_ONE_TRIGGER = 30.0;

            // Радиус прикрытия.
            internal const double COVER_RADIUS = 2.0;

            /// <summary>
            /// Stored as a fraction between 0 and 1, not as a percentage.
            /// </summary>
            internal const double TERRIBLE_SHOT_PERK_CHANCE = 0.1;
	        /// <summary>
	        /// A ratio applied by multiplication: a speed of 5.0 times 1.3 gives 6.5.
	        /// </summary>
	        internal const double INTERCEPTOR_MASTER_PERK_SPEED_RATIO = 1.3;
            /// <summary>
            /// A ratio applied by multiplication: a pass speed of 5.0 times 1.1 gives 5.5.
            /// </summary>
            internal const double PERK_PLAYMAKER_PASS_RATIO = 1.1;
            /// <summary>
            /// A factor below 1, so a speed multiplied by it shrinks; 5.0 becomes 4.0.
            /// </summary>
            internal const double REBOUND_FROM_FOOTBALLER = 0.8;
            /// <summary>
            /// Stored in radians: parseConfig reads degrees from the GoalProtection node and
            /// multiplies by GMath.PI / 180.
            /// </summary>
            public static double ShotAngle;
            /// <summary>
            /// Same degree-to-radian handling as ShotAngle, from the TerribleShotAngle attribute.
            /// </summary>
            public static double TerribleShotAngle;
            /// <summary>
            /// This and the next five statics come from the TacticLines element in parseConfig; the
            /// XML attribute names end in DefendX or AttackX, so they hold X values.
            /// </summary>
            public static double MaxDefensive_defend;
            public static double MaxDefensive_attack;
            public static double MaxAttacking_defend;
            public static double MaxAttacking_attack;
            /// <summary>
            /// Read from the attribute DistanceBetweenLinesInDefend, whose name differs from the
            /// field's.
            /// </summary>
            public static double DistanceBetweenLines;
            /// <summary>
            /// Read from the AttackingLineRatio attribute of TacticLines.
            /// </summary>
            public static double AttackingLineRatio;

            // Опасная дистанция до ворот
            internal const double DANGEROUS_DISTANCE = 10.0;

            /// <summary>
            /// The maximum and minimum team sizes on the field, 11 and 7, give a range of 4 players
            /// that can leave.
            /// </summary>
            internal const int MAX_FOOTBALLERS_IN_TEAM_ON_FIELD = 11;
            /// <summary>
            /// Lower bound matching MAX_FOOTBALLERS_IN_TEAM_ON_FIELD above.
            /// </summary>
            internal const int MIN_FOOTBALLERS_IN_TEAM_ON_FIELD = 7;
            /// <summary>
            /// Smaller than MAX_DISTANCE_TO_ENDFIELD_TO_ACTIVE_SPRINTER (65.0) by 40.0.
            /// </summary>
            internal const double MAX_DISTANCE_TO_ENDFIELD_TO_CROSS = 25.0;
            /// <summary>
            /// A separate, smaller bound of 6.0 that is measured to the cross zone rather than to
            /// the end field.
            /// </summary>
            internal const double MIN_DISTANCE_TO_CROSSZONE_TO_CROSS = 6.0;
            /// <summary>
            /// The largest of the three end-field and cross-zone distances declared here.
            /// </summary>
            internal const double MAX_DISTANCE_TO_ENDFIELD_TO_ACTIVE_SPRINTER = 65.0;

            // Потери в выносливости для минорной травмы
            public static double MinorInjuryStaminaLoss;

            // Радиус внутренней окружности вокруг вратаря, защищающей от навесов
            public static double GoalkeeperInnerProtectionRadius;
            // Радиус окружности вокруг вратаря, защищающей от навесов
            public static double GoalkeeperProtectionRadius;
            // Радиус окружности вокруг любого игрока, защищающей от навесов
            public static double FootballerProtectionRadius;
            // Шанс перехвата навеса вратарем во внутренней окружности
            public static double GoalkeeperInnerCrossRate;
            // Шанс перехвата навеса вратарем в окружности
            public static double GoalkeeperCrossRate;
            // Шанс перехвата навеса игроком с мячом вблизи (окружность есть любого игрока)
            public static double FootballerCrossRate;

            // Добавления к выносливости в зависимости от времени
            internal const double ADD_STAMINA_BEFORE_TIME = 0.1;

            /// <summary>
            /// The call order matters: parseConfig fills positions, zones and statics first, and
            /// the name-to-function table is filled before parseMults and parseTriggers run, so any
            /// lookup by name made there sees every registered entry. Any XML or parse failure
            /// propagates out of the constructor, leaving no usable object.
            /// </summary>
            public Configuration(string configText, string triggersText, List<Pair<string, string>> multsTexts)
            {
                parseConfig(configText);
                calcImpossibleInterceptionSectionsTable();
                addMultFunctionsToDict();
                parseMults(multsTexts);
                parseTriggers(triggersText);
            }

            /// <summary>
            /// Registers each Mult function under a string key, spelled exactly like the member
            /// name, including AddWaypontToRoute as written. For a Mult function to be registered
            /// under a name, it needs a line here.
            /// </summary>
            private void addMultFunctionsToDict()
            {
                _multFunctions.Add("UsesRoles", Mult.UsesRoles);
                _multFunctions.Add("ExcludeRoles", Mult.ExcludeRoles);
                _multFunctions.Add("ResetNextOther", Mult.ResetNextOther);
                _multFunctions.Add("CreateCircle", Mult.CreateCircle);
                _multFunctions.Add("CreateLine", Mult.CreateLine);
                _multFunctions.Add("CreateLine3d", Mult.CreateLine3d);
                _multFunctions.Add("CreateVerticalRectangle", Mult.CreateVerticalRectangle);
                _multFunctions.Add("CreateRectangle", Mult.CreateRectangle);
                _multFunctions.Add("CreateShotRect", Mult.CreateShotRect);
                _multFunctions.Add("BuildWall", Mult.BuildWall);
                _multFunctions.Add("GetRandomAttackPlayerIn", Mult.GetRandomAttackPlayerIn);
                _multFunctions.Add("GetRandomAttackPlayerWithoutBallIn", Mult.GetRandomAttackPlayerWithoutBallIn);
                _multFunctions.Add("GetRandomDefendPlayerIn", Mult.GetRandomDefendPlayerIn);
                _multFunctions.Add("GetRandomDefendCanSave", Mult.GetRandomDefendCanSave);
                _multFunctions.Add("GetNearestToUnit", Mult.GetNearestToUnit);
                _multFunctions.Add("GetCrossBestComrade", Mult.GetCrossBestComrade);
                _multFunctions.Add("PutUnitsTo", Mult.PutUnitsTo);
                _multFunctions.Add("InvolveUnitsTo", Mult.InvolveUnitsTo);
                _multFunctions.Add("InvolveUnitsToNearestPoint", Mult.InvolveUnitsToNearestPoint);
                _multFunctions.Add("InvolveUnitsToMeetingPoint", Mult.InvolveUnitsToMeetingPoint);
                _multFunctions.Add("InvolveUnitsToWall", Mult.InvolveUnitsToWall);
                _multFunctions.Add("PushOut", Mult.PushOut);
                _multFunctions.Add("PushOutAndInvolveTo", Mult.PushOutAndInvolveTo);
                _multFunctions.Add("UnitGoToBall", Mult.UnitGoToBall);
                _multFunctions.Add("UnitGoToBallTryCatch", Mult.UnitGoToBallTryCatch);
                _multFunctions.Add("GoToPositions", Mult.GoToPositions);
                _multFunctions.Add("Sleep", Mult.Sleep);
                _multFunctions.Add("SleepUntilAllStop", Mult.SleepUntilAllStop);
                _multFunctions.Add("SleepUntilBallStop", Mult.SleepUntilBallStop);
                _multFunctions.Add("SleepUntilBallTouch", Mult.SleepUntilBallTouch);
                _multFunctions.Add("SleepUntilBallScripted", Mult.SleepUntilBallScripted);
                _multFunctions.Add("SleepUntilUnitStop", Mult.SleepUntilUnitStop);
                _multFunctions.Add("BallTo", Mult.BallTo);
                _multFunctions.Add("GiveBallTo", Mult.GiveBallTo);
                _multFunctions.Add("TouchBall", Mult.TouchBall);
                _multFunctions.Add("ReleaseBall", Mult.ReleaseBall);
                _multFunctions.Add("CreateEvent", Mult.CreateEvent);
                _multFunctions.Add("RemovePlayer", Mult.RemovePlayer);
                _multFunctions.Add("PassTo", Mult.PassTo);
                _multFunctions.Add("ThrowInTo", Mult.ThrowInTo);
                _multFunctions.Add("MakeReliablePass", Mult.MakeReliablePass);
                _multFunctions.Add("ShotTo", Mult.ShotTo);
                _multFunctions.Add("TerribleShotTo", Mult.TerribleShotTo);
                _multFunctions.Add("TerribleCrossTo", Mult.TerribleCrossTo);
                _multFunctions.Add("ForwardingShotTo", Mult.ForwardingShotTo);
                _multFunctions.Add("DirectCrossTo", Mult.DirectCrossTo);
                _multFunctions.Add("CrossTo", Mult.CrossTo);
                _multFunctions.Add("ChipShotTo", Mult.ChipShotTo);
                _multFunctions.Add("RainbowTo", Mult.RainbowTo);
                _multFunctions.Add("ChangeBallDirection", Mult.ChangeBallDirection);
                _multFunctions.Add("ReflectBallTo", Mult.ReflectBallTo);
                _multFunctions.Add("SetRole", Mult.SetRole);
                _multFunctions.Add("SetCornerSide", Mult.SetCornerSide);
                _multFunctions.Add("SetFootballerShock", Mult.SetFootballerShock);
                _multFunctions.Add("SetFootballerShockRatio", Mult.SetFootballerShockRatio);
                _multFunctions.Add("SetCoveredPlayer", Mult.SetCoveredPlayer);
                _multFunctions.Add("SetFollowingPlayer", Mult.SetFollowingPlayer);
                _multFunctions.Add("SetFootballerFidgety", Mult.SetFootballerFidgety);
                _multFunctions.Add("AddWaypontToRoute", Mult.AddWaypontToRoute);
                _multFunctions.Add("SetBallZ", Mult.SetBallZ);
                _multFunctions.Add("UnscriptAll", Mult.UnscriptAll);
                _multFunctions.Add("StoreBallCoords", Mult.StoreBallCoords);
                _multFunctions.Add("SetSkillsMods", Mult.SetSkillsMods);
                _multFunctions.Add("SetTackingPlayer", Mult.SetTackingPlayer);
                _multFunctions.Add("ParryBall", Mult.ParryBall);
                _multFunctions.Add("DEBUG_FUNCTION", Mult.DEBUG_FUNCTION);
            }

            /// <summary>
            /// Returns the coordinates parseConfig stored for a position; it throws a plain
            /// Exception that reports the table size instead of the indexer's own missing-key
            /// error. A position absent from the PositionsCoords XML fails here, and a count of 0
            /// shows that nothing was loaded at all.
            /// </summary>
            public PositionsCoords getPositionsCoordsByPosition(Positions position)
            {
                if (!_tacticPositions.ContainsKey(position))
                    throw new Exception("Position " + position + " not found. Total positions in dictionary: " + _tacticPositions.Count);
                return _tacticPositions[position];
            }



            /// <summary>
            /// Reads one XML text into instance tables and many static members. Each section is
            /// looked up under the root, parsed with the invariant culture so that "1.5" means one
            /// and a half whatever the machine locale, and written straight into place. Sections
            /// are read in this order: positions, zones, tactic lines, ball physics, first-time
            /// difference, running speeds, speed mods, goal protection, stadium geometry. An
            /// exception partway through leaves the earlier sections already applied.
            /// </summary>
            public void parseConfig(string configText)
            {
                // LoadXml throws XmlException for text that is not well-formed XML, before
                // anything is assigned.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(configText);

                // The root element is used, so an XML declaration or a leading comment before it
                // does not affect the SelectNodes calls below.
                XmlNode main = doc.DocumentElement;

                // SelectNodes with a bare name matches only direct children of the root, so nested
                // PositionsCoords elements are not read; several sibling blocks are all read in
                // document order.
                foreach (XmlNode node in main.SelectNodes("PositionsCoords"))
                {
                    // Every child must be an element carrying a Name attribute; comment or text
                    // nodes have no attributes, and a missing Name makes GetNamedItem return null,
                    // so either throws.
                    foreach (XmlNode position in node.ChildNodes)
                    {
                        string positionName = position.Attributes.GetNamedItem("Name").Value.ToString();
                        // The third argument makes the match case-insensitive, so "gk" and "GK"
                        // both give the same enum value; a name with no matching member throws
                        // ArgumentException.
                        Positions play_position = (Positions)Enum.Parse(typeof(Positions), positionName, true);

                        PositionsCoords positionsCoords = new PositionsCoords();
                        // DefendY, AttackY, StartX and StartY are required for every position.
                        positionsCoords.Defend.Y = double.Parse(position.Attributes.GetNamedItem("DefendY").Value, CultureInfo.InvariantCulture);

                        // This comparison is case-sensitive, unlike the Enum.Parse above: only the
                        // exact name "GK" reads DefendX and AttackX. For any other name those two
                        // X values stay as a new PositionsCoords holds them.
                        if (positionName == "GK")
                        {
                            positionsCoords.Defend.X = double.Parse(position.Attributes.GetNamedItem("DefendX").Value, CultureInfo.InvariantCulture);
                            positionsCoords.Attack.X = double.Parse(position.Attributes.GetNamedItem("AttackX").Value, CultureInfo.InvariantCulture);
                        }

                        positionsCoords.Attack.Y = double.Parse(position.Attributes.GetNamedItem("AttackY").Value, CultureInfo.InvariantCulture);
                        positionsCoords.Start.X = double.Parse(position.Attributes.GetNamedItem("StartX").Value, CultureInfo.InvariantCulture);
                        positionsCoords.Start.Y = double.Parse(position.Attributes.GetNamedItem("StartY").Value, CultureInfo.InvariantCulture);

                        // Keys the coordinates by the parsed enum value, which
                        // getPositionsCoordsByPosition later looks up.
                        _tacticPositions.Add(play_position, positionsCoords);
                    }
                }

                // Zones under the root's direct Zones children; each zone is routed to its field
                // by its Name attribute.
                foreach (XmlNode node in main.SelectNodes("Zones"))
                {
                    foreach (XmlNode zones in node.ChildNodes)
                    {
                        // Names not listed below fall through the switch untouched, so unknown
                        // zones are skipped without error.
                        switch (zones.Attributes.GetNamedItem("Name").Value.ToString())
                        {
                            case "PenaltyArea":
                                // The cast requires the Type attribute to yield a figure of the
                                // expected shape; for example a zone named PenaltyArea with Type
                                // "Circle" fails this cast and stops parsing.
                                _penaltyArea = (Rectangle)parseConfigZone(zones);
                                break;
                            case "EndField":
                                _endField = (Rectangle)parseConfigZone(zones);
                                break;
                            case "FreekickWithWallArea":
                                _freekickWithWallArea = (Rectangle)parseConfigZone(zones);
                                break;
                            case "FreekickShotArea":
                                _freekickShotArea = (Rectangle)parseConfigZone(zones);
                                break;
                            case "TeleportCornerArea":
                                // The three zones in this and the next two cases are cast to
                                // Circle; the rest are cast to Rectangle.
                                _teleportCornerArea = (Circle)parseConfigZone(zones);
                                break;
                            case "TeleportGoalkickArea":
                                _teleportGoalkickArea = (Circle)parseConfigZone(zones);
                                break;
                            case "UnderTribune":
                                _underTribune = (Circle)parseConfigZone(zones);
                                break;
                            case "CrossZone":
                                _crossZone = (Rectangle)parseConfigZone(zones);
                                break;
                            case "CrossHeaderZone":
                                _crossHeaderZone = (Rectangle)parseConfigZone(zones);
                                break;
                        }
                    }
                }


                // SelectSingleNode returns the first matching child or null, so a missing
                // TacticLines element throws on the next line.
                XmlNode tacticLinesNode = main.SelectSingleNode("TacticLines");
                MaxDefensive_defend = double.Parse(tacticLinesNode.Attributes.GetNamedItem("MaxDefensive_DefendX").Value, CultureInfo.InvariantCulture);
                MaxDefensive_attack = double.Parse(tacticLinesNode.Attributes.GetNamedItem("MaxDefensive_AttackX").Value, CultureInfo.InvariantCulture);
                MaxAttacking_defend = double.Parse(tacticLinesNode.Attributes.GetNamedItem("MaxAttacking_DefendX").Value, CultureInfo.InvariantCulture);
                MaxAttacking_attack = double.Parse(tacticLinesNode.Attributes.GetNamedItem("MaxAttacking_AttackX").Value, CultureInfo.InvariantCulture);
                DistanceBetweenLines = double.Parse(tacticLinesNode.Attributes.GetNamedItem("DistanceBetweenLinesInDefend").Value, CultureInfo.InvariantCulture);
                AttackingLineRatio = double.Parse(tacticLinesNode.Attributes.GetNamedItem("AttackingLineRatio").Value, CultureInfo.InvariantCulture);


                // Ball physics are written into Ball's static fields, so they apply to every Ball
                // and not just to this configuration.
                XmlNode ballPhysicsNode = main.SelectSingleNode("BallPhysics");
                Ball.gravity = double.Parse(ballPhysicsNode.Attributes.GetNamedItem("Gravity").Value, CultureInfo.InvariantCulture);
                Ball.elasticity = double.Parse(ballPhysicsNode.Attributes.GetNamedItem("Elasticity").Value, CultureInfo.InvariantCulture);
                // Derived rather than read, and must follow the Elasticity parse: an Elasticity of
                // 0.6 gives a mesh elasticity of 0.2.
                Ball.meshElasticity = Ball.elasticity / 3;
                Ball.windage = double.Parse(ballPhysicsNode.Attributes.GetNamedItem("Windage").Value, CultureInfo.InvariantCulture);
                Ball.friction = double.Parse(ballPhysicsNode.Attributes.GetNamedItem("Friction").Value, CultureInfo.InvariantCulture);


                // Parsed with int.Parse, so a Value such as "2.5" throws FormatException instead
                // of being rounded.
                XmlNode MaxDifferenceInFirstTimeNode = main.SelectSingleNode("MaxDifferenceInFirstTime");
                MaxDifferenceInFirstTime = int.Parse(MaxDifferenceInFirstTimeNode.Attributes.GetNamedItem("Value").Value, CultureInfo.InvariantCulture);


                // All six RunningSpeed attributes are required; each is parsed before any is added
                // to the table.
                XmlNode runningSpeedNode = main.SelectSingleNode("RunningSpeed");
                double onFootRunningSpeed = double.Parse(runningSpeedNode.Attributes.GetNamedItem("OnFoot").Value, CultureInfo.InvariantCulture);
                double joggingRunningSpeed = double.Parse(runningSpeedNode.Attributes.GetNamedItem("Jogging").Value, CultureInfo.InvariantCulture);
                double withBallRunningSpeed = double.Parse(runningSpeedNode.Attributes.GetNamedItem("WithBall").Value, CultureInfo.InvariantCulture);
                double averageRunningSpeed = double.Parse(runningSpeedNode.Attributes.GetNamedItem("Average").Value, CultureInfo.InvariantCulture);
                double refereeSpeedRunningSpeed = double.Parse(runningSpeedNode.Attributes.GetNamedItem("RefereeSpeed").Value, CultureInfo.InvariantCulture);
                double maxSpeed = double.Parse(runningSpeedNode.Attributes.GetNamedItem("MaxSpeed").Value, CultureInfo.InvariantCulture);
                // One entry per RunningType value, keyed by the enum so callers never depend on
                // XML attribute names.
                _runningTypeSpeeds.Add(RunningType.ON_FOOT, onFootRunningSpeed);
                _runningTypeSpeeds.Add(RunningType.JOGGING, joggingRunningSpeed);
                _runningTypeSpeeds.Add(RunningType.WITH_BALL, withBallRunningSpeed);
                _runningTypeSpeeds.Add(RunningType.AVERAGE, averageRunningSpeed);
                _runningTypeSpeeds.Add(RunningType.REFEREE_SPEED, refereeSpeedRunningSpeed);
                _runningTypeSpeeds.Add(RunningType.MAX_SPEED, maxSpeed);


                // The three coefficients are passed together to SpeedMods in one call;
                // MinorInjuryStaminaLoss is read from the same node but stored here.
                XmlNode speedModsNode = main.SelectSingleNode("SpeedMods");
                double SpeedMods_speedCoef = double.Parse(speedModsNode.Attributes.GetNamedItem("SpeedCoef").Value, CultureInfo.InvariantCulture);
                double SpeedMods_staminaCoef = double.Parse(speedModsNode.Attributes.GetNamedItem("StaminaCoef").Value, CultureInfo.InvariantCulture);
                double SpeedMods_athleticismDelta = double.Parse(speedModsNode.Attributes.GetNamedItem("AthleticismDelta").Value, CultureInfo.InvariantCulture);
                SpeedMods.setSpeedModsCoefs(SpeedMods_speedCoef, SpeedMods_staminaCoef, SpeedMods_athleticismDelta);
                MinorInjuryStaminaLoss = double.Parse(speedModsNode.Attributes.GetNamedItem("MinorInjuryStaminaLoss").Value, CultureInfo.InvariantCulture);


                // Radii and rates for goal protection, then the two shot angles, all come from the
                // one GoalProtection node.
                XmlNode goalProtectionNode = main.SelectSingleNode("GoalProtection");
                GoalkeeperInnerProtectionRadius = double.Parse(goalProtectionNode.Attributes.GetNamedItem("GoalkeeperInnerProtectionRadius").Value, CultureInfo.InvariantCulture);
                GoalkeeperProtectionRadius = double.Parse(goalProtectionNode.Attributes.GetNamedItem("GoalkeeperProtectionRadius").Value, CultureInfo.InvariantCulture);
                FootballerProtectionRadius = double.Parse(goalProtectionNode.Attributes.GetNamedItem("FootballerProtectionRadius").Value, CultureInfo.InvariantCulture);
                GoalkeeperInnerCrossRate = double.Parse(goalProtectionNode.Attributes.GetNamedItem("GoalkeeperInnerCrossRate").Value, CultureInfo.InvariantCulture);
                GoalkeeperCrossRate = double.Parse(goalProtectionNode.Attributes.GetNamedItem("GoalkeeperCrossRate").Value, CultureInfo.InvariantCulture);
                FootballerCrossRate = double.Parse(goalProtectionNode.Attributes.GetNamedItem("FootballerCrossRate").Value, CultureInfo.InvariantCulture);
                ShotAngle = double.Parse(goalProtectionNode.Attributes.GetNamedItem("ShotAngle").Value, CultureInfo.InvariantCulture);
                // Converts degrees to radians: a ShotAngle of 45 in the file becomes 45 * GMath.PI
                // / 180, a quarter of GMath.PI.
                ShotAngle *= GMath.PI / 180;
                TerribleShotAngle = double.Parse(goalProtectionNode.Attributes.GetNamedItem("TerribleShotAngle").Value, CultureInfo.InvariantCulture);
                // Same conversion as for ShotAngle; the two angles are converted independently.
                TerribleShotAngle *= GMath.PI / 180;

                // Handed over as it is, without a null check here; what happens when the element
                // is absent depends on parseStadiumGeometry's callees.
                XmlNode stadiumGeometryNode = main.SelectSingleNode("StadiumGeometry");
                parseStadiumGeometry(stadiumGeometryNode);
            }

            /// <summary>
            /// Builds a figure from a zone element according to its Type attribute and reads only
            /// the attributes that type needs. A missing or unparsable coordinate throws; an
            /// unknown Type gives null.
            /// </summary>
            private Figure parseConfigZone(XmlNode zoneNode)
            {

                switch (zoneNode.Attributes.GetNamedItem("Type").Value.ToString())
                {
                    case "Rectangle":
                        // Rectangle takes two corner points, (X1, Y1) and (X2, Y2).
                        double x_1 = double.Parse(zoneNode.Attributes.GetNamedItem("X1").Value.ToString(), CultureInfo.InvariantCulture);
                        double y_1 = double.Parse(zoneNode.Attributes.GetNamedItem("Y1").Value.ToString(), CultureInfo.InvariantCulture);
                        double x_2 = double.Parse(zoneNode.Attributes.GetNamedItem("X2").Value.ToString(), CultureInfo.InvariantCulture);
                        double y_2 = double.Parse(zoneNode.Attributes.GetNamedItem("Y2").Value.ToString(), CultureInfo.InvariantCulture);
                        return new Rectangle(x_1, y_1, x_2, y_2);
                    case "Circle":
                        double x = double.Parse(zoneNode.Attributes.GetNamedItem("X").Value.ToString(), CultureInfo.InvariantCulture);
                        double y = double.Parse(zoneNode.Attributes.GetNamedItem("Y").Value.ToString(), CultureInfo.InvariantCulture);
                        double radius = double.Parse(zoneNode.Attributes.GetNamedItem("Radius").Value.ToString(), CultureInfo.InvariantCulture);
                        return new Circle(x, y, radius);
                    // The x, y, radius and shiftX variables declared in earlier cases stay in
                    // scope for the whole switch block, so these cases assign them again instead
                    // of declaring new ones; the Type strings must be spelled "Dinamic" exactly as
                    // here.
                    case "DinamicRectangle":
                        x = double.Parse(zoneNode.Attributes.GetNamedItem("X").Value.ToString(), CultureInfo.InvariantCulture);
                        y = double.Parse(zoneNode.Attributes.GetNamedItem("Y").Value.ToString(), CultureInfo.InvariantCulture);
                        double shiftX = double.Parse(zoneNode.Attributes.GetNamedItem("ShiftX").Value.ToString(), CultureInfo.InvariantCulture);
                        double shiftY = double.Parse(zoneNode.Attributes.GetNamedItem("ShiftY").Value.ToString(), CultureInfo.InvariantCulture);
                        return new DynamicRectangle(x, y, shiftX, shiftY);
                    // Unlike DinamicRectangle, this case reads no X or Y, only a radius and two
                    // shifts.
                    case "DinamicCircle":
                        radius = double.Parse(zoneNode.Attributes.GetNamedItem("Radius").Value.ToString(), CultureInfo.InvariantCulture);
                        shiftX = double.Parse(zoneNode.Attributes.GetNamedItem("ShiftX").Value.ToString(), CultureInfo.InvariantCulture);
                        shiftY = double.Parse(zoneNode.Attributes.GetNamedItem("ShiftY").Value.ToString(), CultureInfo.InvariantCulture);
                        return new DynamicCircle(radius, shiftX, shiftY);
                    // Returning null means that, in parseConfig, the cast to a reference type
                    // yields a null zone field rather than an exception.
                    default:
                        return null;
                }
            }

            /// <summary>
            /// Parses the three stadium parts in a fixed order: mesh gate, billboards, tribunes.
            /// Each child is found with SelectSingleNode, so only the first element of each name is
            /// used.
            /// </summary>
            private void parseStadiumGeometry(XmlNode stadiumGeometryNode)
            {
                XmlNode meshGateNode = stadiumGeometryNode.SelectSingleNode("MeshGate");
                parseMeshes(meshGateNode);
                XmlNode billboardsNode = stadiumGeometryNode.SelectSingleNode("Billboards");
                parseBillboards(billboardsNode);
                XmlNode tribunesNode = stadiumGeometryNode.SelectSingleNode("Tribunes");
                parseTribunes(tribunesNode);
            }
        }
    }
}
