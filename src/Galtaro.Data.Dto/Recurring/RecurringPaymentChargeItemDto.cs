using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// One queued recurring payment to charge, with the account or new card to charge.
/// </summary>
public class RecurringPaymentChargeItemDto
{
    public int QueueId { get; set; }
    public int? PaymentAccountId { get; set; }
    public PaymentProcessCreditCardKeyed? NewCard { get; set; }
    public bool UpdateRecurring { get; set; }
}
