/*
 * Same shape as the packing slip request but keyed by order ids, and SendToAccounting is false
 * when omitted.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSetInvoiceSendFlagRequestDto(
    int CompanyId,
    IReadOnlyList<int> OrderIds,
    bool SendToAccounting = false);
