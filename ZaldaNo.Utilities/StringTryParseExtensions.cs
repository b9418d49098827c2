/*
 * Two families of culture-independent parse helpers over strings. The TryParseXxx methods accept
 * NumberStyles.Any and return a caller-supplied default when parsing fails, which suits reading
 * optional numeric fields. The TryParseInvariant overloads follow the framework TryParse pattern,
 * returning success as a bool with the value in an out parameter, and take a narrower style by
 * default. Both use the invariant culture, so "." is always the decimal separator and "," the
 * group separator.
 */
using System.Globalization;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// TryParse系のExtentionを定義するクラスです。
    /// </summary>
    public static class StringTryParseExtensions
    {
        public static byte TryParseByte(this string str, byte defaultValue = 0)
        {
            // Null, empty, malformed and out-of-range input all return defaultValue, e.g. "300"
            // gives the default because it exceeds byte's range.
            if (!byte.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static sbyte TryParseSByte(this string str, sbyte defaultValue = 0)
        {
            // Same rules as TryParseByte, within sbyte's range of -128 to 127.
            if (!sbyte.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static short TryParseInt16(this string str, short defaultValue = 0)
        {
            if (!short.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static ushort TryParseUInt16(this string str, ushort defaultValue = 0)
        {
            if (!ushort.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static int TryParseInt32(this string str, int defaultValue = 0)
        {
            // NumberStyles.Any admits thousands separators, parentheses for negatives, surrounding
            // white space, an exponent and a currency symbol, so "1,000" gives 1000 and "(5)"
            // gives -5.
            if (!int.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static uint TryParseUInt32(this string str, uint defaultValue = 0)
        {
            if (!uint.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static long TryParseInt64(this string str, long defaultValue = 0)
        {
            if (!long.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static ulong TryParseUInt64(this string str, ulong defaultValue = 0)
        {
            if (!ulong.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static float TryParseSingle(this string str, float defaultValue = 0)
        {
            if (!float.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static double TryParseDouble(this string str, double defaultValue = 0)
        {
            // Under NumberStyles.Any, "1e3" gives 1000 and " 2.5 " gives 2.5.
            if (!double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static bool TryParseBoolean(this string str, bool defaultValue = false)
        {
            // bool.TryParse ignores case and surrounding white space and accepts only "True" and
            // "False", so "1" or "yes" returns defaultValue.
            if (!bool.TryParse(str, out var result))
            {
                return defaultValue;
            }
            return result;
        }

        public static decimal TryParseDecimal(this string str, decimal defaultValue = 0)
        {
            // Decimal parsing under NumberStyles.Any also accepts an exponent, e.g. "1.5e2" gives
            // 150.
            if (!decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out var result))
            {
                return defaultValue;
            }
            return result;
        }
        /// <summary>
        /// The TryParseInvariant overloads differ only in the type of the out parameter, so the
        /// declared type of the caller's variable picks the overload. Integral types default to
        /// NumberStyles.Integer, which allows only surrounding white space and a leading sign, so
        /// "1,000" fails here although TryParseInt32 accepts it. On failure, result is set to zero.
        /// </summary>
        public static bool TryParseInvariant(this string str, out byte result, NumberStyles style = NumberStyles.Integer)
        {
            // style is passed through unchanged, e.g. NumberStyles.HexNumber lets "FF" parse as
            // 255.
            return byte.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out sbyte result, NumberStyles style = NumberStyles.Integer)
        {
            return sbyte.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out short result, NumberStyles style = NumberStyles.Integer)
        {
            return short.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out ushort result, NumberStyles style = NumberStyles.Integer)
        {
            return ushort.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out int result, NumberStyles style = NumberStyles.Integer)
        {
            return int.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out uint result, NumberStyles style = NumberStyles.Integer)
        {
            return uint.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out long result, NumberStyles style = NumberStyles.Integer)
        {
            return long.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out ulong result, NumberStyles style = NumberStyles.Integer)
        {
            return ulong.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// Defaults to Float plus thousands separators, so "1,234.5e1" parses; parentheses and
        /// currency symbols are rejected unless style allows them.
        /// </summary>
        public static bool TryParseInvariant(this string str, out float result, NumberStyles style = NumberStyles.Float | NumberStyles.AllowThousands)
        {
            return float.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out double result, NumberStyles style = NumberStyles.Float | NumberStyles.AllowThousands)
        {
            return double.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }

        public static bool TryParseInvariant(this string str, out decimal result, NumberStyles style = NumberStyles.Number)
        {
            // NumberStyles.Number allows thousands separators and a decimal point but no exponent,
            // so "1e3" fails under the default style.
            return decimal.TryParse(str, style, CultureInfo.InvariantCulture, out result);
        }
    }
}
