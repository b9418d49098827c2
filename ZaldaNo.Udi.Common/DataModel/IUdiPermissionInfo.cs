namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// この製品群で使用する、UDI 通信に依存したパーミッション情報を取得するインターフェイス
    /// </summary>
    public interface IUdiPermissionInfo
    {
        /// <summary>
        /// 読み込み権を取得します。
        /// </summary>
        bool CanRead { get; }

        /// <summary>
        /// 書き込み権を取得します。
        /// </summary>
        bool CanWrite { get; }

        /// <summary>
        /// 実行権を取得します。
        /// </summary>
        bool CanExecute { get; }

        /// <summary>
        /// 表示権を取得します。
        /// </summary>
        bool CanShow { get; }

        /// <summary>
        /// 削除権を取得します。
        /// </summary>
        bool CanDelete { get; }
    }
}
