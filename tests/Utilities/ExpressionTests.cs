/*
 * Checks that ReversePolishNotation, given an expression already cut into tokens, evaluates infix
 * input with operator precedence, parentheses, left-to-right subtraction, unary minus and function
 * names, and that ToString gives the postfix order. An unknown token must throw
 * InvalidOperationException.
 */
using Xunit;
using ZaldaNo.Utilities;

namespace Program.Tests.Utilities
{
    public class ExpressionTests
    {
        private static decimal Eval(string expression)
        {
            // Split(' ') is the only tokenizing, so every number, operator, function name and
            // parenthesis in the test strings is set off by single spaces.
            return new ReversePolishNotation(expression.Split(' ')).Value;
        }

        [Theory]
        [InlineData("1 + 2 * 3", 7)]
        [InlineData("( 1 + 2 ) * 3", 9)]
        [InlineData("10 - 2 - 3", 5)]
        [InlineData("2 * 3 ^ 2", 18)]
        [InlineData("8 / ( 2 ) * 3", 12)]
        [InlineData("10 - ( 2 ) - 3", 5)]
        [InlineData("1 - ( 2 + 3 ) + 4", 0)]
        [InlineData("- 3 + 5", 2)]
        [InlineData("2 * - 3", -6)]
        [InlineData("2 ^ - 1", 0.5)]
        [InlineData("sin - 30", -0.5)]
        [InlineData("sqrt 16 + 1", 5)]
        public void EvaluatesInfixExpressions(string expression, double expected)
        {
            // InlineData cannot hold decimal constants, so the expected value arrives as a double
            // and is cast back, which is exact for values such as 0.5 and -6.
            Assert.Equal((decimal)expected, Eval(expression));
        }

        [Fact]
        public void ToStringGivesTheReversePolishOrder()
        {
            Assert.Equal("1 2 + 3 2 ^ *", new ReversePolishNotation("( 1 + 2 ) * 3 ^ 2".Split(' ')).ToString());
        }

        [Fact]
        public void UnknownTokenIsRejected()
        {
            Assert.Throws<System.InvalidOperationException>(() => Eval("1 + x"));
        }
    }
}
