/*
 * Per-entity outcome of sending a renewal notice: the target number, outcome, any error text and
 * code, message id, sent time and delivery status.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class RenewalNoticeResultDto
{
    public int EntityId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string ToNumber { get; set; } = string.Empty;
    public RenewalNoticeOutcome Outcome { get; set; }
    public string Error { get; set; } = string.Empty;
    public int? MessageId { get; set; }
    public DateTimeOffset? SentTime { get; set; }
    public RenewalNoticeDelivery? Delivery { get; set; }
    public int? ErrorCode { get; set; }
    /// <summary>
    /// Kept apart from the notice Outcome.
    /// </summary>
    public bool Renewed { get; set; }
}
