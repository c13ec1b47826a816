namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// The outcome of charging one queued recurring payment.
/// </summary>
public class RecurringPaymentChargeLineDto
{
    public int QueueId { get; set; }
    public bool Approved { get; set; }
    public int? PaymentId { get; set; }
    public string? Message { get; set; }
}
