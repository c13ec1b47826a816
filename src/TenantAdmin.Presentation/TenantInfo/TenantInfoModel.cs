/*
 * Presentation model for a tenant admin screen. It exposes a TenantInfo feed that re-fetches
 * whenever the current entity changes or RefreshToken is bumped, plus async commands that call the
 * Galtaro client's tenant admin endpoints. Most commands first read the current entity and return
 * a fallback (or throw, for backup) when it is null or its Id is not positive. Commands that
 * change link state or capabilities increment RefreshToken so the feed reloads. Failures are
 * handled differently per method: some log and return a fallback, the capability writes log and
 * rethrow, and the rest let exceptions propagate.
 */
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.TenantAdmin;
using Tenants = Galtaro.Data.Dto.Tenants.Enums;

namespace TenantAdmin.Presentation.TenantInfo;

[ReactiveBindable]
public partial record TenantInfoModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _currentEntity;
    private readonly ILogger<TenantInfoModel> _logger;

    public TenantInfoModel(
        IGaltaroClient client,
        ICurrentEntityService currentEntity,
        ILogger<TenantInfoModel> logger)
    {
        _client = client;
        _currentEntity = currentEntity;
        _logger = logger;
    }

    /// <summary>
    /// The value itself carries no meaning; each increment (for example 0 to 1) is a new value, so
    /// the Combine in TenantInfo emits and the tenant info is fetched again.
    /// </summary>
    public IState<int> RefreshToken => State<int>.Value(this, () => 0);

    /// <summary>
    /// True only while TenantInfo is waiting on the client call; it is set and cleared inside that
    /// feed's selector.
    /// </summary>
    public IState<bool> IsTenantInfoLoading => State<bool>.Value(this, () => false);

    /// <summary>
    /// Emits null when there is no usable entity (without touching the loading flag) and also when
    /// the fetch throws, so null alone does not tell the two cases apart.
    /// </summary>
    public IFeed<TenantInfoDto> TenantInfo =>
        _currentEntity.CurrentEntity
            .Combine(RefreshToken)
            .SelectAsync(async (combined, ct) =>
            {
                var entity = combined.Item1;
                if (entity is null || entity.Id <= 0)
                    return null;

                await IsTenantInfoLoading.SetAsync(true, ct);

                try
                {
                    return await _client.GaltaroTenant.TenantAdmin.GetTenantInfoByEntityAsync(entity.Id);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Failed to load tenant info for entity {EntityId}.", entity.Id);
                    return null;
                }
                finally
                {
                    // CancellationToken.None is used so the flag is still cleared when ct is
                    // already cancelled, for example when a newer entity or token value replaces
                    // this fetch; otherwise the flag could stay true.
                    await IsTenantInfoLoading.SetAsync(false, CancellationToken.None);
                }
            });

    /// <summary>
    /// With no entity this returns a result carrying a Warning instead of throwing. The feed is
    /// refreshed only when the server reports LinkStateChanged. Client exceptions are not caught.
    /// </summary>
    public async Task<TenantLifecycleResultDto> TakeOfflineAsync(string confirmedName, string password)
    {
        var entity = await _currentEntity.CurrentEntity;

        if (entity is null || entity.Id <= 0)
        {
            return new TenantLifecycleResultDto { Warning = "No entity is currently selected." };
        }

        var result = await _client.GaltaroTenant.TenantAdmin.TakeOfflineByEntityAsync(
            entity.Id,
            new TakeOfflineRequestDto
            {
                ConfirmedTenantName = confirmedName,
                Password = password
            });

        if (result.LinkStateChanged)
        {
            await RefreshToken.UpdateAsync(t => t + 1);
        }

        return result;
    }

    /// <summary>
    /// Unlike its sibling commands, this throws InvalidOperationException when no entity is
    /// selected. It does not refresh the tenant info feed.
    /// </summary>
    public async Task<BackupToBlobResultDto> BackupToBlobAsync()
    {
        var entity = await _currentEntity.CurrentEntity;

        if (entity is null || entity.Id <= 0)
        {
            throw new InvalidOperationException("No entity is currently selected.");
        }

        return await _client.GaltaroTenant.TenantAdmin.BackupToBlobByEntityAsync(entity.Id);
    }

    public async Task<TenantLifecycleResultDto> BringOnlineAsync()
    {
        var entity = await _currentEntity.CurrentEntity;
        if (entity is null || entity.Id <= 0)
        {
            return new TenantLifecycleResultDto { Warning = "No entity is currently selected." };
        }

        var result = await _client.GaltaroTenant.TenantAdmin.BringOnlineByEntityAsync(entity.Id);
        if (result.LinkStateChanged)
        {
            await RefreshToken.UpdateAsync(t => t + 1);
        }

        return result;
    }

    /// <summary>
    /// Returns an empty list both when no entity is selected and when the call fails (the failure
    /// is logged), so callers see the same result in both cases.
    /// </summary>
    public async Task<IReadOnlyList<GlobalUserCandidateDto>> GetCandidatesAsync()
    {
        var entity = await _currentEntity.CurrentEntity;
        if (entity is null || entity.Id <= 0)
            return [];

        try
        {
            return await _client.GaltaroTenant.TenantAdmin.GetGlobalUserCandidatesByEntityAsync(entity.Id);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to load Global user candidates for entity {EntityId}.", entity.Id);
            return [];
        }
    }

    /// <summary>
    /// The only command not scoped to the current entity; the lookup is by email alone, and
    /// exceptions propagate.
    /// </summary>
    public Task<UserTenantAccessResultDto> GetTenantAccessAsync(string email) =>
        _client.GaltaroTenant.TenantAdmin.GetTenantAccessAsync(email);

    /// <summary>
    /// With no entity, returns a default OnboardUsersResultDto without calling the server. The ids
    /// are copied into a new List for the request. Tenant info is not refreshed afterwards.
    /// </summary>
    public async Task<OnboardUsersResultDto> OnboardAsync(IReadOnlyList<int> globalUserIds)
    {
        var entity = await _currentEntity.CurrentEntity;
        if (entity is null || entity.Id <= 0)
            return new OnboardUsersResultDto();

        return await _client.GaltaroTenant.TenantAdmin.OnboardGlobalUsersByEntityAsync(
            entity.Id,
            new OnboardUsersRequestDto { GlobalUserIds = globalUserIds.ToList() });
    }

    /// <summary>
    /// The token is bumped only after the set call succeeds. On failure the exception is logged and
    /// rethrown, so the feed is not refreshed and the caller must handle the error.
    /// </summary>
    public async Task SetCapabilityAsync(Tenants.CapabilityEnum capability, string payload)
    {
        var entity = await _currentEntity.CurrentEntity;
        if (entity is null || entity.Id <= 0)
            return;

        try
        {
            await _client.GaltaroTenant.TenantAdmin.SetCapabilityByEntityAsync(entity.Id, capability, payload);
            await RefreshToken.UpdateAsync(t => t + 1);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to set capability {Capability} for entity {EntityId}.", capability, entity.Id);
            throw;
        }
    }

    /// <summary>
    /// Returns null both for a missing entity and for a failed call (the failure is logged).
    /// </summary>
    public async Task<CapabilityEditorDescriptorDto?> GetCapabilityEditorAsync(Tenants.CapabilityEnum capability)
    {
        var entity = await _currentEntity.CurrentEntity;
        if (entity is null || entity.Id <= 0)
            return null;

        try
        {
            return await _client.GaltaroTenant.TenantAdmin.GetCapabilityEditorByEntityAsync(entity.Id, capability);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to load capability editor for {Capability} on entity {EntityId}.", capability, entity.Id);
            return null;
        }
    }

    /// <summary>
    /// Mirrors SetCapabilityAsync: the refresh happens only on success, and failures are logged and
    /// rethrown.
    /// </summary>
    public async Task RemoveCapabilityAsync(Tenants.CapabilityEnum capability)
    {
        var entity = await _currentEntity.CurrentEntity;
        if (entity is null || entity.Id <= 0)
            return;

        try
        {
            await _client.GaltaroTenant.TenantAdmin.RemoveCapabilityByEntityAsync(entity.Id, capability);
            await RefreshToken.UpdateAsync(t => t + 1);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to remove capability {Capability} from entity {EntityId}.", capability, entity.Id);
            throw;
        }
    }

    /// <summary>
    /// Returns the same fallback (Exists false, Status None) for a missing entity and for a logged
    /// failure, so the UI shows "no sandbox" in both cases.
    /// </summary>
    public async Task<SandboxStatusDto> GetSandboxStatusAsync()
    {
        var entity = await _currentEntity.CurrentEntity;

        if (entity is null || entity.Id <= 0)
        {
            return new SandboxStatusDto { Exists = false, Status = SandboxStatusEnum.None };
        }

        try
        {
            return await _client.GaltaroTenant.TenantAdmin.GetSandboxStatusByEntityAsync(entity.Id);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to load sandbox status for entity {EntityId}.", entity.Id);
            return new SandboxStatusDto { Exists = false, Status = SandboxStatusEnum.None };
        }
    }

    /// <summary>
    /// Returns the server's JobId for the provisioning work, or null when no entity is selected.
    /// Client exceptions propagate, and no refresh is triggered.
    /// </summary>
    public async Task<Guid?> RequestSandboxProvisionAsync(int ttlHours)
    {
        var entity = await _currentEntity.CurrentEntity;

        if (entity is null || entity.Id <= 0)
        {
            return null;
        }

        var result = await _client.GaltaroTenant.TenantAdmin.ProvisionSandboxByEntityAsync(entity.Id, ttlHours);
        return result.JobId;
    }

    /// <summary>
    /// Returns the sandbox status from the server, or null when no entity is selected. Exceptions
    /// are not caught.
    /// </summary>
    public async Task<SandboxStatusDto?> RequestSandboxExtendAsync(int ttlHours)
    {
        var entity = await _currentEntity.CurrentEntity;

        if (entity is null || entity.Id <= 0)
        {
            return null;
        }

        return await _client.GaltaroTenant.TenantAdmin.ExtendSandboxByEntityAsync(entity.Id, ttlHours);
    }

    /// <summary>
    /// Like provisioning, this returns the JobId from the delete call or null with no entity, and
    /// it does not refresh tenant info.
    /// </summary>
    public async Task<Guid?> RequestSandboxDeleteAsync()
    {
        var entity = await _currentEntity.CurrentEntity;

        if (entity is null || entity.Id <= 0)
        {
            return null;
        }

        var result = await _client.GaltaroTenant.TenantAdmin.DeleteSandboxByEntityAsync(entity.Id);
        return result.JobId;
    }
}
