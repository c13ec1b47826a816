namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// A payment to write to QuickBooks Desktop.
/// </summary>
public class QbPaymentDto
{
    public int Id { get; set; }
    // The Galtaro customer paying, read by the desktop list writer.
    public int CustomerId { get; set; }
    public string CustomerFullName { get; set; } = string.Empty;
    public DateTime? TransactionDate { get; set; }
    public string? PaymentMethodName { get; set; }
    public decimal Total { get; set; }
    public decimal CcFee { get; set; }
    public List<QbPaymentDetail> Details { get; set; } = new();
}
