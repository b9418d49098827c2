/*
 * Constant tokens for arithmetic expressions: digits, operators, brackets, function names, the ANS
 * token and the comma. Some operators come in more than one written form, so text can be matched
 * against either form.
 */
namespace ZaldaNo.Utilities
{
    public static class ExpressionString
    {
        public const string Zero = "0";
        /// <summary>
        /// Pi has two spellings, the symbol and the letters.
        /// </summary>
        public const string Pi1 = "π";
        public const string Pi2 = "pi";
        public const string Plus = "+";
        public const string Minus = "-";
        public const string Hat = "^";
        public const string Asterisk = "*";
        public const string Slash = "/";
        /// <summary>
        /// Multiplication and division each have a typographic sign beside the ASCII Asterisk and
        /// Slash, and RootSign is the symbol form beside Sqrt.
        /// </summary>
        public const string Multiply = "×";
        public const string Divide = "÷";
        public const string LBracket = "(";
        public const string RBracket = ")";
        public const string Ans = "ANS";
        public const string Sqrt = "sqrt";
        public const string Sin = "sin";
        public const string Asin = "asin";
        public const string Cos = "cos";
        public const string Acos = "acos";
        public const string Tan = "tan";
        public const string Atan = "atan";
        public const string Comma = ",";
        public const string RootSign = "√";
    }
}
