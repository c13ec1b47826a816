/*
 * Bundles a new keyed card with the recurring schedule, entity and optional payment account it is
 * for.
 */
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Shell.Presentation.RecurringProcess;

public sealed record RecurringCardUpdateRequest(
    int RecurringId,
    int EntityId,
    int? PaymentAccountId,
    PaymentProcessCreditCardKeyed NewCard);
