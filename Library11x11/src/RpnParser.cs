/*
 * Holds the shared vocabulary of the RPN parser: the item kinds, each operator's priority,
 * argument count and direction as enum values, plus delegate types for evaluating an operator and
 * producing a parameter value.
 */
using System.Collections.Generic;

namespace Library11x11
{
    public partial class Generator
    {
        private partial class RpnParser
        {
            /*
            * Виды символов выражения 
            */
            public enum RpnItemType
            {
                Operator, //оператор
                Operand // операнд
            }//enum RpnItemType

            /// <summary>
            /// A larger value binds tighter. Brackets are 0, add and subtract 1, multiply, divide
            /// and mod 2, power, sqrt and root 3, and named functions and comparison 4. Many
            /// members share a value, so converting a number back into a member name cannot tell
            /// them apart.
            /// </summary>
            public enum OperatorPriority
            {
                OperatorAddPrior = 1,
                OperatorSubPrior = 1,
                OperatorMultPrior = 2,
                OperatorDivPrior = 2,
                OperatorModPrior = 2,
                OperatorPowPrior = 3,
                OperatorSqrtPrior = 3,
                OperatorRootPrior = 3,
                OperatorBrackLPrior = 0,
                OperatorBrackRPrior = 0,
                OperatorSinPrior = 4,
                OperatorCosPrior = 4,
                OperatorMaxPrior = 4,
                OperatorMinPrior = 4,
                OperatorAbsPrior = 4,
                OperatorLnPrior = 4,
                OperatorLgPrior = 4,
                OperatorLogPrior = 4,
                OperatorExpPrior = 4,
                OperatorComparisonPrior = 4,
            } 

            /// <summary>
            /// The number of operand values each operator consumes. Brackets take none, Sqrt takes
            /// one while Root takes two, and Log, Max and Min take two.
            /// </summary>
            public enum OperatorArgCount
            {
                OperatorAddArgCount = 2,
                OperatorSubArgCount = 2,
                OperatorMultArgCount = 2,
                OperatorDivArgCount = 2,
                OperatorModArgCount = 2,
                OperatorPowArgCount = 2,
                OperatorRootArgCount = 2,
                OperatorBrackLArgCount = 0,
                OperatorBrackRArgCount = 0,
                OperatorSinArgCount = 1,
                OperatorCosArgCount = 1,
                OperatorMaxArgCount = 2,
                OperatorMinArgCount = 2,
                OperatorSqrtArgCount = 1,
                OperatorAbsArgCount = 1,
                OperatorExpArgCount = 1,
                OperatorLnArgCount = 1,
                OperatorLgArgCount = 1,
                OperatorLogArgCount = 2,
                OperatorComparisonArgCount = 2,
            }

            /// <summary>
            /// Power, Sqrt and every named function, including the two-argument Max, Min and Log,
            /// are 1. Binary arithmetic, Root, brackets and comparison are 0.
            /// </summary>
            public enum OperatorDirection
            {
                OperatorAddDirect = 0,
                OperatorSubDirect = 0,
                OperatorMultDirect = 0,
                OperatorDivDirect = 0,
                OperatorModDirect = 0,
                OperatorPowDirect = 1,
                OperatorRootDirect = 0,
                OperatorBrackLDirect = 0,
                OperatorBrackRDirect = 0,
                OperatorSinDirect = 1,
                OperatorCosDirect = 1,
                OperatorMaxDirect = 1,
                OperatorMinDirect = 1,
                OperatorAbsDirect = 1,
                OperatorSqrtDirect = 1,
                OperatorExpDirect = 1,
                OperatorLnDirect = 1,
                OperatorLgDirect = 1,
                OperatorLogDirect = 1,
                OperatorComparisonDirect = 0,
            }

            /// <summary>
            /// Computes one operator's result from its operand values, passed as a list.
            /// </summary>
            public delegate double OperatorFunction(List<double> arguments);

            /// <summary>
            /// Produces a parameter value as an object from a TimeGenerator and a list of objects.
            /// </summary>
            public delegate object ParameterDelegate(Generator.TimeGenerator generator, List<object> objects);
        }//class RpnParser
    }//class Generator
}//namespace Library11x11
