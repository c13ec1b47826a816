using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using System.ComponentModel;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Corkboard;

/// <summary>The "things waiting for you" count that drives the side-bar Corkboard item's badge. It recounts after hub
/// changes and local pins. A failed count is only logged, so the badge keeps its last value.</summary>
public sealed class CorkboardBadgeStore : INotifyPropertyChanged, ISessionScoped, IDisposable
{
    private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient _client;
    private readonly IHubService? _hub;
    private readonly CorkboardPinService? _pins;
    private readonly ILogger<CorkboardBadgeStore> _logger;
    private DispatcherQueue? _dispatcher;
    private CancellationTokenSource? _debounce;
    private int _count;
    private int _dueOrOverdue;
    private int _newCards;

    /// <summary>
    /// Hub and pin service are optional; without them the badge only recounts when RefreshAsync or
    /// RequestRefresh is called directly.
    /// </summary>
    public CorkboardBadgeStore(Galtaro.Api.Client.Infrastructure.IGaltaroClient client, ILogger<CorkboardBadgeStore> logger, IHubService? hub = null, CorkboardPinService? pins = null)
    {
        _client = client;
        _logger = logger;
        _hub = hub;
        _pins = pins;
        if (_hub is not null) _hub.CorkboardChanged += OnHubChanged;
        if (_pins is not null) _pins.RecordPinned += OnRecordPinned;
    }

    /// <summary>What the badge sums: how many waiting cards are overdue/due today, and how many are brand new.</summary>
    public int Count => _count;

    public int DueOrOverdue => _dueOrOverdue;

    public int NewCards => _newCards;

    /// <summary>"3 due or overdue · 2 new" — words rather than bare numerals so it is self-explaining; null when nothing
    /// is waiting.</summary>
    public string? Summary => Describe(_dueOrOverdue, _newCards);

    /// <summary>
    /// Zero or negative parts are left out, so (3, 0) gives "3 due or overdue" and (0, 0) gives
    /// null.
    /// </summary>
    public static string? Describe(int dueOrOverdue, int newCards)
    {
        var parts = new List<string>(2);
        if (dueOrOverdue > 0) parts.Add($"{dueOrOverdue} due or overdue");
        if (newCards > 0) parts.Add($"{newCards} new");
        return parts.Count == 0 ? null : string.Join(" · ", parts);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Until a dispatcher is supplied, change notifications run on whatever thread finished the
    /// recount.
    /// </summary>
    public void UseDispatcher(DispatcherQueue dispatcher) => _dispatcher = dispatcher;

    /// <summary>Recount, debounced — a run of hub events collapses into one poll rather than a burst of requests.</summary>
    public void RequestRefresh()
    {
        // Each call cancels the previous wait, so only the last call in a 400 ms burst reaches the
        // server.
        _debounce?.Cancel();
        var cts = _debounce = new CancellationTokenSource();
        _ = Task.Run(async () =>
        {
            // Cancellation during the delay or the fetch is expected and swallowed; other failures
            // are logged inside RefreshAsync.
            try { await Task.Delay(400, cts.Token); await RefreshAsync(cts.Token); }
            catch (OperationCanceledException) { }
        });
    }

    public async Task RefreshAsync(CancellationToken ct = default)
    {
        try
        {
            // A null response counts as an empty badge, which sets both counts to zero rather than
            // keeping the old values.
            var result = await CorkboardApiSource.Get(_client).GetBadgeAsync() ?? new CorkboardBadgeDto();
            // A recount superseded by a newer request drops its result, so a slow older reply
            // cannot overwrite a newer count.
            if (!ct.IsCancellationRequested) Set(result.DueOrOverdue, result.NewCards);
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "[Corkboard] badge count failed.");
        }
    }

    private void Set(int dueOrOverdue, int newCards)
    {
        // Negative server values are clamped to zero so Count is never below either part.
        _dueOrOverdue = Math.Max(0, dueOrOverdue);
        _newCards = Math.Max(0, newCards);
        _count = _dueOrOverdue + _newCards;
        // Fields are written before notifying, so listeners read the new values whichever thread
        // they run on.
        Raise(() =>
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DueOrOverdue)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NewCards)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Summary)));
        });
    }

    private void OnHubChanged(object? sender, CorkboardChangedDto payload) => RequestRefresh();

    private void OnRecordPinned(object? sender, string irl) => RequestRefresh();

    private void Raise(Action action)
    {
        var dispatcher = _dispatcher;
        // Runs inline when already on the UI thread or with no dispatcher; otherwise it is queued,
        // and a refused enqueue drops the notification.
        if (dispatcher is null || dispatcher.HasThreadAccess) Invoke(action);
        else dispatcher.TryEnqueue(() => Invoke(action));

        // A throwing listener is logged rather than propagated, so one bad binding cannot break
        // the recount.
        void Invoke(Action a) { try { a(); } catch (Exception ex) { _logger.LogDebug(ex, "[Corkboard] badge listener failed."); } }
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        _debounce?.Cancel();
        // Zeroing raises change notifications so the badge clears on session reset; a recount
        // already past its delay can still set new values.
        Set(0, 0);
        return ValueTask.CompletedTask;
    }

    public void Dispose()
    {
        // Unsubscribing keeps the hub and pin service from holding this store alive after
        // disposal.
        if (_hub is not null) _hub.CorkboardChanged -= OnHubChanged;
        if (_pins is not null) _pins.RecordPinned -= OnRecordPinned;
        _debounce?.Cancel();
        _debounce?.Dispose();
    }
}
