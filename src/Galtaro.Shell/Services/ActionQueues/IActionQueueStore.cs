/*
 * Exposes the action queues and their total count as observable state, with refresh status and the
 * last error, plus events for whole-list changes, single-queue changes and newly arrived items.
 */
using System.ComponentModel;
using Microsoft.UI.Dispatching;
using Galtaro.Data.Dto.ActionQueues;

namespace Galtaro.Shell.Services.ActionQueues;

/// <summary>The action queues with their counts, refreshed on demand.</summary>
public interface IActionQueueStore : INotifyPropertyChanged
{
    IReadOnlyList<ActionQueueSummaryDto> Queues { get; }

    int TotalCount { get; }

    bool IsRefreshing { get; }

    string? LastError { get; }

    event EventHandler QueuesChanged;

    event EventHandler<ActionQueueChangedPayload> QueueChanged;

    event EventHandler<ActionQueueArrivalEventArgs> ItemsArrived;

    void UseDispatcher(DispatcherQueue dispatcher);

    /// <summary>
    /// RefreshAsync can be awaited and cancelled, while RequestRefresh returns nothing to await.
    /// </summary>
    Task RefreshAsync(CancellationToken ct = default);

    void RequestRefresh();
}
