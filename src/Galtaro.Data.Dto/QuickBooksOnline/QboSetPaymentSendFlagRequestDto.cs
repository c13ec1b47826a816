/*
 * Same shape again but keyed by payment ids, and SendToAccounting is false when omitted.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSetPaymentSendFlagRequestDto(
    int CompanyId,
    IReadOnlyList<int> PaymentIds,
    bool SendToAccounting = false);
