using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public sealed partial class UsersControl : UserControl, IClosableControl
{
    // A user counts as a consumer only when every one of their roles is "Consumer".
    internal static bool IsConsumerOnly(UserSummaryDto u)
    {
        var roles = u.RoleNames ?? new List<string>();
        // An empty or null role list is not consumer-only, so a user with no roles stays on the
        // staff side; the match ignores case.
        return roles.Count > 0
            && roles.All(r => string.Equals(r, "Consumer", StringComparison.OrdinalIgnoreCase));
    }

    internal static UserListItemVm ToListItem(UserSummaryDto u, bool allowImpersonate)
    {
        // Prefers the filed-as name and falls back to the entity name, then to empty when both are
        // missing, so the row never gets a null.
        var entity = string.IsNullOrWhiteSpace(u.EntityFileAs)
            ? u.EntityName ?? string.Empty
            : u.EntityFileAs;
        // Roles join with " | ", e.g. ["Admin","Consumer"] gives "Admin | Consumer"; no roles
        // gives an empty string.
        var rolesText = u.RoleNames is { Count: > 0 }
            ? string.Join(" | ", u.RoleNames)
            : string.Empty;
        return new UserListItemVm(u.Id, u.Email, u.IsActive, entity, rolesText, allowImpersonate);
    }

    private void LogTenantAccessHydrateFailure(Task t)
    {
        // Only logs the task's exception; nothing is rethrown to the caller.
        _logger?.LogError(t.Exception, "Tenant-access hydrate failed");
    }

    private async Task<(int, HashSet<int>)> LoadRolePermissionIdsAsync(RoleSummaryDto r)
    {
        try
        {
            // A failure for one role is logged and yields an empty set, so one bad role does not
            // stop the rest from loading.
            var detail = await _model.GetRoleDetail(r.Id);
            return (r.Id, detail.PermissionIds.ToHashSet());
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "Failed to load permissions for role {RoleId}", r.Id);
            // The role id stays in the result even on failure, so callers still get an entry for
            // every role.
            return (r.Id, new HashSet<int>());
        }
    }

    /// <summary>User list row projection.</summary>
    /// <param name="Id">User id.</param>
    /// <param name="Email">Email address.</param>
    /// <param name="IsActive">Whether the account is active.</param>
    /// <param name="EntityFileAs">Filed-as name of the linked Person/Company entity.</param>
    /// <param name="RolesText">Joined role names for display (may be empty).</param>
    /// <param name="CanImpersonate">Whether the caller may impersonate this user.</param>
    public sealed partial record UserListItemVm(int Id, string Email, bool IsActive, string EntityFileAs, string RolesText, bool CanImpersonate) : Uno.Extensions.Equality.IKeyEquatable<UserListItemVm>
    {
        /// <summary>Active-state dot colour.</summary>
        public Microsoft.UI.Xaml.Media.Brush ActiveDotBrush => this.IsActive ? (Microsoft.UI.Xaml.Media.Brush)global::Microsoft.UI.Xaml.Application.Current.Resources["SystemFillColorSuccessBrush"] : (Microsoft.UI.Xaml.Media.Brush)global::Microsoft.UI.Xaml.Application.Current.Resources["SystemFillColorCriticalBrush"];

        /// <summary>Active-state tooltip.</summary>
        public string ActiveTooltip => this.IsActive ? "Active" : "Inactive";
    }
}
