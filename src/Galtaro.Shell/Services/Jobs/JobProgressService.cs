/*
 * Keeps the newest progress message for each job and forwards every published message to event
 * subscribers. GetLatest returns the stored message, or null for an unknown job. ResetSessionAsync
 * drops all stored messages.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Jobs;

public class JobProgressService : IJobProgressService, ISessionScoped
{
    private readonly ILogger<JobProgressService> _logger;
    /// <summary>
    /// Holds only the newest message per job id; a later Publish for the same id replaces the
    /// earlier one.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, JobProgressMessage> _latest = new();

    public event EventHandler<JobProgressMessage>? ProgressReceived;

    public JobProgressService(ILogger<JobProgressService> logger)
    {
        _logger = logger;
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        _latest.Clear();
        return ValueTask.CompletedTask;
    }

    public JobProgressMessage? GetLatest(Guid jobId)
        => _latest.TryGetValue(jobId, out var message) ? message : null;

    public void Publish(JobProgressMessage message)
    {
        // Stored before the event fires, so a handler that calls GetLatest already sees this
        // message.
        _latest[message.JobId] = message;
        try
        {
            ProgressReceived?.Invoke(this, message);
        }
        catch (Exception ex)
        {
            // Handler exceptions are logged here and not passed back to the publisher.
            _logger.LogError(ex, "JobProgress subscriber threw for JobId={JobId}", message.JobId);
        }
    }
}
