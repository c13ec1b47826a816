namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// Refund-focused view of a single ledger payment. RefundedAmount is the
/// net of Negative=true children (every PaymentOrder where
/// Payment.Negative = true and ParentPaymentId = this id, summed).
/// RemainingAmount = OriginalAmount − RefundedAmount. IsClosed comes
/// from PaymentMethodDetail.Closed and is set when a remote terminal
/// (Tyro) or processor side has locked in the charge — after that the
/// only way to undo it is via a reversing refund.
/// </summary>
public class PaymentRefundableDto
{
    public int PaymentId { get; set; }
    public string? CardNumberMasked { get; set; }
    public DateOnly PaymentDate { get; set; }
    public decimal OriginalAmount { get; set; }
    public decimal RefundedAmount { get; set; }
    /// <summary>
    /// For example, an original 100.00 with 30.00 refunded leaves 70.00.
    /// </summary>
    public decimal RemainingAmount { get; set; }
    public bool IsClosed { get; set; }
    /// <summary>
    /// Reported separately from IsClosed; the two flags are independent fields.
    /// </summary>
    public bool IsSettled { get; set; }

    /// <summary>
    /// Defaults to an empty list rather than null when no orders are attached.
    /// </summary>
    public List<PaymentRefundableOrderDto> Orders { get; set; } = new();
}

public class PaymentRefundableOrderDto
{
    public int OrderId { get; set; }
    public DateOnly OrderDate { get; set; }
    public decimal Applied { get; set; }
    public decimal Refunded { get; set; }
    public decimal Refundable { get; set; }
}
