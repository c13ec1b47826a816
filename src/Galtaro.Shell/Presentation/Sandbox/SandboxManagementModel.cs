using System;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Sandbox;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Sandbox;

/// <summary>
/// Backs the self-service sandbox management page. Wraps the tenant self-service sandbox
/// endpoints (status, provision, extend and delete) on <see cref="IGaltaroClient.GaltaroTenant"/>.
/// </summary>
public partial record SandboxManagementModel
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<SandboxManagementModel> _logger;

    public SandboxManagementModel(IGaltaroClient client, ILogger<SandboxManagementModel> logger)
    {
        _client = client;
        _logger = logger;
    }

    /// <summary>
    /// Snapshot of the current sandbox status. Returns a "doesn't exist" placeholder shape when
    /// the status can't be loaded so the UI always has a concrete record to render.
    /// </summary>
    public async Task<SandboxStatusDto> GetStatusAsync()
    {
        // Every exception type is logged and swallowed here, so to callers a failed load looks the
        // same as a sandbox that was never started.
        try
        {
            return await _client.GaltaroTenant.Sandbox.GetMineAsync();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to load self-service sandbox status.");
            // Only Exists and Status are set; every other member keeps its default.
            return new SandboxStatusDto { Exists = false, Status = SandboxStatusEnum.NotStarted };
        }
    }

    /// <summary>
    /// Kicks off a fresh sandbox provision. Returns the job id so the caller can track its progress.
    /// </summary>
    public async Task<Guid> RequestProvisionAsync(int ttlHours)
    {
        // Unlike the status call, errors here are not caught and reach the caller. ttlHours is
        // passed on without any range check.
        var response = await _client.GaltaroTenant.Sandbox.ProvisionMineAsync(ttlHours);
        return response.JobId;
    }

    /// <summary>
    /// Pushes the sandbox expiry further out.
    /// </summary>
    public Task<SandboxStatusDto> RequestExtendAsync(int ttlHours) =>
        _client.GaltaroTenant.Sandbox.ExtendMineAsync(ttlHours);

    /// <summary>
    /// Requests deletion of the sandbox. Returns the job id so the caller can track its progress.
    /// </summary>
    public async Task<Guid> RequestDeleteAsync()
    {
        // Errors propagate to the caller, as with provisioning.
        var response = await _client.GaltaroTenant.Sandbox.DeleteMineAsync();
        return response.JobId;
    }
}
