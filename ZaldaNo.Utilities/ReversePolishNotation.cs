/*
 * Evaluates an arithmetic expression given as a sequence of tokens. The constructor turns the
 * infix tokens into reverse Polish order with a shunting-yard pass, and the Value getter replays
 * that order on a stack. Each token becomes a nested element object that reports its priority, its
 * operand count through ParamNum, and its own arithmetic through GetValue. During construction
 * m_readStack holds pending operators, brackets and numbers while m_polish collects finished
 * output. The result is stored reversed in m_reversePolish so that popping yields elements from
 * first to last, and Value copies that stack on every read so it can be read any number of times.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// 逆ポーランド記法を使用して中間記法により計算する計算ロジックを提供します。
    /// </summary>
    public class ReversePolishNotation
    {
        /// <summary>
        /// 逆ポーランド記法に変換されたスタック
        /// </summary>
        private Stack<BaseElement> m_reversePolish;

        /// <summary>
        /// 「演算子」を格納する一時スタック
        /// </summary>
        private Stack<BaseElement> m_readStack = new Stack<BaseElement>();

        /// <summary>
        /// 「逆ポーランド記法（逆順）」を格納する一時スタック
        /// </summary>
        private Stack<BaseElement> m_polish = new Stack<BaseElement>();

        #region Enum, Field, Property

        /// <summary>
        /// 計算式の要素の基底クラスです。
        /// </summary>
        private abstract class BaseElement
        {
            /// <summary>
            /// 数値0の文字列表現
            /// </summary>
            protected const string Zero = "0";

            /// <summary>
            /// 演算子の優先順位を表します。
            /// 値が小さいほど優先順位が高くなります。
            /// </summary>
            public enum PriorityOrder
            {
                /// <summary>
                /// Larger values bind more tightly: in the constructor a new non-prefix element
                /// pops every stacked element whose value is equal or higher. No element created on
                /// that path has value 0, so the bracket is never popped this way and acts as a
                /// barrier.
                /// </summary>
                BracketOrder = 0,
                BinaryPlusMinusOrder = 1,
                AsteriskSlashOrder = 2,
                /// <summary>
                /// Unary signs sit below ^, so "- 2 ^ 2" becomes "2 2 ^ -" and evaluates to -4.
                /// They sit above * and /, so "- 2 * 3" becomes "2 - 3 *" and negates 2 before
                /// multiplying.
                /// </summary>
                UnaryPlusMinusOrder = 3,
                HatOrder = 4,
                FunctionOrder = 5,
                /// <summary>
                /// Numbers are also pushed onto m_readStack; with the highest value they are popped
                /// as soon as a later non-prefix element or a ")" reaches them.
                /// </summary>
                NumOrder = 6,
            }

            /// <summary>
            /// 演算子の優先度を取得または設定します。
            /// </summary>
            public PriorityOrder Priority { get; set; }

            /// <summary>
            /// 戻り値はGetValueメソッドで必要なパラメータ数を表し、メソッドの設計に基づき返します。
            /// </summary>
            public abstract int ParamNum();

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public abstract decimal GetValue(List<BaseElement> paramList);

            /// <summary>
            /// Returns the token text; ReversePolishNotation.ToString joins these with spaces to
            /// show the postfix form.
            /// </summary>
            public abstract override string ToString();
        }

        /// <summary>
        /// BaseElementを継承する左右オペランドなしの要素の基底クラスです。
        /// </summary>
        private abstract class BaseNotOperatorElement : BaseElement
        {
            /// <summary>
            /// 戻り値はGetValueメソッドで必要なパラメータ数を表し、メソッドの設計に基づき返します。
            /// </summary>
            public override int ParamNum()
            {
                // Zero operands: the Value getter pops nothing from its answer stack before
                // calling GetValue, so the list passed in is empty.
                return 0;
            }
        }

        /// <summary>
        /// 左オペランドの単項演算子要素の基底クラスです。
        /// </summary>
        private abstract class BaseUnaryOperatorElement : BaseElement
        {
            /// <summary>
            /// 戻り値はGetValueメソッドで必要なパラメータ数を表し、メソッドの設計に基づき返します。
            /// </summary>
            public override int ParamNum()
            {
                // One operand. The constructor also treats a ParamNum of 1 as a prefix operator
                // and pushes it without popping anything, because its operand has not been read
                // yet.
                return 1;
            }
        }

        /// <summary>
        /// 左右オペランドの二項演算子要素の基底クラスです。
        /// </summary>
        private abstract class BaseBinaryOperatorElement : BaseElement
        {
            /// <summary>
            /// 戻り値はGetValueメソッドで必要なパラメータ数を表し、メソッドの設計に基づき返します。
            /// </summary>
            public override int ParamNum()
            {
                // Two operands. The Value getter pops the right operand first, so paramList[0] is
                // the right-hand side and paramList[1] the left-hand side.
                return 2;
            }
        }

        /// <summary>
        /// 三角関数の基底クラスです。
        /// </summary>
        private abstract class BaseTrigonometricFunction : BaseUnaryOperatorElement
        {
            /// <summary>
            /// 三角関数クラスのインスタンスを初期化します。
            /// </summary>
            public BaseTrigonometricFunction()
                : base()
            {
                // Every trigonometric function shares the function priority, which equals that of
                // sqrt.
                this.Priority = PriorityOrder.FunctionOrder;
            }

            /// <summary>
            /// 度数法から弧度法へ変換して返します。
            /// </summary>
            protected static double ConvertDegreesToRadians(decimal deg)
            {
                // Degrees in, radians out as double, e.g. 180 becomes Math.PI; the decimal is
                // converted to double first, so any precision beyond double is lost.
                return (double)deg * Math.PI / 180;
            }

            /// <summary>
            /// 弧度法から度数法へ変換して返します。
            /// </summary>
            protected static decimal ConvertRadiansToDegrees(double rad)
            {
                // Radians in, degrees out, rounded to 15 decimal places before conversion to
                // decimal, e.g. Math.Asin(1) = π/2 gives 90. A NaN input stays NaN and the cast to
                // decimal then throws OverflowException.
                return (decimal)Math.Round(rad * 180 / Math.PI, 15);
            }
        }

        #endregion

        #region Element

        /// <summary>
        /// 数値要素です。
        /// </summary>
        private class NumElement : BaseNotOperatorElement
        {
            /// <summary>
            /// 数値を取得または設定します。
            /// </summary>
            private decimal Num { get; set; }

            /// <summary>
            /// 数値要素クラスのインスタンスを初期化します。
            /// </summary>
            public NumElement(decimal num)
                : base()
            {
                // Value wraps every intermediate result in a new NumElement, so this holds
                // computed values as well as parsed ones.
                this.Num = num;
                this.Priority = PriorityOrder.NumOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // paramList is ignored; callers pass null.
                return this.Num;
            }

            public override string ToString()
            {
                // The invariant culture keeps "." as the decimal separator in the postfix string
                // whatever the current culture is.
                return this.Num.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 左括弧要素です。
        /// </summary>
        private class LBracketElement : BaseNotOperatorElement
        {
            /// <summary>
            /// 左括弧要素クラスのインスタンスを初期化します。
            /// </summary>
            public LBracketElement()
            {
                // Priority 0 stops the popping loop in the constructor, so operators inside a
                // bracket cannot pop anything pushed before it.
                this.Priority = PriorityOrder.BracketOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Reached only if a "(" was never closed. The constructor then flushes the bracket
                // into the output, and the Value getter, treating it as a zero-operand element,
                // calls this.
                throw new InvalidOperationException("左括弧に対してGetValue()が呼ばれました。");
            }

            public override string ToString()
            {
                return "(";
            }
        }

        /// <summary>
        /// 二項演算子+要素です。
        /// </summary>
        private class PlusBinaryOperatorElement : BaseBinaryOperatorElement
        {
            /// <summary>
            /// 二項演算子+要素クラスのインスタンスを初期化します。
            /// </summary>
            public PlusBinaryOperatorElement()
            {
                this.Priority = PriorityOrder.BinaryPlusMinusOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Operand order does not matter for addition. Both operands are evaluated with a
                // null list because by the time Value calls this they are always NumElement
                // instances.
                return paramList[0].GetValue(null) + paramList[1].GetValue(null);
            }

            public override string ToString()
            {
                return "+";
            }
        }

        /// <summary>
        /// 単項演算子+要素です。(+3等)
        /// </summary>
        private class PlusUnaryOperatorElement : BaseUnaryOperatorElement
        {
            /// <summary>
            /// 単項演算子+要素クラスのインスタンスを初期化します。
            /// </summary>
            public PlusUnaryOperatorElement()
            {
                // Chosen by NewPlusOperatorElement when "+" starts the expression or follows an
                // operator, a function or "(".
                this.Priority = PriorityOrder.UnaryPlusMinusOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Returns the operand unchanged.
                return paramList[0].GetValue(null);
            }

            public override string ToString()
            {
                return "+";
            }
        }

        /// <summary>
        /// 二項演算子-要素です。
        /// </summary>
        private class MinusBinaryOperatorElement : BaseBinaryOperatorElement
        {
            /// <summary>
            /// 二項演算子-要素クラスのインスタンスを初期化します。
            /// </summary>
            public MinusBinaryOperatorElement()
            {
                this.Priority = PriorityOrder.BinaryPlusMinusOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // paramList[1] is the left operand, so "5 - 3" gives 5 - 3 = 2 rather than -2.
                return paramList[1].GetValue(null) - paramList[0].GetValue(null);
            }

            public override string ToString()
            {
                return "-";
            }
        }

        /// <summary>
        /// 単項演算子-要素です。(-3等)
        /// </summary>
        private class MinusUnaryOperatorElement : BaseUnaryOperatorElement
        {
            /// <summary>
            /// 単項演算子-要素クラスのインスタンスを初期化します。
            /// </summary>
            public MinusUnaryOperatorElement()
            {
                this.Priority = PriorityOrder.UnaryPlusMinusOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Negates the single operand, e.g. "- 3" yields -3.
                return -(paramList[0].GetValue(null));
            }

            public override string ToString()
            {
                return "-";
            }
        }

        /// <summary>
        /// 演算子*要素です。
        /// </summary>
        private class AsteriskOperatorElement : BaseBinaryOperatorElement
        {
            /// <summary>
            /// 演算子*要素クラスのインスタンスを初期化します。
            /// </summary>
            public AsteriskOperatorElement()
            {
                this.Priority = PriorityOrder.AsteriskSlashOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Decimal multiplication; a result beyond the decimal range throws
                // OverflowException.
                return paramList[0].GetValue(null) * paramList[1].GetValue(null);
            }

            public override string ToString()
            {
                return "*";
            }
        }

        /// <summary>
        /// 演算子/要素です。
        /// </summary>
        private class SlashOperatorElement : BaseBinaryOperatorElement
        {
            /// <summary>
            /// 演算子/要素クラスのインスタンスを初期化します。
            /// </summary>
            public SlashOperatorElement()
            {
                this.Priority = PriorityOrder.AsteriskSlashOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Left divided by right. For "6 / 3", paramList holds [3, 6] and the result is 2.
                // A right operand of zero throws DivideByZeroException.
                return paramList[1].GetValue(null) / paramList[0].GetValue(null);
            }

            public override string ToString()
            {
                return "/";
            }
        }

        /// <summary>
        /// 演算子^要素です。
        /// </summary>
        private class HatOperatorElement : BaseBinaryOperatorElement
        {
            /// <summary>
            /// 演算子^要素クラスのインスタンスを初期化します。
            /// </summary>
            public HatOperatorElement()
            {
                // An incoming ^ pops a stacked ^ of equal priority, so chains group from the left:
                // "2 ^ 3 ^ 2" gives (2 ^ 3) ^ 2 = 64.
                this.Priority = PriorityOrder.HatOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Computed in double as Math.Pow(left, right) and rounded to 15 decimal places,
                // e.g. "2 ^ 10" gives 1024. A NaN or out-of-range result, such as a negative base
                // with a fractional exponent, throws OverflowException on the cast to decimal.
                return (decimal)Math.Round(Math.Pow((double)paramList[1].GetValue(null), (double)paramList[0].GetValue(null)), 15);
            }

            public override string ToString()
            {
                return "^";
            }
        }

        /// <summary>
        /// 平方根sqrt要素です。
        /// </summary>
        private class SqrtOperatorElement : BaseUnaryOperatorElement
        {
            /// <summary>
            /// 平方根sqrt要素クラスのインスタンスを初期化します。
            /// </summary>
            public SqrtOperatorElement()
            {
                // sqrt is a prefix function like the trigonometric ones and shares their priority.
                this.Priority = PriorityOrder.FunctionOrder;
            }

            /// <summary>
            /// 算出結果を返します。
            /// </summary>
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Rounded in double to 15 decimal places. The square root of a negative number is
                // NaN, which throws OverflowException on the cast to decimal.
                return (decimal)Math.Round(Math.Sqrt((double)paramList[0].GetValue(null)), 15);
            }

            public override string ToString()
            {
                return "sqrt";
            }
        }

        /// <summary>
        /// 正弦Function要素です。
        /// </summary>
        private class SinFunctionElement : BaseTrigonometricFunction
        {
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // The argument is taken in degrees. Rounding to 15 places removes binary noise,
                // e.g. sin 30 comes out as 0.5 instead of 0.49999999999999994.
                return (decimal)Math.Round(Math.Sin(ConvertDegreesToRadians(paramList[0].GetValue(null))), 15);
            }

            public override string ToString()
            {
                return "sin";
            }
        }

        /// <summary>
        /// 余弦Function要素です。
        /// </summary>
        private class CosFunctionElement : BaseTrigonometricFunction
        {
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Same degree handling as sin; cos 90 is about 6.1e-17 in double and rounds to 0.
                return (decimal)Math.Round(Math.Cos(ConvertDegreesToRadians(paramList[0].GetValue(null))), 15);
            }

            public override string ToString()
            {
                return "cos";
            }
        }

        /// <summary>
        /// 正接Function要素です。
        /// </summary>
        private class TanFunctionElement : BaseTrigonometricFunction
        {
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Same degree handling as sin, e.g. tan 45 is 0.9999999999999999 in double and
                // rounds to 1.
                return (decimal)Math.Round(Math.Tan(ConvertDegreesToRadians(paramList[0].GetValue(null))), 15);
            }

            public override string ToString()
            {
                return "tan";
            }
        }

        /// <summary>
        /// アークサインFunction要素です。
        /// </summary>
        private class AsinFunctionElement : BaseTrigonometricFunction
        {
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // The argument must lie in [-1, 1]; outside it Math.Asin returns NaN and the
                // conversion to degrees throws. The result is in degrees, e.g. asin 0.5 gives 30.
                return ConvertRadiansToDegrees(Math.Asin((double)paramList[0].GetValue(null)));
            }

            public override string ToString()
            {
                return "asin";
            }
        }

        /// <summary>
        /// アークコサインFunction要素です。
        /// </summary>
        private class AcosFunctionElement : BaseTrigonometricFunction
        {
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Same range rule as asin, e.g. acos 0 gives 90.
                return ConvertRadiansToDegrees(Math.Acos((double)paramList[0].GetValue(null)));
            }

            public override string ToString()
            {
                return "acos";
            }
        }

        /// <summary>
        /// アークタンジェントFunction要素です。
        /// </summary>
        private class AtanFunctionElement : BaseTrigonometricFunction
        {
            public override decimal GetValue(List<BaseElement> paramList)
            {
                // Accepts any finite argument and yields degrees between -90 and 90, e.g. atan 1
                // gives 45.
                return ConvertRadiansToDegrees(Math.Atan((double)paramList[0].GetValue(null)));
            }

            public override string ToString()
            {
                return "atan";
            }
        }

        #endregion

        #region public method

        /// <summary>
        /// ReversePolishNotationクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="expressionElement">数式の各要素を格納したList</param>
        public ReversePolishNotation(
            IEnumerable<string> expressionElement)
        {
            // A null sequence is rejected before any state changes. An empty one is accepted but
            // leaves nothing to evaluate, so Value then throws.
            if (expressionElement == null)
            {
                throw new ArgumentNullException("expressionElement", "expressionElement != null");
            }

            // Materialized into a list because the sign-or-operator decision for "+" and "-" looks
            // back at the previous token by index.
            List<string> exprsList = expressionElement.ToList();

            for (int i = 0; i < exprsList.Count; i++)
            {
                BaseElement newElement;

                // Tokens must already be split. Each string is matched exactly and
                // case-sensitively, and anything not listed is parsed as a number.
                switch (exprsList[i])
                {
                    case "+":
                        // The previous token decides whether this is a sign or an addition.
                        newElement = ReversePolishNotation.NewPlusOperatorElement(exprsList, i);
                        break;

                    case "-":
                        newElement = ReversePolishNotation.NewMinusOperatorElement(exprsList, i);
                        break;

                    case "*":
                        newElement = new AsteriskOperatorElement();
                        break;

                    case "/":
                        newElement = new SlashOperatorElement();
                        break;

                    case "^":
                        newElement = new HatOperatorElement();
                        break;

                    case "sqrt":
                        newElement = new SqrtOperatorElement();
                        break;
                    case "sin":
                        newElement = new SinFunctionElement();
                        break;

                    case "cos":
                        newElement = new CosFunctionElement();
                        break;

                    case "tan":
                        newElement = new TanFunctionElement();
                        break;

                    case "asin":
                        newElement = new AsinFunctionElement();
                        break;

                    case "acos":
                        newElement = new AcosFunctionElement();
                        break;

                    case "atan":
                        newElement = new AtanFunctionElement();
                        break;

                    case "(":
                        // Brackets skip the popping step below and are never added to the output
                        // themselves.
                        this.PushLBracket();
                        continue;

                    case ")":
                        // Flushes everything stacked since the matching "(" into the output and
                        // discards both brackets.
                        this.PopFromRBracketToLBracket();
                        continue;

                    default:
                        // A parse failure surfaces as InvalidOperationException from
                        // NewNumElement.
                        newElement = ReversePolishNotation.NewNumElement(exprsList[i]);
                        break;
                }

                // Prefix operators and functions (ParamNum 1) skip popping. Otherwise "2 ^ - 1"
                // would pop ^ to the output before its right operand existed, leaving it with a
                // single operand.
                if (m_readStack.Count > 0 && newElement.ParamNum() != 1)
                {
                    // Pops while the new element binds no tighter than the top. For "1 + 2 * 3",
                    // the "*" pops only the 2 and leaves "+" below, so the final output is "1 2 3
                    // * +".
                    while (m_readStack.Count > 0 && newElement.Priority <= m_readStack.Peek().Priority)
                    {
                        m_polish.Push(m_readStack.Pop());
                    }
                }
                m_readStack.Push(newElement);
            }

            // Whatever is still pending after the last token is appended in stack order, innermost
            // first.
            while (m_readStack.Count > 0)
            {
                m_polish.Push(m_readStack.Pop());
            }
            // m_polish has the last output element on top; copying it through the Stack
            // constructor reverses it so the first output element is on top.
            m_reversePolish = ReversePolishNotation.ReverseStack(m_polish);
        }

        /// <summary>
        /// 計算結果を取得します。
        /// </summary>
        public decimal Value
        {
            get
            {
                // LINQ Reverse enumerates the stack bottom to top, and pushing that yields a copy
                // with the same top as m_reversePolish, so reading Value leaves the stored
                // expression intact.
                Stack<BaseElement> reversePolishStack = new Stack<BaseElement>(m_reversePolish.Reverse());
                var answerStack = new Stack<BaseElement>();

                while (reversePolishStack.Count > 0)
                {
                    // Only numbers go straight to the answer stack; every other element, including
                    // an unclosed "(", is treated as an operator.
                    if (reversePolishStack.Peek() is NumElement)
                    {
                        answerStack.Push(reversePolishStack.Pop());
                    }
                    else
                    {
                        var paramStack = new List<BaseElement>();

                        // Pops ParamNum operands, most recent first. Too few operands for an
                        // element makes Stack.Pop throw InvalidOperationException.
                        for (int i = reversePolishStack.Peek().ParamNum(); 0 < i; i--)
                        {
                            paramStack.Add(answerStack.Pop());
                        }
                        // The result replaces the operands as a new number, so "1 2 3 * +" leaves
                        // 1 and 6, then 7.
                        answerStack.Push(new NumElement(reversePolishStack.Pop().GetValue(paramStack)));
                    }
                }

                // Exactly one value must remain. Leftover numbers, e.g. from the tokens "1 2" with
                // no operator, end up here.
                if (answerStack.Count != 1)
                {
                    throw new InvalidOperationException(
                        "計算は終了しましたがanswerStackが" + answerStack.Count + "個であり正しくありません。\n"
                        + answerStack.ToString());
                }

                return answerStack.Pop().GetValue(null);
            }
        }

        /// <summary>
        /// 計算式を文字列表現に変換します。
        /// </summary>
        public override string ToString()
        {
            // Joins the elements in evaluation order, e.g. "1 2 3 * +"; an unclosed "(" appears as
            // "(".
            return string.Join(" ", m_reversePolish);
        }

        #endregion

        #region private method

        /// <summary>
        /// 指定したスタックを逆順に格納して戻します。
        /// </summary>
        private static Stack<BaseElement> ReverseStack(Stack<BaseElement> stack)
        {
            // The Stack constructor pushes the source in its enumeration order, top first, so the
            // copy comes out reversed.
            return new Stack<BaseElement>(stack);
        }

        /// <summary>
        /// 演算子または左括弧かどうかを判断します。
        /// </summary>
        private static bool IsOperatorOrLBracket(string value)
        {
            // Any token on this list makes a following "+" or "-" a sign. ")" and numbers are
            // absent, so "( 1 ) - 2" and "3 - 2" both subtract.
            return value == "+" || value == "-" || value == "*" || value == "/" || value == "^" || value == "(" || value == "sqrt" || value == "sin" || value == "cos" || value == "tan" || value == "asin" || value == "acos" || value == "atan";
        }

        /// <summary>
        /// 「+」演算子ElementのBaseElement派生クラスを作成して返します。
        /// </summary>
        private static BaseElement NewPlusOperatorElement(List<string> expressionElement, int i)
        {
            // Also true at index 0, so a leading "+" is always a sign.
            if (i == 0 || IsOperatorOrLBracket(expressionElement[i - 1]))
            {
                return new PlusUnaryOperatorElement();
            }
            else
            {
                return new PlusBinaryOperatorElement();
            }
        }

        /// <summary>
        /// 「-」演算子elementのBaseElement派生クラスを作成して返します。
        /// </summary>
        private static BaseElement NewMinusOperatorElement(List<string> expressionElement, int i)
        {
            // Same rule as for "+": "- 3" at the start and "2 * - 3" give a negation, while "5 -
            // 3" gives a subtraction.
            if (i == 0 || IsOperatorOrLBracket(expressionElement[i - 1]))
            {
                return new MinusUnaryOperatorElement();
            }
            else
            {
                return new MinusBinaryOperatorElement();
            }
        }

        /// <summary>
        /// 数値elementのBaseElement派生クラスを作成して返します。
        /// </summary>
        private static BaseElement NewNumElement(string strNum)
        {
            try
            {
                // Parses with the invariant culture and the default number style, so tokens such
                // as "1.5" or "-2" are accepted. An out-of-range value raises OverflowException,
                // which is not caught here.
                return new NumElement(decimal.Parse(strNum, CultureInfo.InvariantCulture));
            }
            catch (FormatException)
            {
                // Any unrecognized token, such as an unknown function name, ends up here.
                throw new InvalidOperationException("不明な演算子です。\n" + strNum);
            }
        }

        /// <summary>
        /// 左括弧要素をスタックにプッシュします。
        /// </summary>
        private void PushLBracket()
        {
            // Stays on the stack as a barrier until the matching ")" arrives.
            m_readStack.Push(new LBracketElement());
        }

        /// <summary>
        /// 右括弧から左括弧までスタックから要素をポップします。
        /// </summary>
        private void PopFromRBracketToLBracket()
        {
            // A ")" without a matching "(" empties the stack, and Peek then throws
            // InvalidOperationException.
            while (!(m_readStack.Peek() is LBracketElement))
            {
                m_polish.Push(m_readStack.Pop());
            }
            // Discards the "(" itself; the ")" was never pushed.
            m_readStack.Pop();
        }

        #endregion
    }
}
