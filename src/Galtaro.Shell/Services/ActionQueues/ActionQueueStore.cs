using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using System.ComponentModel;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.ActionQueues;

/// <summary>
/// In-memory cache of the caller's visible action queues (Manage &rsaquo; Queues) that the shell
/// binds to. Seeded from <c>GET /actionQueues</c> and kept warm by <see cref="RefreshAsync"/>,
/// which runs after every hub queue change and every <see cref="RequestRefresh"/>.
/// <see cref="ItemsArrived"/> fires once a refresh shows items past the "notify when items
/// arrive" threshold so the shell can toast; events are marshalled onto the captured
/// <c>DispatcherQueue</c> when one is set (store events may be raised from a background task).
/// </summary>
public sealed class ActionQueueStore : IActionQueueStore, INotifyPropertyChanged, ISessionScoped, IDisposable
{
    private readonly IGaltaroClient _client;
    private readonly IHubService _hub;
    private readonly ILogger<ActionQueueStore> _logger;
    private DispatcherQueue _dispatcher;

    private IReadOnlyList<ActionQueueSummaryDto> _queues = Array.Empty<ActionQueueSummaryDto>();
    private int _totalCount;
    private bool _isRefreshing;
    private string _lastError;
    private readonly object _gate = new();

    // The hub pushes a refresh per save-rule evaluation; a burst of saves fires a burst of
    // pushes. Coalesce the burst into one GetMine round-trip: cancel the
    // pending delay on each push and fetch once quiet.
    private CancellationTokenSource _debounce;

    public ActionQueueStore(IGaltaroClient client, ILogger<ActionQueueStore> logger, IHubService hub = null)
    {
        _client = client;
        _logger = logger;
        _hub = hub;
        if (_hub is not null)
        {
            // Unsubscribing before subscribing keeps the handler attached exactly once.
            _hub.ActionQueueChanged -= OnHubQueueChanged;
            _hub.ActionQueueChanged += OnHubQueueChanged;
        }
    }

    public IReadOnlyList<ActionQueueSummaryDto> Queues => _queues;
    public int TotalCount => _totalCount;
    public bool IsRefreshing => _isRefreshing;
    public string LastError => _lastError;

    public event PropertyChangedEventHandler PropertyChanged;
    public event EventHandler QueuesChanged;
    public event EventHandler<ActionQueueChangedPayload> QueueChanged;
    public event EventHandler<ActionQueueArrivalEventArgs> ItemsArrived;

    /// <summary>
    /// Captures the owning window's dispatcher so <see cref="PropertyChanged"/> /
    /// <see cref="ItemsArrived"/> are marshalled onto the UI thread. Call once the shell window is up.
    /// </summary>
    public void UseDispatcher(DispatcherQueue dispatcher) => _dispatcher = dispatcher;

    /// <summary>
    /// Re-fetches the visible queues and raises <see cref="ItemsArrived"/> for any queue whose
    /// item count grew past its notification threshold. Safe to call repeatedly; a refresh already
    /// in flight is not doubled up. Call on push and/or poll.
    /// </summary>
    public async Task RefreshAsync(CancellationToken ct = default)
    {
        // The check and the set happen under one lock, so two concurrent callers can't both start
        // a fetch; the second just returns and does not wait for the first.
        lock (_gate)
        {
            if (_isRefreshing)
                return;
            _isRefreshing = true;
        }

        Notify(nameof(IsRefreshing));

        try
        {
            // A null response is treated as an empty list, so every queue then clears.
            var list = await _client.GaltaroTenant.ActionQueues.GetMineAsync() ?? new List<ActionQueueSummaryDto>();
            // The old counts are snapshotted before _queues is replaced, so arrivals can be diffed
            // against the previous refresh.
            var previousCounts = _queues.ToDictionary(q => q.Id, q => q.ItemCount);

            _queues = list;
            // Queues reporting an error are left out of the total. For example, counts of 3 and 5
            // with an errored 9 give a total of 8.
            _totalCount = list.Where(q => q.Error is null).Sum(q => q.ItemCount);
            _lastError = null;

            Notify(nameof(Queues));
            Notify(nameof(TotalCount));
            Notify(nameof(LastError));
            Raise(() => QueuesChanged?.Invoke(this, EventArgs.Empty));

            // The first load, or any load after a reset, has no baseline, so existing items never
            // toast as arrivals. Queues that are new in this refresh are skipped too.
            if (previousCounts.Count > 0)
            {
                foreach (var queue in list)
                {
                    if (queue.NotifyToast
                        && queue.Error is null
                        && previousCounts.TryGetValue(queue.Id, out var before)
                        && queue.ItemCount > before)
                    {
                        // The loop variable is captured per iteration, so each queued callback
                        // reports its own queue even when it runs later on the dispatcher.
                        Raise(() => ItemsArrived?
                            .Invoke(this, new ActionQueueArrivalEventArgs(queue, before)));
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Action queue refresh failed.");
            // On failure, the previous queues and total are kept and only LastError changes.
            _lastError = ex.Message;
            Notify(nameof(LastError));
        }
        finally
        {
            // The flag is cleared in finally, so a failed fetch can't block every later refresh.
            lock (_gate) { _isRefreshing = false; }
            Notify(nameof(IsRefreshing));
        }
    }

    /// <summary>Convenience trigger the record workspace pages call on SaveRecord/DeleteRecord.</summary>
    public void RequestRefresh() => Debounce();

    private void OnHubQueueChanged(object sender, ActionQueueChangedPayload payload)
    {
        Raise(() => QueueChanged?.Invoke(this, payload));
        Debounce();
    }

    private void Debounce()
    {
        // Cancelling the previous token restarts the 300 ms quiet window, so a burst of pushes
        // ends in one fetch about 300 ms after the last push.
        _debounce?.Cancel();
        var cts = _debounce = new CancellationTokenSource();
        _ = Task.Run(async () =>
        {
            try
            {
                await Task.Delay(300, cts.Token);
                // The same token is passed on, but GetMineAsync is not given it, so cancelling
                // after the delay has ended does not stop a fetch already running.
                await RefreshAsync(cts.Token);
            }
            catch (OperationCanceledException)
            {
            }
        });
    }

    private void Notify(string property) =>
        Raise(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property)));

    private void Raise(Action action)
    {
        var dispatcher = _dispatcher;
        // Listener exceptions are caught and logged at debug level, so one faulty subscriber can't
        // break a refresh.
        if (dispatcher is null || dispatcher.HasThreadAccess)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, "Action queue store listener failed.");
            }

            return;
        }

        // TryEnqueue's result is ignored; if the queue is shut down, the notification is silently
        // dropped.
        dispatcher.TryEnqueue(() =>
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, "Action queue store listener failed.");
            }
        });
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // A pending debounced refresh is cancelled so it can't refill the cache after the reset. A
        // fetch already in flight is not stopped.
        _debounce?.Cancel();
        _queues = Array.Empty<ActionQueueSummaryDto>();
        _totalCount = 0;
        _lastError = null;
        Notify(nameof(Queues));
        Notify(nameof(TotalCount));
        Raise(() => QueuesChanged?.Invoke(this, EventArgs.Empty));
        return ValueTask.CompletedTask;
    }

    public void Dispose()
    {
        if (_hub is not null)
            _hub.ActionQueueChanged -= OnHubQueueChanged;
        _debounce?.Cancel();
        _debounce?.Dispose();
    }
}

/// <summary>
/// Payload of the shell's <see cref="ActionQueueStore.ItemsArrived"/> event: the queue that just
/// gained visible items past its "notify when items arrive" threshold, and the count before the
/// most recent refresh (so a toast can name how many are new).
/// </summary>
public sealed class ActionQueueArrivalEventArgs : EventArgs
{
    public ActionQueueArrivalEventArgs(ActionQueueSummaryDto queue, int previousCount)
    {
        Queue = queue;
        PreviousCount = previousCount;
    }

    public ActionQueueSummaryDto Queue { get; }
    public int PreviousCount { get; }
    /// <summary>
    /// The result is clamped at zero so the count can never go negative.
    /// </summary>
    public int NewItems => Math.Max(0, Queue.ItemCount - PreviousCount);
}
