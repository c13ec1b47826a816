namespace Galtaro.Data.Dto.Payments;

public class PaymentRefundRequestDto
{
    /// <summary>
    /// One entry per order being refunded, each with its own amount; the list starts empty, not
    /// null.
    /// </summary>
    public List<PaymentRefundAllocationDto> Allocations { get; set; } = new();

    /// <summary>
    /// Set when the caller has already queried PaymentRefundableDto and
    /// knows the processor reports the original payment as settled
    /// (Tyro transaction has closed), so the UI can short-circuit to
    /// the refund path based on data it already has.
    /// </summary>
    public bool ProcessorReportedSettled { get; set; }
}

public class PaymentRefundAllocationDto
{
    public int OrderId { get; set; }
    public decimal Amount { get; set; }
}
