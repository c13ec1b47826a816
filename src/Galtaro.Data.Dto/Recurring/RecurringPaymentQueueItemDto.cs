/*
 * Holds one recurring payment waiting in the charge queue, tied to its order and entity, with the
 * queue date, the account shown for it, the amount and a status text.
 */
namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A recurring payment waiting to be charged.
/// </summary>
public class RecurringPaymentQueueItemDto
{
    public int QueueId { get; set; }
    public int OrderId { get; set; }
    public int EntityId { get; set; }
    public string EntityName { get; set; } = string.Empty;
    public DateTime QueuedDate { get; set; }
    public string? PaymentAccountName { get; set; }
    public string? AccountNumberMasked { get; set; }
    public decimal Amount { get; set; }
    public string? StatusText { get; set; }
}
