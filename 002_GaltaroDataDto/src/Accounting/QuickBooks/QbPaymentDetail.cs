namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// One invoice a QuickBooks Desktop payment applies to.
/// </summary>
public class QbPaymentDetail
{
    public string? OrderAccountingId { get; set; }
    public decimal Amount { get; set; }
}
