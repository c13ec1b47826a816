using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Uno.Extensions.Reactive;
using Windows.Foundation.Collections;
using Windows.UI.Core;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Messaging;

namespace Galtaro.Shell.Presentation.Messaging;

public sealed partial class ConversationListControl : UserControl
{
    private readonly Action<bool>? _onHasSelectionChanged;
    private IMessagingService? _messagingService;
    public ConversationListControl(ConversationListViewModel vm, System.Action<bool>? onHasSelectionChanged = null)
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        DataContext = vm;
        _onHasSelectionChanged = onHasSelectionChanged;
    }
    private void JumpToEntity_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Only positive ids are treated as customer links.
        if (sender is FrameworkElement fe &&
            fe.Tag is int tag and > 0)
        {
            // Marking the tap handled stops it from also selecting the row.
            e.Handled = true; // prevent list selection
            var entitySvc = ServiceLocator.GetRequiredService<ICurrentEntityService>();
            entitySvc.RequestGoToEntity(tag);
        }
    }    /// <summary>
         /// Called when the control is loaded. Subscribes to the ConversationsUiSyncRequested event to detect when the conversations list may have changed.
         /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        _messagingService ??= ServiceLocator.GetRequiredService<IMessagingService>();
        // Removing before adding keeps a single subscription when Loaded fires again after
        // Unloaded.
        _messagingService.ConversationsUiSyncRequested -= OnConversationsUiSyncRequested;
        _messagingService.ConversationsUiSyncRequested += OnConversationsUiSyncRequested;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_messagingService != null)
            _messagingService.ConversationsUiSyncRequested -= OnConversationsUiSyncRequested;
    }
    /// <summary>
    /// Called when the ConversationsUiSyncRequested event is raised. Attempts to reselect the previously selected conversation, if it is still present in the list.
    /// </summary>
    private async void OnConversationsUiSyncRequested(object? sender, EventArgs e)
    {
        // Get the ID of the last selected conversation, saved before loading new
        // data from the server.
        var id = await _messagingService!.SelectedConversationId;

        // Trying to update SelectedValue directly results in a cast error
        // in the automatically generated binding code inside ConversationListControl.xaml.g.cs
        if (ConversationsListView != null)
        {
            // Selection is set on the dispatcher because the sync event can arrive off the UI
            // thread, and a sync that runs before ListView_Loaded has set the list is skipped.
            await ConversationsListView.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // An id of 0 means no conversation is selected, so the list is cleared and the
                // callback is told false.
                if (id != 0)
                {
                    ConversationsListView.SelectedValue = id;    // will match SelectedValuePath="Id"
                    var item = ConversationsListView.SelectedItem;
                    // SelectedItem stays null when the id is not on the current page, so scrolling
                    // is skipped.
                    if (item != null)
                        ConversationsListView.ScrollIntoView(item);
                }
                else
                {
                    ConversationsListView.SelectedItem = null;
                    ConversationsListView.SelectedIndex = -1;
                    ConversationsListView.SelectedValue = null;
                    _onHasSelectionChanged?.Invoke(false);
                }
            });
        }
    }
    /// <summary>
    /// Called when the user selects a different conversation from the list. Stores the
    /// selected conversation and notifies the selection callback.
    /// </summary>
    private async void Conversation_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection leaves SelectedItem null, so it returns here without storing an id
        // or calling the callback.
        if ((sender as ListView)?.SelectedItem is not MessageThreadDto d) return;

        // _messagingService is only set in OnLoaded, so this assumes the control has loaded first.
        await _messagingService.SelectedConversationId.SetAsync(d.Id);
        _onHasSelectionChanged?.Invoke(true);
    }

    /// <summary>
    /// Clears all three selection properties but does not store an id or call the selection
    /// callback.
    /// </summary>
    public void ClearSelection()
    {
        if (ConversationsListView == null) return;
        ConversationsListView.SelectedItem = null;
        ConversationsListView.SelectedIndex = -1;
        ConversationsListView.SelectedValue = null;
    }

    private ListView? ConversationsListView { get; set; }

    private void ListView_Loaded(object sender, RoutedEventArgs e)
    {
        // The list is captured here rather than through its x:Name, so it stays null until the
        // list has loaded.
        ConversationsListView = sender as ListView;
    }



}
