/*
 * Builds the static match-simulation configuration from XML and plain-text sources and keeps it in
 * shared static fields read through static getters. Stadium geometry (gate meshes, gate segments,
 * tribunes and billboards) is read as lists of X/Y/Z points and turned into collision objects or
 * 2D lines. Triggers come from an XML document and may point at mults by name, so mults must be
 * parsed before triggers or trigger parsing throws. Mults are parsed from a small line-based
 * script whose function names are looked up in _multFunctions. An impossible-interception table is
 * precomputed from ball physics. A nested event hub lets other code subscribe to simulation events
 * and raise them.
 */
using System;
using System.Collections.Generic;
using Library11x11;
using System.Xml;
using System.IO;
using System.Globalization;

namespace Library11x11
{
    public partial class Generator
    {
        private partial class Configuration
        {
            /// <summary>
            /// Upper goal post on the goal line: X equals the field half width of 45 returned by
            /// getFieldHalfWidth, and the two posts are 7.32 apart (from +3.66 to -3.66).
            /// </summary>
            internal static Coords TOP_POST_COORDS = new Coords(45d, +3.66);
            internal static Coords BOTTOM_POST_COORDS = new Coords(45d, -3.66);
            /// <summary>
            /// Speed for each running type, shared by every Configuration instance and returned
            /// as-is by RunningTypeSpeeds.
            /// </summary>
            private static Dictionary<RunningType, double> _runningTypeSpeeds = new Dictionary<RunningType, double>();
            private static Dictionary<Positions, PositionsCoords> _tacticPositions = new Dictionary<Positions, PositionsCoords>();
            /// <summary>
            /// One entry per whole pass distance, 40 entries, where entry i describes a pass of
            /// distance i + 5; filled by calcImpossibleInterceptionSectionsTable and read through
            /// getImpossibleInterceptionSection.
            /// </summary>
            private static Pair<double, double>[] _impossibleInterceptionSectionsTable = new Pair<double, double>[GMath.Floor(40)];
            /// <summary>
            /// Only top-level triggers are stored here, keyed by their Name attribute; child
            /// triggers live inside their parent's ChildTriggers list.
            /// </summary>
            private static Dictionary<string, Trigger> _triggers = new Dictionary<string, Trigger>();
            /// <summary>
            /// Keyed by the first item of each pair passed to parseMults, which is also the name
            /// used in error messages as the file.
            /// </summary>
            private static Dictionary<string, Mult> _mults = new Dictionary<string, Mult>();
            /// <summary>
            /// Filled by setCommonTriggers with direct references to the entries of _triggers, so
            /// lookups of frequently used triggers skip the dictionary.
            /// </summary>
            private static CommonTriggers _commonTriggers;
            /// <summary>
            /// Maps a function name, as written at the start of a mult line, to the action that
            /// runs it; parseMult throws for any line whose name is not a key here, so this table
            /// must be filled before mults are parsed.
            /// </summary>
            private static Dictionary<string, Action<TriggersMultsManager, MultFunctionParameters[]>> _multFunctions = new Dictionary<string, Action<TriggersMultsManager, MultFunctionParameters[]>>();
            #region "Common zones"
            /// <summary>
            /// The zone fields start as null and the getters below return them unchanged, so
            /// readers see null until something assigns them.
            /// </summary>
            public static Rectangle _penaltyArea = null;
            public static Rectangle _endField = null;
            public static Rectangle _freekickWithWallArea = null;
            public static Rectangle _freekickShotArea = null;
            public static Circle _teleportCornerArea = null;
            public static Circle _teleportGoalkickArea = null;
            public static Circle _underTribune = null;
            public static Rectangle _crossZone = null;
            public static Rectangle _crossHeaderZone = null;
            /// <summary>
            /// Holds the collision parts and gate segment lists that the parse methods below append
            /// to.
            /// </summary>
            public static StadiumGeometry _stadiumGeometry = new StadiumGeometry();
            #endregion

            #region Parsing
            /// <summary>
            /// Reads both gates: for each one, four mesh objects (two sides, back, top) go into
            /// that side's part list and three segment groups go into its gate segment list. Each
            /// parseGateSegments call adds two lines, so each gate segment list grows by six lines
            /// per call of this method.
            /// </summary>
            private void parseMeshes(XmlNode meshesNode)
            {
                XmlNode gateNode = meshesNode.SelectSingleNode("RightGates");

                parseStadiumGeometry(gateNode, "RightMesh", CollisionType.GATES_MESH_SIDE, StadiumGeometry.rightPart);
                // Both side meshes of the right gate go into rightPart; the left gate's meshes go
                // into leftPart below.
                parseStadiumGeometry(gateNode, "LeftMesh", CollisionType.GATES_MESH_SIDE, StadiumGeometry.rightPart);
                parseStadiumGeometry(gateNode, "BackMesh", CollisionType.GATES_MESH_BACK, StadiumGeometry.rightPart);
                parseStadiumGeometry(gateNode, "TopMesh", CollisionType.GATES_MESH_TOP, StadiumGeometry.rightPart);

                gateNode = meshesNode.SelectSingleNode("LeftGates");

                parseStadiumGeometry(gateNode, "RightMesh", CollisionType.GATES_MESH_SIDE, StadiumGeometry.leftPart);
                parseStadiumGeometry(gateNode, "LeftMesh", CollisionType.GATES_MESH_SIDE, StadiumGeometry.leftPart);
                parseStadiumGeometry(gateNode, "BackMesh", CollisionType.GATES_MESH_BACK, StadiumGeometry.leftPart);
                parseStadiumGeometry(gateNode, "TopMesh", CollisionType.GATES_MESH_TOP, StadiumGeometry.leftPart);

                gateNode = meshesNode.SelectSingleNode("RightGateSegments");

                // Left, right and back segments all share one list, so consumers of
                // rightGateSegments see them in this order, two lines per group.
                parseGateSegments(gateNode, "LeftSegments", StadiumGeometry.rightGateSegments);
                parseGateSegments(gateNode, "RightSegments", StadiumGeometry.rightGateSegments);
                parseGateSegments(gateNode, "BackSegments", StadiumGeometry.rightGateSegments);

                gateNode = meshesNode.SelectSingleNode("LeftGateSegments");

                parseGateSegments(gateNode, "LeftSegments", StadiumGeometry.leftGateSegments);
                parseGateSegments(gateNode, "RightSegments", StadiumGeometry.leftGateSegments);
                parseGateSegments(gateNode, "BackSegments", StadiumGeometry.leftGateSegments);
            }

            private void parseTribunes(XmlNode tribunes)
            {
                parseStadiumGeometry(tribunes, "LeftTribune", CollisionType.TRIBUNE, StadiumGeometry.leftPart);
                parseStadiumGeometry(tribunes, "RightTribune", CollisionType.TRIBUNE, StadiumGeometry.rightPart);
                parseStadiumGeometry(tribunes, "UpperTribune", CollisionType.TRIBUNE, StadiumGeometry.upperPart);
            }

            private void parseBillboards(XmlNode billboards)
            {
                parseStadiumGeometry(billboards, "LeftBillboard", CollisionType.BILLBOARD_LEFT, StadiumGeometry.leftPart);
                parseStadiumGeometry(billboards, "RightBillboard", CollisionType.BILLBOARD_RIGHT, StadiumGeometry.rightPart);
                parseStadiumGeometry(billboards, "UpperBillboard", CollisionType.BILLBOARD_UPPER, StadiumGeometry.upperPart);
            }


            /// <summary>
            /// Looks up the named child of xmlNode, reads its points and appends one Object3d with
            /// the given collision type to part. Calling it twice with the same list appends twice,
            /// since nothing is deduplicated.
            /// </summary>
            private void parseStadiumGeometry(XmlNode xmlNode, String nodeName, CollisionType collisionType, List<Object3d> part)
            {
                XmlNode node = xmlNode.SelectSingleNode(nodeName);

                List<Coords3d> meshLines = parseGeometry(node);

                Object3d geometry = new Object3d(collisionType, meshLines);
                part.Add(geometry);
            }

            /// <summary>
            /// Expects at least four points under the named node and builds two 2D lines from them,
            /// point 0 to point 2 and point 1 to point 3, dropping Z. With fewer than four points
            /// the indexer throws.
            /// </summary>
            private void parseGateSegments(XmlNode xmlNode, String nodeName, List<Line> part)
            {
                XmlNode node = xmlNode.SelectSingleNode(nodeName);

                List<Coords3d> meshLines = parseGeometry(node);

                Line seg1 = new Line(meshLines[0].X, meshLines[0].Y, meshLines[2].X, meshLines[2].Y);
                part.Add(seg1);

                Line seg2 = new Line(meshLines[1].X, meshLines[1].Y, meshLines[3].X, meshLines[3].Y);
                part.Add(seg2);
            }

            /// <summary>
            /// Every child node must carry X, Y and Z attributes; values are parsed with the
            /// invariant culture, so "1.5" reads the same on any machine. Point order follows
            /// document order, which parseGateSegments relies on.
            /// </summary>
            private List<Coords3d> parseGeometry(XmlNode node)
            {
                List<Coords3d> meshLines = new List<Coords3d>();

                foreach (XmlNode child in node.ChildNodes)
                {
                    double x = double.Parse(child.Attributes.GetNamedItem("X").Value, CultureInfo.InvariantCulture);
                    double y = double.Parse(child.Attributes.GetNamedItem("Y").Value, CultureInfo.InvariantCulture);
                    double z = double.Parse(child.Attributes.GetNamedItem("Z").Value, CultureInfo.InvariantCulture);
                    meshLines.Add(new Coords3d(x, y, z));
                }

                return meshLines;
            }

            /// <summary>
            /// Each child of the root Triggers element becomes one top-level trigger;
            /// Dictionary.Add throws on a duplicate Name. Requires _mults to be filled already,
            /// since parseTrigger throws for an unknown mult name.
            /// </summary>
            private void parseTriggers(string triggersText)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(triggersText);
                XmlNode xmlTriggers = xDoc.SelectSingleNode("Triggers");

                foreach (XmlNode triggerNode in xmlTriggers)
                {
                    Trigger trigger = parseTrigger(triggerNode);
                    _triggers.Add(trigger.Name, trigger);
                }

                // Runs only after all triggers are stored, because it looks them up by name.
                setCommonTriggers();
            }

            /// <summary>
            /// Each indexer throws KeyNotFoundException if that trigger name is absent, so the
            /// triggers source must define all nineteen names at the top level; a name defined only
            /// as a child trigger is not found here.
            /// </summary>
            private void setCommonTriggers()
            {
                _commonTriggers.outTrigger = _triggers["Out"];
                _commonTriggers.cornerTrigger = _triggers["Corner"];
                _commonTriggers.goalKickTrigger = _triggers["GoalKick"];
                _commonTriggers.shotTrigger = _triggers["Shot"];
                _commonTriggers.shotTerribleTrigger = _triggers["ShotTerrible"];
                _commonTriggers.crossTrigger = _triggers["Cross"];
                _commonTriggers.crossHeaderTrigger = _triggers["CrossHeader"];
                _commonTriggers.tacklingTrigger = _triggers["Tackling"];
                _commonTriggers.tacklingFromBehindTrigger = _triggers["TacklingFromBehind"];
                _commonTriggers.goalkeeperThrowInTrigger = _triggers["GoalkeeperThrowIn"];
                _commonTriggers.oneOnOneTrigger = _triggers["OneOnOne"];
                _commonTriggers.startTrigger = _triggers["Start"];
                _commonTriggers.endTimeTrigger = _triggers["EndTime"];
                _commonTriggers.celebrationTrigger = _triggers["Celebration"];
                _commonTriggers.struggleTrigger = _triggers["Struggle"];
                _commonTriggers.penaltyShootoutStartTrigger = _triggers["PenaltyShootoutStart"];
                _commonTriggers.penaltyShootoutTrigger = _triggers["PenaltyShootout"];
                _commonTriggers.penaltyShootoutGoalCelebrateTrigger = _triggers["PenaltyShootout_GoalCelebrate"];
                _commonTriggers.penaltyShootoutEndTrigger = _triggers["PenaltyShootoutEnd"];
            }

            /// <summary>
            /// Reads one Trigger element and, recursively, its nested Trigger elements. Attributes
            /// are optional apart from Name: Mult must name an already parsed mult, Weight defaults
            /// to the formula "1", Priority is parsed with int.Parse, and a missing Conditions
            /// element yields an empty Conditions.
            /// </summary>
            private Trigger parseTrigger(XmlNode triggerNode)
            {
                XmlNode nameAttribute = triggerNode.Attributes.GetNamedItem("Name");
                if (nameAttribute == null)
                {
                    // A node without a Name attribute produces null rather than a trigger.
                    return null;
                }

                Mult mult = null;

                string triggerName = nameAttribute.Value.ToString();
                Trigger trigger = new Trigger(triggerName, null);

                nameAttribute = triggerNode.Attributes.GetNamedItem("Mult");
                if (nameAttribute != null)
                {
                    string multName = nameAttribute.Value.ToString();
                    // Mults are referenced by the same key they were stored under in parseMults,
                    // so the Mult attribute holds that key.
                    if (_mults.ContainsKey(multName))
                    {
                        mult = _mults[multName];
                        trigger.Mult = mult;
                    }
                    else
                    {
                        throw new Exception("Mult " + multName + " is not exist!");
                    }
                }

                nameAttribute = triggerNode.Attributes.GetNamedItem("Weight");
                if (nameAttribute != null)
                {
                    string weight = triggerNode.Attributes.GetNamedItem("Weight").Value.ToString();
                    // The weight is kept as an RpnParser.Formula, so it may be an expression
                    // rather than a fixed number.
                    trigger.Weight = new RpnParser.Formula(weight);
                }
                else
                {
                    trigger.Weight = new RpnParser.Formula("1");
                }

                nameAttribute = triggerNode.Attributes.GetNamedItem("NextTrigger");
                if (nameAttribute != null)
                {
                    string nextTrigger = triggerNode.Attributes.GetNamedItem("NextTrigger").Value.ToString();
                    trigger.NextTrigger = nextTrigger;
                }

                nameAttribute = triggerNode.Attributes.GetNamedItem("Priority");
                if (nameAttribute != null)
                {
                    // Uses the current culture, unlike the geometry parsing above.
                    trigger.Priority = int.Parse(triggerNode.Attributes.GetNamedItem("Priority").Value.ToString());
                }

                XmlNode conditionsNode = triggerNode.SelectSingleNode("Conditions");
                trigger.Conditions = parseTriggerConditions(conditionsNode);

                // Only direct Trigger children are selected here; deeper levels are handled by the
                // recursive call.
                var childTriggersNodes = triggerNode.SelectNodes("Trigger");
                foreach (XmlNode childTriggerNode in childTriggersNodes)
                {
                    Trigger childTrigger = parseTrigger(childTriggerNode);
                    trigger.ChildTriggers.Add(childTrigger);
                }

                // Rejects a trigger that has child triggers and a NextTrigger value other than the
                // empty string.
                if (trigger.NextTrigger != "" && trigger.ChildTriggers.Count > 0)
                {
                    throw new Exception("Parent trigger " + trigger.Name + " must not have NextTrigger attribute!");
                }

                return trigger;
            }

            /// <summary>
            /// Each child of the Conditions element becomes one top-level condition in document
            /// order.
            /// </summary>
            private Conditions parseTriggerConditions(XmlNode conditionsNode)
            {
                Conditions conditions = new Conditions();

                if (conditionsNode != null)
                {
                    foreach (XmlNode conditionNode in conditionsNode.ChildNodes)
                    {
                        ComputableCondition condition = parseComputableCondition(conditionNode);
                        conditions.conditions.Add(condition);
                    }
                }

                return conditions;
            }

            /// <summary>
            /// Builds a condition tree: an Operator element becomes a ConditionsOperator over its
            /// parsed children, and any other element name must match a ConditionType. For example,
            /// an Operator element with Type="and" holding two condition elements yields one
            /// operator with two leaf conditions, if the enum has a member matching "and".
            /// </summary>
            private ComputableCondition parseComputableCondition(XmlNode conditionNode)
            {
                switch (conditionNode.Name)
                {
                    case "Operator":
                        {
                            string operatorTypeString = conditionNode.Attributes.GetNamedItem("Type").Value.ToString();
                            // Enum.Parse with ignoreCase true, so the Type attribute matches
                            // regardless of letter case; an unknown value throws
                            // ArgumentException.
                            OperatorType operatorType = (OperatorType)Enum.Parse(typeof(OperatorType), operatorTypeString, true);
                            ConditionsOperator op = new ConditionsOperator(operatorType);
                            foreach (XmlNode child in conditionNode.ChildNodes)
                            {
                                ComputableCondition condition = parseComputableCondition(child);
                                op.conditions.Add(condition);
                            }
                            return op;
                        }
                    default:
                        {
                            // The element name itself selects the condition type,
                            // case-insensitively; both Value1 and Value2 attributes are required
                            // and kept as raw strings.
                            ConditionType type = (ConditionType)Enum.Parse(typeof(ConditionType), conditionNode.Name, true);
                            string val1 = conditionNode.Attributes.GetNamedItem("Value1").Value.ToString();
                            string val2 = conditionNode.Attributes.GetNamedItem("Value2").Value.ToString();
                            return new Condition(type, val1, val2);
                        }
                }
            }

            /// <summary>
            /// Each pair is (key, script text); any failure, including a duplicate key from
            /// Dictionary.Add, is rethrown with the key appended so the failing source can be
            /// found.
            /// </summary>
            internal void parseMults(List<Pair<string, string>> multsTexts)
            {
                foreach (Pair<string, string> multPair in multsTexts)
                {
                    try
                    {
                        Mult mult = parseMult(multPair.Second);
                        _mults.Add(multPair.First, mult);
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message + ". File: " + multPair.First);
                    }
                }
            }

            /// <summary>
            /// Turns a mult script into a list of function calls. Block comments are removed first,
            /// then each line has its line comment cut off and is split on commas and parentheses
            /// into a function name and its arguments. Blank or comment-only lines are skipped.
            /// Each argument is typed by trying, in order, a number, a MultFunctionsEnum value and
            /// finally a plain string.
            /// </summary>
            public static Mult parseMult(string dirtyTextMult)
            {
                Mult mult = new Mult();

                //Удаление комментариев
                int commentIndex = dirtyTextMult.IndexOf("/*");
                if (commentIndex != -1)
                {
                    while (commentIndex != -1)
                    {
                        int textLength = dirtyTextMult.Length;
                        int commentEndIndex = dirtyTextMult.IndexOf("*/");
                        if (commentEndIndex != -1)
                        {
                            dirtyTextMult = dirtyTextMult.Substring(0, commentIndex) + dirtyTextMult.Substring(commentEndIndex + 2, textLength - commentEndIndex - 2);
                        }
                        else
                        {
                            dirtyTextMult = dirtyTextMult.Substring(0, commentIndex);
                        }
                        commentIndex = dirtyTextMult.IndexOf("/*");
                    }
                }

                // Normalizes Windows line endings so the split below works for both styles.
                dirtyTextMult = dirtyTextMult.Replace("\r\n", "\n");

                var strs = dirtyTextMult.Split('\n');
                foreach (string strRaw in strs)
                {
                    string line = strRaw.Trim();
                    commentIndex = line.IndexOf("//");
                    if (commentIndex != -1)
                    {
                        line = line.Substring(0, commentIndex);
                    }

                    // For example, "Add(1.5, Foo)" splits into "Add", "1.5", " Foo" and a trailing
                    // "" after the closing parenthesis.
                    var funcParse = line.Split(new char[] { ',', '(', ')' });
                    // An empty name means an empty line or one that held only a comment.
                    if (funcParse[0] == "")
                        continue;
                    try
                    {
                        // The indexer throws for an unknown name; the catch below rewraps that
                        // with the offending line.
                        var function = _multFunctions[funcParse[0]];

                        DelegateParameters del = new DelegateParameters();
                        del.func = function;

                        int paramCount = 0;
                        if (funcParse.Length > 1)
                        {
                            // The last split item is the text after ")", so it is not counted:
                            // "Add(1.5, Foo)" gives four items and two parameters. A line with no
                            // parentheses or commas gives one item and no parameter array.
                            paramCount = funcParse.Length - 2;
                            del.parameters = new MultFunctionParameters[paramCount];
                            for (int i = 1; i <= paramCount; i++)
                            {
                                try
                                {
                                    // An empty stringParameter marks a numeric parameter; the enum
                                    // branch below does the same.
                                    del.parameters[i - 1].floatParameter = double.Parse(funcParse[i].Trim(), CultureInfo.InvariantCulture);
                                    del.parameters[i - 1].stringParameter = "";
                                }
                                catch
                                {
                                    try
                                    {
                                        // Case-insensitive match against MultFunctionsEnum, tried
                                        // only after the number parse fails.
                                        del.parameters[i - 1].enumParameter = (MultFunctionsEnum)Enum.Parse(typeof(MultFunctionsEnum), funcParse[i].Trim(), true);
                                        del.parameters[i - 1].stringParameter = "";
                                    }
                                    catch
                                    {
                                        // Anything that is neither a number nor an enum name is
                                        // kept as trimmed text.
                                        del.parameters[i - 1].stringParameter = funcParse[i].Trim();
                                    }
                                }
                            }
                        }

                        mult.functions.Add(del);
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Error parsing mult. String: " + strRaw + ". " + e.Message);
                    }
                }
                return mult;
            }

            /// <summary>
            /// Half of the field width.
            /// </summary>
            /// <returns>Value of the half of the field width.</returns>
            internal static double getFieldHalfWidth()
            {
                return 45d;
            }
            /// <summary>
            /// Model width of the footballer.
            /// </summary>
            internal static double getFootballerWidth()
            {
                return 0.5;//м
            }
            /// <summary>
            /// Maximum footballers count in freekick wall.
            /// </summary>
            internal static int getMaxFootballersInWall()
            {
                return 6;
            }

            /// <summary>
            /// Returns the impossible interception section (height) of pass with the given distance.
            /// </summary>
            /// <param name="passDistance">Distance of the pass.</param>
            internal Pair<double, double> getImpossibleInterceptionSection(double passDistance)
            {
                // Maps a pass distance onto the table built by
                // calcImpossibleInterceptionSectionsTable: a distance of 12.7 truncates to 12 and
                // reads entry 7, which was computed for d = 12. Distances under 5 clamp to entry 0
                // and distances of 45 or more clamp to the last entry.
                int index = GMath.Floor(GMath.Truncate(passDistance) - 5);
                Geometry.clamp(ref index, 0, _impossibleInterceptionSectionsTable.Length - 1);
                return _impossibleInterceptionSectionsTable[index];
            }

            /// <summary>
            /// Calculates the table of impossible interception sections.
            /// </summary>
            internal void calcImpossibleInterceptionSectionsTable()
            {
                // For each entry, finds the two times when the ball arc is at FOOTBALLER_HEIGHT
                // and converts them into distances covered along the pass. The result for entry
                // dist is the pair of distances for a pass of d = dist + 5.
                for (int dist = 0; dist < _impossibleInterceptionSectionsTable.Length; dist++)
                {
                    int d = GMath.Floor((double)dist + 5);
                    // For example, d = 15 gives speed 15 / 15 + 2 = 3, so travelTime = 15 / 3 + 1
                    // = 6 ticks.
                    double passSpeed = getPassSpeedByDistance(d);
                    double travelTime = GMath.Floor(GMath.Truncate(d / passSpeed)) + 1;
                    double gt = -Ball.gravity * travelTime / 2;
                    // t1 and t2 below are the roots of (gravity / 2)·t² + gt·t − FOOTBALLER_HEIGHT
                    // = 0; D is its discriminant divided by 4 times 1/4, so a negative D means the
                    // arc never reaches that height and the entry becomes (1, 1).
                    double D = gt * gt + 2 * Ball.gravity * FOOTBALLER_HEIGHT;
                    if (GMath.Less(D, 0))
                    {
                        _impossibleInterceptionSectionsTable[dist] = new Pair<double, double>(1, 1);
                    }
                    else
                    {
                        double t1 = (-gt + GMath.Sqrt(D)) / Ball.gravity;
                        double t2 = (-gt - GMath.Sqrt(D)) / Ball.gravity;
                        // S = 1 + w + w² + … + w^(travelTime−1) with w the windage, so V0 = d / S
                        // is the starting speed that covers d in travelTime ticks when speed is
                        // multiplied by w every tick.
                        double S = ((GMath.Pow(Ball.windage, travelTime) - 1) / (Ball.windage - 1));
                        double V0 = d / S;
                        double t1f = t1 % 1;
                        // Distance covered by time t1: the geometric sum over its whole ticks plus
                        // its fractional part times V0·w^(n+1), where n is the whole part of t1.
                        // The lower value applies the same formula to t2.
                        double upper = V0 * (1 - GMath.Pow(Ball.windage, GMath.Truncate(t1))) / (1 - Ball.windage) + t1f * V0 * GMath.Pow(Ball.windage, GMath.Truncate(t1) + 1);
                        double t2f = t2 % 1;
                        double lower = V0 * (1 - GMath.Pow(Ball.windage, GMath.Truncate(t2))) / (1 - Ball.windage) + t2f * V0 * GMath.Pow(Ball.windage, GMath.Truncate(t2) + 1);
                        _impossibleInterceptionSectionsTable[dist] = new Pair<double, double>(upper, lower);
                    }
                }
            }

            /// <summary>
            /// Returns the pass speed by distance.
            /// </summary>
            /// <param name="passDist">Distance of the pass.</param>
            /// <returns>Speed of the pass.</returns>
            internal static double getPassSpeedByDistance(double passDist)
            {
                // With this rule a 30 m pass moves at 30 / 15 + 2 = 4 per tick;
                // calcImpossibleInterceptionSectionsTable uses it to get the travel time of each
                // table distance.
                return passDist / 15 + 2;//алгоритм вычисления скорости паса по дистанции
            }
            /// <summary>
            /// These getters return the shared collections themselves, so a caller that changes
            /// them changes the configuration every reader sees.
            /// </summary>
            internal static Dictionary<string, Trigger> Triggers
            {
                get
                {
                    return _triggers;
                }
            }

            internal static Dictionary<string, Mult> Mults
            {
                get
                {
                    return _mults;
                }
            }

            internal static CommonTriggers CommonTriggers
            {
                get
                {
                    return _commonTriggers;
                }
            }
            internal static Dictionary<RunningType, double> RunningTypeSpeeds
            {
                get
                {
                    return _runningTypeSpeeds;
                }
            }

            internal static Dictionary<Positions, PositionsCoords> TacticPositions
            {
                get
                {
                    return _tacticPositions;
                }
            }

            internal static Rectangle PenaltyArea
            {
                get
                {
                    return _penaltyArea;
                }
            }

            internal static Rectangle EndField
            {
                get
                {
                    return _endField;
                }
            }

            internal static Rectangle FreekickWithWallArea
            {
                get
                {
                    return _freekickWithWallArea;
                }
            }

            internal static Rectangle FreekickShotArea
            {
                get
                {
                    return _freekickShotArea;
                }
            }

            internal static Circle TeleportCornerArea
            {
                get
                {
                    return _teleportCornerArea;
                }
            }

            internal static Circle TeleportGoalkickArea
            {
                get
                {
                    return _teleportGoalkickArea;
                }
            }

            internal static Circle UnderTribune
            {
                get
                {
                    return _underTribune;
                }
            }

            internal static Rectangle CrossZone
            {
                get
                {
                    return _crossZone;
                }
            }

            internal static Rectangle CrossHeaderZone
            {
                get
                {
                    return _crossHeaderZone;
                }
            }

            internal static StadiumGeometry StadiumGeometry
            {
                get
                {
                    return _stadiumGeometry;
                }
            }
            #endregion
        }
        private partial class EventHandlingSystem
        {
            /// <summary>
            /// Stored for later use; the constructor does not call it.
            /// </summary>
            protected TimeGenerator _generator;
            /// <summary>
            /// Each protected event is the backing field of the internal add/remove accessor pair
            /// below; the handle methods raise them.
            /// </summary>
            protected event TimeEventDelegate triggerEvent;
            protected event TimeEventDelegate struggleEvent;
            protected event TimeEventDelegate tacklingEvent;
            protected event TimeEventDelegate ballEvent;
            protected event TimeEventDelegate gameEvent;
            protected event TimeEventDelegate interceptEvent;
            protected event TimeEventDelegate shotDecisionEvent;
            protected event TimeEventDelegate injuryEvent;
            protected event TimeEventDelegate staminaLossEvent;

            internal event TimeEventDelegate TriggerEvent
            {
                add
                {
                    this.triggerEvent += value;
                }
                remove
                {
                    this.triggerEvent -= value;
                }
            }

            internal event TimeEventDelegate StruggleEvent
            {
                add
                {
                    this.struggleEvent += value;
                }
                remove
                {
                    this.struggleEvent -= value;
                }
            }

            internal event TimeEventDelegate TacklingEvent
            {
                add
                {
                    this.tacklingEvent += value;
                }
                remove
                {
                    this.tacklingEvent -= value;
                }
            }

            internal event TimeEventDelegate BallEvent
            {
                add
                {
                    this.ballEvent += value;
                }
                remove
                {
                    this.ballEvent -= value;
                }
            }

            internal event TimeEventDelegate GameEvent
            {
                add
                {
                    this.gameEvent += value;
                }
                remove
                {
                    this.gameEvent -= value;
                }
            }

            internal event TimeEventDelegate InterceptEvent
            {
                add
                {
                    this.interceptEvent += value;
                }
                remove
                {
                    this.interceptEvent -= value;
                }
            }

            internal event TimeEventDelegate ShotDecisionEvent
            {
                add
                {
                    this.shotDecisionEvent += value;
                }
                remove
                {
                    this.shotDecisionEvent -= value;
                }
            }

            internal event TimeEventDelegate InjuryEvent
            {
                add
                {
                    this.injuryEvent += value;
                }
                remove
                {
                    this.injuryEvent -= value;
                }
            }

            /// <summary>
            /// Public name differs from the backing field: subscribing to StaminaRemoveEvent adds
            /// to staminaLossEvent, which handleStaminaLossEvent raises.
            /// </summary>
            internal event TimeEventDelegate StaminaRemoveEvent
            {
                add
                {
                    this.staminaLossEvent += value;
                }
                remove
                {
                    this.staminaLossEvent -= value;
                }
            }
            /// <summary>
            /// Seeds the events with an empty delegate so raising them never meets a null
            /// invocation list. Ball and game events get real handlers instead: every ball event is
            /// passed to addSoundEvent, and every game event goes to addSoundEvent and then to
            /// addGameEvent, in that order.
            /// </summary>
            public EventHandlingSystem(TimeGenerator generator)
            {
                _generator = generator;
                triggerEvent = delegate { };
                struggleEvent = delegate { };
                tacklingEvent = delegate { };
                interceptEvent = delegate { };
                shotDecisionEvent = delegate { };
                this.BallEvent += new TimeEventDelegate(addSoundEvent);
                this.GameEvent += new TimeEventDelegate(addSoundEvent);
                this.GameEvent += new TimeEventDelegate(addGameEvent);
                injuryEvent = delegate { };
                staminaLossEvent = delegate { };
            }
            /// <summary>
            /// Each handle method forwards its argument array unchanged to every subscriber of the
            /// matching event.
            /// </summary>
            public void handleTriggerEvent(params object[] objects)
            {
                triggerEvent(objects);
            }
            public void handleStruggleEvent(params object[] objects)
            {
                struggleEvent(objects);
            }
            public void handleTacklingEvent(params object[] objects)
            {
                tacklingEvent(objects);
            }
            public void handleInterceptEvent(params object[] objects)
            {

                interceptEvent(objects);
            }
            /// <summary>
            /// Expects objects[0] to be a FootballerOnField; it sets that footballer's shockCount
            /// to 3 and raises the event with only the team type of the footballer, not the
            /// original arguments.
            /// </summary>
            public void handleShotDecisionEvent(params object[] objects)
            {
                FootballerOnField footballer = objects[0] as FootballerOnField;
                footballer.shockCount = 3;
                shotDecisionEvent(new object[] { footballer.team.order.TeamType });
            }
            public void handleBallEvent(params object[] objects)
            {
                ballEvent(objects);
            }
            public void handleGameEvent(params object[] objects)
            {
                gameEvent(objects);
            }
            public void handleInjuryEvent(params object[] objects)
            {
                injuryEvent(objects);
            }
            public void handleStaminaLossEvent(params object[] objects)
            {
                staminaLossEvent(objects);
            }
        }
    }
}
