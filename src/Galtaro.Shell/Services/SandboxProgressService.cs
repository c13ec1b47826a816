using Microsoft.Extensions.Logging;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Shell.Services.Jobs;

namespace Galtaro.Shell.Services;

/// <summary>Where the tracked sandbox job stands.</summary>
public enum SandboxProgressPhase
{
    Idle,
    Running,
    Completed,
    Failed,
}

/// <summary>
/// Follows one sandbox job (provision, refresh, delete) started from a screen, so the main page's
/// sandbox bar can show its progress after the screen is gone.
/// </summary>
public interface ISandboxProgressService
{
    SandboxProgressPhase Phase { get; }

    string? Message { get; }

    string? TenantName { get; }

    /// <summary>What the job does ("Provisioning", "Refreshing", "Deleting").</summary>
    string? Verb { get; }

    event EventHandler? Changed;

    /// <summary>
    /// Tracks <paramref name="jobId"/> from the hub's job progress; when the job ends,
    /// <paramref name="refreshStatus"/> runs so the starting screen re-reads the sandbox status.
    /// <paramref name="deleteLog"/> marks a delete job, whose end removes the sandbox.
    /// </summary>
    void Track(Guid jobId, string tenantName, string verb, bool deleteLog, Func<CancellationToken, Task> refreshStatus);

    void Dismiss();
}

public sealed class SandboxProgressService : ISandboxProgressService, IDisposable
{
    private readonly IJobProgressService _jobs;
    private readonly ILogger<SandboxProgressService> _logger;
    private Guid? _jobId;
    private bool _isDelete;
    private Func<CancellationToken, Task>? _refreshStatus;

    public SandboxProgressService(IJobProgressService jobs, ILogger<SandboxProgressService> logger)
    {
        _jobs = jobs;
        _logger = logger;
        _jobs.ProgressReceived += OnProgressReceived;
    }

    public SandboxProgressPhase Phase { get; private set; }

    public string? Message { get; private set; }

    public string? TenantName { get; private set; }

    public string? Verb { get; private set; }

    public event EventHandler? Changed;

    public void Track(Guid jobId, string tenantName, string verb, bool deleteLog, Func<CancellationToken, Task> refreshStatus)
    {
        _jobId = jobId;
        _isDelete = deleteLog;
        _refreshStatus = refreshStatus;
        TenantName = tenantName;
        Verb = verb;
        Phase = SandboxProgressPhase.Running;
        Message = $"{verb} the sandbox of {tenantName}…";
        Changed?.Invoke(this, EventArgs.Empty);

        // Progress that arrived before tracking started (the job may already be done).
        if (_jobs.GetLatest(jobId) is { } latest)
            OnProgressReceived(this, latest);
    }

    public void Dismiss()
    {
        _jobId = null;
        _refreshStatus = null;
        Phase = SandboxProgressPhase.Idle;
        Message = null;
        Changed?.Invoke(this, EventArgs.Empty);
    }

    private void OnProgressReceived(object? sender, JobProgressMessage msg)
    {
        if (_jobId is not { } id || msg.JobId != id)
            return;

        if (msg.Status is JobStageStatusEnum.Completed or JobStageStatusEnum.Failed)
        {
            var failed = msg.Status == JobStageStatusEnum.Failed;
            _jobId = null;
            Phase = failed ? SandboxProgressPhase.Failed : SandboxProgressPhase.Completed;
            Message = failed
                ? msg.Message ?? "The sandbox operation failed."
                : _isDelete ? "The sandbox has been deleted." : "The sandbox is ready.";
            var refresh = _refreshStatus;
            _refreshStatus = null;
            if (refresh is not null)
                _ = RefreshAsync(refresh);
        }
        else
        {
            Message = string.IsNullOrWhiteSpace(msg.Stage) ? "Working…" : msg.Stage;
        }
        Changed?.Invoke(this, EventArgs.Empty);
    }

    private async Task RefreshAsync(Func<CancellationToken, Task> refresh)
    {
        try
        {
            await refresh(CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Sandbox status refresh after the job failed");
        }
    }

    public void Dispose() => _jobs.ProgressReceived -= OnProgressReceived;
}
