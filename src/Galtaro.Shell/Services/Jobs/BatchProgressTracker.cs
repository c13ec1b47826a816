using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Services.Jobs;

/// <summary>
/// One batch run's progress feed, used while the viewing tab is open.
/// Subscribe to the <see cref="IJobProgressService"/> singleton and
/// filter to this run's <see cref="JobId"/>,
/// hopping to the UI thread before the callback. Exposes the app-instance
/// id (captured when the tracker is created) as the hub hint. Dispose to
/// stop listening.
/// </summary>
public sealed class BatchProgressTracker : IDisposable
{
  private readonly IJobProgressService? _progress;
  private readonly DispatcherQueue _dispatcher;
  private readonly Action<JobProgressMessage> _onUpdate;

  public Guid JobId { get; } = Guid.NewGuid();

  public Guid? AppInstanceId { get; }

  public BatchProgressTracker(DispatcherQueue dispatcher, Action<JobProgressMessage> onUpdate)
  {
    _dispatcher = dispatcher;
    _onUpdate = onUpdate;
    // Without a registered progress service the tracker never subscribes, so the callback never
    // fires.
    _progress = ServiceLocator.ServiceProvider?.GetService<IJobProgressService>();
    // Null when no app-instance context is registered.
    AppInstanceId = ServiceLocator.ServiceProvider
        ?.GetService<Galtaro.Shell.Services.Hub.IAppInstanceContext>()?.InstanceId;

    if (_progress is not null)
    {
      _progress.ProgressReceived += OnProgress;
    }
  }

  private void OnProgress(object? sender, JobProgressMessage message)
  {
    // The service is shared, so every tracker sees all runs; only this run's messages pass.
    if (message.JobId != JobId) return;
    // Progress events can arrive off the UI thread; the callback is marshalled to the dispatcher,
    // and the update is dropped if enqueueing fails.
    _dispatcher.TryEnqueue(() => _onUpdate(message));
  }

  public void Dispose()
  {
    if (_progress is not null)
    {
      _progress.ProgressReceived -= OnProgress;
    }
  }

  /// <summary>
  /// Slow-run advisory surfaced at confirm time. Short for small runs;
  /// past 60 customers it adds an estimated minute count.
  /// </summary>
  public static string SlowRunWarning(int count)
  {
    const string cause = "Sales tax is looked up for each customer, which can slow processing down.";
    if (count <= 60) return $"{cause} Keep this window open until it finishes.";

    // One minute per started block of 60 customers, e.g. 61 gives 2 and 150 gives 3.
    var minutes = (int)Math.Ceiling(count / 60.0);
    return $"{cause} With {count} customers this may take up to about {minutes} minutes. Keep this window open until it finishes.";
  }
}
