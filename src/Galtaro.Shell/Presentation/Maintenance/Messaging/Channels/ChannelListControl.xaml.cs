/*
 * Shows the tenant's messaging channels in a master-detail view and lets the user choose which
 * tenant users monitor the selected channel. Channels are loaded when the control is loaded,
 * sorted by name. Selecting a channel fetches the user list once and caches it, fetches that
 * channel's monitor IDs, and builds one checkable view model per user. Each toggle compares the
 * checked IDs with the fetched snapshot to set the action bar's dirty flag. Save sends the checked
 * IDs and makes them the new snapshot, Cancel restores the checks from the snapshot, and
 * _isApplyingRender mutes toggle callbacks while checks are set by code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.Channels;

public sealed partial class ChannelListControl : UserControl, IClosableControl
{
    private IGaltaroClient _client = null!;

    // Channel currently being edited — null until the user selects one.
    private ChannelRowVm? _selected;

    // Snapshot of all tenant users, populated lazily on first channel select.
    private IReadOnlyList<Galtaro.Data.Dto.Security.UserSummaryDto> _allUsers = Array.Empty<Galtaro.Data.Dto.Security.UserSummaryDto>();

    // Bound to the multi-select user list. Each item carries its own
    // IsSelected so we can diff against _snapshotMonitorIds for dirty tracking.
    private ObservableCollection<UserCheckVm> _userVms = new();

    // Monitor user IDs as fetched from the API for the currently selected
    // channel. Used to compute dirty state and to revert on Cancel.
    private HashSet<int> _snapshotMonitorIds = new();

    // Guards against UpdateDirty() firing while RenderDetailAsync is
    // rebuilding the list.
    private bool _isApplyingRender;

    public event EventHandler? CloseRequested;

    public ChannelListControl() {
        InitializeComponent();
        _client = Galtaro.Shell.Services.ServiceLocator.GetRequiredService<IGaltaroClient>();
        // Re-raises the master-detail close request with this control as the sender.
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection raises SelectionChanged with no added item, which returns early,
        // so _selected keeps the last channel.
        MasterDetail.BackToMasterRequested += (_, _) => ChannelList.SelectedItem = null;
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e) => await LoadChannelsAsync();

    private async Task LoadChannelsAsync() {
        if (_client == null)
            return;

        ShowBusy(true);
        try {
            var channels = await _client.GaltaroTenant.Messaging.GetAllChannelsAsync();
            var rows = channels
                .OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
                .Select(c => new ChannelRowVm(c.Id, c.Name, c.Code, c.Description))
                .ToList();

            ChannelList.ItemsSource = rows;
            EmptyLabel.Visibility = rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }
        catch (Exception ex) {
            await ShowErrorAsync("Load failed", ex.Message);
        }
        finally {
            ShowBusy(false);
        }
    }

    private async void ChannelList_SelectionChanged(object sender, SelectionChangedEventArgs e) {
        // Only a newly added channel is handled; a plain deselection changes nothing here.
        if (e.AddedItems.FirstOrDefault() is not ChannelRowVm channel)
            return;

        _selected = channel;
        // Hides the detail pane before the async load so the previous channel's users are not
        // shown under the new selection.
        MasterDetail.ShowDetail(false);
        await RenderDetailAsync(channel);
    }

    private async Task RenderDetailAsync(ChannelRowVm channel) {
        if (_client == null)
            return;

        _isApplyingRender = true;
        ShowBusy(true);
        try {
            // The cache counts as empty while it holds no users, so a tenant with no users is
            // fetched again on every selection.
            if (_allUsers.Count == 0)
                _allUsers = await _client.GaltaroTenant.User.ListAsync();

            var monitorIds = await _client.GaltaroTenant.Messaging.GetChannelMonitorsAsync(channel.Id);
            // If another channel was selected while awaiting, this result is stale and is dropped
            // so it cannot overwrite the newer channel's detail.
            if (!ReferenceEquals(_selected, channel))
                return;
            _snapshotMonitorIds = monitorIds.ToHashSet();

            ChannelNameText.Text = channel.Name;
            ChannelNumberText.Text = channel.NumberLine;

            // The list is rebuilt on each render; each item calls OnUserToggled when its check
            // changes.
            _userVms = new ObservableCollection<UserCheckVm>(
                _allUsers
                    .OrderBy(u => u.Email, StringComparer.OrdinalIgnoreCase)
                    .Select(u => new UserCheckVm(
                        id: u.Id,
                        label: UserLabel(u),
                        initialSelected: _snapshotMonitorIds.Contains(u.Id),
                        onChanged: OnUserToggled)));

            MonitorUsersItems.ItemsSource = _userVms;
            NoUsersText.Visibility = _userVms.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

            // Called directly because OnUserToggled is muted while _isApplyingRender is still
            // true.
            UpdateDirty();
            MasterDetail.ShowDetail(true);
        }
        catch (Exception ex) {
            // A superseded render reports no error, since the user has moved on to another
            // channel.
            if (ReferenceEquals(_selected, channel))
                await ShowErrorAsync("Load failed", ex.Message);
        }
        finally {
            // Only the render for the current selection resets the flag and busy ring; a
            // superseded one leaves them for the newer render.
            if (ReferenceEquals(_selected, channel)) {
                _isApplyingRender = false;
                ShowBusy(false);
            }
        }
    }

    private void OnUserToggled() {
        if (_isApplyingRender)
            return;
        UpdateDirty();
    }

    private void UpdateDirty() {
        var current = _userVms.Where(v => v.IsSelected).Select(v => v.Id).ToHashSet();
        // Order is ignored: a snapshot of {3, 7} with 7 and 3 checked is clean, while only 3
        // checked is dirty.
        ActionBar.IsDirty = !current.SetEquals(_snapshotMonitorIds);
    }

    private async void OnSaveRequested(object sender, EventArgs e) {
        if (_client == null || _selected == null)
            return;

        // The IDs are captured before the await, so the saved set is exactly what was sent.
        var pending = _userVms.Where(v => v.IsSelected).Select(v => v.Id).ToList();

        ShowBusy(true);
        try {
            await _client.GaltaroTenant.Messaging.SetChannelMonitorsAsync(_selected.Id, pending);
            // The saved set becomes the baseline, so the following UpdateDirty clears the dirty
            // flag.
            _snapshotMonitorIds = pending.ToHashSet();
            UpdateDirty();
        }
        catch (Exception ex) {
            await ShowErrorAsync("Save failed", ex.Message);
        }
        finally {
            ShowBusy(false);
        }
    }

    private void OnCancelRequested(object sender, EventArgs e) {
        if (_selected == null)
            return;

        // Mutes each item's callback during the revert; a single UpdateDirty runs afterwards.
        _isApplyingRender = true;
        try {
            foreach (var vm in _userVms)
                vm.IsSelected = _snapshotMonitorIds.Contains(vm.Id);
        }
        finally {
            _isApplyingRender = false;
        }

        UpdateDirty();
    }

    private static string UserLabel(Galtaro.Data.Dto.Security.UserSummaryDto u) {
        // Prefers EntityFileAs and falls back to EntityName; for example, email a@x with name
        // Smith gives "a@x — Smith", and a blank name gives just the email.
        var name = !string.IsNullOrWhiteSpace(u.EntityFileAs) ? u.EntityFileAs : u.EntityName;
        return string.IsNullOrWhiteSpace(name) ? u.Email : $"{u.Email} — {name}";
    }

    private void ShowBusy(bool busy) {
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
    }

    private async Task ShowErrorAsync(string title, string message) {
        // The dialog gets this control's XamlRoot so it opens in the same window.
        var dialog = new ContentDialog {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }
}
