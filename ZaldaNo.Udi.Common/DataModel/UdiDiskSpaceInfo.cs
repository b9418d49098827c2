/*
 * Holds a directory's total and free byte counts as read-only values fixed at construction, and
 * shows them in gigabytes in the debugger through DebugText.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// ディレクトリのディスク容量情報を保持する
    /// </summary>
    /// <remarks>
    /// サブクラス化のためにクラスとして公開する
    /// </remarks>
    [DebuggerDisplay("{DebugText}")]
    public class UdiDiskSpaceInfo : IUdiDiskSpaceInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="totalSpaceSize">総ディスク容量[Byte]</param>
        /// <param name="freeSpaceSize">使用済みディスク容量[Byte]</param>
        public UdiDiskSpaceInfo(long totalSpaceSize, long freeSpaceSize)
        {
            // Both values are stored as given, with no range or sign check.
            TotalSpaceSize = totalSpaceSize;
            FreeSpaceSize = freeSpaceSize;
        }

        /// <summary>
        /// 総ディスク容量[Byte]を取得します
        /// </summary>
        public long TotalSpaceSize { get; }

        /// <summary>
        /// 使用済みディスク容量[Byte]を取得します
        /// </summary>
        public long FreeSpaceSize { get; }

        /// <summary>
        /// Puts FreeSpaceSize after the "Using" label; invariant culture keeps "." as the decimal
        /// mark under any locale.
        /// </summary>
        private string DebugText => FormattableString.Invariant($"Using: {ByteToGB(FreeSpaceSize):F2}GB/{ByteToGB(TotalSpaceSize):F2}GB");

        /// <summary>
        /// Divides by 1024 three times, so 2147483648 bytes gives 2.00 with F2.
        /// </summary>
        private static double ByteToGB(long value) => value / 1024.0 / 1024.0 / 1024.0;
    }
}
