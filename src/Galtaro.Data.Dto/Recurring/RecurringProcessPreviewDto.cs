namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// What a recurring processing run would do.
/// </summary>
public class RecurringProcessPreviewDto
{
    public int CompanyId { get; set; }
    public DateOnly ProcessDate { get; set; }
    public List<RecurringPendingItemDto> Pending { get; set; } = new();
    public List<RecurringPaymentQueueItemDto> PaymentQueue { get; set; } = new();
}
