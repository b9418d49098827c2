/*
 * Describes one message: its name, parameter ID, value type, and exactly NumberOfIndex (6) index
 * descriptors. All of these are fixed once the constructor has validated the index array.
 */
using System;
using System.Collections.ObjectModel;

namespace ZaldaNo.Udi
{
    /// <summary>
    /// ハーフレングスメッセージのインフォを保持するクラス
    /// </summary>
    public class UdiMessageInfo
    {
        /// <summary>
        /// メッセージの名前
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// パラメータIDを取得
        /// </summary>
        public int ParameterId { get; private set; }

        /// <summary>
        /// 返り値の型を取得
        /// </summary>
        public Type ValueType { get; private set; }

        /// <summary>
        /// インデックス情報の配列を取得
        /// </summary>
        public ReadOnlyCollection<UdiIndexInfo> Index { get; private set; }

        /// <summary>
        /// ハーフレングスメッセージのインフォを保持するクラスのインターフェースを構築するメソッド
        /// </summary>
        /// <param name="name">メッセージの名前</param>
        /// <param name="parameterId">パラメータID</param>
        /// <param name="valueType">返り値の型</param>
        /// <param name="index">インデックス情報の配列</param>
        public UdiMessageInfo(string name, int parameterId, Type valueType, UdiIndexInfo[] index)
        {
            // インデックスが不正な場合は例外
            if (index == null || index.Length != UdiDefinitions.NumberOfIndex)
            {
                // Thrown for a null array or one of any other length; for example, 5 entries
                // fails. Name and valueType are not checked, so they may be null.
                throw new ArgumentException("Invalid parameter", "index");
            }

            Name = name;
            ParameterId = parameterId;
            ValueType = valueType;
            // The collection wraps the caller's array without copying it, so later writes to that
            // array show through Index.
            Index = new ReadOnlyCollection<UdiIndexInfo>(index);
        }
    }
}
