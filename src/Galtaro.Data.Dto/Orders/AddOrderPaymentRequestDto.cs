namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Cash / check payment posted against an existing order via
/// <c>Velrerix.AddOrderPayment</c>. Card and saved-payment-account variants
/// live on a separate unified payments endpoint and are not modelled here.
/// </summary>
public class AddOrderPaymentRequestDto
{
    public decimal Amount { get; set; }
    public int PaymentMethodId { get; set; }
    public int PaymentCategoryId { get; set; }
    public DateOnly PaymentDate { get; set; }
    /// <summary>
    /// Nullable so cash payments can omit it; nothing here ties it to PaymentMethodId.
    /// </summary>
    public string? CheckNumber { get; set; }
}
