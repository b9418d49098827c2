using System;
using System.IO;

namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// この製品群で使用する、UDI ストリーム情報を保持する
    /// </summary>
    public interface IUdiStreamInfo : IDisposable
    {
        /// <summary>
        /// ストリームを取得します
        /// </summary>
        Stream Stream { get; }

        /// <summary>
        /// 最後に更新した時刻。UTC で取得します。
        /// </summary>
        DateTime LastWriteTimeUtc { get; }
    }
}
