using System.Collections.Generic;

namespace ZaldaNo.Udi.Client
{
    /// <summary> ホットリンク設定で、定周期送信のコールバック処理 </summary>
    /// <param name="parameterId">パラメーターID</param>
    /// <param name="indexes">インデックス配列</param>
    /// <param name="jobId">ジョブID</param>
    /// <param name="values">定周期送信の文字列配列値</param>
    public delegate void GetStringHotLinkCallback(int parameterId, IReadOnlyList<int> indexes, int jobId, IReadOnlyList<string> values);
}
