namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// One invoice a QuickBooks Desktop payment applies to.
/// </summary>
public class QbPaymentDetail
{
    // The order (invoice) this amount pays; the desktop sync links it to the invoice sent in the same run.
    public int OrderId { get; set; }
    public string? OrderAccountingId { get; set; }
    public decimal Amount { get; set; }
}
