using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.PaymentSend;

// The job poll the payment model's resolve path calls (the same poll as BillSendModel's).
public partial record PaymentSendModel
{
    /// <summary>
    /// Polls the job every 2 s until it leaves the running state; gives up after about four hours
    /// and returns null so the caller can report "still running".
    /// </summary>
    private async Task<QuickBooksOnlineJobSnapshotDto?> PollJobUntilDoneAsync(Guid jobId, CancellationToken ct)
    {
        for (var attempt = 0; attempt < 7_200; attempt++)
        {
            var snapshot = await _client.GaltaroTenant.QuickBooksOnline.GetJobAsync(jobId);
            if (snapshot is { Status: not JobStageStatusEnum.Running })
            {
                return snapshot;
            }

            await Task.Delay(2000, ct);
        }

        return null;
    }
}
