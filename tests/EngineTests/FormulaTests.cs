/*
 * Builds formulas with Generator's private RPN parser and checks what they compute: operator
 * priority and direction, comparisons that give 1 or 0, and calls to registered functions. It also
 * checks that malformed texts are refused with FormatException when the Formula is constructed,
 * before any calculation.
 */
using System;
using System.Reflection;
using Library11x11;
using Xunit;

public class FormulaTests
{
    /// <summary>
    /// A static constructor runs once, before the first test of the class builds a Formula.
    /// </summary>
    static FormulaTests()
    {
        // The same registration Generator.init makes before it reads the trigger formulas.
        typeof(Generator).GetMethod("initRpnParser", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
    }

    static object Calculate(string text)
    {
        Type formula = Engine.Nested("RpnParser").GetNestedType("Formula");
        object instance = Engine.New(formula, text);
        // calculate is given null as its one argument.
        return formula.GetMethod("calculate").Invoke(instance, new object[] { null });
    }

    [Fact]
    public void OperatorsBindByTheirPriorityAndDirection()
    {
        // 4 ^ 2 = 16 comes first, then 3 * 16 = 48, then 2 + 48 = 50.
        Assert.Equal(50.0, Calculate("2 + 3 * 4 ^ 2"));
        Assert.Equal(20.0, Calculate("(2 + 3) * 4"));
        // Left to right: (10 - 4) - 3 = 3, where 10 - (4 - 3) would give 9.
        Assert.Equal(3.0, Calculate("10 - 4 - 3"));
        // Right to left: 2 ^ (3 ^ 2) = 2 ^ 9 = 512, where (2 ^ 3) ^ 2 would give 64.
        Assert.Equal(512.0, Calculate("2 ^ 3 ^ 2"));
        // The unary minus is accepted inside a call: max(-3, -3) = -3, halved to -1.5.
        Assert.Equal(-1.5, Calculate("max(-3, 2 - 5) / 2"));
    }

    [Fact]
    public void ComparisonGivesOneOrZeroAndBindsAboveArithmetic()
    {
        Assert.Equal(1.0, Calculate("3 > 2"));
        Assert.Equal(0.0, Calculate("2 <= 1.5"));
        // Passes only if == treats 0.1 + 0.2 and 0.3 as equal, though as doubles they differ.
        Assert.Equal(1.0, Calculate("(0.1 + 0.2) == 0.3"));
        // Comparison sits at level 4, above +, so this is 1 + (2 > 1).
        Assert.Equal(2.0, Calculate("1 + 2 > 1"));
    }

    [Fact]
    public void RegisteredFunctionsAreCalledWithTheirArguments()
    {
        Assert.Equal(90.0, Calculate("FieldWidth * 2"));
        // The argument 10 * 3 is evaluated before the call, and the result is compared with the
        // public method to 12 decimal places.
        Assert.Equal(Generator.calcMagicProbabilityFormula(0.5, 0.8, 0.2, 30, 20),
            (double)Calculate("MagicProbabilityFormula(0.5, 0.8, 0.2, 10 * 3, 20)"), 12);
    }

    [Theory]
    [InlineData("2 # 3")]
    [InlineData("Unknown(1)")]
    [InlineData("2 * SPRINTER")]
    [InlineData("max(1)")]
    [InlineData("(1 + 2")]
    [InlineData("1 2")]
    public void BadFormulaIsRefusedWhenParsed(string text)
    {
        Type formula = Engine.Nested("RpnParser").GetNestedType("Formula");
        // The cases are an unknown operator, an unknown function, an unregistered name, a wrong
        // argument count, an unclosed bracket and two operands with no operator between them. Each
        // must fail in the constructor.
        Assert.Throws<FormatException>(() => Engine.New(formula, text));
    }
}
