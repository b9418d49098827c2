using System;

namespace ZaldaNo.Utilities.Wrapper
{
    /// <summary>
    /// <see cref="DateTime"/> のクラスプロキシです。
    /// </summary>
    public class SystemDateTime : IDateTime
    {
        /// <summary>
        /// <see cref="DateTime.Now"/> の値を取得します。
        /// </summary>
        /// <returns></returns>
        public DateTime GetNow()
        {
            // TickCount is milliseconds since system start held in an int, so it wraps to negative
            // after about 24.9 days. Compare two readings by subtracting them, not by ordering
            // them.
            return DateTime.Now;
        }

        /// <summary>
        /// <see cref="Environment.TickCount"/> の値を取得します。
        /// </summary>
        /// <returns></returns>
        public int GetTickCount()
        {
            return Environment.TickCount;
        }
    }
}
