namespace ZaldaNo.Udi
{
    /// <summary>
    /// メッセージのインデックスインフォを保持するクラス
    /// </summary>
    public class UdiIndexInfo
    {
        /// <summary>
        /// インデックスの説明
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// インデックスに指定可能な最小値
        /// </summary>
        public int? Min { get; private set; }

        /// <summary>
        /// インデックスに指定可能な最大値
        /// </summary>
        public int? Max { get; private set; }

        /// <summary>
        /// インデックスインフォを保持するインスタンスを構築する
        /// </summary>
        /// <param name="description"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public UdiIndexInfo(string description, int? min, int? max)
        {
            // Stored without validation. Either bound may be null, and a Min above Max is not
            // rejected here.
            Description = description;
            Min = min;
            Max = max;
        }
    }
}
