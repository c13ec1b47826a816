/*
 * Exposes the tenant's roles and permissions from the API client as reactive Uno feeds and states.
 * Each mutating method sets IsBusy, calls the client, then increments ReloadToken, which makes
 * RolesFeed run its list query again so Roles refreshes. IsBusy is cleared in finally even when
 * the client call throws. AllPermissions does not depend on ReloadToken.
 */
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Roles;

public partial record RolesModel
{
    private readonly IGaltaroClient _client;

    public RolesModel(IGaltaroClient client)
    {
        _client = client;
    }

    /// <summary>
    /// Only changes to this counter matter, not its value: each change triggers a new fetch of the
    /// role list.
    /// </summary>
    public IState<int> ReloadToken => State<int>.Value(this, () => 0);
    public IState<bool> IsBusy => State<bool>.Value(this, () => false);

    /// <summary>
    /// SelectAsync ignores both the token value and ct, and ListAsync is called without the
    /// cancellation token.
    /// </summary>
    private IListFeed<RoleSummaryDto> RolesFeed => ListFeed.AsListFeed(
        ReloadToken.SelectAsync(async (_, ct) =>
        {
            return await _client.GaltaroTenant.Role.ListAsync();
        })
    );

    public IListState<RoleSummaryDto> Roles => ListState.FromFeed(this, RolesFeed);

    public IListFeed<PermissionDto> AllPermissions => ListFeed.Async(async ct =>
    {
        return await _client.GaltaroTenant.Permission.ListAsync();
    });

    /// <summary>
    /// GetRole and ListRolesAsync call the client directly; they neither set IsBusy nor update
    /// Roles.
    /// </summary>
    public Task<RoleDto> GetRole(int roleId)
        => _client.GaltaroTenant.Role.GetAsync(roleId);

    public async Task<IReadOnlyList<RoleSummaryDto>> ListRolesAsync()
        => await _client.GaltaroTenant.Role.ListAsync();

    public async ValueTask Refresh(CancellationToken ct)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            // Bumping the token, for example from 0 to 1, makes RolesFeed call ListAsync again.
            await ReloadToken.UpdateAsync(v => v + 1, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    public async ValueTask CreateRole(string name, string description, CancellationToken ct)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            // If CreateAsync throws, the token is not bumped, so Roles keeps its current list.
            await _client.GaltaroTenant.Role.CreateAsync(name, description);
            await ReloadToken.UpdateAsync(v => v + 1, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    public async ValueTask DeleteRole(int roleId, CancellationToken ct)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            await _client.GaltaroTenant.Role.DeleteAsync(roleId);
            await ReloadToken.UpdateAsync(v => v + 1, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    public async ValueTask SetRolePermissions(int roleId, IEnumerable<int> permissionIds, CancellationToken ct)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            await _client.GaltaroTenant.Role.SetPermissionsAsync(roleId, permissionIds);
            await ReloadToken.UpdateAsync(v => v + 1, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }
}
