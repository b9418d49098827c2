using System.Collections.Generic;

namespace ZaldaNo.Udi.Client
{
    /// <summary> ホットリンク設定で、定周期送信のコールバック処理 </summary>
    /// <param name="parameterId">パラメーターID</param>
    /// <param name="indexes">インデックス配列</param>
    /// <param name="jobId">ジョブID</param>
    /// <param name="values">定周期送信の数値配列値</param>
    public delegate void GetDoubleHotLinkCallback(int parameterId, IReadOnlyList<int> indexes, int jobId, IReadOnlyList<double> values);
}
