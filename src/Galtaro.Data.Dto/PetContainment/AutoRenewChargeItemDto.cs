/*
 * Per-entity charge instruction: an optional saved account id, an optional keyed card, and a
 * default-card flag.
 */
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.PetContainment;

public class AutoRenewChargeItemDto
{
    public int EntityId { get; set; }
    public int? PaymentAccountId { get; set; }
    public PaymentProcessCreditCardKeyed? NewCard { get; set; }
    public bool UpdateDefaultCard { get; set; }
}
