/*
 * Abstracts the clock, so time is read through a replaceable source.
 */
using System;

namespace ZaldaNo.Utilities.Wrapper
{
    public interface IDateTime
    {
        DateTime GetNow();

        /// <summary>
        /// ミリ秒
        /// </summary>
        int GetTickCount();
    }
}
