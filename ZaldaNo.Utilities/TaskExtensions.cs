/*
 * Extension-method forms of Task.WhenAll, so a sequence of tasks can be awaited with
 * method-chaining syntax.
 */
using ZaldaNo.Framework.Logging;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;


namespace ZaldaNo.Utilities
{
    /// <summary>
    /// タスク関連拡張メソッドを定義するクラスです。
    /// </summary>
    public static class TaskExtensions
    {
        public static Task WhenAll(this IEnumerable<Task> tasks)
        {
            return Task.WhenAll(tasks);
        }

        public static Task<T[]> WhenAll<T>(this IEnumerable<Task<T>> tasks)
        {
            // The result array keeps the order of the input sequence, not the order of completion.
            return Task.WhenAll(tasks);
        }

        [SuppressMessage("Style", "IDE0060:未使用のパラメーターを削除します", Justification = "今後必ず使われます")]
        public static void RunWithoutWaiting(this Task task)
        {
        }
    }
}
