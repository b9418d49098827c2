/*
 * Extension methods that format values and strings with the invariant culture, so separators and
 * symbols in the output do not depend on the current thread culture. Alongside these are helpers
 * for hex dumps of bytes, escaping control characters, splitting comma-separated text into a fixed
 * minimum number of fields, and compacting spaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// 文化情報の絡む書式整形Extentionを定義するクラスです。
    /// </summary>
    public static class StringFormatExtensions
    {
        public static string FormatInvariant(this string format, params object[] args)
        {
            // Same placeholders as string.Format, e.g. "{0:N1}".FormatInvariant(1234.5) gives
            // "1,234.5" under any current culture.
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static string ToStringInvariant(this DateTime dateTime, string format)
        {
            // Custom date patterns such as "yyyy/MM/dd" use the invariant culture's separators and
            // calendar.
            return dateTime.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this byte value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this sbyte value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this short value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this ushort value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this int value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this uint value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this long value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this ulong value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this float value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this double value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this decimal value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ToStringInvariant(this bool value)
        {
            // Yields "True" or "False".
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStringHex(this byte b)
        {
            // Always two uppercase digits, e.g. 10 becomes "0A".
            return b.ToString("X2", CultureInfo.InvariantCulture);
        }

        public static string ToStringHex(this byte[] array)
        {
            // A null array passes length 0 and yields an empty string.
            return ToStringHex(array, array?.Length ?? 0);
        }

        public static string ToStringHex(this byte[] array, int len)
        {
            // Empty input and a non-positive len both return an empty string before the builder is
            // created.
            if (array == null || array.Length == 0)
            {
                return string.Empty;
            }
            if (len <= 0)
            {
                return string.Empty;
            }
            var sb = new StringBuilder(3 * array.Length);
            // target is the index of the last byte written: the smaller of len and the array
            // length, minus one. For {0x01, 0xAB, 0xFF}, len 2 gives "01 AB" and len 10 gives "01
            // AB FF".
            int target = array.Length < len ? array.Length - 1 : len - 1;
            for (int i = 0; i < target; ++i)
            {
                sb.Append(array[i].ToStringHex()).Append(" ");
            }
            // The last byte is appended outside the loop so no trailing space is produced.
            sb.Append(array[target].ToStringHex());
            return sb.ToString();
        }

        public static string ToCodePoint(this char c)
        {
            // A backslash and "U" followed by at least four uppercase hex digits of the UTF-16
            // code unit, e.g. '\n' becomes "\U000A".
            return "\\U" + ((int)c).ToString("X4", CultureInfo.InvariantCulture);
        }

        public static string ToCodePointIfControlChar(this char c)
        {
            // Only control characters are escaped; every other character comes back as itself.
            return char.IsControl(c) ? c.ToCodePoint() : c.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 文字列をカンマ区切りで分割して、その結果を文字列の配列にします。
        /// 要素数が指定された数に満たない場合は、文字列が空の文字列で埋められます。
        /// </summary>
        public static string[] SplitData(this string inStr, int count)
        {
            if (inStr == null)
            {
                throw new ArgumentNullException("inStr", "inStr != null");
            }

            string[] splitStr = inStr.Split(',');
            // The result has at least count entries, padded with empty strings, and never fewer
            // than the split produced. "a,,b" with count 5 gives ["a", "", "b", "", ""], and with
            // count 2 all three fields are kept.
            string[] fullCellArray = Enumerable.Repeat("", Math.Max(count, splitStr.Length)).ToArray();
            splitStr.CopyTo(fullCellArray, 0);
            return fullCellArray;
        }

        /// <summary>
        /// 文字列から先頭と末尾の空白文字を取り除き、内部の連続する空白文字はスペース1つに置き換えたstringを返します。
        /// </summary>
        public static string TrimCompact(this string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value", "value != null");
            }

            // Trim removes every kind of leading and trailing white space, but this pattern
            // matches only runs of two or more space characters, so "  a   b " becomes "a b".
            var reg = new System.Text.RegularExpressions.Regex("[ ]{2,}");
            return reg.Replace(value.Trim(), " ");
        }
    }
}
