using System.Diagnostics;
using System.IO;

namespace ZaldaNo.Utilities.Wrapper
{
    /// <summary>
    /// プロセスのサービスロケーターです。
    /// </summary>
    /// <seealso cref="IProcessService" />
    public class SystemProcessService : IProcessService
    {
        /// <summary>
        /// A single shared instance is created once per process, and Instance always returns this
        /// same object.
        /// </summary>
        private static IProcessService instance = new SystemProcessService();

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        public static IProcessService Instance => instance;

        /// <summary>
        /// 指定した名前のプロセスリソースを返します。
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public IProcess[] GetProcessesByName(string processName)
        {
            // An empty array is returned when no process has that name, never null.
            return SystemProcess.GetArray(Process.GetProcessesByName(processName));
        }

        /// <summary>
        /// プロセスを開始します。
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        /// <exception cref="FileNotFoundException">ファイルが見つかりません。</exception>
        public IProcess Start(string fileName)
        {
            // Process.Start returns null when no new process is started. That null is passed on,
            // so callers must check the result before using it.
            var result = Process.Start(fileName);
            return result != null
                ? new SystemProcess(result)
                : null;
        }

        /// <summary>
        /// プロセスを開始します。
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        /// <exception cref="FileNotFoundException">ファイルが見つかりません。</exception>
        public IProcess Start(string fileName, string arguments)
        {
            var result = Process.Start(fileName, arguments);
            return result != null
                ? new SystemProcess(result)
                : null;
        }
    }
}
