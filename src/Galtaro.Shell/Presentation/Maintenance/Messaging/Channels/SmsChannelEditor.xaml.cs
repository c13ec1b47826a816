using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.Channels;

/// <summary>
/// Detail panel for one SMS conversation line: which kinds of message it carries (the channel's
/// <see cref="MessageTypeFlags"/>) and which users monitor its conversations.
///
/// The two saves are independent — types and the monitor set have separate endpoints — and each
/// fires its own only when the user changed it. Cancel reverts both to the snapshot and discards.
/// </summary>
public sealed partial class SmsChannelEditor : UserControl
{
    private IGaltaroClient? _client;
    private ChannelRowVm? _channel;
    private bool _isApplyingRender;

    // The checkable user list, rebuilt on every LoadAsync; Cancel toggles IsSelected in place
    // without rebuilding rows.
    private ObservableCollection<UserCheckVm> _userVms = new();

    // Snapshots from the last load (or last successful save). The action bar's dirty state
    // compares the pending values against both.
    private HashSet<int> _snapshotMonitorIds = new();
    private MessageTypeFlags _snapshotTypes = MessageTypeFlags.Transactional | MessageTypeFlags.Marketing;

    /// <summary>Fired true/false around the load and save operations.</summary>
    public event EventHandler<bool>? BusyChanged;

    /// <summary>Fires after a successful save flow. Carries the channel's saved types.</summary>
    public event EventHandler<MessageTypeFlags>? Saved;

    public SmsChannelEditor()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Loads one channel: snapshots its current monitors and rebuilds the checkable user list from
    /// the given users; the type toggles come from the channel row.
    /// </summary>
    public async System.Threading.Tasks.Task LoadAsync(
        IGaltaroClient client,
        ChannelRowVm channel,
        IReadOnlyList<UserSummaryDto> users)
    {
        _client = client;
        _channel = channel;

        _isApplyingRender = true;
        BusyChanged?.Invoke(this, true);
        try
        {
            var monitors = await client.GaltaroTenant.Messaging.GetChannelMonitorsAsync(channel.Id);
            if (!ReferenceEquals(_channel, channel))
            {
                return;
            }

            // Replaces the snapshot before the rows are built, so each row's initial IsSelected
            // matches the server's monitor set.
            _snapshotMonitorIds = monitors.ToHashSet();

            ChannelNameText.Text = channel.Name;
            ChannelNumberText.Text = channel.Line2;
            _snapshotTypes = channel.Types;

            TransactionalBox.IsChecked = channel.Types.Allows(MessageTypeFlags.Transactional);
            MarketingBox.IsChecked = channel.Types.Allows(MessageTypeFlags.Marketing);

            _userVms = new ObservableCollection<UserCheckVm>(
                users
                    .OrderBy(u => u.Email, System.StringComparer.OrdinalIgnoreCase)
                    .Select(u => new UserCheckVm(
                        u.Id,
                        UserLabel(u),
                        _snapshotMonitorIds.Contains(u.Id),
                        OnUserToggled)));
            MonitorUsersItems.ItemsSource = _userVms;
            NoUsersText.Visibility = _userVms.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

            UpdateDirty();
        }
        finally
        {
            // Cleared only after the rebuilt rows and the checkboxes hold snapshot values, so
            // toggle callbacks raised while loading never reach UpdateDirty with half-applied
            // state.
            if (ReferenceEquals(_channel, channel))
            {
                _isApplyingRender = false;
                BusyChanged?.Invoke(this, false);
            }
        }
    }

    private void OnUserToggled()
    {
        if (_isApplyingRender)
        {
            return;
        }

        UpdateDirty();
    }

    /// <summary>
    /// Wired to Click rather than Checked/Unchecked, so setting IsChecked from code during load or
    /// Cancel does not trigger this handler.
    /// </summary>
    private void OnTypeToggled(object sender, RoutedEventArgs e)
    {
        if (_isApplyingRender)
        {
            return;
        }

        UpdateDirty();
    }

    private MessageTypeFlags PendingTypes()
    {
        var flags = MessageTypeFlags.None;
        // IsChecked is a bool?, so an indeterminate (null) box counts as unchecked.
        if (TransactionalBox.IsChecked == true)
        {
            flags |= MessageTypeFlags.Transactional;
        }

        if (MarketingBox.IsChecked == true)
        {
            flags |= MessageTypeFlags.Marketing;
        }

        return flags;
    }

    private void UpdateDirty()
    {
        var pendingIds = _userVms.Where(v => v.IsSelected).Select(v => v.Id).ToHashSet();
        // Set comparison, so a different order or a repeated Id does not count as a change; {1,2}
        // and {2,1} are equal.
        var monitorsChanged = !pendingIds.SetEquals(_snapshotMonitorIds);

        var pending = PendingTypes();
        var typesChanged = pending != _snapshotTypes;
        var hasTypes = pending != MessageTypeFlags.None;

        TypesWarning.Visibility = hasTypes ? Visibility.Collapsed : Visibility.Visible;
        // Save stays disabled while every type is unchecked, even when monitors changed: a line
        // must carry at least one type, so there is no dirty state that could be saved with None.
        ActionBar.IsDirty = (monitorsChanged || typesChanged) && hasTypes;
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_client is null || _channel is null)
        {
            return;
        }

        var pending = _userVms.Where(v => v.IsSelected).Select(v => v.Id).ToList();
        var types = PendingTypes();
        if (types == MessageTypeFlags.None)
        {
            return; // every type unchecked — guarded anyway by the button staying disabled
        }

        BusyChanged?.Invoke(this, true);
        try
        {
            // Each endpoint is called only when its own value differs from the snapshot; a Save
            // where only monitors changed never touches the types endpoint.
            if (types != _snapshotTypes)
            {
                await _client.GaltaroTenant.Messaging.SetChannelMessageTypesAsync(_channel.Id, types);
                // The snapshot moves forward right after each call succeeds. If the monitor save
                // below then throws, the types are already saved and stop counting as dirty, and
                // the next Save sends only the monitors.
                _snapshotTypes = types;
            }

            if (!pending.ToHashSet().SetEquals(_snapshotMonitorIds))
            {
                await _client.GaltaroTenant.Messaging.SetChannelMonitorsAsync(_channel.Id, pending);
                _snapshotMonitorIds = pending.ToHashSet();
            }

            // Recomputed against the new snapshots so the action bar returns to clean; Saved fires
            // only after both calls succeed.
            UpdateDirty();
            Saved?.Invoke(this, types);
        }
        catch (System.Exception ex)
        {
            // On failure the snapshots keep their pre-save values for any call that did not
            // finish, so the pending edits stay on screen and remain dirty.
            await ShowErrorAsync("Save failed", ex.Message);
        }
        finally
        {
            BusyChanged?.Invoke(this, false);
        }
    }

    private void OnCancelRequested(object? sender, EventArgs e)
    {
        if (_channel is null)
        {
            return;
        }

        // Setting IsSelected on each row re-enters OnUserToggled through the row callback; the
        // flag stops a dirty recompute per row, and one UpdateDirty runs after the loop.
        _isApplyingRender = true;
        try
        {
            foreach (var u in _userVms)
            {
                // Rows are updated in place against the snapshot rather than rebuilt, so the list
                // keeps its current items and order.
                u.IsSelected = _snapshotMonitorIds.Contains(u.Id);
            }

            TransactionalBox.IsChecked = _snapshotTypes.Allows(MessageTypeFlags.Transactional);
            MarketingBox.IsChecked = _snapshotTypes.Allows(MessageTypeFlags.Marketing);
        }
        finally
        {
            _isApplyingRender = false;
        }

        UpdateDirty();
    }

    internal static string UserLabel(UserSummaryDto u)
    {
        var person = !string.IsNullOrWhiteSpace(u.EntityFileAs) ? u.EntityFileAs : u.EntityName;
        return string.IsNullOrWhiteSpace(person) ? u.Email : $"{u.Email} — {person}";
    }

    private async System.Threading.Tasks.Task ShowErrorAsync(string title, string message)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = this.XamlRoot
        };

        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        await dialog.ShowAsync();
    }
}
