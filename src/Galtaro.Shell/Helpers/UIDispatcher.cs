using System;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;

namespace Galtaro.Shell.Helpers;

public static class UIDispatcher
{
    private static DispatcherQueue? _mainDQ;

    /// <summary>
    /// Keeps the first queue seen on a thread that has one (normally the UI thread), so later
    /// calls from background threads are enqueued onto it; throws only if no queue has been seen
    /// yet.
    /// </summary>
    private static DispatcherQueue MainDQ =>
        _mainDQ ??= DispatcherQueue.GetForCurrentThread()
        ?? throw new System.InvalidOperationException("No DispatcherQueue available.");

    public static bool HasAccess => MainDQ.HasThreadAccess;

    public static Task RunAsync(System.Action action)
    {
        // Runs inline when already on the thread; exceptions then throw synchronously rather than
        // through the task.
        if (HasAccess)
        {
            action();
            return Task.CompletedTask;
        }

        var tcs = new TaskCompletionSource();
        // TryEnqueue's result is ignored; a rejected enqueue leaves the task pending forever.
        MainDQ.TryEnqueue(() =>
        {
            try
            {
                action();
                tcs.SetResult();
            }
            catch (System.Exception ex)
            {
                tcs.SetException(ex);
            }
        });

        return tcs.Task;
    }

    public static Task<T> RunAsync<T>(Func<T> func)
    {
        if (HasAccess)
            return Task.FromResult(func());

        var tcs = new TaskCompletionSource<T>();
        MainDQ.TryEnqueue(() =>
        {
            try
            {
                tcs.SetResult(func());
            }
            catch (System.Exception ex)
            {
                tcs.SetException(ex);
            }
        });

        return tcs.Task;
    }
}
