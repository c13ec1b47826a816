using System.Collections.ObjectModel;
using System.Text.Json;
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Windows.Storage.Streams;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public sealed partial class UsersControl : UserControl, IClosableControl
{
    /// <summary>
    /// Renders one user's detail into the pane. Header fields are set synchronously, then roles,
    /// channels and permissions load over several awaits. Null clears the pane; with no model
    /// nothing changes at all. A render overtaken by a newer one stops at its next await, so a
    /// slow earlier row never overwrites the row selected after it.
    /// </summary>
    private async Task ShowDetail(UserDetailDto? detail)
    {
        if (detail == null)
        {
            // No detail selected — clear the snapshot and hide the detail pane.
            _snapshot = null;
            MasterDetail.ShowDetail(false);
            return;
        }
        if (_model == null)
        {
            return;
        }

        // Raised for the whole render so handlers that fire when controls are set programmatically
        // can tell the changes apart from user edits. The finally clears it even when an await
        // throws, but only for the newest render, so an overtaken one leaves it raised.
        var generation = ++_renderGeneration;
        _isApplyingRender = true;
        try
        {
            _snapshot = detail;
            // The pending fields start equal to the snapshot, so the form reads as clean until the
            // user edits something.
            _pendingEntityId = detail.EntityId;
            _pendingEntityName = detail.EntityName ?? string.Empty;
            _pendingIsActive = detail.IsActive;
            _pendingEmail = detail.Email ?? string.Empty;
            // The shared action-bar delete words the confirm against the
            // user's email.
            ActionBar.DeleteConfirmMessage = $"This will remove '{detail.Email}'. This action cannot be undone.";

            // Hydrate the header controls directly before awaiting any HTTP so
            // the visuals never lag the newly selected row.
            EmailBox.Text = _pendingEmail;
            // An empty or null entity name falls back to the id, so entity 42 shows "Entity #42".
            EntityLink.Content = string.IsNullOrEmpty(_pendingEntityName)
                ? $"Entity #{_pendingEntityId}"
                : _pendingEntityName;
            ActiveToggle.IsOn = detail.IsActive;
            PasswordLinkPanel.Visibility = _model.CanSendPasswordLink ? Visibility.Visible : Visibility.Collapsed;
            PasswordLinkResult.Visibility = Visibility.Collapsed;
            PasswordLinkResult.Text = string.Empty;
            // The label depends on whether the user already has a password: reset for an existing
            // one, setup otherwise.
            SendPasswordLinkButton.Content = detail.HasPassword ? "Send password reset link" : "Send password setup link";

            // Reset avatar before the async lookup so we never show a stale
            // image while the new request resolves.
            AvatarImage.Source = null;
            // Captured before the await so the continuation compares against the row this render
            // started for, not whatever is selected when the image arrives.
            var renderingUserId = detail.Id;
            _ = LoadAvatarImageAsync(detail).ContinueWith(
                t =>
                {
                    // Drop late results from an older selection — otherwise
                    // we'd overwrite a row the user has moved off of.
                    if (_renderedUserId != renderingUserId || SelectedUserId != renderingUserId)
                    {
                        return;
                    }
                    // A faulted or cancelled lookup leaves the avatar cleared rather than showing
                    // an error.
                    if (t.IsCompletedSuccessfully)
                    {
                        AvatarImage.Source = t.Result;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.None,
                TaskScheduler.FromCurrentSynchronizationContext());
            // Runs unawaited. The continuation only logs faults, so a failed tenant lookup never
            // stops the rest of the render.
            _ = HydrateTenantAccessAsync(_pendingEmail).ContinueWith(
                t => _logger?.LogError(t.Exception, "Tenant-access hydrate failed"),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnFaulted,
                TaskScheduler.FromCurrentSynchronizationContext());

            // Set lookup keeps the membership check constant-time for each role.
            var selected = detail.RoleIds.ToHashSet();

            // System roles are shown only to users with the tenant-admin
            // capability.
            var capabilityService = ServiceLocator.GetService<ICapabilityService>();
            // A missing capability service counts as no capability, so system roles stay hidden.
            var hasTenantAdminCapability = capabilityService?
                .HasCapability(CapabilityEnum.TenantAdministration) == true;

            var allRoles = await _model.AllRoles;
            if (generation != _renderGeneration)
            {
                return;
            }
            // Everything below, including the role-detail fetches, uses this filtered list. Hidden
            // system roles therefore add nothing to the effective permissions shown.
            var roleList = allRoles
                .Where(r => !r.IsSystem || hasTenantAdminCapability)
                .ToList();

            // System roles use their own sort key, while custom roles sort by name, ignoring case.
            var systemRolesSource = roleList
                .Where(r => r.IsSystem)
                .OrderBy(r => SystemRoleSortKey(r))
                .ToList();

            _systemRoleVms = new ObservableCollection<RoleCheckVm>(
                systemRolesSource.Select(r => new RoleCheckVm
                {
                    RoleId = r.Id,
                    RoleName = r.Name,
                    CheckBox = r.Name,
                    IsInRole = selected.Contains(r.Id),
                    Caption = r.Name,
                }));

            _customRoleVms = new ObservableCollection<RoleCheckVm>(
                roleList.Where(r => !r.IsSystem)
                        .OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase)
                        .Select(r => new RoleCheckVm
                        {
                            RoleId = r.Id,
                            RoleName = r.Name,
                            CheckBox = r.Name,
                            IsInRole = selected.Contains(r.Id),
                            Caption = r.Name,
                        }));

            SystemRolesItems.ItemsSource = _systemRoleVms;
            CustomRolesItems.ItemsSource = _customRoleVms;

            // Inline empty-state shown in place of the custom roles list when
            // there are no custom roles.
            NoCustomRolesText.Visibility = _customRoleVms.Count == 0
                ? Visibility.Visible
                : Visibility.Collapsed;

            // A null channel list becomes empty, which collapses the channels section below.
            var channelsSource = await _model.MonitorableChannels ?? Enumerable.Empty<ChannelDto>();
            if (generation != _renderGeneration)
            {
                return;
            }

            // The user's saved monitoring — authoritative from the detail response.
            var monitoredSet = detail.MonitoredChannelIds.ToHashSet();

            _channelVms = new ObservableCollection<ChannelCheckVm>(
                channelsSource
                    .OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
                    .Select(c => new ChannelCheckVm
                    {
                        ChannelId = c.Id,
                        ChannelName = c.Name,
                        CheckBox = c.Name,
                        IsMonitored = monitoredSet.Contains(c.Id),
                    }));
            MonitorChannelsItems.ItemsSource = _channelVms;
            ChannelsSection.Visibility = _channelVms.Count > 0
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Start the permission fetch in parallel with the role-detail
            // fetches below.
            var permissionsTask = BuildPermissionsAsync();

            // Cleared before refilling so permissions from the previously shown user's roles
            // cannot leak into this one.
            _rolePerms.Clear();
            // Fire all role-detail fetches in parallel — each is an
            // independent HTTP round trip.
            var roleDetails = await Task.WhenAll(
                    roleList.Select(async r =>
                    {
                        // Each fetch catches its own failure. One role that fails to load counts
                        // as having no permissions instead of faulting WhenAll and aborting the
                        // whole render.
                        try
                        {
                            // This local shadows the outer detail parameter inside the lambda
                            // only.
                            var detail = await _model!.GetRoleDetail(r.Id);
                            return (RoleId: r.Id, Perms: detail.PermissionIds.ToHashSet());
                        }
                        catch (Exception ex)
                        {
                            _logger?.LogWarning(ex, "Failed to load permissions for role {RoleId}", r.Id);
                            return (RoleId: r.Id, Perms: new HashSet<int>());
                        }
                    }).ToList());
            if (generation != _renderGeneration)
            {
                return;
            }
            foreach (var (roleId, perms) in roleDetails)
            {
                _rolePerms[roleId] = perms;
            }

            // Awaited only after the role map is filled, because the effective-permission
            // recompute needs both the role map and the permission list.
            var allPerms = await permissionsTask;
            if (generation != _renderGeneration)
            {
                return;
            }
            _allPerms = allPerms;
            RecomputeEffectivePermissions();
            UpdateValidationAndDirty();

            // Shown last, so the pane appears only once roles, channels and permissions are
            // populated. A throw earlier in the try leaves the pane as it was.
            MasterDetail.ShowDetail(true);
        }
        finally
        {
            if (generation == _renderGeneration)
            {
                _isApplyingRender = false;
            }
        }
    }

    private async Task ShowInfo(string title, string? message)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }

    private async Task ShowImpersonationFailureDialog(string detail)
    {
        var dialog = new ContentDialog
        {
            Title = "Impersonation failed",
            Content = detail,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }
}
