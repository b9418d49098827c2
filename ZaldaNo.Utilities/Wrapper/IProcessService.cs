/*
 * Abstracts finding processes by name and starting them, with or without arguments.
 */
namespace ZaldaNo.Utilities.Wrapper
{
    /// <summary>
    /// プロセスに関する操作をラップしたインタフェース
    /// </summary>
    public interface IProcessService
    {
        IProcess[] GetProcessesByName(string processName);

        IProcess Start(string fileName);

        IProcess Start(string fileName, string arguments);
    }
}
