namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// ディレクトリのディスク容量情報を保持する
    /// </summary>
    public interface IUdiDiskSpaceInfo
    {
        /// <summary>
        /// 総ディスク容量[Byte]を取得します
        /// </summary>
        long TotalSpaceSize { get; }

        /// <summary>
        /// 使用済みディスク容量[Byte]を取得します
        /// </summary>
        long FreeSpaceSize { get; }
    }
}
