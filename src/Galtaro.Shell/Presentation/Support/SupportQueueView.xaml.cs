/*
 * A WinUI control that lists support tickets in grouped sections and shows the selected ticket's
 * conversation in a master-detail layout. On load it uses the view model or model in DataContext,
 * or resolves and owns a view model itself, then subscribes once to the model's Tickets feed. Each
 * emitted list is moved to the UI thread, cached in _lastTickets and regrouped. Sort changes only
 * regroup the cached list, while the status filter and refresh button ask the model to reload.
 * Selection is tracked by ticket id so it can be restored after each regroup.
 */
using System.Collections.ObjectModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Support;

public sealed partial class SupportQueueView : UserControl, IClosableControl
{
    public event EventHandler? CloseRequested;

    private readonly CollectionViewSource _agentTicketsSource;
    private readonly ObservableCollection<TicketGroup> _agentGroups = new();
    private SortMode _sortMode = SortMode.LastActivityDesc;
    private bool _includeInactive = false;
    private bool _subscribed;
    /// <summary>
    /// Latest ticket list from the feed, kept so a sort change can regroup without reloading.
    /// </summary>
    private IReadOnlyList<SupportTicketDto> _lastTickets = Array.Empty<SupportTicketDto>();
    private int? _selectedTicketId;
    /// <summary>
    /// True only while RebuildAgentGroups runs, so OnTicketSelectionChanged ignores the empty
    /// selections caused by clearing the groups.
    /// </summary>
    private bool _rebuildingGroups;
    private SupportQueueViewModel? _ownedVm;

    /// <summary>
    /// Member order must match the SortCombo items, because OnAgentSortChanged casts SelectedIndex
    /// straight to this enum.
    /// </summary>
    private enum SortMode
    {
        LastActivityDesc,
        LastActivityAsc,
        CreatedDesc,
        CreatedAsc,
    }

    /// <summary>
    /// A list with a header Key; the grouped CollectionViewSource treats each instance as one
    /// section.
    /// </summary>
    private sealed class TicketGroup : List<SupportTicketDto>
    {
        public string Key { get; }
        public TicketGroup(string key, IEnumerable<SupportTicketDto> items) : base(items) { Key = key; }
    }

    public SupportQueueView()
    {
        _agentTicketsSource = new CollectionViewSource
        {
            IsSourceGrouped = true,
            Source = _agentGroups,
        };

        InitializeComponent();

        DataContextChanged += OnDataContextChanged;
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;

        // Binding the view rather than _agentGroups is what makes the list render grouped
        // sections.
        AgentTicketsList.ItemsSource = _agentTicketsSource.View;

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        MasterDetail.BackToMasterRequested += (_, _) => AgentTicketsList.SelectedItem = null;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Without a view model supplied as DataContext, resolve one
        // ourselves and take ownership of its lifetime.
        if (DataContext is not SupportQueueViewModel and not SupportQueueModel)
        {
            _ownedVm = ServiceLocator.GetRequiredService<SupportQueueViewModel>();
            DataContext = _ownedVm;
        }

        SubscribeToTickets();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Only dispose the view model we resolved ourselves in OnLoaded.
        if (_ownedVm is IDisposable disposable)
        {
            disposable.Dispose();
            // Cleared only if the DataContext is still the instance we resolved, so a context set
            // from outside is left alone.
            if (DataContext == _ownedVm) DataContext = null;
            _ownedVm = null;
        }
        // Reset so the next Loaded subscribes again.
        _subscribed = false;
    }

    /// <summary>
    /// Accepts either a view model wrapping the model or the model itself; anything else yields
    /// null and most handlers then do nothing.
    /// </summary>
    private SupportQueueModel? Model => DataContext switch
    {
        SupportQueueViewModel vm => vm.Model,
        SupportQueueModel model => model,
        _ => null,
    };

    private async void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
        if (Model is { } model)
        {
            SubscribeToTickets();
            await model.Refresh(_includeInactive);
        }
    }

    private void SubscribeToTickets()
    {
        if (_subscribed) return;
        var model = Model;
        if (model is null) return;
        // Set before subscribing so a second call during setup cannot add a second ForEach.
        _subscribed = true;

        model.Tickets.ForEach(async (list, ct) =>
        {
            IReadOnlyList<SupportTicketDto>? current = list;
            // A null emission is treated as an empty list, which clears all groups.
            var snapshot = current ?? Array.Empty<SupportTicketDto>();
            // The feed callback may not run on the UI thread, so the cache update and regroup are
            // queued to the dispatcher.
            DispatcherQueue.TryEnqueue(() =>
            {
                _lastTickets = snapshot;
                RebuildAgentGroups();
            });
        });
    }

    private void RebuildAgentGroups()
    {
        var allItems = ApplySort(_lastTickets).ToList();
        // Statuses ordered below Resolved count as active; any active ticket without an assigned
        // agent is unclaimed, and any with an agent goes to "My Tickets".
        var unclaimed = allItems.Where(t => t.Status < SupportTicketStatusEnum.Resolved && t.AssignedAgentUserDirectoryId is null).ToList();
        var mine = allItems.Where(t => t.Status < SupportTicketStatusEnum.Resolved && t.AssignedAgentUserDirectoryId is not null).ToList();

        _rebuildingGroups = true;
        try
        {
            _agentGroups.Clear();
            if (unclaimed.Count > 0) _agentGroups.Add(new TicketGroup("Unclaimed", unclaimed));
            if (mine.Count > 0) _agentGroups.Add(new TicketGroup("My Tickets", mine));

            // Resolved and Closed sections exist only when the filter includes inactive tickets.
            if (_includeInactive)
            {
                var resolved = allItems.Where(t => t.Status == SupportTicketStatusEnum.Resolved).ToList();
                var closed = allItems.Where(t => t.Status == SupportTicketStatusEnum.Closed).ToList();
                if (resolved.Count > 0) _agentGroups.Add(new TicketGroup("Resolved", resolved));
                if (closed.Count > 0) _agentGroups.Add(new TicketGroup("Closed", closed));
            }

            // Restores the selection by id. For example, if ticket 42 was selected and is still in
            // a group, its new instance is selected and shown. If it is gone, nothing is selected
            // and _selectedTicketId keeps 42.
            if (_selectedTicketId.HasValue)
            {
                var id = _selectedTicketId.Value;
                foreach (var group in _agentGroups)
                {
                    var match = group.FirstOrDefault(t => t.Id == id);
                    if (match != null)
                    {
                        AgentTicketsList.SelectedItem = match;
                        Conversation.ShowTicket(match);
                        break;
                    }
                }
            }
        }
        finally
        {
            _rebuildingGroups = false;
        }
    }

    /// <summary>
    /// OrderBy and OrderByDescending are stable, so tickets with equal times keep their feed order.
    /// </summary>
    private IEnumerable<SupportTicketDto> ApplySort(IEnumerable<SupportTicketDto> items) => _sortMode switch
    {
        SortMode.LastActivityAsc => items.OrderBy(t => t.LastActivityTime),
        SortMode.CreatedDesc => items.OrderByDescending(t => t.CreateTime),
        SortMode.CreatedAsc => items.OrderBy(t => t.CreateTime),
        _ => items.OrderByDescending(t => t.LastActivityTime),
    };

    private async void OnAgentFilterChanged(object sender, SelectionChangedEventArgs e)
    {
        var model = Model;
        if (model is null) return;
        // Index 1 of the status filter means include Resolved and Closed tickets. The reload flows
        // back through the Tickets feed.
        _includeInactive = StatusFilterCombo.SelectedIndex == 1;
        await model.Refresh(_includeInactive);
    }

    private void OnAgentSortChanged(object sender, SelectionChangedEventArgs e)
    {
        _sortMode = (SortMode)SortCombo.SelectedIndex;
        RebuildAgentGroups();
    }

    private async void OnRefreshClicked(object sender, RoutedEventArgs e)
    {
        var model = Model;
        if (model is not null) await model.Refresh(_includeInactive);
    }

    /// <summary>
    /// Finds only tickets already in a group and does nothing otherwise; setting SelectedItem
    /// raises OnTicketSelectionChanged, which loads the detail.
    /// </summary>
    public void SelectTicketById(int ticketId)
    {
        foreach (var group in _agentGroups)
        {
            var match = group.FirstOrDefault(t => t.Id == ticketId);
            if (match != null)
            {
                AgentTicketsList.SelectedItem = match;
                return;
            }
        }
    }

    private async void OnTicketSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var model = Model;
        if (model is null) return;
        var ticket = SelectedItem(e) as SupportTicketDto;
        if (ticket is not null)
        {
            // Skips re-selecting the same id, such as when a regroup restores the current ticket,
            // so SelectTicket is not called again.
            if (ticket.Id == _selectedTicketId) return;
            _selectedTicketId = ticket.Id;
            await model.SelectTicket(ticket.Id);
            MasterDetail.ShowDetail(true);
            Conversation.Visibility = Visibility.Visible;
            Conversation.ShowTicket(ticket);
        }
        else if (!_rebuildingGroups)
        {
            _selectedTicketId = null;
            await model.SelectTicket(null);
            Conversation.Visibility = Visibility.Collapsed;
            MasterDetail.ShowDetail(false);
        }
    }

    /// <summary>
    /// Returns the first newly added item, or null when the change only removed items.
    /// </summary>
    private static object? SelectedItem(SelectionChangedEventArgs e)
    {
        var added = e.AddedItems;
        if (added is null || added.Count <= 0) return null;
        return added[0];
    }
}
