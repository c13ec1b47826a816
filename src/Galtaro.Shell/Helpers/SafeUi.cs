using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Fire-and-forget wrapper for async event handlers (button clicks, menu clicks,
/// SelectionChanged, etc.). An <c>async void</c> handler (<c>async () =&gt; await …</c>)
/// does not swallow its own exceptions — one that escapes it surfaces on the UI
/// SynchronizationContext and can take the whole desktop (WinUI) process down.
/// Routing the async work through <see cref="FireAndForget"/> logs the exception
/// and (optionally) shows it instead of killing the app.
/// </summary>
public static class SafeUi
{
    /// <summary>
    /// async void is deliberate: it is the top of the handler chain, so every exception is caught
    /// here.
    /// </summary>
    public static async void FireAndForget(Func<ValueTask> action, Action<Exception> onError = null)
    {
        try
        {
            await action();
        }
        catch (Exception ex)
        {
            // Logging failures are swallowed so the error path itself can never crash the app.
            try { ServiceLocator.GetService<ILoggerFactory>()?.CreateLogger("Galtaro.Shell.SafeUi").LogError(ex, "Unhandled exception in a UI event handler."); } catch { }
            onError?.Invoke(ex);
        }
    }
}
