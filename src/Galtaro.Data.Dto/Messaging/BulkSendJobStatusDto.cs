/*
 * Snapshot of a bulk send job: its state, counts against Total, any error text, per-recipient
 * outcomes, and a nullable CompletedUtc that stays empty until completion is recorded.
 */
namespace Galtaro.Data.Dto.Messaging;

public class BulkSendJobStatusDto
{
    public Guid JobId { get; set; }
    public BulkSendJobState State { get; set; }
    public int Total { get; set; }
    public int Processed { get; set; }
    public int SentCount { get; set; }
    public int SkippedCount { get; set; }
    public int DuplicatesRemoved { get; set; }
    public string? Error { get; set; }
    public DateTime CreatedUtc { get; set; }
    public DateTime? CompletedUtc { get; set; }
    public List<BulkSendMessageRecipientResultDto> Recipients { get; set; } = new();
}
