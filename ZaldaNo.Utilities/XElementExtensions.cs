using System;
using System.Xml;
using System.Xml.Linq;

namespace ZaldaNo.Utilities
{
    /// <summary>
    /// XElement の拡張メソッドクラス。
    /// </summary>
    public static class XElementExtensions
    {
        /// <summary>
        /// XML 属性を取得します。
        /// </summary>
        /// <param name="element"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetAttribute(this XElement element, string name)
        {
            try
            {
                // A blank name becomes null, so no attribute matches and the result is null. Names
                // that are not valid XML names fail with XmlException and also give null.
                name = string.IsNullOrWhiteSpace(name) ? null : name;
                // Surrounding whitespace is removed, so " 12 " reads as "12".
                return element?.Attribute(name)?.Value?.Trim();
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>
        /// 整数属性として取得します。
        /// </summary>
        /// <param name="element"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int GetAttributeAsInt32(this XElement element, string name)
        {
            // A null element, a missing attribute or a null parse result all give 0, so 0 cannot
            // be told apart from a stored "0".
            return element
                ?.GetAttribute(name)
                ?.TryParseInt32()
                ?? 0;
        }

        /// <summary>
        /// 倍精度浮動小数点属性として取得します。
        /// </summary>
        /// <param name="element"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static double GetAttributeAsDouble(this XElement element, string name)
        {
            return element
                ?.GetAttribute(name)
                ?.TryParseDouble()
                ?? default;
        }

        /// <summary>
        /// 列挙型属性として取得します。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="element"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T GetAttributeAsEnum<T>(this XElement element, string name)
            where T : struct, Enum
        {
            // Enum.TryParse is case-sensitive here and also accepts numbers and comma-separated
            // names. "99" becomes (T)99 even if T defines no such member; missing text gives
            // default(T).
            return Enum.TryParse(element.GetAttribute(name), out T result) ? result : default;
        }
    }
}
