using Galtaro.Data.Dto.Jobs;

namespace Galtaro.Shell.Services.Jobs;

/// <summary>Latest progress of server-side jobs, as pushed by the hub.</summary>
public interface IJobProgressService
{
    event EventHandler<JobProgressMessage>? ProgressReceived;

    JobProgressMessage? GetLatest(Guid jobId);

    void Publish(JobProgressMessage message);
}
