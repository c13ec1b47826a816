namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// Result of a payment void-or-refund call. Three shapes are reachable:
/// (1) <see cref="Success"/>=true with no <see cref="RequiresRefund"/> — the
/// authorisation was voided at the processor, no ledger row was written;
/// (2) <see cref="RequiresRefund"/>=true — the processor reports the
/// original transaction has settled (remote terminal / Tyro), so the
/// caller must issue a negative <c>Add/RefundPayment</c> instead;
/// (3) <see cref="Success"/>=false with a <see cref="Message"/> —
/// nothing was changed.
/// </summary>
public class VoidRefundResultDto
{
    public bool Success { get; set; }

    /// <summary>
    /// True when the void was refused by the processor; the client
    /// should fall through to a refund using the provided amount.
    /// Web's ApiPaymentVoidRefundController already detects this
    /// shape, so the field name matches what the client expects.
    /// </summary>
    public bool RequiresRefund { get; set; }

    /// <summary>
    /// Carries the reason in the failure shape, where nothing was changed.
    /// </summary>
    public string? Message { get; set; }
    /// <summary>
    /// A void writes no ledger row, so this stays null unless a refund payment was recorded.
    /// </summary>
    public int? RefundPaymentId { get; set; }
}
