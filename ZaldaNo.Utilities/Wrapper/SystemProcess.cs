/*
 * Wraps a Process behind IProcess, forwarding Close, CloseMainWindow and Kill to the wrapped
 * instance. GetArray turns a Process array into wrappers, one for each element and in the same
 * order. The constructor rejects null, so Process is never null after construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZaldaNo.Utilities.Wrapper
{
    /// <summary>
    /// プロセスを表すクラスです。
    /// </summary>
    /// <seealso cref="Process" />
    public class SystemProcess : IProcess
    {
#pragma warning disable CS1591

        /// <summary>
        /// Set only by the constructor, so the wrapped instance cannot change during the wrapper's
        /// life.
        /// </summary>
        public Process Process { get; private set; }

#pragma warning restore CS1591

        /// <summary>
        /// 配列を取得します。
        /// </summary>
        /// <param name="array">後方互換性用の引数です。</param>
        /// <returns></returns>
        public static IProcess[] GetArray(Process[] array)
        {
            // An empty array is allowed and yields an empty result.
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array), $"{nameof(array)} != null");
            }

            List<SystemProcess> processes = new List<SystemProcess>();

            // A null element makes the constructor throw, which aborts the whole conversion and
            // returns nothing.
            foreach (var process in array)
            {
                processes.Add(new SystemProcess(process));
            }

            return processes.ToArray();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="process"></param>
        public SystemProcess(Process process)
        {
            if (process == null)
            {
                throw new ArgumentNullException(nameof(process), $"{nameof(process)} != null");
            }

            Process = process;
        }

        /// <summary>
        /// <see cref="Process.Close"/> を呼び出します。
        /// </summary>
        public void Close()
        {
            // Frees the resources held by the Process object without ending the process itself.
            Process.Close();
        }

        /// <summary>
        /// <see cref="Process.CloseMainWindow"/> を呼び出します。
        /// </summary>
        /// <returns></returns>
        public bool CloseMainWindow()
        {
            // Returns false when the process has no main window or the window is disabled; true
            // means only that the close message was sent, not that the process exited.
            return Process.CloseMainWindow();
        }

        /// <summary>
        /// <see cref="Process.Kill"/> を呼び出します。
        /// </summary>
        public void Kill()
        {
            // Ends the process at once, without giving it a chance to save or clean up.
            Process.Kill();
        }
    }
}
