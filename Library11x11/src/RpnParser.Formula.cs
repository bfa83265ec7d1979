/*
 * Compiles configuration formula text into reverse Polish notation and evaluates it against a
 * TimeGenerator. A Formula tokenizes its text, then a shunting-yard pass turns the tokens into
 * RpnItems, resolving every name at once against the static operator and function tables and the
 * delegate tables installed by init; calculate later walks that item list with a value stack.
 * Because names are resolved during parsing, init has to run before any Formula is built, and
 * replacing the tables afterwards does not change formulas already parsed. Comparison results are
 * plain numbers, so they combine with arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Library11x11
{
    public partial class Generator
    {
        /// <summary>
        /// Формулы конфигурации: числа, + - * / % ^, сравнения &lt; &lt;= &gt; &gt;= == != (1 - да,
        /// 0 - нет), функции sin cos max min abs sqrt root exp ln lg log, функции-объекты без скобок
        /// (PlayerWithBall) и функции-параметры с аргументами (PerkLevel(PlayerWithBall, SPRINTER)).
        /// Формула разбирается в обратную польскую запись один раз, при загрузке конфигурации, и
        /// считается заново на каждом вызове calculate.
        /// </summary>
        private partial class RpnParser
        {
            /// <summary>
            /// Returns a value for the current generator state; calculate turns numeric results
            /// into double and pushes anything else, such as an object or null, unchanged so that
            /// it can reach a parameter function.
            /// </summary>
            public delegate object ObjectDelegate(Generator.TimeGenerator generator);

            /// <summary>
            /// Both tables start empty, so until init runs every bare name and every call to a
            /// non-built-in function fails to parse.
            /// </summary>
            private static Dictionary<string, ObjectDelegate> _objectFunctions = new Dictionary<string, ObjectDelegate>();
            private static Dictionary<string, ParameterDelegate> _parameterFunctions = new Dictionary<string, ParameterDelegate>();

            /// <summary>
            /// One shared sentinel marks every open bracket on the operator stack; parse and
            /// innermostCall recognise brackets by comparing op against this instance by reference.
            /// </summary>
            private static readonly Operator _bracket = new Operator("(", OperatorPriority.OperatorBrackLPrior, OperatorArgCount.OperatorBrackLArgCount, OperatorDirection.OperatorBrackLDirect, null);

            /// <summary>
            /// Binary operators; the tokenizer also uses these keys, trying two-character keys
            /// first so that &lt;= stays one token, while = or ! alone is an unknown symbol. a[0]
            /// is the left operand and a[1] the right one.
            /// </summary>
            private static readonly Dictionary<string, Operator> _operators = new Dictionary<string, Operator>
            {
                { "+", new Operator("+", OperatorPriority.OperatorAddPrior, OperatorArgCount.OperatorAddArgCount, OperatorDirection.OperatorAddDirect, a => a[0] + a[1]) },
                { "-", new Operator("-", OperatorPriority.OperatorSubPrior, OperatorArgCount.OperatorSubArgCount, OperatorDirection.OperatorSubDirect, a => a[0] - a[1]) },
                { "*", new Operator("*", OperatorPriority.OperatorMultPrior, OperatorArgCount.OperatorMultArgCount, OperatorDirection.OperatorMultDirect, a => a[0] * a[1]) },
                { "/", new Operator("/", OperatorPriority.OperatorDivPrior, OperatorArgCount.OperatorDivArgCount, OperatorDirection.OperatorDivDirect, a => a[0] / a[1]) },
                { "%", new Operator("%", OperatorPriority.OperatorModPrior, OperatorArgCount.OperatorModArgCount, OperatorDirection.OperatorModDirect, a => a[0] % a[1]) },
                { "^", new Operator("^", OperatorPriority.OperatorPowPrior, OperatorArgCount.OperatorPowArgCount, OperatorDirection.OperatorPowDirect, a => GMath.Pow(a[0], a[1])) },
                { "<", comparison("<", a => GMath.Less(a[0], a[1])) },
                { "<=", comparison("<=", a => GMath.LessOrEqual(a[0], a[1])) },
                { ">", comparison(">", a => GMath.Greater(a[0], a[1])) },
                { ">=", comparison(">=", a => GMath.GreaterOrEqual(a[0], a[1])) },
                { "==", comparison("==", a => GMath.Compare(a[0], a[1])) },
                { "!=", comparison("!=", a => !GMath.Compare(a[0], a[1])) },
            };

            /// <summary>
            /// Built-in functions, matched case-insensitively so that Max( and MAX( both resolve
            /// here, each with a fixed argument count that is checked when its call closes.
            /// </summary>
            private static readonly Dictionary<string, Operator> _functions = new Dictionary<string, Operator>(StringComparer.OrdinalIgnoreCase)
            {
                { "sin", new Operator("sin", OperatorPriority.OperatorSinPrior, OperatorArgCount.OperatorSinArgCount, OperatorDirection.OperatorSinDirect, a => GMath.Sin(a[0])) },
                { "cos", new Operator("cos", OperatorPriority.OperatorCosPrior, OperatorArgCount.OperatorCosArgCount, OperatorDirection.OperatorCosDirect, a => GMath.Cos(a[0])) },
                { "max", new Operator("max", OperatorPriority.OperatorMaxPrior, OperatorArgCount.OperatorMaxArgCount, OperatorDirection.OperatorMaxDirect, a => GMath.Max(a[0], a[1])) },
                { "min", new Operator("min", OperatorPriority.OperatorMinPrior, OperatorArgCount.OperatorMinArgCount, OperatorDirection.OperatorMinDirect, a => GMath.Min(a[0], a[1])) },
                { "abs", new Operator("abs", OperatorPriority.OperatorAbsPrior, OperatorArgCount.OperatorAbsArgCount, OperatorDirection.OperatorAbsDirect, a => GMath.Abs(a[0])) },
                { "sqrt", new Operator("sqrt", OperatorPriority.OperatorSqrtPrior, OperatorArgCount.OperatorSqrtArgCount, OperatorDirection.OperatorSqrtDirect, a => GMath.Sqrt(a[0])) },
                // root(x, n) - корень степени n
                { "root", new Operator("root", OperatorPriority.OperatorRootPrior, OperatorArgCount.OperatorRootArgCount, OperatorDirection.OperatorRootDirect, a => GMath.Pow(a[0], 1 / a[1])) },
                { "exp", new Operator("exp", OperatorPriority.OperatorExpPrior, OperatorArgCount.OperatorExpArgCount, OperatorDirection.OperatorExpDirect, a => GMath.Exp(a[0])) },
                { "ln", new Operator("ln", OperatorPriority.OperatorLnPrior, OperatorArgCount.OperatorLnArgCount, OperatorDirection.OperatorLnDirect, a => GMath.Log(a[0])) },
                { "lg", new Operator("lg", OperatorPriority.OperatorLgPrior, OperatorArgCount.OperatorLgArgCount, OperatorDirection.OperatorLgDirect, a => GMath.Log(a[0], 10)) },
                // log(x, b) - логарифм x по основанию b
                { "log", new Operator("log", OperatorPriority.OperatorLogPrior, OperatorArgCount.OperatorLogArgCount, OperatorDirection.OperatorLogDirect, a => GMath.Log(a[0], a[1])) },
            };

            /// <summary>
            /// Функции, которые формулы зовут по имени. Вызывается до разбора конфигурации.
            /// </summary>
            public static void init(Dictionary<string, ObjectDelegate> objectFunctions, Dictionary<string, ParameterDelegate> parameterFunctions)
            {
                _objectFunctions = objectFunctions;
                _parameterFunctions = parameterFunctions;
            }

            /// <summary>
            /// All comparisons share one priority, argument count and direction; the boolean result
            /// becomes 1.0 or 0.0, so 2 &lt; 3 evaluates to 1.
            /// </summary>
            private static Operator comparison(string name, Func<List<double>, bool> test)
            {
                return new Operator(name, OperatorPriority.OperatorComparisonPrior, OperatorArgCount.OperatorComparisonArgCount, OperatorDirection.OperatorComparisonDirect, a => test(a) ? 1.0 : 0.0);
            }

            /// <summary>
            /// Immutable description of an operator or function: the enum arguments are stored as
            /// ints, and a direction whose underlying value is 1 marks right associativity.
            /// </summary>
            private class Operator
            {
                public readonly string name;
                public readonly int priority;
                public readonly int argCount;
                public readonly bool rightAssociative;
                public readonly OperatorFunction function;

                public Operator(string name_, OperatorPriority priority_, OperatorArgCount argCount_, OperatorDirection direction_, OperatorFunction function_)
                {
                    name = name_;
                    priority = (int)priority_;
                    argCount = (int)argCount_;
                    rightAssociative = (int)direction_ == 1;
                    function = function_;
                }
            }

            /// <summary>
            /// Элемент записи: операнд (число, строка или функция-объект) или оператор (оператор,
            /// функция или функция-параметр с argCount аргументами).
            /// </summary>
            private class RpnItem
            {
                /// <summary>
                /// Function calls and operators are Operator items, while numbers, names and object
                /// functions are Operand items; calculate branches on this.
                /// </summary>
                public RpnItemType type;
                public string name;
                /// <summary>
                /// Holds the parsed double for a number, or the raw name string for a bare name
                /// inside a parameter call.
                /// </summary>
                public object value;
                public ObjectDelegate objectFunction;
                public Operator op;
                public ParameterDelegate parameterFunction;
                /// <summary>
                /// On an open call bracket this counts the commas seen so far; on output items it
                /// is how many values calculate pops.
                /// </summary>
                public int argCount;
                /// <summary>
                /// У открывающей скобки вызова: функция, к которой относятся аргументы.
                /// </summary>
                public RpnItem call;
            }

            /// <summary>
            /// Immutable after construction, so one parsed formula can be calculated any number of
            /// times.
            /// </summary>
            public class Formula
            {
                private string _text;
                private List<RpnItem> _items;

                /// <summary>
                /// Неизвестный символ, неизвестная функция, неверное число аргументов или
                /// непарная скобка бросают FormatException.
                /// </summary>
                public Formula(string text)
                {
                    // _text must be set before parsing because every error message appends it.
                    _text = text;
                    _items = parse(tokenize(text));
                }

                /// <summary>
                /// Значение формулы: число - всегда double, иначе объект функции или строка.
                /// Оператор над нечисловым значением бросает InvalidOperationException.
                /// </summary>
                public object calculate(TimeGenerator generator)
                {
                    Stack<object> stack = new Stack<object>();
                    foreach (RpnItem item in _items)
                    {
                        if (item.type == RpnItemType.Operand)
                        {
                            // Object functions run on each evaluation rather than at parse time,
                            // so the value reflects the generator's current state; numeric results
                            // become double so that the arithmetic check below accepts them.
                            stack.Push(item.objectFunction != null ? toNumber(item.objectFunction(generator)) : item.value);
                            continue;
                        }

                        object[] args = new object[item.argCount];
                        // Popping in reverse puts the leftmost argument at index 0: for 5 - 2 the
                        // output is 5 2 -, so 2 lands in args[1] and 5 in args[0], giving 3.
                        for (int i = item.argCount - 1; i >= 0; i--)
                            args[i] = stack.Pop();

                        // Parameter functions get the raw arguments, strings and objects included,
                        // so PerkLevel(PlayerWithBall, SPRINTER) receives the object from
                        // PlayerWithBall and the string SPRINTER; any argument count is accepted.
                        if (item.parameterFunction != null)
                        {
                            stack.Push(toNumber(item.parameterFunction(generator, new List<object>(args))));
                        }
                        else
                        {
                            List<double> values = new List<double>(args.Length);
                            foreach (object arg in args)
                            {
                                // Null, strings and non-numeric objects are rejected here; for
                                // example, SPRINTER + 1 inside a parameter call parses but throws
                                // at this point.
                                if (!(arg is double))
                                    throw new InvalidOperationException("Operator " + item.name + " got a non-number (" + arg + ") in formula: " + _text);
                                values.Add((double)arg);
                            }
                            stack.Push(item.op.function(values));
                        }
                    }
                    return stack.Pop();
                }

                /// <summary>
                /// Any IConvertible except string becomes a double in the invariant culture, so int
                /// 3 gives 3.0 and true gives 1.0; strings, other objects and null pass through
                /// unchanged.
                /// </summary>
                private static object toNumber(object value)
                {
                    if (value is IConvertible && !(value is string))
                        return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    return value;
                }

                /// <summary>
                /// Returns rather than throws so that callers write throw error(...), and every
                /// message ends with the formula text.
                /// </summary>
                private FormatException error(string message)
                {
                    return new FormatException(message + " in formula: " + _text);
                }

                /// <summary>
                /// Splits text into number runs, identifiers, operator keys, brackets and commas,
                /// dropping whitespace. Number runs take any mix of digits and dots, so 1.2.3 is
                /// one token that number later rejects, and 2x becomes the two tokens 2 and x.
                /// </summary>
                private List<string> tokenize(string text)
                {
                    List<string> tokens = new List<string>();
                    int i = 0;
                    while (i < text.Length)
                    {
                        char c = text[i];
                        if (char.IsWhiteSpace(c))
                        {
                            i++;
                            continue;
                        }

                        int start = i;
                        if (char.IsDigit(c) || c == '.')
                        {
                            while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.'))
                                i++;
                        }
                        else if (char.IsLetter(c) || c == '_')
                        {
                            while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_'))
                                i++;
                        }
                        else if (i + 1 < text.Length && _operators.ContainsKey(text.Substring(i, 2)))
                        {
                            i += 2;
                        }
                        else if (_operators.ContainsKey(c.ToString()) || c == '(' || c == ')' || c == ',')
                        {
                            i++;
                        }
                        else
                        {
                            throw error("Unknown symbol '" + c + "' at " + i);
                        }
                        tokens.Add(text.Substring(start, i - start));
                    }
                    return tokens;
                }

                /// <summary>
                /// Сортировочная станция: операторы ждут в стеке, пока не придёт оператор слабее
                /// (или такой же при левой ассоциативности); скобки с приоритетом 0 их не пропускают.
                /// Минус в начале, после скобки, запятой или оператора - знак числа.
                /// </summary>
                private List<RpnItem> parse(List<string> tokens)
                {
                    List<RpnItem> output = new List<RpnItem>();
                    Stack<RpnItem> stack = new Stack<RpnItem>();
                    // True wherever an operand must come next: at the start and after an operator,
                    // an opening bracket or a comma; false after a number, a name or a closing
                    // bracket.
                    bool expectOperand = true;

                    for (int i = 0; i < tokens.Count; i++)
                    {
                        string token = tokens[i];
                        // Found before the token is handled: the call that owns the nearest open
                        // bracket, or null when that bracket only groups or there is none. Bare
                        // names become strings only directly inside a parameter function's
                        // argument list, so wrapping such a name in extra brackets makes it an
                        // unknown name.
                        RpnItem call = innermostCall(stack);
                        bool nextIsBracket = i + 1 < tokens.Count && tokens[i + 1] == "(";

                        // Only a minus directly before a number literal is a sign: 3 * -2 gives
                        // the literal -2, while -x or -(1) leaves - as an operator with no left
                        // operand and fails.
                        if (token == "-" && expectOperand && i + 1 < tokens.Count && isNumber(tokens[i + 1]))
                        {
                            output.Add(number("-" + tokens[++i]));
                            expectOperand = false;
                        }
                        else if (isNumber(token))
                        {
                            if (!expectOperand)
                                throw error("Operator expected before " + token);
                            output.Add(number(token));
                            expectOperand = false;
                        }
                        else if (char.IsLetter(token[0]) || token[0] == '_')
                        {
                            if (!expectOperand)
                                throw error("Operator expected before " + token);
                            if (nextIsBracket)
                            {
                                RpnItem function = new RpnItem { type = RpnItemType.Operator, name = token };
                                Operator op;
                                ParameterDelegate parameterFunction;
                                // Built-in functions are looked up before parameter functions, so
                                // a parameter function that shares a built-in's name is never
                                // called from a formula.
                                if (_functions.TryGetValue(token, out op))
                                    function.op = op;
                                else if (_parameterFunctions.TryGetValue(token, out parameterFunction))
                                    function.parameterFunction = parameterFunction;
                                else
                                    throw error("Unknown function " + token);
                                // The function item sits directly under its call bracket and
                                // leaves the stack only together with it, so the loops that stop
                                // at a bracket never meet a function item; i++ skips the ( token
                                // that this call has already used.
                                stack.Push(function);
                                stack.Push(new RpnItem { type = RpnItemType.Operator, name = "(", op = _bracket, call = function });
                                i++;
                            }
                            else
                            {
                                ObjectDelegate objectFunction;
                                // An object function wins over the string fallback even inside a
                                // parameter call; a name followed by ( is never looked up here, so
                                // PlayerWithBall() is reported as an unknown function.
                                if (_objectFunctions.TryGetValue(token, out objectFunction))
                                    output.Add(new RpnItem { type = RpnItemType.Operand, name = token, objectFunction = objectFunction });
                                else if (call != null && call.parameterFunction != null)
                                    output.Add(new RpnItem { type = RpnItemType.Operand, name = token, value = token });
                                else
                                    throw error("Unknown name " + token);
                                expectOperand = false;
                            }
                        }
                        else if (token == "(")
                        {
                            if (!expectOperand)
                                throw error("Operator expected before (");
                            // A grouping bracket has no call, so a comma directly inside it is
                            // rejected below.
                            stack.Push(new RpnItem { type = RpnItemType.Operator, name = "(", op = _bracket });
                        }
                        else if (token == "," || token == ")")
                        {
                            // Пустые скобки допустимы только у вызова: F().
                            bool emptyCall = token == ")" && i > 0 && tokens[i - 1] == "(" && call != null && stack.Peek().call == call;
                            // emptyCall holds only when ) directly follows the ( of the innermost
                            // call, so F() passes, while () alone and max(1,) fail.
                            if (expectOperand && !emptyCall)
                                throw error("Operand expected before " + token);
                            // Emits the operators waiting above the nearest bracket, which
                            // completes the current argument or group.
                            while (stack.Count > 0 && stack.Peek().op != _bracket)
                                output.Add(stack.Pop());
                            // No bracket means an unmatched ) or a comma outside all brackets; a
                            // comma under a grouping bracket, as in (1, 2), is also rejected.
                            if (stack.Count == 0 || (token == "," && stack.Peek().call == null))
                                throw error("Unexpected " + token);

                            RpnItem bracket = stack.Peek();
                            if (token == ",")
                            {
                                // у скобки вызова argCount считает запятые
                                bracket.argCount++;
                                // The bracket stays on the stack so that later arguments and the
                                // closing ) still find it.
                                expectOperand = true;
                                continue;
                            }

                            stack.Pop();
                            if (bracket.call != null)
                            {
                                RpnItem function = stack.Pop();
                                // The argument count is the number of commas plus one, or zero for
                                // F(): max(1, 2+3) yields 1 2 3 + max with two arguments.
                                function.argCount = emptyCall ? 0 : bracket.argCount + 1;
                                // Only built-ins have a fixed arity; parameter functions take
                                // whatever count was written, so sin() and max(1) fail here while
                                // parameter calls never do.
                                if (function.op != null && function.argCount != function.op.argCount)
                                    throw error(function.name + " takes " + function.op.argCount + " arguments, not " + function.argCount);
                                output.Add(function);
                            }
                            expectOperand = false;
                        }
                        else
                        {
                            if (expectOperand)
                                throw error("Operand expected before " + token);
                            // Only operator keys reach this branch, since numbers, names, brackets
                            // and commas are handled above, so the lookup cannot miss.
                            Operator op = _operators[token];
                            // Pops while the waiting operator binds tighter, or equally tight with
                            // a left-associative newcomer; if minus is left-associative, 5-3-1
                            // emits 5 3 - before 1 and so computes (5-3)-1 = 1.
                            while (stack.Count > 0 && (stack.Peek().op.priority > op.priority || stack.Peek().op.priority == op.priority && !op.rightAssociative))
                                output.Add(stack.Pop());
                            stack.Push(new RpnItem { type = RpnItemType.Operator, name = token, op = op, argCount = op.argCount });
                            expectOperand = true;
                        }
                    }

                    // Leftover operators are emitted in stack order; any bracket still open,
                    // including a call's, is an error, as in max(1, 2.
                    while (stack.Count > 0)
                    {
                        RpnItem item = stack.Pop();
                        if (item.op == _bracket)
                            throw error("Unclosed (");
                        output.Add(item);
                    }
                    // Catches an empty formula and a trailing operator such as 1 +.
                    if (expectOperand)
                        throw error("Operand expected at the end");
                    return output;
                }

                /// <summary>
                /// Stack enumeration runs from the top down, so this returns the call of the most
                /// recently opened bracket, not that of an outer one.
                /// </summary>
                private static RpnItem innermostCall(Stack<RpnItem> stack)
                {
                    foreach (RpnItem item in stack)
                    {
                        if (item.op == _bracket)
                            return item.call;
                    }
                    return null;
                }

                /// <summary>
                /// Tokens are never empty, so reading the first character is in range; a lone dot
                /// counts as a number and then fails in number.
                /// </summary>
                private static bool isNumber(string token)
                {
                    return char.IsDigit(token[0]) || token[0] == '.';
                }

                private RpnItem number(string token)
                {
                    double value;
                    // Allows only a decimal point and a leading sign in the invariant culture, so
                    // 1.5 and the signed -2 parse, while 1.2.3 or a lone dot do not.
                    if (!double.TryParse(token, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
                        throw error("Bad number " + token);
                    return new RpnItem { type = RpnItemType.Operand, name = token, value = value };
                }
            }
        }
    }
}
