using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using RestSharp;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Security;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;

using UserSummaryDto = Galtaro.Data.Dto.Security.UserSummaryDto;
using UserDetailDto = Galtaro.Data.Dto.Security.UserDetailDto;
using UserDto = Galtaro.Data.Dto.Security.UserDto;
using RoleSummaryDto = Galtaro.Data.Dto.Security.RoleSummaryDto;
using RoleDto = Galtaro.Data.Dto.Security.RoleDto;
using PermissionDto = Galtaro.Data.Dto.Security.PermissionDto;
using SendPasswordLinkResultDto = Galtaro.Data.Dto.Security.SendPasswordLinkResultDto;
using ChannelDto = Galtaro.Data.Dto.Messaging.ChannelDto;

namespace TenantAdmin.Presentation.Users;

/// <summary>
/// Tenant Admin view-scoped user model. Backed exclusively by the
/// <c>/tenant-admin/by-entity/{entityId}/*</c> endpoints, which resolve the
/// operating entity server-side and only return users whose tenant graph
/// contains the operator's entity. CRUD operations route back through the
/// same by-entity endpoints, leaving <see cref="global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersModel"/>
/// unaffected.
/// </summary>
[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
[global::Uno.Extensions.Reactive.Bindings.Model(typeof(TenantAdminUsersViewModel))]
public partial record TenantAdminUsersModel : global::Galtaro.Shell.Presentation.Maintenance.Security.Users.IUsersModel
{
    private readonly global::Galtaro.Api.Client.Infrastructure.IGaltaroClient _client;
    private readonly ICurrentEntityService _currentEntity;
    private readonly global::Microsoft.Extensions.Logging.ILogger<TenantAdminUsersModel> _logger;

    public TenantAdminUsersModel(
        global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
        ICurrentEntityService currentEntity,
        global::Microsoft.Extensions.Logging.ILogger<TenantAdminUsersModel> logger)
    {
        _client = client;
        _currentEntity = currentEntity;
        _logger = logger;
    }

    /// <summary>
    /// Only a change in this value matters, never the number itself. It starts at 0 and each bump
    /// adds 1. State.Value keyed on this returns the same state on every get, so the bump reaches
    /// the state UsersFeed combines.
    /// </summary>
    public global::Uno.Extensions.Reactive.IState<int> ReloadToken => global::Uno.Extensions.Reactive.State<int>.Value(this, () => 0);

    public global::Uno.Extensions.Reactive.IState<bool> IsBusy => global::Uno.Extensions.Reactive.State<bool>.Value(this, () => false);

    /// <summary>
    /// This is always true in this model, so every impersonation control bound to it stays enabled.
    /// </summary>
    public bool CanImpersonate => true;

    public bool CanManageTenantAccess => true;

    public bool CanSendPasswordLink => true;

    /// <summary>
    /// One-shot password-link send. Resolves the operating entity then calls
    /// the standard Security <c>SendUserPasswordLinkByEntityAsync</c> HTTP
    /// endpoint. Returns the raw result DTO so callers can show the URL to
    /// the TenantAdmin operator for manual sharing.
    /// </summary>
    public async Task<SendPasswordLinkResultDto> SendPasswordLink(int userId)
    {
        var e = await _currentEntity.CurrentEntity;
        // This is checked before IsBusy is set, so this throw leaves IsBusy unchanged.
        if (e is null || e.Id <= 0)
        {
            throw new InvalidOperationException("No tenant is selected.");
        }

        // The finally below resets IsBusy even when the request throws.
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true);
        try
        {
            return await _client.GaltaroTenant.TenantAdmin.SendUserPasswordLinkByEntityAsync(e.Id, userId);
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false);
        }
    }

    /// <summary>
    /// All tenants the <paramref name="email"/>'s user has Active access to.
    /// Backed by SP_tenant_admin_get_user_tenant_access_by_email; the SP matches
    /// secret_profile.login_identifier only and rejects non-email input.
    /// </summary>
    public Task<UserTenantAccessResultDto> GetTenantAccess(string email)
    {
        return _client.GaltaroTenant.TenantAdmin.GetTenantAccessAsync(email);
    }

    /// <summary>
    /// Grant access by switching the target user's <c>current_entity_id</c> to
    /// <paramref name="tenantId"/>. The user must already have a SecretProfile
    /// (otherwise the call fails with NoProfile and the operator must serve an
    /// invite first). Switching the tenant assignment is the supported flip
    /// to add or remove access per the design — there is no separate grant
    /// row, and switching back to a previous tenant restores that access.
    /// </summary>
    public Task<OnboardUsersResultDto> AddTenantAccess(int globalUserId, int tenantId)
    {
        // This does not set IsBusy or bump ReloadToken, so the user list is not refreshed by this
        // call.
        return _client.GaltaroTenant.TenantAdmin.AddTenantAccessAsync(globalUserId, tenantId);
    }

    /// <summary>See <see cref="AddTenantAccess"/> — same flip / same SP / opposite direction.</summary>
    public Task<OnboardUsersResultDto> RemoveTenantAccess(int globalUserId, int tenantId)
    {
        return _client.GaltaroTenant.TenantAdmin.RemoveTenantAccessAsync(globalUserId, tenantId);
    }

    /// <summary>
    /// The user list, backed by the tenant-admin by-entity endpoint.
    /// </summary>
    private IListFeed<UserSummaryDto> UsersFeed => Feed
        .Combine(_currentEntity.CurrentEntity, ReloadToken)
        .SelectAsync(async (combined, ct) =>
        {
            // The token is discarded on purpose because it only triggers a re-run. The entity is
            // what scopes the request.
            var (e, _) = combined;
            // No entity, or an id of zero or below, yields an empty list and sends no request.
            if (e is null || e.Id <= 0)
            {
                return ImmutableList<UserSummaryDto>.Empty;
            }

            // This re-runs whenever the current entity changes or ReloadToken is bumped.
            return await _client.GaltaroTenant.TenantAdmin.ListUsersByEntityAsync(e.Id);
        })
        .AsListFeed();

    public IListState<UserSummaryDto> Users => ListState.FromFeed(this, UsersFeed);

    public IListFeed<RoleSummaryDto> AllRoles =>
        ListFeed.Async(async ct =>
        {
            // This is not combined with ReloadToken, so Refresh and the save methods do not reload
            // the role list.
            var e = await _currentEntity.CurrentEntity;
            if (e is null || e.Id <= 0)
            {
                return ImmutableList<RoleSummaryDto>.Empty;
            }

            // Roles assignable to users under this tenant — Tenant Admin's own roles
            // plus any App Admin roles granted to this tenant. Strictly scoped.
            return await _client.GaltaroTenant.TenantAdmin.ListRoleSummariesByEntityAsync(e.Id);
        });

    public IListFeed<PermissionDto> AllPermissions =>
        ListFeed.Async(async ct =>
        {
            // Like AllRoles, this is not tied to ReloadToken.
            var e = await _currentEntity.CurrentEntity;
            if (e is null || e.Id <= 0)
            {
                return ImmutableList<PermissionDto>.Empty;
            }

            // Picker for the "assign directly to user" path. Filtered to permissions
            // this tenant operator can grant.
            return await _client.GaltaroTenant.TenantAdmin.ListPermissionsByEntityAsync(e.Id);
        });

    /// <summary>
    /// Placeholder. Per-user channel enrollment is not exposed by the
    /// backend, so this always yields an empty list.
    /// </summary>
    public IListFeed<ChannelDto> MonitorableChannels =>
        ListFeed.Async(async ct => ImmutableList<ChannelDto>.Empty);

    /// <summary>
    /// Placeholder. See <see cref="MonitorableChannels"/>.
    /// </summary>
    public ValueTask SaveMonitoredChannels(int userId, IEnumerable<int> channelIds, CancellationToken ct)
        => ValueTask.CompletedTask;

    public async ValueTask Refresh(CancellationToken ct)
    {
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true, ct);
        try
        {
            await BumpAndMaterializeAsync(ct);
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false, ct);
        }
    }

    public async Task<UserDetailDto> GetDetail(int userId)
    {
        // Only a null entity throws here. The id is passed to the endpoint as it is.
        var e = await _currentEntity.CurrentEntity
            ?? throw new InvalidOperationException("No entity is currently selected.");
        return await _client.GaltaroTenant.TenantAdmin.GetUserDetailByEntityAsync(e.Id, userId);
    }

    public async Task<RoleDto> GetRoleDetail(int roleId)
    {
        var e = await _currentEntity.CurrentEntity
            ?? throw new InvalidOperationException("No entity is currently selected.");
        return await _client.GaltaroTenant.TenantAdmin.GetRoleDetailByEntityAsync(e.Id, roleId);
    }

    public async ValueTask SaveRoles(int userId, IEnumerable<int> roleIds, CancellationToken ct)
    {
        // IsBusy is set before the entity check, so a missing entity still passes through the
        // finally and clears it again.
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true, ct);
        try
        {
            var e = await _currentEntity.CurrentEntity
                ?? throw new InvalidOperationException("No entity is currently selected.");

            // roleIds is enumerated once into the request. An empty sequence sends an empty
            // RoleIds list.
            await _client.GaltaroTenant.TenantAdmin.SetTenantUserRolesByEntityAsync(e.Id, userId, new SetTenantUserRolesRequestDto
            {
                RoleIds = [.. roleIds],
            });

            await BumpAndMaterializeAsync(ct);
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false, ct);
        }
    }

    public async ValueTask SetActive(int userId, bool isActive, CancellationToken ct)
    {
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true, ct);
        try
        {
            var e = await _currentEntity.CurrentEntity
                ?? throw new InvalidOperationException("No entity is currently selected.");

            // The flag only picks the endpoint. Both paths reload the list afterwards.
            if (isActive)
            {
                await _client.GaltaroTenant.TenantAdmin.ActivateUserByEntityAsync(e.Id, userId);
            }
            else
            {
                await _client.GaltaroTenant.TenantAdmin.DeactivateUserByEntityAsync(e.Id, userId);
            }

            await BumpAndMaterializeAsync(ct);
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false, ct);
        }
    }

    public async ValueTask AssignToEntity(int userId, int userEntityId, CancellationToken ct)
    {
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true, ct);
        try
        {
            var e = await _currentEntity.CurrentEntity
                ?? throw new InvalidOperationException("No entity is currently selected.");

            await _client.GaltaroTenant.TenantAdmin.AssignUserToEntityByEntityAsync(e.Id, userId, userEntityId);

            await BumpAndMaterializeAsync(ct);
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false, ct);
        }
    }

    public async ValueTask UpdateUser(UserDto dto, CancellationToken ct)
    {
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true, ct);
        try
        {
            var e = await _currentEntity.CurrentEntity
                ?? throw new InvalidOperationException("No entity is currently selected.");

            await _client.GaltaroTenant.TenantAdmin.UpdateUserByEntityAsync(e.Id, dto);

            await BumpAndMaterializeAsync(ct);
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false, ct);
        }
    }

    public async ValueTask Delete(int userId, CancellationToken ct)
    {
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true, ct);
        try
        {
            var e = await _currentEntity.CurrentEntity
                ?? throw new InvalidOperationException("No entity is currently selected.");

            await _client.GaltaroTenant.TenantAdmin.DeleteUserByEntityAsync(e.Id, userId);

            await BumpAndMaterializeAsync(ct);
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false, ct);
        }
    }

    /// <summary>
    /// New user on this tenant: the by-entity create route makes the tenant user (and its global
    /// identity), then the ticked roles and the linked person are set on it through the same
    /// by-entity routes the editor uses.
    /// </summary>
    public async Task<InviteUserResultDto> InviteUser(InviteUserRequestDto request)
    {
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true);
        try
        {
            var e = await _currentEntity.CurrentEntity
                ?? throw new InvalidOperationException("No entity is currently selected.");
            var created = await _client.GaltaroTenant.TenantAdmin.CreateGlobalUserByEntityAsync(e.Id, new CreateGlobalUserRequestDto
            {
                Email = request.Email,
                FirstName = request.FirstName,
                LastName = request.LastName,
                CompanyId = request.CompanyId,
            });
            var item = created?.Items.FirstOrDefault();
            if (item is not { Success: true, TenantUserId: { } userId })
            {
                return new InviteUserResultDto { Warning = item?.Warning };
            }

            if (request.RoleIds.Count > 0)
            {
                await _client.GaltaroTenant.TenantAdmin.SetTenantUserRolesByEntityAsync(e.Id, userId, new SetTenantUserRolesRequestDto { RoleIds = request.RoleIds });
            }
            if (request.EntityId is { } personId)
            {
                await _client.GaltaroTenant.TenantAdmin.AssignUserToEntityByEntityAsync(e.Id, userId, personId);
            }

            await BumpAndMaterializeAsync(default);
            return new InviteUserResultDto { Success = true, Warning = item.Warning };
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false);
        }
    }

    public async Task<IReadOnlyList<TenantCompanyDto>> GetCompanies()
    {
        var e = await _currentEntity.CurrentEntity
            ?? throw new InvalidOperationException("No entity is currently selected.");
        return await _client.GaltaroTenant.TenantAdmin.GetTenantCompaniesByEntityAsync(e.Id) ?? Array.Empty<TenantCompanyDto>();
    }

    private async ValueTask BumpAndMaterializeAsync(CancellationToken ct)
    {
        // Raising the token makes the Combine in UsersFeed emit again, which re-runs the list
        // request. This must happen after the server call in each mutating method, so the reload
        // reads the changed data.
        await ReloadToken.UpdateAsync(v => v + 1, ct);
        // Awaiting Users makes the reload finish before the caller's finally clears IsBusy.
        // Without it the busy flag would drop while the list still shows old rows.
        _ = await Users;
    }

    /// <summary>
    /// Multipart avatar upload bypassing the Refit source generator. Without
    /// <c>file_path=true</c> the generator writes the JPEG bytes as a UTF-8
    /// text params field with NO filename, which the server reads as a null
    /// file and errors with <c>contentType:null</c>. RestSharp's
    /// <c>AddFile(name, byte[], fileName, contentType)</c> constructs the
    /// FileParameter correctly with in-memory bytes and proper headers.
    /// </summary>
    public async Task UploadAvatarAsync(int userId, byte[] bytes, string fileName, string contentType, (int x, int y, int size)? cropRect = null, byte[]? originalBytes = null)
    {
        // Unlike the save methods, no cancellation token is passed here or in the reset.
        await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, true);
        try
        {
            var entity = await _currentEntity.CurrentEntity ?? throw new InvalidOperationException("No entity is currently selected.");

            var request = new RestSharp.RestRequest($"tenant-admin/by-entity/{entity.Id}/users/{userId}/avatar", RestSharp.Method.Post);
            // The bytes go in the "file" field with the caller's file name and content type, which
            // gives the part a filename and a content type.
            request.AddFile("file", bytes, fileName, contentType);
            // codeql[cs/web/xss] reason="AddParameter sets structured multipart form fields on the outgoing RestSharp request; no rendered HTML output"
            if (cropRect is { } rect)
            {
                request.AddParameter("cropX", rect.x);
                request.AddParameter("cropY", rect.y);
                request.AddParameter("cropSize", rect.size);
            }
            // A null or zero-length original is skipped. When present it is always sent as
            // original.png with type image/png, whatever format the bytes hold.
            if (originalBytes is { Length: > 0 })
            {
                request.AddFile("original", originalBytes, "original.png", "image/png");
            }
            var response = await _client.ExecuteWithAuthAsync<object>(request);
            // A null response and a non-success status are both turned into an exception carrying
            // the status and body. The finally still clears IsBusy.
            if (response is null || !response.IsSuccessful)
            {
                throw new InvalidOperationException($"Avatar upload failed: {response?.StatusCode} {response?.Content}");
            }
        }
        finally
        {
            await global::Uno.Extensions.Reactive.State.SetAsync(IsBusy, false);
        }
    }
}
