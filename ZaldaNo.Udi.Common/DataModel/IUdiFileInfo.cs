using System;

namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// この製品群で使用する、UDI ディレクトリやファイル情報を保持するインターフェイス
    /// </summary>
    public interface IUdiFileInfo
    {
        /// <summary>
        /// 名前を取得します。
        /// 数式パレットなど、メーカーが値域を拡張する場合は、<see cref="ActualName"/> を参照してください。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        string ActualName { get; }

        /// <summary>
        /// 最後に更新した時刻。UTC で取得します。
        /// </summary>
        DateTime LastWriteTimeUtc { get; }

        /// <summary>
        /// ファイルサイズを取得します。ディレクトリの場合は、<c>0</c> を返します。
        /// </summary>
        long FileSize { get; }

        /// <summary>
        /// UDI 通信に依存したパーミッションを取得します。
        /// </summary>
        IUdiPermissionInfo PermissionInfo { get; }
    }
}
