/*
 * Record naming a company and its packing slip ids, where SendToAccounting is false when omitted.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSetBillSendFlagRequestDto(
    int CompanyId,
    IReadOnlyList<int> PackingSlipIds,
    bool SendToAccounting = false);
