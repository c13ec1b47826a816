/*
 * Tears down the users maintenance control and defines the nested row and checkbox view models it
 * binds to. When the control's visual children are disconnected, the cached role controls are
 * dropped. CloseDatasets then detaches the access-connection handler, disposes each list or feed
 * that implements IDisposable, clears the selected user details, and resets the loading flags,
 * selection ids and pending id lists. The checkbox view models report a changed IsSelected first
 * to bindings and then to a callback supplied by the owner, so the owner hears about each tick or
 * untick.
 */
using System.Collections.Immutable;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Serilog;
using Uno.Extensions;
using Uno.Extensions.Equality;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using WinUI.TableView;
using Galtaro.Api.Client.Modules.Security;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Controls.Dialogs;
using Galtaro.Shell.Models.Enums;
using Galtaro.Shell.Services.Security;
using Galtaro.Shell.Presentation.Helpers.LiveList;
using Galtaro.Shell.Services.CustomControl;
using LogLevel = Galtaro.Common.Enums.LogLevel;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public sealed partial class UsersControl : UserControl, IClosableControl
{
    private Microsoft.UI.Xaml.DispatcherTimer? _filterTimer;

    public UsersControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Role control references are cleared before CloseDatasets, so later work cannot reach
    /// controls that are leaving the tree; the base disconnect runs last.
    /// </summary>
    protected override void OnDisconnectVisualChildren()
    {
        _rolesCheckboxes = null;
        _rolesListView = null;

        CloseDatasets();
        base.OnDisconnectVisualChildren();
    }

    /// <summary>
    /// Being public, it can also be called outside the disconnect path. Each step sits in its own
    /// try, so one failing dispose does not stop the rest, and the plain state resets after them
    /// always run.
    /// </summary>
    public void CloseDatasets()
    {
        // Detaching is gated on the access feed being set. A failure here is logged as a warning,
        // unlike the disposals below, which swallow errors silently.
        try { if (_accessListFeed is not null) _access.Connected -= OnAccessConnected; }
        catch (Exception ex) { _log.LogWarning(ex, "Failed to unsubscribe from Access.Connected."); }

        try { (_users as IDisposable)?.Dispose(); _users = default; } catch { /* ignore */ }
        try { (_rolesOptions as IDisposable)?.Dispose(); _rolesOptions = default; } catch { /* ignore */ }
        try { (_channelOptions as IDisposable)?.Dispose(); _channelOptions = default; } catch { /* ignore */ }
        try { (_accessList as IDisposable)?.Dispose(); _accessList = default; _accessList_ = default; } catch { /* ignore */ }

        try { _accessToken?.Dispose(); _accessToken = default; _accessListFeed = default; } catch { /* ignore */ }
        // Pushing None clears whatever is bound to the selected user's details.
        try { _userDetailsSelected.Set(Option<UserSelected>.None()); } catch { /* ignore */ }

        _isRolesPopulated = false;
        _isAccessListPopulated = false;
        _isAccessListLoading = false;

        _selectedUserId = null;
        _originalUsername = string.Empty;
        _rolesUserId = null;

        _rolesOptions = default;
        _channelOptions = default;
        _accessList  = default;
        _accessList_ = default;
        _accessListFeed  = default;

        _isRolesPopulated = false;
        _pendingRoleIds = null;
        _pendingPermissionIds = null;
        _pendingChannelIds = null;
    }

    public sealed partial record UserListItemVm(
        int Id, string Email, bool IsActive, string EntityFileAs,
        string RolesText, bool CanImpersonate
    ) : IKeyed<int>, IKeyEquatable<UserListItemVm>;

    /// <summary>
    /// Checkbox row for one role; IsSystem is carried alongside Id and Name for the view to use.
    /// </summary>
    public sealed class RoleCheckVm : INotifyPropertyChanged
    {
        private readonly Action _onChanged;
        private bool _isSelected;

        public RoleCheckVm(int id, string name, bool isSystem, bool isSelected, Action onChanged)
        {
            Id = id;
            Name = name;
            IsSystem = isSystem;
            _isSelected = isSelected;
            _onChanged = onChanged;
        }

        public int Id { get; }
        public string Name { get; }
        public bool IsSystem { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Equal values return early, so setting true twice raises PropertyChanged and
                // invokes the callback only once.
                if (_isSelected == value)
                    return;

                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                // The callback runs after bindings are notified, and it reads the value already
                // stored.
                _onChanged?.Invoke();
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }

    /// <summary>
    /// Groups permissions under a single category name for display.
    /// </summary>
    public sealed record PermissionGroupVm(
        string Category,
        List<PermissionEffectiveVm> Permissions
    );

    /// <summary>
    /// Pairs one permission with its IsEffective flag for the selected user.
    /// </summary>
    public sealed record PermissionEffectiveVm(
        PermissionDto Permission,
        bool IsEffective
    );

    /// <summary>
    /// Follows the same change pattern as RoleCheckVm, without a system flag.
    /// </summary>
    public sealed class ChannelCheckVm : INotifyPropertyChanged
    {
        private readonly Action _onChanged;
        private bool _isSelected;

        public ChannelCheckVm(int id, string name, bool isSelected, Action onChanged)
        {
            Id = id;
            Name = name;
            _isSelected = isSelected;
            _onChanged = onChanged;
        }

        public int Id { get; }
        public string Name { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                _onChanged?.Invoke();
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
