/*
 * Pairs a stream with a UTC write time, and takes ownership of that stream: disposing this object
 * disposes it. The standard dispose pattern makes a second Dispose call do nothing.
 */
using System;
using System.IO;

namespace ZaldaNo.Udi.DataModel
{
    /// <summary>
    /// この製品群で使用する、UDI ストリーム情報
    /// </summary>
    public class UdiStreamInfo : IUdiStreamInfo, IDisposable
    {
        /// <summary>Stream</summary>
        public Stream Stream { get; }

        /// <summary>
        /// 最後に更新した時刻。UTC で取得します。
        /// </summary>
        public DateTime LastWriteTimeUtc { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="lastWriteTime"></param>
        public UdiStreamInfo(Stream stream, DateTime lastWriteTime)
        {
            Stream = stream;
            // A local or Unspecified time is converted to UTC. The one-argument constructor passes
            // DateTime.MinValue here.
            LastWriteTimeUtc = lastWriteTime.ToUniversalTime();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stream"></param>
        public UdiStreamInfo(Stream stream) : this(stream, DateTime.MinValue)
        {
        }

        #region IDisposable Support

        /// <summary>
        /// Set once disposal has run, so later calls skip the body.
        /// </summary>
        private bool m_disposedValue = false;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposedValue)
            {
                // On the false path, which is not a call to Dispose, the stream is left alone.
                if (disposing)
                {
                    // The null-conditional lets this object hold a null stream and still be
                    // disposed.
                    Stream?.Dispose();
                }

                m_disposedValue = true;
            }
        }

        /// <summary>
        /// IDispose.Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Follows the standard pattern, so a finalizer added in a subclass does not run after
            // an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
