/*
 * Payment setup names a customer payment account, exposing only a masked account number, and may
 * point to an existing invoice to pay.
 */
namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// Payment-step configuration of a recurring event.
/// </summary>
public class RecurringPaymentConfigDto
{
    public int CustomerPaymentAccountId { get; set; }
    public string PaymentAccountName { get; set; }
    public string AccountNumberMasked { get; set; }
    public RecurringPayExistingInvoiceDto PayExistingInvoice { get; set; }
}

/// <summary>
/// Pairs the amount to pay on an order with that order's total and balance.
/// </summary>
public class RecurringPayExistingInvoiceDto
{
    public int OrderId { get; set; }
    public decimal PaymentAmount { get; set; }
    public decimal OrderTotal { get; set; }
    public decimal OrderBalance { get; set; }
}
