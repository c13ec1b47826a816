using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Support;

public sealed partial class SupportChannelView : UserControl, IClosableControl
{
    /// <summary>
    /// Id of the ticket the conversation pane shows. It keeps a repeated selection of the same
    /// ticket from reloading it, and it lets a cleared selection be restored.
    /// </summary>
    private int? _selectedTicketId;

    /// <summary>
    /// VM we created ourselves when DataContext is neither a SupportChannelViewModel nor a
    /// SupportChannelModel. We own its lifetime: dispose it on unload and clear DataContext,
    /// so a re-created view always acquires a fresh VM.
    /// </summary>
    private SupportChannelViewModel _ownedVm;

    public SupportChannelView()
    {
        InitializeComponent();
        DataContextChanged += OnDataContextChanged;
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler CloseRequested;

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Always show the detail pane when the page is loaded.
        MasterDetail.ShowDetail(true);

        // A host that already set a view model or model keeps it. Only then does the view create
        // and own one.
        if (DataContext is not (SupportChannelViewModel or SupportChannelModel))
        {
            // Acquire the VM here as an owned reference so it can be disposed on unload
            // and the next load acquires a fresh one.
            _ownedVm = ServiceLocator.GetRequiredService<SupportChannelViewModel>();
            DataContext = _ownedVm;
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // The work runs after Unloaded returns. Deselection reads Model through DataContext, so it
        // must finish before DataContext is cleared below.
        SafeUi.FireAndForget(async () =>
        {
            // Deselect the current ticket before leaving the page.
            var model = Model;
            if (model is not null)
            {
                await model.SelectTicket(null);
            }

            // Dispose the VM we own and release it so the next view starts fresh.
            if (_ownedVm is IDisposable d)
            {
                d.Dispose();
                // Only clear the exact VM our Loaded set.
                if (ReferenceEquals(DataContext, _ownedVm))
                {
                    DataContext = null;
                }
                _ownedVm = null;
            }
        });
    }

    /// <summary>
    /// Accepts either the view model wrapping the model or the model itself. Null for any other
    /// DataContext, including null.
    /// </summary>
    private SupportChannelModel Model =>
        (DataContext as SupportChannelViewModel)?.Model
        ?? DataContext as SupportChannelModel;

    /// <summary>
    /// Also fires when unload clears DataContext. Model is then null and nothing is refreshed.
    /// </summary>
    private async void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
        if (Model is not null)
        {
            FollowSelectedTicket();
            await Model.Refresh();
            UpdateBroadcastsExpanderVisibility();
        }
    }

    private SupportChannelModel _followed;

    /// <summary>
    /// A pushed status change patches the ticket list; the open ticket's header is shown again from
    /// it, as the support queue does. Once per model.
    /// </summary>
    private void FollowSelectedTicket()
    {
        if (ReferenceEquals(_followed, Model)) return;
        _followed = Model;
        _followed.Tickets.ForEach(async (list, ct) => DispatcherQueue.TryEnqueue(() =>
        {
            if (list?.FirstOrDefault(t => t.Id == _selectedTicketId) is { } ticket) Conversation.RefreshHeader(ticket);
        }));
    }

    public async void SelectTicketById(int ticketId)
    {
        var model = Model;
        if (model is null) return;
        var tickets = await model.Tickets;
        var match = tickets.FirstOrDefault(t => t.Id == ticketId);
        if (match is not null)
            SpokeTicketsList.SelectedItem = match;
    }

    /// <summary>
    /// Null when the change only removed items, such as a cleared selection.
    /// </summary>
    private static object SelectedItem(SelectionChangedEventArgs e)
        => e.AddedItems is { Count: > 0 } added ? added[0] : null;

    private async void OnTicketSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var model = Model;
        if (model is null) return;

        if (SelectedItem(e) is SupportTicketDto ticket)
        {
            MasterDetail.ShowDetail(true);
            // Restoring the selection re-raises this handler with the same ticket. This check
            // stops the conversation from reloading.
            if (ticket.Id != _selectedTicketId)
            {
                _selectedTicketId = ticket.Id;
                await model.SelectTicket(ticket.Id);
                NewTicketPanel.Visibility = Visibility.Collapsed;
                Conversation.Visibility = Visibility.Visible;
                Conversation.ShowTicket(ticket);
            }
        }
        else
        {
            // Selection was cleared: restore the current ticket if it is still listed.
            var tickets = await model.Tickets;
            // A refreshed list can drop the selection. It is put back only if the ticket is still
            // listed.
            if (_selectedTicketId is int id && tickets.Any(t => t.Id == id))
            {
                var current = tickets.FirstOrDefault(t => t.Id == id);
                if (current is not null)
                    SpokeTicketsList.SelectedItem = current;
            }
        }
    }

    private async void OnNewTicketClicked(object sender, RoutedEventArgs e)
    {
        if (Model is null) return;

        // The id must be cleared before the selection. Otherwise the cleared-selection branch
        // would reselect the old ticket.
        _selectedTicketId = null;
        SpokeTicketsList.SelectedItem = null;
        await Model.SelectTicket(null);

        NewTicketPanel.Visibility = Visibility.Visible;
        Conversation.Visibility = Visibility.Collapsed;

        ResetNewTicketForm();

        // Always show the detail pane when creating a new ticket.
        MasterDetail.ShowDetail(true);
    }

    private async void OnRefreshClicked(object sender, RoutedEventArgs e)
    {
        if (Model is null) return;
        await Model.Refresh();
        UpdateBroadcastsExpanderVisibility();
    }

    private async void OnTopicAreaSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (Model is null) return;
        // Null when nothing is chosen, which clears the topic area in the model.
        var selected = (sender as ComboBox)?.SelectedItem as SupportTargetCandidateDto;
        await Model.SetTopicArea(selected?.Id);
    }

    private async void OnQuickMessageToggled(object sender, RoutedEventArgs e)
    {
        var isQuickMessage = QuickMessageCheck.IsChecked == true;
        FormalFieldsPanel.Visibility = isQuickMessage ? Visibility.Collapsed : Visibility.Visible;
        CreateTicketButton.Content = isQuickMessage ? "Send message" : "Open ticket";
        var model = Model;
        if (model is not null)
        {
            await model.IsQuickMessage.SetAsync(isQuickMessage);
        }
    }

    private void OnCreateTicketClicked(object sender, RoutedEventArgs e)
    {
        SafeUi.FireAndForget(async () =>
        {
            if (Model is null) return;
            await Model.CreateTicket();
            // Reached only after CreateTicket completes without throwing. A failed attempt leaves
            // the form as the user filled it. The new ticket, which the service selects, opens.
            ResetNewTicketForm();
            if (await Model.SelectedTicketId is int openedId) SelectTicketById(openedId);
        });
    }

    private void ResetNewTicketForm()
    {
        QuickMessageCheck.IsChecked = false;
        FormalFieldsPanel.Visibility = Visibility.Visible;
        CreateTicketButton.Content = "Open ticket";
    }

    private async void UpdateBroadcastsExpanderVisibility()
    {
        if (Model is null) return;
        var broadcasts = await Model.Broadcasts;
        BroadcastsExpander.Visibility = broadcasts.Count > 0
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private async void OnBroadcastSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (Model is null) return;
        if (SelectedItem(e) is not BroadcastDto broadcast) return;

        var dialog = new ContentDialog { Title = broadcast.Subject, Content = broadcast.Body, CloseButtonText = "Close", XamlRoot = XamlRoot, };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        // Marked read before the dialog opens, so the mark stands even if the dialog cannot be
        // shown.
        await Model.MarkBroadcastRead(broadcast.Id);
        try
        {
            await dialog.ShowAsync();
        }
        catch
        {
        }

        // Clear the selection so the same announcement can be opened again.
        if (sender is ListView lv)
        {
            // This re-raises the handler with no added item, and it returns at the type check.
            lv.SelectedItem = null;
        }
    }
}
