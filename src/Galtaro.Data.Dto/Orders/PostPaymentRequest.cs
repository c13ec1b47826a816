using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Request to record a new order payment - deliberately narrower than
/// <see cref="PaymentRequestDto"/>, the full entity-payment editor.
/// </summary>
public class PostPaymentRequest : PaymentInformation
{
    /// <summary>
    /// Requested distributions across the order's balance-due lines.
    /// </summary>
    public List<PaymentAllocationDto> Allocations { get; set; } = [];
}
