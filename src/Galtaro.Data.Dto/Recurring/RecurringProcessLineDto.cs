/*
 * Reports what processing one recurring setup produced: the order, event and payment queue ids it
 * created, and whether it succeeded and posted, with the reasons when it did not.
 */
namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// The outcome of processing one recurring setup.
/// </summary>
public class RecurringProcessLineDto
{
    public int RecurringId { get; set; }
    public string EntityName { get; set; } = string.Empty;
    public int? OrderId { get; set; }
    public int? EventId { get; set; }
    public int? PaymentQueueId { get; set; }
    public bool Posted { get; set; }
    public bool PostAttempted { get; set; }
    public string? PostFailureReason { get; set; }
    public bool Success { get; set; }
    public string? Message { get; set; }
    /// <summary>
    /// Both reason lists start empty rather than null.
    /// </summary>
    public List<string> Reasons { get; set; } = new();
    public List<string> PostFailureReasons { get; set; } = new();
}
