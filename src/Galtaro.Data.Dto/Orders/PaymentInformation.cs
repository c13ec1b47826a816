namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Shared base for the payment-dialog request DTOs (such as
/// <see cref="PostPaymentRequest"/>) that carry these four fields under the
/// same names, so the component can map them without a case-by-case
/// translation.
/// </summary>
public class PaymentInformation
{
    public int EntityId { get; set; }

    public int CategoryId { get; set; }

    public int MethodId { get; set; }

    /// <summary>
    /// A DateTime, unlike the DateOnly PaymentDate on OrderPaymentDto.
    /// </summary>
    public DateTime PaymentDate { get; set; }
}
