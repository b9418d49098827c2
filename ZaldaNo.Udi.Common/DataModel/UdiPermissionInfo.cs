using System.Text;

namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// この製品群で使用する、UDI 通信に依存したパーミッション情報
    /// </summary>
    public class UdiPermissionInfo : IUdiPermissionInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="canShow"></param>
        /// <param name="canRead"></param>
        /// <param name="canWrite"></param>
        public UdiPermissionInfo(bool canShow, bool canRead, bool canWrite)
        {
            // The parameter order is show, read, write. This differs from the ToString order, so
            // check call sites when adding flags.
            CanShow = canShow;
            CanRead = canRead;
            CanWrite = canWrite;
        }

        /// <summary>
        /// 読み込み権を取得します。
        /// </summary>
        public bool CanRead { get; }

        /// <summary>
        /// 書き込み権を取得します。
        /// </summary>
        public bool CanWrite { get; }

        /// <summary>
        /// 実行権を取得します。
        /// </summary>
        public bool CanExecute => CanShow;

        /// <summary>
        /// 表示権を取得します。
        /// </summary>
        public bool CanShow { get; }

        /// <summary>
        /// 削除権を取得します。
        /// </summary>
        public bool CanDelete => CanWrite;

        /// <summary>
        /// マシン独自の権限セットを文字列で取得します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // CanExecute follows CanShow and CanDelete follows CanWrite. For example, (canShow:
            // true, canRead: true, canWrite: false) yields "r-x-s".
            return new StringBuilder()
                .Append(CanRead ? "r" : "-")
                .Append(CanWrite ? "w" : "-")
                .Append(CanExecute ? "x" : "-")
                .Append(CanDelete ? "d" : "-")
                .Append(CanShow ? "s" : "-")
                .ToString();
        }
    }
}
