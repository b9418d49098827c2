using System;
using System.Threading;
using System.Threading.Tasks;
using ZaldaNo.Framework.Logging;

namespace ZaldaNo.Utilities.Wrapper
{
    /// <summary>
    /// <see cref="Task"/> のクラスプロキシです。
    /// </summary>
    public class SystemTask : ITask
    {
        /// <summary>
        /// <see cref="Task.Run(Action)"/> を呼び出します。
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        /// <remarks>
        /// スレッドプールよりスレッドを取得します。
        /// スレッドプールには最低6スレッドが保持されます。
        /// アプリケーションはこのスレッドを使いまわして処理を実行します。
        /// したがって、スレッドを占領する処理は推奨しません。
        /// </remarks>
        public Task Run(Action action)
        {
            return Task.Run(action);
        }

        /// <summary>
        /// <see cref="Task.Run(Action, CancellationToken)"/> を呼び出します。
        /// </summary>
        /// <param name="action"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <remarks>
        /// スレッドプールよりスレッドを取得します。
        /// </remarks>
        public Task Run(Action action, CancellationToken cancellationToken)
        {
            // The token only stops the action from starting. Once the action is running, it must
            // check the token itself; if the token is already cancelled, the task ends cancelled
            // and the action never runs.
            return Task.Run(action, cancellationToken);
        }

        /// <summary>
        /// <see cref="Task.Start"/> を呼び出します。
        /// </summary>
        /// <param name="action"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <remarks>
        /// 新しいスレッドを作成して実行します。
        /// スレッドを占領する処理はこちらのメソッドを使用してください。
        /// </remarks>
        public Task RunThread(Action action, CancellationToken cancellationToken)
        {
            // LongRunning asks for a dedicated thread instead of a pool thread.
            // TaskScheduler.Current means a call made from inside a task on a custom scheduler
            // runs on that scheduler, not the default one.
            return Task.Factory.StartNew(
                action,
                cancellationToken,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Current);
        }
    }
}
