using System;
using System.Diagnostics;

namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// この製品群で使用する、UDI ディレクトリやファイル情報
    /// </summary>
    /// <remarks>
    /// サブクラス化のためにクラスとして公開する
    /// </remarks>
    [DebuggerDisplay("{DebugText}")]
    public class UdiFileInfo : IUdiFileInfo
    {
        /// <summary>
        /// Appended to ActualName to form Name and used nowhere else.
        /// </summary>
        private readonly string m_suffix;

        /// <summary>ファイルの情報オブジェクトを作成します</summary>
        /// <param name="name">ファイルの名前です。ディレクトリは含まない形で指定します。</param>
        /// <param name="suffix">ファイルの名前の末尾に付与される id です</param>
        /// <param name="lastWriteTimeUtc">UTCで更新日時</param>
        /// <param name="fileSize">ファイルサイズ</param>
        /// <param name="permissionInfo">アクセス権情報</param>
        public UdiFileInfo(string name, string suffix, DateTime lastWriteTimeUtc, long fileSize, IUdiPermissionInfo permissionInfo)
        {
            // A null name or suffix throws, so Name is never built from null. For example, name
            // "PROG" with suffix "_1" gives Name "PROG_1".
            ActualName = name ?? throw new ArgumentNullException(nameof(name));
            m_suffix = suffix ?? throw new ArgumentNullException(nameof(suffix));
            LastWriteTimeUtc = lastWriteTimeUtc;
            FileSize = fileSize;
            // May be null; the single-argument constructor always passes null here.
            PermissionInfo = permissionInfo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name"></param>
        public UdiFileInfo(string name) : this(name, "", DateTime.MinValue, 0, null)
        {
        }

        /// <summary>
        /// 名前を取得します。
        /// 数式パレットなど、メーカーが値域を拡張する場合は、<see cref="ActualName" /> を参照してください。
        /// </summary>
        public string Name => ActualName + m_suffix;

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        public string ActualName { get; }

        /// <summary>
        /// 最後に更新した時刻。UTC で取得します。
        /// </summary>
        public DateTime LastWriteTimeUtc { get; }

        /// <summary>
        /// ファイルサイズを取得します。ディレクトリの場合は、<c>0</c> を返します。
        /// </summary>
        public long FileSize { get; }

        /// <summary>
        /// UDI 通信に依存したパーミッションを取得します。
        /// </summary>
        public IUdiPermissionInfo PermissionInfo { get; }

        /// <summary>
        /// Integer division truncates, so 1500 bytes shows as 1kB and anything under 1024 bytes
        /// shows as 0kB.
        /// </summary>
        private string DebugText => FormattableString.Invariant($"{ActualName},{LastWriteTimeUtc},{FileSize / 1024}kB,{PermissionInfo}");
    }
}
