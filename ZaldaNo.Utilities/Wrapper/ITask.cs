/*
 * Abstracts starting background work; RunThread is a separate entry point from Run, and both
 * accept a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace ZaldaNo.Utilities.Wrapper
{
    public interface ITask
    {
        Task Run(System.Action action);

        Task Run(System.Action action, CancellationToken cancellationToken);

        Task RunThread(System.Action action, CancellationToken cancellationToken);
    }
}
