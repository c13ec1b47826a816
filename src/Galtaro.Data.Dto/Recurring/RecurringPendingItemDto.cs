/*
 * Describes one recurring setup due for processing, with its schedule and flags plus the order's
 * pretax amount, the order lines, the payment account and card expiry, and the event type and
 * start shown for review.
 */
namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A recurring setup due for processing.
/// </summary>
public class RecurringPendingItemDto
{
    public int RecurringId { get; set; }
    public int EntityId { get; set; }
    public string EntityName { get; set; } = string.Empty;
    public DateOnly StartDate { get; set; }
    public DateOnly? EndDate { get; set; }
    public DateOnly? NextDate { get; set; }
    public int Frequency { get; set; }
    public string? FrequencyTypeName { get; set; }
    public bool HasOrder { get; set; }
    public bool HasPayment { get; set; }
    public decimal Pretax { get; set; }
    /// <summary>
    /// Items starts empty rather than null, so callers can list the order lines without a null
    /// check.
    /// </summary>
    public List<RecurringOrderLineDto> Items { get; set; } = new();
    public string? PaymentAccountName { get; set; }
    public string? PaymentAccountMasked { get; set; }
    public DateOnly? CardExpires { get; set; }
    public string? EventTypeName { get; set; }
    public DateTime? EventStart { get; set; }
}
