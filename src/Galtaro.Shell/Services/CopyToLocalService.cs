using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Shell.Services;

/// <summary>Where the copy of a tenant's database stands.</summary>
public enum CopyToLocalPhase
{
    Idle,
    BackingUp,
    Completed,
    Failed,
}

/// <summary>
/// Copies a tenant's database for local work: the server backs it up to blob storage (this step is
/// the server's tenant-admin "backup-to-blob"); the bar on the main page follows it.
/// </summary>
public interface ICopyToLocalService
{
    CopyToLocalPhase Phase { get; }

    string? Message { get; }

    string? TenantName { get; }

    event EventHandler? Changed;

    Task StartAsync(int entityId);

    /// <summary>Hides a finished copy's result.</summary>
    void Acknowledge();
}

public sealed class CopyToLocalService : ICopyToLocalService
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<CopyToLocalService> _logger;

    public CopyToLocalService(IGaltaroClient client, ILogger<CopyToLocalService> logger)
    {
        _client = client;
        _logger = logger;
    }

    public CopyToLocalPhase Phase { get; private set; }

    public string? Message { get; private set; }

    public string? TenantName { get; private set; }

    public event EventHandler? Changed;

    public async Task StartAsync(int entityId)
    {
        if (Phase == CopyToLocalPhase.BackingUp)
            return;

        TenantName = null;
        Set(CopyToLocalPhase.BackingUp, "Backing up the tenant database…");
        try
        {
            var result = await _client.GaltaroTenant.TenantAdmin.BackupToBlobByEntityAsync(entityId);
            TenantName = result?.TenantKey;
            Set(CopyToLocalPhase.Completed, result is null
                ? "The backup finished."
                : $"{result.DatabaseName} backed up ({result.BlobSizeBytes:N0} bytes).");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Backup of entity {EntityId} failed", entityId);
            Set(CopyToLocalPhase.Failed, ex.Message);
        }
    }

    public void Acknowledge() => Set(CopyToLocalPhase.Idle, null);

    private void Set(CopyToLocalPhase phase, string? message)
    {
        Phase = phase;
        Message = message;
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
